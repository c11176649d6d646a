/*
 * Reads a device power-data file, matches it to a library load template, and builds or refreshes a
 * load in the model from it. The constructor picks a device importer by file extension,
 * deserializes the XML, then gathers per-rail input info, the template and power consolidation
 * schemes into LoadInfo before any model change is made. CreateLoad or UpdateLoad then opens a
 * model transaction and runs SetupLoad. SetupLoad deletes removed inputs and creates or updates
 * imported ones with voltage, current, load step, tolerance, slew rate and sequencing
 * preconditions. It then sets capacitors, package, description and device-group filter settings.
 */
namespace Calvalin.E3.Model.Library
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    using Util;
    using Util.Interfaces;

    using XilinxDeviceData;
    using Interfaces;
    using Meta.Interfaces;
    using Model;
    using Model.Api;
    using Model.Interfaces;
    using Utils;

    /// <summary>
    /// All import work runs in the constructor, so a built instance already holds LoadInfo and the
    /// template. Callers can inspect LoadInfo before choosing CreateLoad or UpdateLoad.
    /// </summary>
    public class LoadDataImporter
    {
        private readonly IServiceLocator _serviceLocator;
        /// <summary>
        /// The existing load when updating, or null for a new import. When it is null, the
        /// template-mismatch check, reuse of existing group names and slew rates, and removed-input
        /// tracking are all skipped.
        /// </summary>
        private readonly ILoad _load;
        private ILoadTemplate _loadTemplate;
        private ILoadDeviceImporter _deviceImporter;

        /// <summary>
        /// GetDeviceImporter must run first because ImportLoadData reads _deviceImporter. A bad
        /// extension or a missing or mismatched template throws here, so no instance is returned.
        /// </summary>
        public LoadDataImporter(IServiceLocator serviceLocator, string filePath, ILoad load = null)
        {
            _serviceLocator = serviceLocator;
            _load = load;
            GetDeviceImporter(filePath);
            ImportLoadData();
        }

        public ILoadImportInfo LoadInfo { get; private set; }

        public void CreateLoad()
        {
            var model = _serviceLocator.Get<IModel>();
            using (model.Transaction())
            {
                // The load passed to the constructor is not used here. A new load is created from
                // the template and part name, then filled inside the same transaction.
                var load = model.CreateLoad(_loadTemplate, LoadInfo.Part);
                SetupLoad(model, LoadInfo, load, _loadTemplate);
            }
        }

        public void UpdateLoad()
        {
            var model = _serviceLocator.Get<IModel>();
            using (model.Transaction())
            {
                // SetupLoad reads load.LoadInputs straight away, so this path needs the
                // constructor to have been given a load.
                SetupLoad(model, LoadInfo, _load, _loadTemplate);
            }
        }

        private void ImportLoadData()
        {
            LoadInfo = _deviceImporter.GetLoadImportInfo();
            _loadTemplate = GetTemplate(LoadInfo.Part, _load);
            // The template's name replaces whatever name the importer reported.
            LoadInfo.Name = _loadTemplate.Name;
            ImportLoadInputsData(_deviceImporter, LoadInfo, _load, _loadTemplate);
            LoadInfo.CreatePowerConsolidationSchemes(_loadTemplate, _load);
        }

        private static void ImportLoadInputsData(ILoadDeviceImporter deviceImporter, ILoadImportInfo loadInfo, ILoad load, ILoadTemplate loadTemplate)
        {
            var allImportInfos = deviceImporter.GetLoadInputImportInfos().ToList();
            foreach (var inp in allImportInfos)
            {
                // Single throws unless the template has exactly one input group class.
                var modelInputClass = loadTemplate.LoadClass.LoadInputGroupClasses.Single().LoadInputClasses
                    .FirstOrDefault(lic0 => lic0.IsOfClass(inp.Name));

                if (modelInputClass == null)
                {
                    // An unmatched input is left out of LoadInfo, but its name still goes to
                    // AddRemovedInputs below, because that call reads allImportInfos.
                    continue;
                }

                var existingInput = load?.LoadInputs.FirstOrDefault(lin => lin.Name == inp.Name);
                // An existing input keeps its current group. Otherwise the imported group name is
                // used, or the input's own name if that is blank. For example, a new rail VCCINT
                // with an empty group name lands in a group named VCCINT.
                inp.GroupName = existingInput?.LoadInputGroup.Name ?? (string.IsNullOrWhiteSpace(inp.GroupName) ? inp.Name : inp.GroupName);

                // A new input gets a fresh SLEW_RATE instance, which stays empty if its class has
                // no such parameter class. An existing input keeps its own parameter, so its slew
                // rate carries over.
                inp.SlewRateParameter = existingInput == null
                  ? modelInputClass.ParameterClasses.MaybeFirst(pc => @"SLEW_RATE".Equals(pc.Name)).Bind(pc => pc.CreateInstance(loadTemplate.MetaModel.CreateInstance()))
                  : existingInput.GetParameter("SLEW_RATE");

                // Inputs whose imported values match the existing input are listed but not
                // imported, so an update only touches rails that changed, while sequencing and
                // group capacitors still see every rail.
                if (!LoadDataImportHelpers.HasNewData(existingInput, inp))
                {
                    inp.ShouldImport = false;
                }

                loadInfo.Inputs.Add(inp);
            }

            if (load != null)
            {
                loadInfo.AddRemovedInputs(allImportInfos.Select(inp => inp.Name), load);
            }

            // Inputs are ordered by input voltage.
            loadInfo.SortInputsBy(inp => inp.Vin);
        }

        /// <summary>
        /// Groups input infos by group name and takes the first non-null caps info of each group.
        /// It replaces the named load input group's filter settings with one DEFAULT setting. That
        /// setting holds one capacitor entry per size with a non-zero count. For example,
        /// Cap10Count 2 and all other counts 0 give a single CAP_10 entry with quantity 2.
        /// </summary>
        private static void SetCaps(IEnumerable<Interfaces.ILoadInputImportInfo> liInfos, ILoad load)
        {
            var capsInfo = liInfos.GroupBy(liInfo => liInfo.GroupName, liInfo => liInfo.Caps);
            var inputFilterClass = load.ModelClass.InputFilterSettingClasses.FirstOrDefault(ifsc => ifsc.Name == "DEFAULT");

            if (inputFilterClass == null || inputFilterClass.CapacitorClasses.IsEmpty())
            {
                return;
            }

            foreach (var cap in capsInfo)
            {
                // MaybeFirst yields at most one item, so each of these loops runs zero or one
                // time. Groups whose caps are all null, or with no load group of that name, are
                // left as they were.
                foreach (var capInfo in cap.MaybeFirst(c => c != null))
                {
                    foreach (var loadInputGroup in load.LoadInputGroups.MaybeFirst(lig0 => lig0.Name == cap.Key))
                    {
                        var capacitors =
                            MakeCapacitors("CAP_1", capInfo.Cap1Count)
                                .Concat(MakeCapacitors("CAP_10", capInfo.Cap10Count))
                                .Concat(MakeCapacitors("CAP_22", capInfo.Cap22Count))
                                .Concat(MakeCapacitors("CAP_47", capInfo.Cap47Count))
                                .Concat(MakeCapacitors("CAP_100", capInfo.Cap100Count))
                                .Concat(MakeCapacitors("CAP_330", capInfo.Cap330Count))
                                .Where(c => c.Quantity > 0);

                        var inputFilterSetting = inputFilterClass.CreateInstance(load.Root);
                        inputFilterSetting.LoadInputs = loadInputGroup.LoadInputs.Select(li => li.Name);
                        inputFilterSetting.Capacitors.AddRange(capacitors);
                        loadInputGroup.InputFilterSettings.Clear();
                        loadInputGroup.InputFilterSettings.Add(inputFilterSetting);
                    }
                }
            }

            // A capacitor name missing from the DEFAULT class yields no capacitor instead of
            // throwing.
            IEnumerable<ICapacitor> MakeCapacitors(string capName, int capCount) =>
                inputFilterClass.CapacitorClasses
                    .MaybeFirst(cc => cc.Name == capName)
                    .Bind(cc => new Capacitor(load.Root, cc) { Quantity = capCount });
        }

        private void GetDeviceImporter(string filePath)
        {
            // GetExtension keeps the dot, and the string switch is case-sensitive, so ".XPE" falls
            // through to the unsupported case.
            var fileExt = Path.GetExtension(filePath);

            object deviceData;
            switch (fileExt)
            {
                case ".xpe":
                    deviceData = DeSerialize(typeof(POWERDATA), filePath);
                    _deviceImporter = new XilinxDeviceImporter((POWERDATA)deviceData);
                    break;
                case ".xml":
                    deviceData = DeSerialize(typeof(XilinxExtendedDeviceData.Power_Data), filePath);
                    _deviceImporter = new XilinxExtendedDeviceImporter((XilinxExtendedDeviceData.Power_Data)deviceData);
                    break;
                default:
                    throw new UnsupportedFileFormatException("Unsupported file format.");
            }
        }

        /// <summary>
        /// Takes the first of the latest library templates whose load class matches the part name.
        /// On update it also rejects a template that differs from the existing load's, so an update
        /// cannot move a load to another template.
        /// </summary>
        private ILoadTemplate GetTemplate(string partName, ILoad load)
        {
            var loadTemplate = _serviceLocator.Get<ModelLibrary>()
                .GetLatestLoadInfos()
                .Select(loadInfo => _serviceLocator.Get<ModelLibrary>().GetLoadTemplate(loadInfo))
                .FirstOrDefault(t => t.LoadClass.IsMatch(partName));
            if (loadTemplate == null)
            {
                throw new LoadTemplateNotFoundException("No matching load template found for the imported data");
            }
            if (load != null && load.ModelClass.LoadTemplate != loadTemplate)
            {
                throw new LoadTemplateMismatchException("Imported data not matching Load template");
            }
            return loadTemplate;
        }

        private static object DeSerialize(Type dataType, string filePath)
        {
            var factory = new XmlSerializerFactory();
            var ser = factory.CreateSerializer(dataType);

            if (ser == null)
            {
                throw new IOException("Could not create serializer");
            }

            // The reader is disposed once deserialization returns or throws.
            using (var reader = XmlReader.Create(filePath))
            {
                return ser.Deserialize(reader);
            }
        }

        private static void SetupLoad(IModel model, ILoadImportInfo loadInfo, ILoad load, ILoadTemplate loadTemplate)
        {
            // ToList takes a snapshot, because DeleteLoadInput changes LoadInputs while the loop
            // runs.
            foreach (var input in load.LoadInputs.ToList())
            {
                if (loadInfo.Inputs.Where(lii => lii.ShouldDelete).Select(lii0 => lii0.Name).Contains(input.Name))
                {
                    ModelApi.DeleteLoadInput(input);
                }
            }

            // As in ImportLoadInputsData, exactly one input group class is required.
            var inputGroupClass = load.ModelClass.LoadInputGroupClasses.Single();
            foreach (var liInfo in loadInfo.Inputs.Where(lii => lii.ShouldImport))
            {
                var input = load.LoadInputs.FirstOrDefault(li0 => li0.Name == liInfo.Name);

                if (input == null)
                {
                    var modelInputClass = inputGroupClass.LoadInputClasses
                        .FirstOrDefault(lic0 => lic0.IsOfClass(liInfo.Name));

                    if (modelInputClass == null)
                    {
                        continue;
                    }

                    var loadInputGroup = load.LoadInputGroups.FirstOrDefault(lg => lg.Name == liInfo.GroupName);

                    // If the group already exists the input is added to it. Otherwise the input is
                    // added to the load, and the new input's group is then renamed to the imported
                    // group name.
                    input = loadInputGroup != null 
                        ? model.CreateAndAddLoadInput(loadInputGroup, modelInputClass)
                        : model.CreateAndAddLoadInput(load, modelInputClass);

                    if (loadInputGroup == null)
                    {
                        input.LoadInputGroup.Name = liInfo.GroupName;
                    }
                }

                input.Name = liInfo.Name;

                LoadDataImportHelpers.SetParameterDefaultValue(input, "VIN", liInfo.Vin);
                LoadDataImportHelpers.SetParameterDefaultValue(input, "IIN", liInfo.IinNominal);

                // Both load steps come from the same low, high and step currents. They differ only
                // in which percent parameter ToLoadStep reads from the input.
                var loadStepLow = LoadDataImportHelpers.ToLoadStep(liInfo.IinLow, liInfo.IinHigh, liInfo.LoadStep, input, "LOAD_STEP_LOW_PERCENT");
                var loadStepHigh = LoadDataImportHelpers.ToLoadStep(liInfo.IinLow, liInfo.IinHigh, liInfo.LoadStep, input, "LOAD_STEP_HIGH_PERCENT");

                LoadDataImportHelpers.SetParameterDefaultValue(input, "LOAD_STEP_HIGH", loadStepHigh);
                LoadDataImportHelpers.SetParameterDefaultValue(input, "LOAD_STEP_LOW", loadStepLow);
                // Tolerance and slew rate are written only when a value is present. Each loop runs
                // once per value it holds.
                foreach (var tolerance in liInfo.Tolerance)
                {
                    LoadDataImportHelpers.SetParameterDefaultValue(input, "VIN_TOL", tolerance);
                }

                foreach (var sr in liInfo.SlewRateParameter.OfType<ILoadParameter<double>>().Bind(p => p.MValue))
                {
                    LoadDataImportHelpers.SetParameterDefaultValue(input, "SLEW_RATE", sr);
                }

                // Candidates come from every listed input, including those not imported in this
                // pass, so unchanged rails still act as preconditions.
                input.PowerUpSequencePreConditions = loadInfo.Inputs.Where(inp => precondition(inp, powerUp: true)).Select(inp => inp.Name).ToList();

                input.PowerDownSequencePreConditions = loadInfo.Inputs.Where(inp => precondition(inp, powerUp: false)).Select(inp => inp.Name).ToList();

                // Another input is a precondition in two cases. In the first, both share a
                // sequence domain and it has a lower domain sequence for power-up, or a higher one
                // for power-down. In the second, the template's domain sequence for this input's
                // domain lists the other input's domain. For example, A and B in domain D1 with
                // sequences 2 and 1 make B a power-up precondition of A and A a power-down
                // precondition of B. Equal sequences never match, so an input is never its own
                // precondition.
                bool precondition(Interfaces.ILoadInputImportInfo preCondInfo, bool powerUp)
                {
                    var samePowerUpDomainSeq = liInfo.DomainSequence.HasValue
                           && preCondInfo.DomainSequence.HasValue
                           && liInfo.SequenceDomain == preCondInfo.SequenceDomain
                           && (powerUp && liInfo.DomainSequence.Value > preCondInfo.DomainSequence.Value
                               || !powerUp && liInfo.DomainSequence.Value < preCondInfo.DomainSequence.Value);

                    var descendant = liInfo.SequenceDomain != null
                                     && ((powerUp && loadTemplate.LoadClass.DomainPowerUpSequence.TryGetValue(liInfo.SequenceDomain, out var dpus) && dpus.Contains(preCondInfo.SequenceDomain))
                                         || !powerUp && loadTemplate.LoadClass.DomainPowerDownSequence.TryGetValue(liInfo.SequenceDomain, out var dpds) && dpds.Contains(preCondInfo.SequenceDomain));

                    return samePowerUpDomainSeq || descendant;
                }
            }

            // The scheme is matched by name among the load's schemes. If no name matches, the
            // load's scheme becomes null.
            if (loadInfo.SelectedPowerConsolidationScheme != null)
            {
                load.PowerConsolidationScheme = load.PowerConsolidationSchemes
                    .FirstOrDefault(pcs => pcs.Name == loadInfo.SelectedPowerConsolidationScheme?.Name);
            }

            // Capacitors are set after all inputs exist and the scheme has regrouped them, because
            // filter settings list the names of their group's inputs.
            SetCaps(loadInfo.Inputs, load);

            // Creates an instance of the first package class named like the imported package, or
            // sets null when none matches.
            load.LoadPackage = load.ModelClass.LoadPackageClasses
                .Where(lpc => lpc.Name == loadInfo.Package)
                .Select(lpc0 => lpc0.CreateInstance(model))
                .FirstOrDefault();

            load.Description = LoadDataImportHelpers.GetLoadDescription(loadInfo);

            // Device-group filter settings apply only to model classes that define device family
            // filter classes.
            if (!load.ModelClass.LoadFilterDeviceFamilyClasses.Any())
            {
                return;
            }

            load.DeviceGroupId = load.ModelClass.LoadFilterDeviceFamilyClasses.GetDeviceGroupId(loadInfo.Part, loadInfo.Package);

            // A device group id below 1 ends setup before any device-specific filter settings are
            // added.
            if (load.DeviceGroupId < 1)
            {
                return;
            }

            var matchingInputFilterClasses = load.ModelClass.InputFilterSettingClasses
                .GetInputFilterSettingClasses(load.DeviceGroupId)
                .ToList();

            foreach (var lg in load.LoadInputGroups)
            {
                // These run after SetCaps, so each group keeps its DEFAULT setting and gains the
                // settings that match the device group.
                lg.AddInputFilterSettings(matchingInputFilterClasses, load.DeviceGroupId);
            }
        }
    }
}
