using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Extensions on the converter views of parameters, rail functions and registers, and on
    /// system functions, mirroring those on IParameter (ParameterExtensions), IRailFunction
    /// (RailFunctionExtensions) and IRegister (RegisterExtensions). Fields and parameters are
    /// matched by class name, case-sensitively.
    /// </summary>
    public static class ConverterParameterDataExtensions
    {
        #region IConverterParameterData

        /// <summary>
        /// The first value among the parameter's fields of that name and type; empty when none
        /// has a value.
        /// </summary>
        public static Maybe<T> GetFieldValue<T>(this IConverterParameterData p, string name)
        {
            return GetFields<T>(p, name).Where(f => f.HasValue).SelectMany(f => f.MValue).MaybeFirst();
        }

        /// <summary>
        /// Sets every field of that name and type; nothing happens when none matches.
        /// </summary>
        public static void SetFieldValue<T>(this IConverterParameterData p, string name, T value)
        {
            foreach (var f in GetFields<T>(p, name).ToList())
                f.Value = value;
        }

        /// <summary>
        /// Unsets every field of that name and type.
        /// </summary>
        public static void UnsetFieldValue<T>(this IConverterParameterData p, string name)
        {
            foreach (var f in GetFields<T>(p, name).ToList())
                f.Unset();
        }

        /// <summary>
        /// Writes the raw value to every bit field of the parameter.
        /// </summary>
        public static void SetBitFieldValue(this IConverterParameterData p, byte[] value)
        {
            foreach (var bf in p.GetBitFields().ToList())
                bf.Value = value;
        }

        /// <summary>
        /// Writes the raw value to every bit field of that name.
        /// </summary>
        public static void SetBitFieldValue(this IConverterParameterData p, string name, byte[] value)
        {
            foreach (var bf in p.GetBitFields(name).ToList())
                bf.Value = value;
        }

        public static void UnsetBitFieldValue(this IConverterParameterData p)
        {
            foreach (var bf in p.GetBitFields().ToList())
                bf.Unset();
        }

        public static void UnsetBitFieldValue(this IConverterParameterData p, string name)
        {
            foreach (var bf in p.GetBitFields(name).ToList())
                bf.Unset();
        }

        /// <summary>
        /// Sets every bit field of that name to the named enum.
        /// </summary>
        public static void SetBitFieldEnumValue(this IConverterParameterData p, string name, string enumName)
        {
            foreach (var bf in p.GetBitFields(name).ToList())
                bf.SetEnumValue(enumName);
        }

        /// <summary>
        /// The name of the parameter's current enum; null when it holds none.
        /// </summary>
        public static string GetEnumValue(this IConverterParameterData p)
        {
            return p.GetEnum().Map(e => e.Name).ToObject();
        }

        public static bool HasBitField(this IConverterParameterData p, string name)
        {
            return p.GetBitFields(name).Any();
        }

        /// <summary>
        /// True when the parameter's current enum has the given name.
        /// </summary>
        public static bool Is(this IConverterParameterData p, string enumName)
        {
            return p.IsEnumValue(enumName);
        }

        private static IEnumerable<IConverterFieldData<T>> GetFields<T>(IConverterParameterData p, string name)
        {
            return p.GetFields<T>().Where(f => name.Equals(f.ModelClassName));
        }

        #endregion

        #region IConverterRailFunctionData

        /// <summary>
        /// A function without IS_SLAVE counts as a slave, not a master.
        /// </summary>
        public static bool IsMaster(this IConverterRailFunctionData rf)
        {
            return !rf.GetParameterValue<bool>("IS_SLAVE").FromMaybe(true);
        }

        public static bool IsCurrentSharing(this IConverterRailFunctionData rf)
        {
            var rail = rf.Rail;
            return rail != null && rail.IsCurrentSharing();
        }

        public static Maybe<T> GetParameterValue<T>(this IConverterRailFunctionData rf, string parameterName)
        {
            return rf.GetParameter<T>(parameterName).Bind(p => p.MValue);
        }

        public static T GetFirstOrDefaultValue<T>(this IConverterRailFunctionData rf, string parameterName)
        {
            return rf.GetParameterValue<T>(parameterName).FromMaybe(default(T));
        }

        public static void SetParameterValue<T>(this IConverterRailFunctionData rf, string parameterName, T value)
        {
            foreach (var p in rf.GetParameter<T>(parameterName))
                p.Value = value;
        }

        public static void SetParameterValue<T>(this IConverterRailFunctionData rf, string parameterName, Maybe<T> value)
        {
            foreach (var p in rf.GetParameter<T>(parameterName))
                p.UserConfiguredValue = value;
        }

        public static void UnsetParameterValue<T>(this IConverterRailFunctionData rf, string parameterName)
        {
            foreach (var p in rf.GetParameter<T>(parameterName))
                p.Unset();
        }

        public static bool SupportsParameters(this IConverterRailFunctionData rf, params string[] parameterNames)
        {
            return parameterNames.All(rf.SupportsParameter);
        }

        public static void SetLock(this IConverterRailFunctionData rf, bool locked, params string[] parameterNames)
        {
            foreach (var name in parameterNames)
                rf.ParameterSetLock(locked, name);
        }

        public static double GetTaccPos(this IConverterRailFunctionData rf)
        {
            return rf.GetFirstOrDefaultValue<double>("TACC_POS_" + rf.GetTaccNumber());
        }

        public static double GetTaccNeg(this IConverterRailFunctionData rf)
        {
            return rf.GetFirstOrDefaultValue<double>("TACC_NEG_" + rf.GetTaccNumber());
        }

        /// <summary>
        /// 1, 2 with precise timing monitoring enabled, 3 when sharing current.
        /// </summary>
        private static int GetTaccNumber(this IConverterRailFunctionData rf)
        {
            var numValue = rf.GetParameter<int>("PRECISE_TIMING").Any(p => p.IsEnumValue("MONITOR_ENABLE")) ? 2 : 1;
            if (rf.IsCurrentSharing())
                numValue = 3;
            return numValue;
        }

        public static double GetTonDelayMin(this IConverterRailFunctionData rf) => rf.GetDelayMin("TON_DELAY");

        public static double GetToffDelayMin(this IConverterRailFunctionData rf) => rf.GetDelayMin("TOFF_DELAY");

        public static double GetTonDelayMax(this IConverterRailFunctionData rf) => rf.GetMaxValue<double>("TON_DELAY");

        public static double GetToffDelayMax(this IConverterRailFunctionData rf) => rf.GetMaxValue<double>("TOFF_DELAY");

        /// <summary>
        /// The minimum of the rail's CURRENT_SHARING function when it has one, else this function's.
        /// </summary>
        private static double GetDelayMin(this IConverterRailFunctionData rf, string parameterName)
        {
            var currentSharing = rf.Rail?.RailFunctions.FirstOrDefault(rf2 => "CURRENT_SHARING".Equals(rf2.ModelClass.Name));
            return (currentSharing ?? rf).GetMinValue<double>(parameterName);
        }

        /// <summary>
        /// The rail's current Vset pin-strap setting; null when there is none or no rail.
        /// </summary>
        public static IPinStrapSetting GetVsetPinStrap(this IConverterRailFunctionData rf)
        {
            return rf.Rail?.GetVsetPinStrapSetting();
        }

        public static void SetVsetPinStrap(this IConverterRailFunctionData rf, IPinStrapSetting setting)
        {
            rf.Rail?.SetVsetPinStrapSetting(setting);
        }

        /// <summary>
        /// Marks the device of the rail's first phase as having its Vset pin strap locked, or
        /// removes the mark (RailExtensions.LockVsetPinStrap).
        /// </summary>
        public static void LockVsetPinStrap(this IConverterRailFunctionData rf, bool locked)
        {
            var device = rf.Rail.Phases.First().Device;
            if (locked)
                device.Set<IOutputVoltagePinStrapLock, object>(new object());
            else
                device.Remove<IOutputVoltagePinStrapLock, object>();
        }

        #endregion

        #region IConverterRegisterData

        public static Maybe<IConverterBitFieldData> FindBitField(this IConverterRegisterData r, string bitFieldName)
        {
            return r.BitFields.MaybeFirst(bf => bitFieldName.Equals(bf.ModelClassName));
        }

        #endregion

        #region ISystemFunction

        /// <summary>
        /// The enums of the parameter that every rail function of the system function offers, in
        /// the order of the first one; empty when some rail function lacks the parameter.
        /// </summary>
        public static Maybe<List<IParameterEnum>> GetInCommonParameterEnums(this ISystemFunction sf, string parameterName)
        {
            return InCommon(sf.RailFunctions.Select(rf => rf.GetParameter(parameterName)).ToList());
        }

        public static Maybe<List<IParameterEnum>> GetInCommonParameterEnums<T>(this ISystemFunction sf, string parameterName)
        {
            return InCommon(sf.RailFunctions.Select(rf => rf.GetParameter<T>(parameterName).Map(p => (IParameter)p)).ToList());
        }

        private static Maybe<List<IParameterEnum>> InCommon(IList<Maybe<IParameter>> parameters)
        {
            if (parameters.Count == 0 || parameters.Any(p => !p.HasValue))
                return default(Maybe<List<IParameterEnum>>);
            var enumSets = parameters.Select(p => p.Value.ModelClass.ParameterEnums.Select(e => e.Name).ToList()).ToList();
            return new Maybe<List<IParameterEnum>>(parameters[0].Value.ModelClass.ParameterEnums
                .Where(e => enumSets.All(names => names.Contains(e.Name))).ToList());
        }

        /// <summary>
        /// True when every rail function of the system function has the parameter and it has
        /// enums.
        /// </summary>
        public static bool SupportsParameterEnums(this ISystemFunction sf, string parameterName)
        {
            return sf.RailFunctions.Any() &&
                   sf.RailFunctions.All(rf => rf.GetParameter(parameterName).Any(p => p.ModelClass.ParameterEnums.Any()));
        }

        /// <summary>
        /// Makes the first rail function master when none is.
        /// </summary>
        public static void SetMasterIfNeeded(this ISystemFunction sf)
        {
            if (sf.RailFunctions.Any(rf => rf.IsMaster()))
                return;
            sf.RailFunctions.FirstOrDefault()?.SetIsMaster(true);
        }

        /// <summary>
        /// Sets the parameter on every rail function of the system function.
        /// </summary>
        public static void SetParameterValue<T>(this ISystemFunction sf, string parameterName, T value)
        {
            foreach (var rf in sf.RailFunctions.ToList())
                rf.SetParameterValue(parameterName, value);
        }

        /// <summary>
        /// True when one of the system function's rail functions sits on the rail.
        /// </summary>
        public static bool Contains(this ISystemFunction sf, IRail rail)
        {
            return sf.RailFunctions.Any(rf => rf.GetAncestor<IRail>().Any(r => ReferenceEquals(r, rail)));
        }

        #endregion
    }
}
