/*
 * Defines the parameter objects used in this namespace. These are validated numeric ranges, a
 * module description, and system, optimisation, load-transient, regulator and module-internal
 * settings. The range types check their input arrays in their constructors and throw
 * ArgumentException on a wrong length or ordering. Many classes expose a static ParameterNames
 * list of upper-case keys beside their properties. Classes implementing IDictionaryHolder turn
 * their values into string-keyed dictionaries and nest the dictionaries of child holders. The
 * filter and threshold classes also flatten their values into double sequences in a fixed order.
 */
namespace Calvalin.LC.Interfaces
{
    /// <summary>
    /// Holds a {min, typ1, typ2, max} quadruple as a Range plus two typical values.
    /// </summary>
    public class SystemValue
    {
        public Range Range;
        public double Typ1;
        public double Typ2;

        public SystemValue(double[] values)
        {
            // The array must be non-null and have exactly four entries. Both typical values must
            // lie inclusively between values[0] and values[3]. For example, {1, 2, 3, 4} gives
            // Range 1..4, Typ1 2 and Typ2 3, while {1, 5, 3, 4} throws because 5 exceeds the
            // maximum.
            if (values.Length != 4) throw new System.ArgumentException("Values must be array of length 4");
            if (values[1] < values[0] || values[1] > values[3] || values[2] < values[0] || values[2] > values[3])
                throw new System.ArgumentException("Typical values must lie within range");
            // Only the outer entries become the Range; the typical values are kept beside it.
            Range = new Range(new[] {values[0], values[3]});
            Typ1 = values[1];
            Typ2 = values[2];
        }
    }

    public class RangeValue
    {
        public Range Range;
        public double Typ;

        /// <summary>
        /// Three-entry form of the same check, {min, typ, max}. For example, {0.5, 1, 2} gives
        /// Range 0.5..2 and Typ 1, and a typical value outside the bounds throws.
        /// </summary>
        public RangeValue(double[] values)
        {
            if (values.Length != 3) throw new System.ArgumentException("Values must be array of length 3");
            if (values[1] < values[0] || values[1] > values[2])
                throw new System.ArgumentException("Typical value must lie within range");
            Range = new Range(new[] {values[0], values[2]});
            Typ = values[1];
        }
    }

    public class Range
    {
        public double Min;
        public double Max;

        /// <summary>
        /// Takes a two-element {start, end} array. Equal ends are accepted and give a zero-width
        /// range, but a start greater than the end throws ArgumentException.
        /// </summary>
        public Range(double[] interval)
        {
            if (interval.Length != 2) throw new System.ArgumentException("Interval must be array of length 2");
            if (interval[0] > interval[1])
                throw new System.ArgumentException("Start of interval must be smaller than the end");
            Min = interval[0];
            Max = interval[1];
        }
    }

    public class Module
    {
        public string DeviceID { get; }
        public string ModulePath { get; }
        public string CapDataPath { get; }
        public double IoutMax { get; }
        public double Frequency { get; }
        public double SamplingFrequency { get; }
        public bool IsAscr { get; }
        public bool IsDiCon { get; }
        public bool IsShasta { get; }
        /// <summary>
        /// IsPmu is derived rather than stored: it is true exactly when the constructor received
        /// non-null resistors.
        /// </summary>
        public bool IsPmu => PmuResistors != null;
        public int MinNumOfPhases { get; }
        public int NumberOfPhases { get; }
        public PmuResistors PmuResistors { get; }

        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] { "SWITCHING_FREQUENCY" , "R_LO" , "R_FBB" , "R_FBT" };

