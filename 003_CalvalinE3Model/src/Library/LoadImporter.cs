/*
 * Turns deserialized device power data into load and load-input import records, and supplies
 * shared parsing and comparison helpers. XilinxExtendedDeviceImporter checks the data in its
 * constructor and builds the load record from the device details. It yields one input record per
 * rail that names a known rail group, combining rail values with that group's tolerances, sequence
 * and capacitor counts. The helpers read loosely formatted numbers, map process and confidence
 * text to enums, derive load-step currents and tell whether an existing load input differs from
 * imported values. Import failures are reported through LoadImportException subclasses.
 */
namespace Calvalin.E3.Model.Library
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO.Compression;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using Calvalin.E3.Model.Utils;
    using Calvalin.E3.Model.Library.Interfaces;
    using Calvalin.E3.Model.Meta.Interfaces;
    using Calvalin.E3.Model.Model.Interfaces;
    using Calvalin.Util;
    using ILoad = Calvalin.E3.Model.Model.Interfaces.ILoad;

    /// <summary>
    /// The constructor is internal, so code outside this assembly can only throw the public
    /// subclasses.
    /// </summary>
    public class LoadImportException : Exception
    {
        internal LoadImportException(string msg) : base(msg)
        {
        }
    }

    public class LoadTemplateNotFoundException : LoadImportException
    {
        public LoadTemplateNotFoundException(string msg) : base(msg)
        {
        }
    }

    public class LoadTemplateMismatchException : LoadImportException
    {
        public LoadTemplateMismatchException(string msg) : base(msg)
        {
        }
    }

    public class XmlFileFormatException : LoadImportException
    {
        public XmlFileFormatException(string msg) : base(msg)
        {
        }
    }

    public class UnsupportedFileFormatException : LoadImportException
    {
        public UnsupportedFileFormatException(string msg) : base(msg)
        {
        }
    }

    public static class LoadDataImportHelpers
    {
        public static void SetParameterDefaultValue(ILoadInput li, string name, double value)
        {
            foreach (var lp in li.GetParameter<double>(name))
            {
                lp.SetDefaultValue(value);
            }
        }

        /// <summary>
        /// Without loadStep the result is currentLow plus the given percent of the low-to-high
        /// range: low 1, high 3 and percent 25 give 1.5, and a missing percent parameter gives
        /// currentLow. With loadStep the step is centred in the range: low 1, high 3 and step 1
        /// give 2.5 for a "_HIGH_" parameter name and 1.5 otherwise.
        /// </summary>
        public static double ToLoadStep(double currentLow, double currentHigh, Maybe<double> loadStep,
            ILoadInput li, string loadStepPercentParameterName)
        {
            var currentDynamic = currentHigh - currentLow;
            if (!loadStep.HasValue)
            {
                return currentLow + (li.GetParameterValue<double>(loadStepPercentParameterName)
                           .Map(r => r * currentDynamic / 100))
                       .FromMaybe(0);
            }

            return loadStepPercentParameterName.Contains("_HIGH_")
                ? currentHigh - 0.5 * (currentDynamic - loadStep.Value)
                : currentLow + 0.5 * (currentDynamic - loadStep.Value);
        }

        /// <summary>
        /// Matching is case-insensitive and by substring, with "TYP" tested before "MAX", so
        /// "Typical" gives typical and text containing both also gives typical.
        /// </summary>
        public static ProcessDefinition ParseProcessDefinitions(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
            {
                return ProcessDefinition.undefined;
            }

            type = type.ToUpper();
            if (type.Contains("TYP"))
            {
                return ProcessDefinition.typical;
            }
            return type.Contains("MAX") ? ProcessDefinition.max : ProcessDefinition.undefined;
        }

        /// <summary>
        /// "LOW" is tested first, then "MEDIUM", then "HIGH", so text containing both LOW and HIGH
        /// gives low.
        /// </summary>
        public static ConfidenceLevel ParseConfidenceLevel(string conf)
        {
            if (string.IsNullOrWhiteSpace(conf))
            {
                return ConfidenceLevel.undefined;
            }

            conf = conf.ToUpper();
            if (conf.Contains("LOW"))
            {
                return ConfidenceLevel.low;
            }

            if (conf.Contains("MEDIUM"))
            {
                return ConfidenceLevel.medium;
            }

            return conf.Contains("HIGH") ? ConfidenceLevel.high : ConfidenceLevel.undefined;
        }

        /// <summary>
        /// Returns true when there is no existing input, or when any of the VIN, IIN,
        /// LOAD_STEP_HIGH and LOAD_STEP_LOW defaults differs from the imported value beyond what
        /// EMath.IsClose allows with 1e-5 and 1e-8. A parameter without a default value is not
        /// compared.
        /// </summary>
        public static bool HasNewData(ILoadInput li, ILoadInputImportInfo liInfo)
        {
            if (li == null) return true;

            if (li.GetParameter<double>("VIN").Bind(p => p.DefaultValue) is Maybe<double> vin && vin.HasValue &&
                !EMath.IsClose(vin.Value, liInfo.Vin, 1e-5, 1e-8)) return true;

            if (li.GetParameter<double>("IIN").Bind(p => p.DefaultValue) is Maybe<double> iin && iin.HasValue &&
                !EMath.IsClose(iin.Value, liInfo.IinNominal, 1e-5, 1e-8)) return true;

            // The imported low and high currents are first turned into step currents with
            // ToLoadStep, which uses the existing input's percent parameters when no explicit step
            // was imported.
            if (li.GetParameter<double>("LOAD_STEP_HIGH").Bind(p => p.DefaultValue) is Maybe<double> lsh && lsh.HasValue &&
                !EMath.IsClose(lsh.Value, ToLoadStep(liInfo.IinLow, liInfo.IinHigh, liInfo.LoadStep, li, "LOAD_STEP_HIGH_PERCENT"), 1e-5, 1e-8)) return true;

            if (li.GetParameter<double>("LOAD_STEP_LOW").Bind(p => p.DefaultValue) is Maybe<double> lsl && lsl.HasValue &&
                !EMath.IsClose(lsl.Value, ToLoadStep(liInfo.IinLow, liInfo.IinHigh, liInfo.LoadStep, li, "LOAD_STEP_LOW_PERCENT"), 1e-5, 1e-8)) return true;

            return false;
        }

        private static CultureInfo GetCultureInfo()
        {
            var ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            ci.NumberFormat.NumberDecimalSeparator = ".";
            return CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Commas become dots and "mV" becomes "E-3" before the first unsigned number is taken, so
        /// "1,8 V" gives "1.8", "20mV" gives "20E-3", and "-5" gives "5" because the pattern has no
        /// sign.
        /// </summary>
        private static string FixFormat(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return "";
            }

            var j = Regex.Replace(Regex.Replace(s, ",", "."), "mV", "E-3");
            var sn = Regex.Match(j, @"[0-9]+(\.[0-9]*)?([eE][+-]?[0-9]+)?");
            return sn.Success ? sn.Value : "";
        }

        /// <summary>
        /// On failure v is 0 and the result is false.
        /// </summary>
        public static bool TryParseDouble(string s, out double v)
        {
            var value = ParseDouble(s);
            v = value.FromMaybe(0);
            return value.HasValue;
        }

        /// <summary>
        /// Text with no number yields no value, because FixFormat returns "" and parsing "" fails.
        /// </summary>
        public static Maybe<double> ParseDouble(string s)
        {
            return double.TryParse(FixFormat(s), NumberStyles.Float, GetCultureInfo(), out var v) ? new Maybe<double>(v)
                : default(Maybe<double>);
        }

        public static Maybe<double> ParseTolerance(string tol, double vin)
        {
            // Tolerances are returned as percent of Vin. A value in mV is taken as written (before
            // the E-3 scaling) and divided by Vin, so 20 mV at 1.0 V gives 2. A value with "%"
            // stays as is, and any other value is treated as a fraction, so 0.03 gives 3. Vin of 0
            // gives infinity or NaN, and a null tol gives no value.
            bool inVolt = tol?.Contains("mV") == true;
            var scale = tol?.Contains("%") == true ? 1 : 100;
            return ParseDouble(tol).Map(ac => inVolt ? ac * 100 / vin : ac * scale);
        }

        /// <summary>
        /// Each non-blank field becomes "Label: value". Process is an enum, so its label always
        /// appears. The separators are added as items are collected and the join itself adds
        /// nothing, giving two items per line, e.g. "Part: A / Package: B /\nProcess: typical".
        /// </summary>
        public static string GetLoadDescription(ILoadImportInfo loadInfo)
        {
            string Desc(string name, string prefix)
            {
                return (string.IsNullOrWhiteSpace(name) ? null : prefix + ": " + name) ?? "";
            }

            return Calvalin.Util.StringExtensions.Join("", new[]
            {
                Desc(loadInfo.Part, "Part"),
                Desc(loadInfo.Package, "Package"),
                Desc(loadInfo.Speed, "Speed Grade"),
                Desc(loadInfo.Grade, "Grade"),
                Desc(loadInfo.Process.ToString(), "Process"),
                Desc(loadInfo.Optimization, "Optimization"),
                Desc(loadInfo.Date, "Created")
            }.Where(desc => !string.IsNullOrWhiteSpace(desc)).Aggregate(new List<string>(),
                (current, next) =>
                {

                    current.Add(SeparatorBefore(current) + next);
                    return current;
                }));
        }

        /// <summary>
        /// Returns "" for the first item, " / " when an odd number of items precede it and " /\n"
        /// when an even number do.
        /// </summary>
        internal static string SeparatorBefore(ICollection<string> list)
        {
            return !list.Any() ? "" : list.Count % 2 == 0 ? " /\n" : " / ";
        }
    }

    public class XilinxExtendedDeviceImporter : ILoadDeviceImporter
    {
        private readonly XilinxExtendedDeviceData.Power_Data _data;

        public XilinxExtendedDeviceImporter(XilinxExtendedDeviceData.Power_Data data)
        {
            {
                _data = data;
                var dev = data?.Device_Details?.Device;
                var psd = data?.PowerSupplyDomains;
                var prg = data?.PowerRailGroups;
                // A null data object also fails here, because every ?. chain then yields null.
                if (string.IsNullOrWhiteSpace(dev) || psd == null || prg == null)
                {
                    throw new XmlFileFormatException("Invalid file format. The input file does not meet the file format " +
                                                     "specifications.");
                }
            }
        }

        public ILoadImportInfo GetLoadImportInfo()
        {
            {
                var devDetails = _data.Device_Details;
                // The first space-separated token is the speed grade and the second the grade;
                // further tokens are ignored, so "2 I" gives Speed "2" and Grade "I".
                var grade = devDetails.Device_Grade.Split(' ');
                return new LoadImportInfo()
                {
                    Part = devDetails.Device
                    , Package = devDetails.Package
                    , Speed = grade[0]
                    , Grade = grade.Length > 1 ? grade[1] : ""
                    , Process = LoadDataImportHelpers.ParseProcessDefinitions(devDetails.Process_Selected)
                    , Date = _data.Device_Details.Date_Exported
                };
            }
        }

        public IEnumerable<ILoadInputImportInfo> GetLoadInputImportInfos()
        {
            // This method is an iterator, so the duplicate check below runs only when enumeration
            // starts, not when the method is called.
            var rgNames = _data.PowerRailGroups.Select(rg => rg.name).ToList();
            // Names are compared exactly; names A, B, A produce a message listing A once.
            var duplNames = rgNames.Where(rgn => rgNames.Count(rgn0 => rgn0 == rgn) > 1).Distinct().ToList();
            if (duplNames.Any())
            {
                throw new XmlFileFormatException(
                    $"Imported data contains duplicated definitions of rail groups ({Calvalin.Util.StringExtensions.Join(",", duplNames)})");
            }

            foreach (var psd in _data.PowerSupplyDomains)
                foreach (var pr in psd.Rail)
                {
                    // Rails with no group name, or naming a group that does not exist, produce no
                    // record.
                    if (string.IsNullOrWhiteSpace(pr.regulator_group)) continue;
                    var prg = _data.PowerRailGroups.FirstOrDefault(rg0 => rg0.name == pr.regulator_group);
                    if (prg == null) continue;

                    var vIn = LoadDataImportHelpers.ParseDouble(pr.voltage).FromMaybe(0);
                    var acTol = LoadDataImportHelpers.ParseTolerance(prg.ac_ripple, vIn);
                    var dcTol = LoadDataImportHelpers.ParseTolerance(prg.dc, vIn);
                    // An AC ripple tolerance is added to the DC tolerance, or to 0 when DC is
                    // missing; with no AC value the DC value is used alone. AC 2 and DC 3 give 5.
                    var tol = !acTol.HasValue ? dcTol : acTol.Map(ac => ac + dcTol.FromMaybe(0));
                    // The name is upper-cased. Nominal current is power_on only if it parses and
                    // exceeds total_current, else total_current (0 if unparsable): total 1.0 with
                    // power_on 1.2 gives 1.2, with 0.8 gives 1.0. LoadStep needs both dynamic and
                    // step_percent; a step above 1 counts as percent, otherwise as a fraction, so
                    // dynamic 2 with step 50 or 0.5 gives 1. Capacitor counts are parsed as
                    // numbers and truncated, "2.7" giving 2 and a missing value 0.
                    var input = new LoadInputImportInfo(pr.name.ToUpper())
                    {
                        Vin = vIn,
                        IinLow = LoadDataImportHelpers.ParseDouble(pr.@static).FromMaybe(0),
                        IinHigh = LoadDataImportHelpers.TryParseDouble(pr.total_current, out double highC) ? highC : 0,
                        IinNominal = LoadDataImportHelpers.TryParseDouble(pr.power_on, out double nominalC) && nominalC > highC ? nominalC : highC,
                        LoadStep = LoadDataImportHelpers.ParseDouble(pr.@dynamic).Bind(iDynamic =>
                            LoadDataImportHelpers.ParseDouble(pr.step_percent).Bind(rStep =>
                                new Maybe<double>(rStep > 1 ? 0.01 : 1).Map(stepScale => rStep * stepScale * iDynamic))),
                        Tolerance = tol,
                        GroupName = pr.regulator_group,
                        SequenceDomain = GetSequenceDomain(prg.sequence),
                        DomainSequence = GetDomainSequence(prg.sequence),
                        Caps = new CapsImportInfo
                        {
                            Cap1Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_1uF).FromMaybe(0),
                            Cap10Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_10uF).FromMaybe(0),
                            Cap22Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_22uF).FromMaybe(0),
                            Cap47Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_47uF).FromMaybe(0),
                            Cap100Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_100uF).FromMaybe(0),
                            Cap330Count = (int)LoadDataImportHelpers.ParseDouble(prg.cap_330uF).FromMaybe(0)
                        }
                    };
                    yield return input;
                }
        }

        /// <summary>
        /// "A/3" gives "A"; text without '/' gives "".
        /// </summary>
        internal static string GetSequenceDomain(string sequence)
        {
            var parts = sequence.Split('/');
            return parts.Length > 1 ? parts[0] : "";
        }

        /// <summary>
        /// With a '/' the second part is parsed, otherwise the whole text: "A/3" and "3" give 3,
        /// and "A" gives no value.
        /// </summary>
        internal static Maybe<int> GetDomainSequence(string sequence)
        {
            var parts = sequence.Split('/');
            return int.TryParse(parts.Length > 1 ? parts[1] : sequence, out var i)
                ? new Maybe<int>(i)
                : default(Maybe<int>);
        }
    }
}
