/*
 * Collects what an import knows about one load and its inputs, and groups those inputs into power
 * consolidation schemes. A caller fills Inputs with LoadInputImportInfo entries. It can append
 * entries for inputs that exist in a current load but are absent from the import, and reorder the
 * entries. It then builds the schemes, whose groups hold input names split by equal input voltage.
 * CapsImportInfo holds integer counts per capacitor size for one input.
 */
namespace Calvalin.E3.Model.Library
{
    using Calvalin.E3.Model.Library.Interfaces;
    using Calvalin.E3.Model.Meta.Interfaces;
    using Calvalin.E3.Model.Model.Interfaces;
    using Calvalin.E3.Model.Utils;
    using Calvalin.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class LoadImportInfo : ILoadImportInfo
    {
        public string Name { get; set; }
        public string Part { get; set; }
        public string Package { get; set; }
        public string Speed { get; set; } //speed grade
        public string Grade { get; set; }
        public ProcessDefinition Process { get; set; }
        public ConfidenceLevel ConfidenceLevel { get; set; }
        public string Optimization { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// Starts as an empty list; SortInputsBy replaces the list object rather than sorting it in
        /// place, so a reference taken earlier keeps the old order.
        /// </summary>
        public List<ILoadInputImportInfo> Inputs { get; private set; } = new List<ILoadInputImportInfo>();
        public IConsolidationScheme SelectedPowerConsolidationScheme { get; set; }
        /// <summary>
        /// Stays null until CreatePowerConsolidationSchemes runs.
        /// </summary>
        public List<IConsolidationScheme> PowerConsolidationSchemes { get; private set; }

        /// <summary>
        /// Each input of the existing load whose name is not in inputNames becomes an entry marked
        /// removed and not to be imported. Its values come from the load's VIN, IIN and load-step
        /// parameters, with 0 wherever a value is missing. Names are compared exactly, so case must
        /// match.
        /// </summary>
        public void AddRemovedInputs(IEnumerable<string> inputNames, Model.Interfaces.ILoad load)
        {
            foreach (var li in load.LoadInputs.Where(li => !inputNames.Contains(li.Name)))
            {
                var input = new LoadInputImportInfo(li.Name)
                {
                    GroupName = li.LoadInputGroup.Name,
                    Vin = li.GetValue<double>("VIN").FromMaybe(0),
                    IinNominal = li.GetValue<double>("IIN").FromMaybe(0),
                    IinHigh = li.GetValue<double>("LOAD_STEP_HIGH").FromMaybe(0),
                    IinLow = li.GetValue<double>("LOAD_STEP_LOW").FromMaybe(0),
                    ShouldImport = false,
                    IsRemoved = true
                };
                Inputs.Add(input);
            }
        }

        public void SortInputsBy<T>(Func<ILoadInputImportInfo, T> keySelector)
        {
            Inputs = Inputs.OrderBy(keySelector).ToList();
        }

        public void CreatePowerConsolidationSchemes(Meta.Interfaces.ILoadTemplate template, Model.Interfaces.ILoad load)
        {
            // Schemes are built from Inputs as it stands now, so entries added afterwards appear
            // in no group; calling again replaces all schemes and the selection.
            PowerConsolidationSchemes = new List<IConsolidationScheme>();
            var pcss = template.LoadClass.PowerConsolidationSchemeClasses.Select(pcs =>
                new ConsolidationScheme(pcs, Inputs, template)).ToList();
            PowerConsolidationSchemes.AddRange(pcss);
            // With a load, the selection is the scheme whose name matches the load's current
            // scheme, or null if the load has none or no name matches; without a load it is the
            // first scheme, or null when the template defines none.
            SelectedPowerConsolidationScheme = load != null ? PowerConsolidationSchemes.FirstOrDefault(pcs => pcs.Name == load.PowerConsolidationScheme?.Name) : PowerConsolidationSchemes.FirstOrDefault();
        }
    }

    public class LoadInputImportInfo : ILoadInputImportInfo
    {
        public string Name { get; }
        public bool ShouldImport { get; set; }
        public bool IsRemoved { get; set; }
        public bool ShouldDelete { get; set; }
        public string GroupName { get; set; }
        public double Vin { get; set; }
        public double IinNominal { get; set; }
        public double IinHigh { get; set; }
        public double IinLow { get; set; }
        public Maybe<double> LoadStep { get; set; }
        public Maybe<double> Tolerance { get; set; }
        public string SequenceDomain { get; set; }
        public Maybe<int> DomainSequence { get; set; }
        public Maybe<ILoadParameter> SlewRateParameter { get; set; }
        public ICapsImportInfo Caps { get; set; }

        /// <summary>
        /// A new entry is marked for import; AddRemovedInputs turns this off for removed inputs.
        /// </summary>
        public LoadInputImportInfo(string name)
        {
            Name = name;
            ShouldImport = true;
        }
    }

    public struct CapsImportInfo : ICapsImportInfo
    {
        public int Cap1Count { get; set; }
        public int Cap10Count { get; set; }
        public int Cap22Count { get; set; }
        public int Cap47Count { get; set; }
        public int Cap100Count { get; set; }
        public int Cap330Count { get; set; }
    }

    /// <summary>
    /// Splits each group of a scheme class into lists of input names that share the same Vin, in
    /// ascending Vin order.
    /// </summary>
    public class ConsolidationScheme : IConsolidationScheme
    {
        public string Name { get; }
        public string FriendlyName { get; }
        public IList<IList<string>> Groups { get; }

        public ConsolidationScheme(IPowerConsolidationSchemeClass pcsc, List<ILoadInputImportInfo> inputs, Meta.Interfaces.ILoadTemplate template)
        {
            Name = pcsc.Name;
            FriendlyName = pcsc.FriendlyName;
            Groups = new List<IList<string>>();
            var currentGroup = new List<string>();
            // Example: a group covering inputs A (0.9 V), B (0.9 V) and C (1.8 V) yields [A, B]
            // and [C]. A group matching no input still adds one empty list.
            foreach (var gr in pcsc.Groups)
            {
                // Single throws unless the load class has exactly one input group class.
                var lics = template.LoadClass.LoadInputGroupClasses.Single().LoadInputClasses
                    .Where(lic0 => gr.LoadInputs.Contains(lic0.Name));

                // An input belongs to the group if any of the group's input classes accepts its
                // name through IsOfClass.
                var grInputs = inputs.Where(inp => lics.Any(lic => lic.IsOfClass(inp.Name))).OrderBy(inp => inp.Vin);
                var curVin = 0.0;
                foreach (var g in grInputs)
                {
                    // currentGroup is empty only at the first input of each group, so the starting
                    // value of curVin is never compared; later inputs start a new list whenever
                    // Vin changes, compared exactly.
                    if (!currentGroup.IsEmpty())
                    {
                        if (!g.Vin.Equals(curVin))
                        {
                            Groups.Add(currentGroup);
                            currentGroup = new List<string>();
                        }
                    }
                    curVin = g.Vin;
                    currentGroup.Add(g.Name);
                }
                Groups.Add(currentGroup);
                currentGroup = new List<string>();
            }
        }
    }
}