        /// <summary>
        /// Copies every argument into a get-only property without validation, so null strings and a
        /// null pmuResistors are kept as given. Values cannot change after construction.
        /// </summary>
        public Module(string deviceID, string modulePath, string capDataPath, double frequency, double samplFreq, bool isAscr, bool isDiCon, bool isShasta, double ioutMax, int minNumOfPhases, int numberOfPhases, PmuResistors pmuResistors)
        {
            DeviceID = deviceID;
            ModulePath = modulePath;
            CapDataPath = capDataPath;
            Frequency = frequency;
            SamplingFrequency = samplFreq;
            IsAscr = isAscr;
            IsDiCon = isDiCon;
            IsShasta = isShasta;
            IoutMax = ioutMax;
            MinNumOfPhases = minNumOfPhases;
            NumberOfPhases = numberOfPhases;
            PmuResistors = pmuResistors;
        }
    }

    public class PmuResistors
    {
        private readonly double _rFbb;
        private readonly double _rFbt;

        public PmuResistors(double rFbb, double rFbt)
        {
            _rFbb = rFbb;
            _rFbt = rFbt;
        }

        /// <summary>
        /// Returns the values in the reverse of constructor order: rFbt first, then rFbb.
        /// </summary>
        public System.Collections.Generic.IEnumerable<double> ToArray()
        {
            return new[] { _rFbt, _rFbb };
        }
    }

    public class SystemParameters
    {
        /// <summary>
        /// Key list of 49 names: five scalar keys, then four numbered capacitance groups, four
        /// numbered ESR groups, one inductance group and four flags.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] { "VOUT", "VIN", "LOAD_CURRENT", "WIRE_RESISTANCE", "VIN_UV_WARN_LIMIT",
            "CAPACITANCE_MIN_1", "CAPACITANCE_TYP_1", "CAPACITANCE_MAX_1", "CAPACITANCE_COUNT_1", "CAPACITANCE_TOL_1",
            "CAPACITANCE_MIN_2", "CAPACITANCE_TYP_2", "CAPACITANCE_MAX_2", "CAPACITANCE_COUNT_2", "CAPACITANCE_TOL_2",
            "CAPACITANCE_MIN_3", "CAPACITANCE_TYP_3", "CAPACITANCE_MAX_3", "CAPACITANCE_COUNT_3", "CAPACITANCE_TOL_3",
            "CAPACITANCE_MIN_4", "CAPACITANCE_TYP_4", "CAPACITANCE_MAX_4", "CAPACITANCE_COUNT_4", "CAPACITANCE_TOL_4",
            "ESR_MIN_1", "ESR_TYP_1", "ESR_MAX_1", "ESR_TOL_1",
            "ESR_MIN_2", "ESR_TYP_2", "ESR_MAX_2", "ESR_TOL_2",
            "ESR_MIN_3", "ESR_TYP_3", "ESR_MAX_3", "ESR_TOL_3",
            "ESR_MIN_4", "ESR_TYP_4", "ESR_MAX_4", "ESR_TOL_4",
            "INDUCTANCE_MIN", "INDUCTANCE_TYP", "INDUCTANCE_MAX", "INDUCTANCE_TOL",
            "USE_PI_FILTER", "ACR_TYP", "FIX_TOLERANCE", "CONSTANT_POWER"};

        public double Vin { get; set; }
        public double Vout { get; set; }
        public double VinLowLim { get; set; }
        public double Iload { get; set; }
        public double WireResistance { get; set; }
        /// <summary>
        /// LoadCapacitor and LoadESR are public fields, not properties. Like any array field, they
        /// stay null until something assigns them.
        /// </summary>
        public LoadCap[] LoadCapacitor;
        public ESR[] LoadESR;
        public bool FixTolerance { get; set; }
        public bool UsePiFilter { get; set; }
        public Inductance Inductance { get; set; }
        public double Acr { get; set; }
        public double VoltageDividerGain { get; set; }
        public bool ConstantPower { get; set; }
    }

    public class OptimisationParameters
    {
        /// <summary>
        /// Concat is evaluated lazily, so each enumeration yields 17 names: the four listed here
        /// followed by the 13 of CapOptimisationParameters.ParameterNames.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = System.Linq.Enumerable.Concat(new[]
        {
            "AUTOSET_RULE_LOW", "AUTOSET_RULE_HIGH", "NATURAL_FREQUENCY_LIMIT_1", "NATURAL_FREQUENCY_LIMIT_2"
        }, CapOptimisationParameters.ParameterNames);

        public double[] Rule { get; set; }
        public double[] NaturalFrequencyLimit { get; set; }
        public CapOptimisationParameters CapOptimisationParameters { get; set; }
        public double MaxGain { get; set; }
    }

    public class CapOptimisationParameters
    {
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[]
        {
            "CAPACITANCE_COST_1", "CAPACITANCE_COST_2", "CAPACITANCE_COST_3", "CAPACITANCE_COST_4",
            "CAPACITANCE_RELATION_1", "CAPACITANCE_RELATION_2", "CAPACITANCE_RELATION_3", "CAPACITANCE_RELATION_4",
            "CAPACITANCE_DO_OPTIMIZE_1", "CAPACITANCE_DO_OPTIMIZE_2", "CAPACITANCE_DO_OPTIMIZE_3", "CAPACITANCE_DO_OPTIMIZE_4",
            "USE_PID_OPT"
        };

        public double MaxTotalCost { get; set; }
        /// <summary>
        /// Relations, Costs and DoOptimize are arrays whose lengths are not checked here; they stay
        /// null until set.
        /// </summary>
        public double[] Relations { get; set; }
        public double[] Costs { get; set; }
        public bool UseRegOpt { get; set; }
        public bool[] DoOptimize { get; set; }
    }

    public class LoadTransientParameters
    {
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[]
            {"LOAD_STEP_LOW", "LOAD_STEP_HIGH", "SLEW_RATE", "STEP_PERIOD", "DROOP", "PHASE_VOUT_DROOP", "DUTY_MAX"};

        public double[] Istep { get; set; }
        public double SlewRate { get; set; }
        public double StepPeriod { get; set; }
        public double Droop { get; set; }
        public double DutyMax { get; set; }
    }

    public class RegulatorSettings
    {
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[]
        {
            "REGULATOR_COEFFICIENTS_0", "REGULATOR_COEFFICIENTS_1", "REGULATOR_COEFFICIENTS_2", "REGULATOR_COEFFICIENTS_3",
            "REGULATOR_COEFFICIENTS_4", "REGULATOR_COEFFICIENTS_5", "REGULATOR_COEFFICIENTS_6",
            "REGULATOR_COEFFICIENTS_7", "BIN_CONFIG_0", "BIN_CONFIG_1", "BIN_CONFIG_2", "BIN_CONFIG_3", "BIN_CONFIG_4",
            "BIN_CONFIG_5", "BIN_CONFIG_6", "BIN_CONFIG_7", "BIN_LIMIT_0", "BIN_LIMIT_1", "BIN_LIMIT_2", "BIN_LIMIT_3",
            "BIN_LIMIT_4", "BIN_LIMIT_5", "BIN_LIMIT_6", "DAMPING", "GAIN", "LP_FILTER_PRE_1_ACTUAL",
            "LP_FILTER_PRE_2_ACTUAL", "R_LO", "AC_GAIN", "RAMP_INTERNAL", "VDINT_INTERNAL", "MIN_OFF_TIME", "BW_DROOP_LP_ACTUAL","DROOP"
        };

        public double Gain { get; set; }
        public double[] NaturalFrequency { get; set; }
        public double Damping { get; set; }

        public enum PIDType
        {
            None,
            Real,
            Complex
        };

        /// <summary>
        /// Classifies the settings from Damping alone. Below 0 gives None, 0.999 or more gives
        /// Real, and anything in between gives Complex. For example, Damping -1 is None, 0.5 is
        /// Complex, and both 0.9995 and 1.2 are Real.
        /// </summary>
        public PIDType Type
        {
            get
            {
                if (Damping < 0)
                    return PIDType.None;
                // 1 - Damping is at most 0.001 exactly when Damping is at least 0.999, so values
                // above 1 also fall into Real.
                if (!(1 - Damping > 0.001))
                    return PIDType.Real;
                return PIDType.Complex;
            }
        }

        public double Rlo { get; set; }
    }

    public class ModuleParameters : IDictionaryHolder
    {
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] { "SECONDARY_WINDING_TURNS" ,
                                                "PRIMARY_WINDING_TURNS" ,
                                                "ON_RESISTANCE" ,
                                                "OFF_RESISTANCE" ,
                                                "TOTAL_ESR" ,
                                                "DC_RESISTANCE",
                                                "INTERNAL_INDUCTOR_IN" ,
                                                "INTERNAL_INDUCTOR_OUT" ,
                                                "TOTAL_INTERNAL_CAPACITANCE" ,
                                                "HIDDEN_GAIN" ,
                                                "NATURAL_FREQUENCY_ZERO_1" ,
                                                "NATURAL_FREQUENCY_ZERO_2" ,
                                                "NATURAL_FREQUENCY_POLE_1" ,
                                                "NATURAL_FREQUENCY_POLE_2" ,
                                                "NATURAL_FREQUENCY_POLE_3" };

        public Windings Windings { get; set; }
        public InternalResistors InternalResistors { get; set; }
        public InternalInductors InternalInductors { get; set; }
        public double InternalCapacitance { get; set; }
        public Regulator Regulator { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            // Gives an empty dictionary whenever IsEmpty holds. Otherwise it nests each child's
            // own dictionary under a fixed key, and InternalCapacitance goes in as a plain double.
            return IsEmpty ? new System.Collections.Generic.Dictionary<string, object>() :
                new System.Collections.Generic.Dictionary<string, object>
            {
                {"Windings", Windings.ToDictionary()},
                {"InternalResistors", InternalResistors.ToDictionary()},
                {"InternalInductors", InternalInductors.ToDictionary()},
                {"InternalCapacitance", InternalCapacitance},
                {"Regulator", Regulator.ToDictionary()}
            };
        }

        /// <summary>
        /// Counts as empty if any of the four reference-type children is null; InternalCapacitance
        /// plays no part because a double is never null.
        /// </summary>
        public bool IsEmpty => (Windings == null || InternalResistors == null || InternalInductors == null || Regulator == null);
    }

    public class Windings : IDictionaryHolder
    {
        public double Primary { get; set; }
        public double Secondary { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            return new System.Collections.Generic.Dictionary<string, object> { { "Primary", Primary }, { "Secondary", Secondary } };
        }
    }

    public class InternalResistors : IDictionaryHolder
    {
        public double On { get; set; }
        public double Off { get; set; }
        public double Dcr { get; set; }
        public double EsrTot { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            // The keys "DCR" and "ESRtot" are spelled differently from the Dcr and EsrTot
            // properties.
            return new System.Collections.Generic.Dictionary<string, object>
            {
                {"On", On},
                {"Off", Off},
                {"DCR", Dcr},
                {"ESRtot", EsrTot}
            };
        }
    }

    public class InternalInductors : IDictionaryHolder
    {
        public double In { get; set; }
        public double Out { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            return new System.Collections.Generic.Dictionary<string, object> { { "In", In }, { "Out", Out } };
        }
    }

    public class Regulator : IDictionaryHolder
    {
        public double[] Zeros { get; set; }
        public double[] Poles { get; set; }
        public double Gain { get; set; }
        public double HiddenGain { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            // Exports only Zeros[0..1] and Poles[0..2], so Zeros needs at least two entries and
            // Poles at least three, or indexing throws; further entries are ignored. The exported
            // gain is Gain + HiddenGain, so Gain 10 and HiddenGain 2 export as 12.
            return new System.Collections.Generic.Dictionary<string, object> {{"Zeros", new[] {Zeros[0], Zeros[1]}}, {"Poles", new[] {Poles[0], Poles[1], Poles[2]}}, {"Gain", Gain + HiddenGain}};
        }
    }

    public class EmptyDictionary : IDictionaryHolder
    {
        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            // Returns a new empty dictionary on each call, so callers may modify it without
            // affecting later results.
            return new System.Collections.Generic.Dictionary<string, object>();
        }
    }

    public abstract class CutoffFrequencyFilterBase : IDictionaryHolder
    {
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] { "CUTOFF_FREQUENCY_FILTER_PRE", "CUTOFF_FREQUENCY_FILTER_POST" };

        public double Pre { get; set; }
        public double Post { get; set; }

        /// <summary>
        /// Virtual so that subclasses can append extra values. The base form always exports Pre
        /// then Post.
        /// </summary>
        public virtual System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            return new System.Collections.Generic.Dictionary<string, object> { { "Pre", Pre }, { "Post", Post } };
        }

        public virtual System.Collections.Generic.IEnumerable<double> ToArray()
        {
            return new[] { Pre, Post };
        }
    }

    /// <summary>
    /// Adds nothing to the base, so it exports only Pre and Post.
    /// </summary>
    public sealed class CutoffFrequencyFilter : CutoffFrequencyFilterBase { }

    public class ShastaLpFilter : CutoffFrequencyFilterBase
    {
        /// <summary>
        /// This static field hides the base class's ParameterNames, so
        /// ShastaLpFilter.ParameterNames yields these two keys instead of the base pair.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] {
            "LP_FILTER_PRE_1_ACTUAL", "LP_FILTER_PRE_2_ACTUAL"
        };

        /// <summary>
        /// Set the first time BW_DROOP_LP_ACTUAL is assigned and never cleared. It decides whether
        /// the droop values are exported.
        /// </summary>
        private bool _includeDroopFilter = false;
        private double _bwDroopLp = 0.0;

        public double BW_DROOP_ANALOG { get; set; }
        public double VOUT_DROOP { get; set; }

        public double BW_DROOP_LP_ACTUAL
        {
            get { return _bwDroopLp; }
            set
            {
                // Any assignment, including 0.0, turns on export of the three droop values.
                _includeDroopFilter = true;
                _bwDroopLp = value;
            }
        }

        public override System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            // Until the droop bandwidth has been assigned, the output matches the base class
            // exactly.
            if (!_includeDroopFilter) return new System.Collections.Generic.Dictionary<string, object> { { "Pre", Pre }, { "Post", Post } };
            return new System.Collections.Generic.Dictionary<string, object> { { "Pre", Pre }, { "Post", Post }, { "BW_DROOP_LP_ACTUAL", BW_DROOP_LP_ACTUAL }, { "BW_DROOP_ANALOG", BW_DROOP_ANALOG }, { "VOUT_DROOP", VOUT_DROOP } };
        }

        public override System.Collections.Generic.IEnumerable<double> ToArray()
        {
            if (!_includeDroopFilter) return new[] { Pre, Post };
            // With droop enabled, the five values always come in this order: Pre, Post,
            // BW_DROOP_LP_ACTUAL, BW_DROOP_ANALOG, VOUT_DROOP.
            return new[] { Pre, Post, BW_DROOP_LP_ACTUAL, BW_DROOP_ANALOG, VOUT_DROOP };
        }
    }

    public class Tps53676ValidateParameters : CutoffFrequencyFilterBase
    {
        /// <summary>
        /// This field also hides the base list. The class itself adds no members, so it still
        /// exports only Pre and Post.
        /// </summary>
        public static readonly System.Collections.Generic.IEnumerable<string> ParameterNames = new[] { "RAMP_INTERNAL", "AC_GAIN" };
    }

    public class CurrentThresholds : IDictionaryHolder
    {
        public double Threshold1 { get; set; }
        public double Threshold2 { get; set; }
        public double Threshold3 { get; set; }
        public double Threshold4 { get; set; }
        public double Threshold5 { get; set; }

        public System.Collections.Generic.IDictionary<string, object> ToDictionary()
        {
            return new System.Collections.Generic.Dictionary<string, object> { { "Threshold1", Threshold1 }, { "Threshold2", Threshold2 }, { "Threshold3", Threshold3 }, { "Threshold4", Threshold4 }, { "Threshold5", Threshold5 } };
        }

        public System.Collections.Generic.IEnumerable<double> ToArray()
        {
            // Order matches the threshold numbers: Threshold1 first through Threshold5 last.
            return new[] { Threshold1, Threshold2, Threshold3, Threshold4, Threshold5 };
        }
    }
}
