/*
 * Holds a fixed registry of nineteen function types, each built once as a private FunctionType
 * with an internal name, a display name, an optional field-locking flag and an optional
 * description. The static constructor copies every instance into a dictionary keyed by the same
 * string as its Name, and callers look types up by that string or enumerate them all. Static field
 * initializers run in textual order before the static constructor body, so every instance already
 * exists when the dictionary is filled. Outside code only ever sees these objects through
 * IFunctionType.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Utils
{
    public static class FunctionTypes
    {
        /// <summary>
        /// LocksFields is set true here and on seven other types: phase spreading, the four
        /// sequencing kinds, tracking and rail definition. Every type that leaves it out keeps the
        /// default false.
        /// </summary>
        public static readonly IFunctionType CurrentSharingFunction = new FunctionType()
                                                                        {
                                                                            Name = "CURRENT_SHARING",
                                                                            FriendlyName = "Current Sharing",
                                                                            LocksFields = true
                                                                        };
        /// <summary>
        /// Types with only Name and FriendlyName keep LocksFields false and Description null; code
        /// that displays descriptions must allow for that null.
        /// </summary>
        public static readonly IFunctionType SoftOnOffFunction = new FunctionType()
                                                                       {
                                                                           Name = "SOFT_ON_OFF",
                                                                           FriendlyName = "Soft On/Off"
                                                                       };
        public static readonly IFunctionType BasicProtectionFunction = new FunctionType()
                                                                           {
                                                                               Name = "BASIC_PROTECTION",
                                                                               FriendlyName = "Basic Protection"
                                                                           };
        /// <summary>
        /// Description is given on six types: this one, the four sequencing functions and tracking.
        /// Each of them also locks fields.
        /// </summary>
        public static readonly IFunctionType PhaseSpreadingFunction = new FunctionType()
                                                                        {
                                                                            Name = "PHASE_SPREADING",
                                                                            FriendlyName = "Phase Spreading Function",
                                                                            LocksFields = true,
                                                                            Description = "Configures switching phases between POL rails to reduce input current ripple."
                                                                        };
        public static readonly IFunctionType TimeBasedSequencingFunction = new FunctionType()
                                                                             {
                                                                                 Name = "TIME_BASED_SEQUENCING",
                                                                                 FriendlyName = "Time Based Sequencing Function",
                                                                                 LocksFields = true,
                                                                                 Description = "Configures sequencing of rails using only delay and ramp time parameters."
                                                                             };
        public static readonly IFunctionType GcbBasedSequencingFunction = new FunctionType()
                                                                            {
                                                                                Name = "GCB_BASED_SEQUENCING",
                                                                                FriendlyName = "GCB Based Sequencing Function",
                                                                                LocksFields = true,
                                                                                Description = "Configures sequencing of POL rails using GCB for communication of events."
                                                                            };
        public static readonly IFunctionType EventBasedSequencingFunction = new FunctionType()
                                                                              {
                                                                                  Name = "EVENT_BASED_SEQUENCING",
                                                                                  FriendlyName = "Event Based Sequencing Function",
                                                                                  LocksFields = true,
                                                                                  Description = "Configures sequencing of rails using PG & CTRL pins for communication of events."
                                                                              };
        public static readonly IFunctionType ExternalSequencingFunction = new FunctionType()
                                                                              {
                                                                                  Name = "EXTERNAL_SEQUENCING",
                                                                                  FriendlyName = "External Sequencing Function",
                                                                                  LocksFields = true,
                                                                                  Description = "Configures sequencing of rails using an external sequencer for communication of events."
                                                                              };
        public static readonly IFunctionType TrackingFunction = new FunctionType()
                                                                    {
                                                                        Name = "TRACKING",
                                                                        FriendlyName = "Tracking Function",
                                                                        LocksFields = true,
                                                                        Description = "Configures one or more rails to track another rail voltage."
                                                                    };
        public static readonly IFunctionType EnableDisableControlFunction = new FunctionType()
                                                                                {
                                                                                    Name = "ENABLE_DISABLE_CONTROL",
                                                                                    FriendlyName = "Enable/Disable Control"
                                                                                };
        public static readonly IFunctionType OutputVoltageFunction = new FunctionType()
                                                                         {
                                                                             Name = "OUTPUT_VOLTAGE",
                                                                             FriendlyName = "Output Voltage"
                                                                         };
        public static readonly IFunctionType NlrConfigFunction = new FunctionType()
                                                                    {
                                                                        Name = "NLR_CONFIG",
                                                                        FriendlyName = "NLR Config"
                                                                    };
        /// <summary>
        /// Registered under LOOP_COMPENSATOR like the others, even though the field name has no
        /// Function suffix.
        /// </summary>
        public static readonly IFunctionType  LoopCompensator = new FunctionType()
                                                                  {
                                                                      Name = "LOOP_COMPENSATOR",
                                                                      FriendlyName = "Loop Compensator"
                                                                  };
        public static readonly IFunctionType InputVoltageFunction = new FunctionType()
                                                                        {
                                                                            Name = "INPUT_VOLTAGE",
                                                                            FriendlyName = "Input Voltage"
                                                                        };
        public static readonly IFunctionType RailDefinitionFunction = new FunctionType()
                                                                        {
                                                                            Name = "RAIL_DEFINITION",
                                                                            FriendlyName = "Rail Definition",
                                                                            LocksFields = true
                                                                        };
        public static readonly IFunctionType DynamicLoopCompensatorFunction = new FunctionType()
                                                                                    {
                                                                                        Name = "DYNAMIC_LOOP_COMPENSATOR",
                                                                                        FriendlyName = "Dynamic Loop Compensator"
                                                                                    };
        public static readonly IFunctionType PowerDissipationFunction = new FunctionType()
                                                                            {
                                                                                Name = "POWER_DISSIPATION",
                                                                                FriendlyName = "Power Dissipation"
                                                                            };
        public static readonly IFunctionType DynamicBusVoltageFunction = new FunctionType()
                                                                             {
                                                                                 Name = "DYNAMIC_BUS_VOLTAGE",
                                                                                 FriendlyName = "Dynamic Bus Voltage"
                                                                             };
        /// <summary>
        /// The field is named Regulation but the Name and dictionary key are
        /// HYBRID_REGULATED_RATIO, so lookups must use the key string, not the field name.
        /// </summary>
        public static readonly IFunctionType HybridRegulationRatioFunction = new FunctionType()
                                                                                 {
                                                                                     Name = "HYBRID_REGULATED_RATIO",
                                                                                     FriendlyName = "Hybrid Regulated Ratio"
                                                                                 };

        /// <summary>
        /// Uses the default string comparer, so lookups are ordinal and case-sensitive: "TRACKING"
        /// is found, but "Tracking" is not.
        /// </summary>
        private static readonly Dictionary<string, IFunctionType> FunctionTypeDictionary =
                new Dictionary<string, IFunctionType>();

        /// <summary>
        /// Every key string written here is identical to the Name of the instance stored under it,
        /// so GetFunctionType(x.Name) returns x. The indexer assignment overwrites an existing key
        /// without throwing, so a repeated key would silently keep only the later instance. A new
        /// type needs both a field above and a line here, or it will not be found by name or
        /// included in enumeration.
        /// </summary>
        static FunctionTypes()
        {
            FunctionTypeDictionary["CURRENT_SHARING"] = CurrentSharingFunction;
            FunctionTypeDictionary["SOFT_ON_OFF"] = SoftOnOffFunction;
            FunctionTypeDictionary["BASIC_PROTECTION"] = BasicProtectionFunction;
            FunctionTypeDictionary["PHASE_SPREADING"] = PhaseSpreadingFunction;
            FunctionTypeDictionary["TIME_BASED_SEQUENCING"] = TimeBasedSequencingFunction;
            FunctionTypeDictionary["GCB_BASED_SEQUENCING"] = GcbBasedSequencingFunction;
            FunctionTypeDictionary["EVENT_BASED_SEQUENCING"] = EventBasedSequencingFunction;
            FunctionTypeDictionary["EXTERNAL_SEQUENCING"] = ExternalSequencingFunction;
            FunctionTypeDictionary["TRACKING"] = TrackingFunction;
            FunctionTypeDictionary["ENABLE_DISABLE_CONTROL"] = EnableDisableControlFunction;
            FunctionTypeDictionary["OUTPUT_VOLTAGE"] = OutputVoltageFunction;
            FunctionTypeDictionary["NLR_CONFIG"] = NlrConfigFunction;
            FunctionTypeDictionary["LOOP_COMPENSATOR"] = LoopCompensator;
            FunctionTypeDictionary["INPUT_VOLTAGE"] = InputVoltageFunction;
            FunctionTypeDictionary["RAIL_DEFINITION"] = RailDefinitionFunction;
            FunctionTypeDictionary["DYNAMIC_LOOP_COMPENSATOR"] = DynamicLoopCompensatorFunction;
            FunctionTypeDictionary["POWER_DISSIPATION"] = PowerDissipationFunction;
            FunctionTypeDictionary["DYNAMIC_BUS_VOLTAGE"] = DynamicBusVoltageFunction;
            FunctionTypeDictionary["HYBRID_REGULATED_RATIO"] = HybridRegulationRatioFunction;
        }

        /// <summary>
        /// Call this before GetFunctionType when the name comes from outside input, since that
        /// lookup throws for unknown names. A null name throws ArgumentNullException from the
        /// dictionary.
        /// </summary>
        public static bool FunctionTypeExists(string functionName)
        {
            return FunctionTypeDictionary.ContainsKey(functionName);
        }

        /// <summary>
        /// Uses the dictionary indexer, so a name that is not registered throws
        /// KeyNotFoundException instead of returning null. Example: "OUTPUT_VOLTAGE" returns
        /// OutputVoltageFunction, while "output_voltage" throws because of the case-sensitive
        /// comparer.
        /// </summary>
        public static IFunctionType GetFunctionType(string functionName)
        {
            return FunctionTypeDictionary[functionName];
        }

        /// <summary>
        /// Returns the dictionary's own value collection, so callers get all nineteen registered
        /// types without a copy. The order is not defined by Dictionary, so callers needing a
        /// stable order must sort the result themselves.
        /// </summary>
        public static IEnumerable<IFunctionType> EnumerateFunctionTypes()
        {
            return FunctionTypeDictionary.Values;
        }

        /// <summary>
        /// Private, so only this registry can create instances. The public setters are used only by
        /// the object initializers above.
        /// </summary>
        private class FunctionType : IFunctionType, IEquatable<IFunctionType>
        {
            public string Name { get; set; }

            public string FriendlyName { get; set; }

            /// <summary>
            /// When left unset, this stays false.
            /// </summary>
            public bool LocksFields { get; set; }

            /// <summary>
            /// Null for every type whose initializer sets no description.
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// Returns the internal key, not FriendlyName, so string formatting shows values such
            /// as TRACKING.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Two types are equal when their Name strings match by ordinal comparison;
            /// FriendlyName, LocksFields and Description are ignored. A null argument throws
            /// because its Name is read.
            /// </summary>
            public bool Equals(IFunctionType other)
            {
                return Name.Equals(other.Name);
            }
        }
    }
}
