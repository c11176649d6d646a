/*
 * Looks up, reads and writes a load input's parameters by the name of each parameter's model
 * class, and checks whether the input may join another load input group. The untyped GetParameter
 * finds the first parameter whose ModelClass.Name equals the given name. The typed overload keeps
 * that parameter only if it is an ILoadParameter<T>. Every getter, setter, unset and reset builds
 * on these two lookups. So an absent name or a mismatched value type gives an empty Maybe,
 * default(T) or no change at all.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace Calvalin.E3.Model.Utils
{
    [PublicAPI]
    public static class LoadInputExtensions
    {
        /// <summary>
        /// Gives default(T) in three cases: the parameter is absent, it has another value type, or
        /// its MValue is empty. For double that default is 0.0.
        /// </summary>
        public static T GetFirstOrDefaultValue<T>(this ILoadInput li, string parameterName)
        {
            var mp = li.GetParameter<T>(parameterName);
            var mv = mp.Bind(p =>p.MValue);
            return mv.FromMaybe(default(T));
        }

        /// <summary>
        /// Gets the first parameter, as a Maybe, with the given name..
        /// </summary>
        public static Maybe<ILoadParameter> GetParameter(this ILoadInput li
                                                    , string parameterName)
        {
            // Uses string.Equals, which is ordinal and case-sensitive. Only the first match is
            // returned, so a later parameter with the same name is never reached.
            return parameterName.ToMaybe()
                                .Bind(name => li.Parameters
                                                .MaybeFirst(p => name.Equals(p.ModelClass.Name)));
        }
        /// <summary>
        /// Gets the first parameter, as a Maybe, with the given name with a matching value type.
        /// </summary>
        public static Maybe<ILoadParameter<T>> GetParameter<T>(this ILoadInput li
                                                    , string parameterName)
        {
            // The type test runs after the name lookup. If the first parameter with this name
            // holds another value type, the result is empty, even when a later one of that name
            // has type T.
            return parameterName.ToMaybe()
                                .Bind(name => li.GetParameter(name)
                                                .OfType<ILoadParameter<T>>());
        }

        /// <summary>
        /// Gets the parameter enums on all loadparameters with the given name, or an empty enumerable if none exist.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<IParameterEnum> GetParameterEnums<T>(this ILoadInput li, string parameterName)
        {
            // SelectMany over the Maybe flattens the enums of at most one parameter, the first
            // typed match. An empty Maybe gives an empty sequence.
            return li.GetParameter<T>(parameterName).SelectMany(p => p.ModelClass.ParameterEnums);
        }

        /// <summary>   Gets a parameter value by its name. </summary>
        /// <param name="parameterName">   Name of the parameter. </param>
        /// <returns>   The parameter
        ///             value. </returns>
        public static Maybe<T> GetParameterValue<T>(this ILoadInput li
                                                    , string parameterName)
        {
            var par = li.GetParameter<T>(parameterName);
            // Two optional steps are chained, so a missing or mistyped parameter and a parameter
            // without an MValue both end in an empty Maybe.
            return par.Bind(p => p.MValue);
        }

        public static Maybe<T> GetValue<T>(this ILoadInput li, string parameterName)
        {
            return li.GetParameterValue<T>(parameterName);
        }

        public static void UnsetParameter(this ILoadInput li, string parameterName)
        {
            // Iterating the Maybe runs the body at most once, on the first parameter with this
            // name, and does nothing when there is none.
            foreach (var pm in li.GetParameter(parameterName))
            {
                pm.Unset();
            }
        }

        public static void SetParameterValue<T>(this ILoadInput li, string parameterName, Maybe<T> value)
        {
            foreach (var pm in li.GetParameter<T>(parameterName))
            {
                // Stores the Maybe itself, empty or not, on UserConfiguredValue. The plain-T
                // overload below writes Value instead.
                pm.UserConfiguredValue = value;
            }
        }

        public static void SetParameterValue<T>(this ILoadInput li, string parameterName, T value)
        {
            foreach (var pm in li.GetParameter<T>(parameterName))
            {
                pm.Value = value;
            }
        }

        public static void SetDefaultValue(this ILoadInput li, string parameterName)
        {
            foreach (var pm in li.GetParameter(parameterName))
            {
                // Uses the untyped lookup, so it resets a parameter whatever its value type.
                pm.ResetToDefaultValue();
            }
        }

        public static double GetTotalCurrentInGroup(this ILoadInput li)
        {
            // Adds the double IIN of every input in the group, and an input without one adds 0.
            // For example, inputs with IIN 1.5, none and 2.0 give 3.5.
            return li.LoadInputGroup.LoadInputs.Select(inp => inp.GetFirstOrDefaultValue<double>("IIN")).Sum();
        }
        
        public static bool CanJoinLoadInputGroup(this ILoadInput li, string groupName, out string reason)
        {
            // The reason stays empty on every return except the Vin mismatch.
            reason = "";
            var lig = li.Parent as ILoadInputGroup;
            var ld = lig?.Parent as ILoad;
            // The input must sit in a group that itself sits in a load; otherwise it answers false
            // with no reason.
            if (lig == null || ld == null)
            {
                return false;
            }

            // && binds tighter than ||, so a group matches by Name, or by DefaultName only when
            // its Name is blank or whitespace. The first match wins.
            var newGroup = ld.LoadInputGroups.FirstOrDefault(lig0 => lig0.Name == groupName
                                                          || string.IsNullOrWhiteSpace(lig0.Name) &&
                                                          lig0.DefaultName == groupName);
            // The load has no group by that name, so there is nothing to compare against and
            // joining is allowed.
            if (newGroup == null)
            {
                return true;
            }

            // Only an input VIN and a group Vin that are both present and unequal fail. A missing
            // value on either side counts as compatible through FromMaybe(true). Equality is
            // exact, so 12.0 against 12.0 passes and 12.0 against 5.0 fails.
            var sameVin = li.GetParameterValue<double>("VIN").Bind(vin => newGroup.Vin.Map(grVin => grVin.Equals(vin)))
                            .FromMaybe(true);

            if (sameVin)
            {
                return true;
            }

            reason = "Load input Vin does not match group Vin";

            return false;
        }
    }
}
