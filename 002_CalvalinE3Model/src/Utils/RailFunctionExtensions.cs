/*
 * Reads, writes and derives settings of a rail function by looking up its parameters through their
 * model class names, and computes loss, efficiency and phase-shedding curves from the product's
 * dissipation model. Every name lookup goes through the untyped GetParameter, and the typed
 * overload narrows its result to IParameter<T>. Setters loop over the resulting Maybe, so a
 * missing or wrongly typed parameter is skipped without an error. The curve methods fill one Vars
 * value, let GetVarRange change a single input per sample, and hand each snapshot to
 * CalcPowerDissipation. GetOptimalPhaseSheddingThresholds calls FindThreshold once per threshold,
 * and each call runs the Minimise search inside a window that begins at the previous result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    public static partial class RailFunctionExtensions
    {
        /// <summary>
        /// False when no parameter has this name; true only when one exists and reports
        /// UserConfigured.
        /// </summary>
        public static bool IsParameterUserConfigured(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter(parameterName).Any(p => p.UserConfigured);
        }

        /// <summary>
        /// An absent parameter yields false, the same result as a present parameter that holds no
        /// value.
        /// </summary>
        public static bool IsParameterValueDefined(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter(parameterName).Map(p => p.HasValue).FromMaybe(false);
        }

        /// <summary>
        /// Returns the same result as GetParameterValue. It is empty when the parameter is absent,
        /// when it is not an IParameter&lt;T&gt;, or when it holds no value; a type mismatch gives
        /// Nothing rather than a conversion.
        /// </summary>
        public static Maybe<T> GetFirstValue<T>(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter<T>(parameterName).Bind(p => p.MValue);
        }

        /// <summary>
        /// Falls back to default(T), for example 0 for double or false for bool, so a missing
        /// parameter cannot be told apart from one that stores that default.
        /// </summary>
        public static T GetFirstOrDefaultValue<T>(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter<T>(parameterName).Bind(p => p.MValue).FromMaybe(default(T));
        }

        /// <summary>
        /// Get the name of enum for this parameter. 
        /// Caution that if this enum is represented by int in SC file, should not call this method except its extended functions. 
        /// People should call GetParameterValue or GetParameterEnumValue methods to access the value of enum instead.
        /// </summary>
        /// <param name="rf"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static String GetFirstOrDefaultEnumName(this IRailFunction rf, string parameterName)
        {
            // Uses the untyped lookup, so it works for any value type, unlike
            // GetParameterEnumValue, which only matches IParameter<int>.
            return rf.GetParameter(parameterName).Bind(p => p.GetEnum()).Map(pe => pe.Name).ToObject<string>();
        }

        public static bool HasEnumSet(this IRailFunction rf, string parameterName, string enumName)
        {
            // The comparison is an ordinal, case-sensitive string Equals called on enumName. It
            // gives false whenever the lookup produces no string.
            return enumName.Equals(rf.GetFirstOrDefaultEnumName(parameterName));
        }

        public static Maybe<IParameter<T>> FindParameter<T>(this IRailFunction rf, IParameterClass pc)
        {
            // Matches by comparing the parameter class with ==, not by name, and returns the first
            // IParameter<T> whose ModelClass matches.
            return rf.Parameters.OfType<IParameter<T>>().MaybeFirst(p => pc == p.ModelClass);
        }

        [NotNull, ItemNotNull]
        public static IEnumerable<IParameter> FindParameters(this IRailFunction rf, string name)
        {
            // The method is lazy and does no work until the result is enumerated. A parameter is
            // yielded only when its model class has exactly one field, its first field instance is
            // an IBitField, and that bit field's parent class is named name. The parameter's own
            // class name plays no part in the match.
            foreach (var parameter in rf.Parameters)
            {
                if (parameter.ModelClass.Fields.IsSingle())  // single structure
                {
                    if (parameter.Fields.Any())
                    {
                        if (parameter.Fields[0] is IBitField field)
                        {
                            if (name.Equals(field.ModelClass.Parent.Name))
                                yield return parameter;
                        }
                    }
                }
            }
        }

        public static Maybe<IParameter> GetParameter(this IRailFunction rf, string parameterName)
        {
            // Returns the first parameter whose model class Name equals parameterName
            // (case-sensitive); any later parameters with the same name are ignored. Every
            // name-based lookup in this class ends here.
            return parameterName.ToMaybe().Bind(name =>
                rf.Parameters.MaybeFirst(p => name.Equals(p.ModelClass.Name)));
        }

        public static Maybe<IParameter<T>> GetParameter<T>(this IRailFunction rf, string parameterName)
        {
            // Only the first name match is type-checked: if it is not an IParameter<T>, the result
            // is Nothing, even when a later parameter with the same name has the right type.
            return parameterName.ToMaybe().Bind(name =>
                rf.GetParameter(name).OfType<IParameter<T>>());
        }

        public static bool SupportsEnum(this IRailFunction rf, string parameterName, string enumName)
        {
            // False when the parameter is absent; otherwise HasEnum on the found parameter
            // decides.
            return rf.GetParameter(parameterName).Any(p => p.HasEnum(enumName));
        }

        public static Maybe<T> GetParameterValue<T>(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter<T>(parameterName).Bind(p => p.MValue);
        }

        public static string GetParameterEnumValue(this IRailFunction rf, string parameterName)
        {
            // Only int-typed parameters match. The result is null when the parameter is absent,
            // has another value type, or has no current enum entry.
            return rf.GetParameter<int>(parameterName).Bind(p => p.GetEnum()).Map(e => e.Name).FromMaybe(null);
        }

        public static string GetParameterEnumFriendlyName(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter<int>(parameterName).Bind(p => p.GetEnum()).Map(e => e.FriendlyName).FromMaybe(null);
        }

        public static void UnsetParameter(this IRailFunction rf, string parameterName)
        {
            // A Maybe loops zero or one times, so an unknown name is a silent no-op.
            foreach (var parameter in rf.GetParameter(parameterName))
            {
                parameter.Unset();
            }
        }

        public static void UnsetParameters(this IRailFunction rf, IEnumerable<string> parameterNames)
        {
            // Each name is handled on its own; names that are not found are skipped without
            // stopping the loop.
            foreach (var name in parameterNames)
            {
                rf.UnsetParameter(name);
            }
        }

        /// <summary>
        /// Writes the whole Maybe to UserConfiguredValue, whereas the plain-T overload below
        /// assigns Value. T must match the parameter's value type, or nothing is written.
        /// </summary>
        public static void SetParameterValue<T>(this IRailFunction rf, string parameterName, Maybe<T> value)
        {
            foreach (var parameter in rf.GetParameter<T>(parameterName))
            {
                parameter.UserConfiguredValue = value;
            }
        }

        /// <summary>
        /// T is inferred from the argument. Passing an int to a double-typed parameter finds no
        /// IParameter&lt;int&gt;, so nothing changes.
        /// </summary>
        public static void SetParameterValue<T>(this IRailFunction rf, string parameterName, T value)
        {
            foreach (var parameter in rf.GetParameter<T>(parameterName))
            {
                parameter.Value = value;
            }
        }

        /// <summary>
        /// Does the same work as UnsetParameter.
        /// </summary>
        public static void UnsetParameterValue(this IRailFunction rf, string parameterName)
        {
            foreach (var parameter in rf.GetParameter(parameterName))
            {
                parameter.Unset();
            }
        }

        /// <summary>
        /// Uses the untyped lookup, so enum values can be set whatever the parameter's value type
        /// is.
        /// </summary>
        public static void SetParameterEnumValue(this IRailFunction rf, string parameterName, string valueName)
        {
            foreach (var parameter in rf.GetParameter(parameterName))
            {
                parameter.SetEnumValue(valueName);
            }
        }

        public static Maybe<T> GetMaxValue<T>(this IRailFunction rf, string parameterName)
        {
            // The public overload resolves the typed parameter; the private overload below then
            // walks the chain of limits.
            return rf.GetParameter<T>(parameterName).Bind(GetMaxValue);
        }

        private static Maybe<T> GetMaxValue<T>(IParameter<T> p)
        {
            // Tries the parameter's own class limit first. Only when that is empty does it call
            // GetMaxValue on the base parameter, recursively. For example, a class with no maximum
            // whose base parameter's class defines 100 yields 100. The chain ends at the first
            // class that defines a limit or when no base parameter exists.
            return p.ModelClass.GetMaxValue<T>()
                .Coalesce(() => p.GetBaseParameter<T>().Bind(GetMaxValue));
        }

        public static Maybe<T> GetMinValue<T>(this IRailFunction rf, string parameterName)
        {
            return rf.GetParameter<T>(parameterName).Bind(GetMinValue);
        }

        private static Maybe<T> GetMinValue<T>(IParameter<T> p)
        {
            // Mirrors the maximum lookup: the class minimum first, then the base parameter chain,
            // evaluated lazily.
            return p.ModelClass.GetMinValue<T>()
                .Coalesce(() => p.GetBaseParameter<T>().Bind(GetMinValue));
        }

        public static void SetDefaultValue(this IRailFunction rf, string parameterName)
        {
            foreach (var parameter in rf.GetParameter(parameterName))
            {
                parameter.ResetToDefaultValue();
            }
        }

        public static bool SupportsParameters(this IRailFunction rf, params string[] parameterNames)
        {
            // Uses LINQ All, so an empty name list returns true.
            return parameterNames.All(rf.SupportsParameter);
        }

        public static bool IsMaster(this IRailFunction rf)
        {
            // A missing IS_SLAVE counts as slave (true), so the function is master only when
            // IS_SLAVE exists and is false.
            return !rf.GetParameterValue<bool>("IS_SLAVE").FromMaybe(true);
        }

        public static void SetIsMaster(this IRailFunction rf, bool isMaster)
        {
            // IS_SLAVE must be the inverse of isMaster, so the write happens only when the two are
            // equal. Example: isMaster true with IS_SLAVE true writes IS_SLAVE = false. When
            // IS_SLAVE is absent, the read gives false; a call with isMaster false then reaches
            // the setter, which finds nothing to write.
            if (rf.GetFirstOrDefaultValue<bool>("IS_SLAVE") == isMaster)            
            {
                rf.SetParameterValue("IS_SLAVE", !isMaster);
            }
        }

        public static double GetTaccPos(this IRailFunction rf)
        {
            // Reads TACC_POS_1, _2 or _3 as chosen by GetTaccNumber; an absent parameter gives 0.
            return rf.GetFirstOrDefaultValue<double>("TACC_POS_" + rf.GetTaccNumber());
        }

        public static double GetTaccNeg(this IRailFunction rf)
        {
            // Same suffix choice as GetTaccPos, for the negative TACC parameter; an absent
            // parameter gives 0.
            return rf.GetFirstOrDefaultValue<double>("TACC_NEG_" + rf.GetTaccNumber());
        }

        private static int GetTaccNumber(this IRailFunction rf)
        {
            // Suffix 2 applies when an int-typed PRECISE_TIMING parameter holds the MONITOR_ENABLE
            // enum value, otherwise suffix 1.
            int numValue = rf.GetParameter<int>("PRECISE_TIMING")
                .Any(p => "MONITOR_ENABLE".Equals(p.GetEnumValue())) ? 2 : 1;

            // Current sharing overrides both cases and always selects suffix 3.
            if (rf.IsCurrentSharing())
                numValue = 3;

            return numValue;
        }

        public static bool IsCurrentSharing(this IRailFunction rf)
        {
            // FirstOrDefault gives null when there is no IRail ancestor, and the method then
            // returns false.
            var rail = rf.GetAncestor<IRail>().FirstOrDefault();
            return rail != null && rail.IsCurrentSharing();
        }

        public static bool IsNlrDiCon(this IRailFunction rf)
        {
            // Requires all four NLR parameters; if even one is missing, the result is false.
            return rf.SupportsParameters(
                "NLR_LOAD_THRESHOLD",
                "NLR_UNLOAD_THRESHOLD",
                "NLR_LOAD_MODE",
                "NLR_UNLOAD_MODE");
        }

        public static bool IsPMBusControlled(this IRailFunction rf)
        {
            return rf.GetParameter("METHOD").All(p => p.IsEnumValue("PMBUS"));
        }

        public static double GetTonDelayMin(this IRailFunction rf)
        {
            // Returns a limit taken from the parameter class, not the parameter's current value.
            return rf.GetDelayMin("TON_DELAY");
        }

        public static double GetToffDelayMin(this IRailFunction rf)
        {
            return rf.GetDelayMin("TOFF_DELAY");
        }

        private static double GetDelayMin(this IRailFunction rf, string parameterName)
        {
            // Looks in the parent rail for a sibling function whose class is CURRENT_SHARING. If
            // one is found, that sibling's parameter class supplies the minimum instead of this
            // function's own. LINQ First throws when the chosen function has no parameter with
            // this name. A class without a minimum yields 0.
            return ((((
                    from rf2 in rf.GetAncestor<IRail>().Value.RailFunctions
                    where "CURRENT_SHARING".Equals(rf2.ModelClass.Name)
                    select rf2).FirstOrDefault() ?? rf)
                .Parameters.First(p => parameterName.Equals(p.ModelClass.Name)).ModelClass as IParameterClassBase)
                .GetMinValue<double>()).FromMaybe(0);
        }

        public static double GetTonDelayMax(this IRailFunction rf)
        {
            return rf.GetDelayMax("TON_DELAY");
        }

        public static double GetToffDelayMax(this IRailFunction rf)
        {
            return rf.GetDelayMax("TOFF_DELAY");
        }

        private static double GetDelayMax(this IRailFunction rf, string parameterName)
        {
            // Unlike GetDelayMin, always reads this function's own parameter class and never a
            // current-sharing sibling. It also throws from First when the parameter is missing,
            // and gives 0 when the class has no maximum.
            return ((rf.Parameters.First(p => parameterName.Equals(p.ModelClass.Name))
                    .ModelClass as IParameterClassBase)
                .GetMaxValue<double>()).FromMaybe(0);
        }

        public static void SetLock(this IRailFunction rf, bool locked, params string[] parameterNames)
        {
            // Names with no matching parameter contribute nothing to the flattened sequence, so
            // only the parameters that exist get the lock flag.
            foreach (var p in parameterNames.SelectMany(name => rf.GetParameter(name)))
            {
                p.LocksFields = locked;
            }
        }

        public static void SetVsetPinStrapSetting(this IRailFunction rf, IPinStrapSetting setting)
        {
            // Passes the setting to the ancestor rail; without one, nothing happens.
            foreach (var rail in rf.GetAncestor<IRail>())
            {
                rail.SetVsetPinStrapSetting(setting);
            }
        }

        public static void LockVsetPinStrap(this IRailFunction rf, bool locked)
        {
            foreach (var rail in rf.GetAncestor<IRail>())
            {
                rail.LockVsetPinStrap(locked);
            }
        }

        public static string GetParameterDescription(this IRailFunction rf, string parameterName)
        {
            // Reads the class description, so this works without a parameter instance. A null
            // description becomes an empty string, and an unknown class yields "Not Supported".
            return rf.ModelClass.FindParameterClass(parameterName)
                .Map(cls => cls.Description ?? "")
                .FromMaybe("Not Supported");
        }

        public static string GetParameterValueAndUnit(this IRailFunction rf, string parameterName)
        {
            // Only double-typed parameters match. Unit selection and formatting are left to
            // ValueUnit.GetCorrectUnit, using the class's Unit.
            return rf.GetParameter<double>(parameterName)
                .Map(p => ValueUnit.GetCorrectUnit(p.Value, p.ModelClass.Unit)).ToObject<string>();
        }

        public static int GetExponent(this IRailFunction rf)
        {
            // Takes VoutLinearExponent from the product's device class coefficients. If there is
            // no rail ancestor or product, it falls back to -11. The ! only silences the
            // nullability warning for DeviceClass.
            return rf.GetAncestor<IRail>()
                .Bind(r => r.GetProduct())
                .Map(p => p.DeviceClass!.Coefficients.VoutLinearExponent)
                .FromMaybe((sbyte)(-11));
        }

        public static IEnumerable<ISocket> GetDeviceCtrlSockets(this IRailFunction rf)
        {
            // Empty when the function has no IRail ancestor.
            return rf.GetAncestor<IRail>()
                .SelectMany(r => r.GetDeviceCtrlSockets());
        }

        public static IEnumerable<ISocket> GetDevicePgSockets(this IRailFunction rf)
        {
            return rf.GetAncestor<IRail>()
                .SelectMany(r => r.GetDevicePgSockets());
        }

        public static void ForceToFields<T>(this IRailFunction rf, string parameterName)
        {
            foreach (var parameter in rf.GetParameter<T>(parameterName))
            {
                // Only an IParameter<T> of the given name is converted; a mismatch in T makes the
                // call a no-op.
                parameter.ConvertToFields();
            }
        }

        public static IEnumerable<double> GetSingleModuleTemperatures(this IRailFunction rf,
            IEnumerable<double> values,
            string parameterName)
        {
            // Evaluates the product's module temperature model through the same
            // CalcPowerDissipation call used for losses, producing one result per input value. If
            // the model Maybe is empty, nothing is yielded.
            return rf.GetModuleTemperatureModel()
                .SelectMany(pdm => rf.GetVarRange(values, parameterName)
                    .Select(vars => pdm.CalcPowerDissipation(vars)));
        }

        public static IEnumerable<double> GetSingleModulePowerDissipations(this IRailFunction rf,
            IEnumerable<double> values,
            string parameterName)
        {
            // Produces one loss value per input, with the named input replaced by that value and
            // every other input left as Vars(rf) set it.
            return rf.GetPowerDissipationModel()
                .SelectMany(pdm => rf.GetVarRange(values, parameterName)
                    .Select(vars => pdm.CalcPowerDissipation(vars)));
        }

        public static IEnumerable<double> GetSingleModuleEfficiencies(this IRailFunction rf,
            IEnumerable<double> values, double thresholdValue, int thresholdIndex)
        {
            // Overrides the phase-shedding threshold at thresholdIndex with thresholdValue, then
            // sweeps the given values as output current.
            return rf.GetPowerDissipationModel()
                .SelectMany(pdm => rf.GetVarRange(values, thresholdValue, thresholdIndex)
                    .Select(vars => CalcEfficiency(pdm, vars)));
        }

        public static IEnumerable<double> GetSingleModuleEfficiencies(this IRailFunction rf,
            IEnumerable<double> values, string parameterName)
        {
            return rf.GetPowerDissipationModel()
                .SelectMany(pdm => rf.GetVarRange(values, parameterName)
                    .Select(vars => CalcEfficiency(pdm, vars)));
        }

        private static double CalcEfficiency(IPowerDissipationModel pdm, IPowerDissipationVars vars)
        {
            // Efficiency is Pout / (Pout + loss). Example: Vout 1.0 and Iout 10 give Pout 10; with
            // a loss of 1, the result is 10 / 11 ≈ 0.909. Zero current with zero loss gives NaN
            // (0/0 in double arithmetic).
            var powerLoss = pdm.CalcPowerDissipation(vars);
            var pout = vars.Vout*vars.Iout;
            var pin = pout + powerLoss;
            return pout/pin;
        }

        private static Maybe<IPowerDissipationModel> GetModuleTemperatureModel(this IRailFunction rf)
        {
            // The model is taken from the product of the function's model class, not from the
            // parent rail.
            return rf.ModelClass.Product.ModuleTemperatureModel.ToMaybe();
        }

        private static Maybe<IPowerDissipationModel> GetPowerDissipationModel(this IRailFunction rf)
        {
            return rf.ModelClass.Product.PowerDissipationModel.ToMaybe();
        }

        public static IReadOnlyList<double> GetOptimalPhaseSheddingThresholds(this IRailFunction rf)
        {
            // Value assumes the product has a dissipation model, and the cast assumes the parent
            // is an IRail (an InvalidCastException otherwise).
            var pdm = rf.GetPowerDissipationModel().Value;
            var ioutMax = ((IRail)rf.Parent).GetMaxCurrent();
            // The existing DPMn_THR values only fix how many thresholds there are; each one is
            // then replaced by a search result.
            var thresholds = rf.GetPhaseSheddingThresholds().ToList();
            var ioutMin = 0.0;
            for (var ix = 0; ix < thresholds.Count; ix++)
            {
                // Each result becomes the lower bound of the next search. Minimise never leaves
                // its [min, max] window, so the returned thresholds never decrease. Example: with
                // two thresholds and a maximum current of 60, the first is searched in [0, 60] and
                // the second in [first, 60].
                thresholds[ix] = ioutMin = rf.FindThreshold(pdm, ioutMin, ioutMax, thresholds.Count, ix);
            }
            return thresholds;
        }

        private static double FindThreshold(this IRailFunction rf, IPowerDissipationModel pdm,
            double ioutMin, double ioutMax, int numThresholds, int thresholdIx)
        {
            // MinPhases = 1 sets the floor that GetNumPhases applies.
            var vars = new Vars(rf) { MinPhases = 1 };
            // thresholds0 has thresholdIx MinValue entries followed by MaxValue entries. In
            // GetNumPhases, the first entry above any finite current is at index thresholdIx,
            // which selects thresholdIx + 1 phases.
            var thresholds0 = Enumerable.Repeat(double.MinValue, thresholdIx)
                .Concat(Enumerable.Repeat(double.MaxValue, numThresholds - thresholdIx)).ToList();
            // thresholds1 begins with one more MinValue entry, so GetNumPhases selects thresholdIx
            // + 2 phases (capped at NumPhases). Example: thresholdIx 0 compares 1 phase against 2.
            var thresholds1 = Enumerable.Repeat(double.MinValue, thresholdIx+1)
                .Concat(Enumerable.Repeat(double.MaxValue, numThresholds - thresholdIx + 1)).ToList();
            // The objective is the absolute difference between the model's losses under the two
            // lists, so the search looks for the current where both phase counts dissipate the
            // same.
            return Minimise(ioutMin, ioutMax, thr =>
            {
                vars.Iout = thr;
                vars.PhaseSheddingThresholds = thresholds0;
                var pdLess1 = pdm.CalcPowerDissipation(vars);
                vars.PhaseSheddingThresholds = thresholds1;
                var pdMore1 = pdm.CalcPowerDissipation(vars);
                return Math.Abs(pdLess1 - pdMore1);
            });
        }

        private static double Minimise(double min, double max, Func<double, double> f,
            double precision = 0.001, int maxIter = 1<<10)
        {
            // A three-point pattern search that keeps lower, middle and upper points together with
            // their cached results. f(min) and f(max) are stored so they can be reused when a
            // shift is clamped at a bound.
            var lowerEdge = min;
            var middle = lowerEdge+(max - lowerEdge)/2;
            var upperEdge = max;
            var minResult = f(lowerEdge);
            var maxResult = f(upperEdge);
            var lowerEdgeResult = minResult;
            var middleResult = f(middle);
            var upperEdgeResult = maxResult;
            for (var i = 0;; ++i)
            {
                // Strict comparisons send ties to the final branch, which shrinks the window.
                if (lowerEdgeResult < middleResult && lowerEdgeResult < upperEdgeResult)
                {
                    // lower edge is lowest => shift the interval downwards
                    lowerEdge -= (upperEdge - middle);
                    // The shift keeps the window width unless it hits min. Example: f(x) = |x -
                    // 10| on [0, 60] evaluates 0, 30 and 60 to 10, 20 and 50. The lower edge would
                    // move to -30, is clamped to 0, and the next points are 0, 15 and 30.
                    if (lowerEdge < min)
                    {
                        lowerEdge = min;
                        lowerEdgeResult = minResult;
                    }
                    else
                    {
                        lowerEdgeResult = f(lowerEdge);
                    }
                    upperEdge = middle;
                    upperEdgeResult = middleResult;
                    // middle is half way in between lower edge and upper edge
                    middle = (lowerEdge + upperEdge) / 2;
                    middleResult = f(middle);
                }
                else if (upperEdgeResult < lowerEdgeResult && upperEdgeResult < middleResult)
                {
                    // upper edge is lowest => shift the interval upwards
                    upperEdge += (middle - lowerEdge);
                    if (upperEdge > max)
                    {
                        upperEdge = max;
                        upperEdgeResult = maxResult;
                    }
                    else
                    {
                        upperEdgeResult = f(upperEdge);
                    }
                    lowerEdge = middle;
                    lowerEdgeResult = middleResult;
                    middle = (lowerEdge + upperEdge) / 2;
                    middleResult = f(middle);
                }
                else
                {
                    // middle is lowest => both edges move towards the middle
                    lowerEdge = (lowerEdge + middle)/2;
                    lowerEdgeResult = f(lowerEdge);
                    upperEdge = (middle + upperEdge)/2;
                    upperEdgeResult = f(upperEdge);
                }
                // Once the window is narrower than precision, the point with the smallest cached
                // result is returned. The result therefore always lies within [min, max].
                if (upperEdge - lowerEdge < precision)
                    return lowerEdgeResult < upperEdgeResult && lowerEdgeResult < middleResult ? lowerEdge
                        : upperEdgeResult < middleResult ? upperEdge : middle;
                // The check runs after the precision test, so an InvalidOperationException is
                // thrown only after maxIter + 1 passes that have not converged.
                if (i >= maxIter)
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Because this is an iterator, an unsupported parameterName throws
        /// ArgumentOutOfRangeException on the first MoveNext, not when the method is called.
        /// </summary>
        private static IEnumerable<Vars> GetVarRange(this IRailFunction rf, IEnumerable<double> values,
            string parameterName)
        {
            var vars = new Vars(rf);
            // Input values are given in display units and scaled here. For example, PCB_DEPTH 1.6
            // becomes 0.0016, and PCB_CU_RATIO 70 becomes 0.7.
            var scalingFactor = Vars.GetScalingFactor(parameterName);
            Action<double> scaleIntoVar;
            switch (parameterName)
            {
                case "VIN":
                    scaleIntoVar = v => vars.Vin = v;
                    break;
                case "VOUT":
                    scaleIntoVar = v => vars.Vout = v;
                    break;
                case "IOUT":
                    scaleIntoVar = v => vars.Iout = v;
                    break;
                case "TEMPERATURE":
                    scaleIntoVar = v => vars.Temp = v;
                    break;
                case "AIR_SPEED":
                    scaleIntoVar = v => vars.AirSpeed = v;
                    break;
                case "AIR_TEMPERATURE":
                    scaleIntoVar = v => vars.AirTemp = v;
                    break;
                case "PCB_TEMPERATURE":
                    scaleIntoVar = v => vars.PcbTemp = v;
                    break;
                case "PCB_DEPTH":
                    scaleIntoVar = v => vars.PcbDepth = v;
                    break;
                case "PCB_CU_RATIO":
                    scaleIntoVar = v => vars.PcbCuRatio = v;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(parameterName));
            }
            foreach (var v in values)
            {
                // The lambda changes the captured struct. yield returns a copy, so each item keeps
                // its own scalar inputs, but every copy shares the same PhaseSheddingThresholds
                // list.
                scaleIntoVar(v*scalingFactor);
                yield return vars;
            }
        }

        private static IEnumerable<Vars> GetVarRange(this IRailFunction rf, IEnumerable<double> values,
            double thresholdValue, int thresholdIx)
        {
            var vars = new Vars(rf);
            // Yields nothing when the function has no thresholds. A thresholdIx outside the list
            // makes the List indexer throw on the first enumeration.
            if (vars.PhaseSheddingThresholds.IsEmpty())
                yield break;
            // Changes the list held by vars, and all yielded copies share that list.
            vars.PhaseSheddingThresholds[thresholdIx] = thresholdValue;
            foreach (var v in values)
            {
                // Only Iout varies between items; every other input stays as Vars(rf) set it.
                vars.Iout = v;
                yield return vars;
            }
        }

        private static IEnumerable<double> GetPhaseSheddingThresholds(this IRailFunction rf)
        {
            for (int i=1;;++i)
            {
                // Reads DPM1_THR, DPM2_THR and so on, stopping at the first missing or non-double
                // entry. If DPM2_THR is absent, DPM3_THR is never read.
                var paramVal = rf.GetParameterValue<double>("DPM"+i+"_THR");
                if (paramVal.HasValue)
                    yield return paramVal.Value;
                else
                    yield break;
            }
        }

        private partial struct Vars : IPowerDissipationVars
        {
            public double Vin { get; set; }
            public double Vout { get; set; }
            public double Iout { get; set; }
            public double Temp { get; set; }
            public double AirSpeed { get; set; }
            public double AirTemp { get; set; }
            public double PcbTemp { get; set; }
            public double PcbDepth { get; set; }
            public double PcbCuRatio { get; set; }
            /// <summary>
            /// These three properties are get-only, so only a constructor of this struct can assign
            /// them.
            /// </summary>
            public double FixedEfficiency { get; }
            public int NumPhases { get; }
            /// <summary>
            /// The setter is public but the getter is private; GetNumPhases uses the value as its
            /// lower bound, and the default is 0.
            /// </summary>
            public int MinPhases { private get; set; }
            public double CurrentShareError { get; }
            /// <summary>
            /// This is a reference type, so struct copies share one list, and a change through one
            /// copy shows in all of them.
            /// </summary>
            public List<double> PhaseSheddingThresholds { get; set; }

            private static double GetScaledParameterValue(IRailFunction rf, string parameterName)
            {
                // A missing parameter counts as 0 before scaling.
                return rf.GetParameterValue<double>(parameterName).FromMaybe(0)*GetScalingFactor(parameterName);
            }

            public static double GetScalingFactor(string name)
            {
                // Percent inputs are divided by 100 and PCB_DEPTH is multiplied by 1e-3; every
                // other name is left unscaled (1).
                switch (name)
                {
                    case "PCB_DEPTH":
                        return 1e-3;
                    case "PCB_CU_RATIO":
                        return 0.01;
                    case "MODULE_EFFICIENCY":
                        return 0.01;
                    default:
                        return 1;
                }
            }

            public int GetNumPhases(double iout)
            {
                // An empty threshold list means all phases are active.
                if (PhaseSheddingThresholds.IsEmpty())
                    return NumPhases;
                var ix = PhaseSheddingThresholds.IndexOf(i => i > iout);
                // The phase count is the index of the first threshold above iout, plus one,
                // clamped to [MinPhases, NumPhases]; if no threshold exceeds iout, all phases are
                // used. Example: thresholds [10, 20] with 4 phases give 1 phase at 5 A, 2 at 15 A
                // and 4 at 25 A.
                return ix == -1 ? NumPhases : Math.Min(Math.Max(ix + 1, MinPhases), NumPhases);
            }
        }

        public static double GetMaxCurrentLevel(this IRailFunction rf, int index)
        {
            // Computes (product maximum current - current share error) × index; example: 40, 2 and
            // 3 give 114. LINQ First throws when there is no IRail ancestor.
            return rf.GetAncestor<IRail>()
                    .Select(r => (r.GetProductMaxCurrent() - r.GetCurrentShareError()) * index)
                    .First();
        }

        public static double GetLoadStepBaseCurrent(this IRailFunction rf)
        {
            var rf2 = (IRail)rf.Parent;
            var baseCurrent = rf.GetParameterValue<double>("NOMINAL_IOUT");
            // The number of sharing devices is the cell-device count plus one when the rail
            // supports cell devices; otherwise it is the rail's phase count.
            int SharingDeviceCount = rf2.SupportsCellDevices() ? rf2.GetNumberOfCellDevices()+ 1 : rf2.Phases.Count;
            if (baseCurrent.HasValue)
            {
                // A set NOMINAL_IOUT is taken per device and multiplied by the device count.
                return baseCurrent.Value * SharingDeviceCount;
            }
            else
            {
                // Without NOMINAL_IOUT, the product maximum is multiplied by the device count, and
                // the share error is subtracted once per device only when the count exceeds the
                // product's phase count. Example: max 40, 4 devices, 2 product phases and error 1
                // give 160 - 4 = 156; with 4 product phases the result is 160.
                return rf2.GetProductMaxCurrent() * SharingDeviceCount - rf2.GetCurrentShareError() * ((SharingDeviceCount > rf2.GetProduct().NumberOfPhases) ? SharingDeviceCount : 0);
            }
        }

        public static double GetOutputVoltage(this IRailFunction rf)
        {
            // Looping over the Maybe returns this function's own VOUT when it is present.
            foreach (var vout in rf.GetParameterValue<double>("VOUT"))
            {
                return vout;
            }

            // The return inside the loop means only the first IRail ancestor is consulted: first
            // its output-voltage function's VOUT, then the product's VoutNom.
            foreach (var rail in rf.GetAncestor<IRail>())
            {
                foreach (var function in rail.FindRailFunction(FunctionTypes.OutputVoltageFunction))
                {
                    foreach (var vout in function.GetParameterValue<double>("VOUT"))
                    {
                        return vout;
                    }
                }
                return rail.GetProduct().VoutNom;
            }

            // Reached only when the function has no IRail ancestor.
            return 0d;
        }
    }
}
