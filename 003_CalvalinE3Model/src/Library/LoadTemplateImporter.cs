/*
 * Turns a stored XML load-device description into a LoadTemplate model. ImportLoadTemplate
 * deserializes the stream, and BuildLoadDeviceModel copies its fields into the template and a
 * LoadClass registered on the model class. The power sequencing lists become dictionaries of
 * transitive preconditions, and ParseLoadInputClass copies those onto each matching load input.
 * Load input templates are parsed before the real load inputs so that inputs can inherit parameter
 * classes by template name. Capacitors named by input filter settings are looked up in the
 * decoupling capacitor list, and parameter defaults are parsed by parameter type before
 * MetaModelInitialisers.InitLoadTemplate runs on the finished template.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Library
{
    public static class LoadTemplateImporter
    {
        /// <summary>
        /// The stored object's Checksum becomes the template's Checksum, and the read stream stays
        /// open until the whole model is built and initialised.
        /// </summary>
        public static ILoadTemplate ImportLoadTemplate(IStoredObject obj, IModelClass modelCls, ContentAddressableStorage storage)
        {
            var loadDeviceSerializer = new XmlSerializerFactory().CreateSerializer(typeof(loadDevice));

            // A missing serializer is reported as an IOException before the stored object is
            // opened.
            if (loadDeviceSerializer == null)
            {
                throw new IOException("Could not create serializer");
            }

            using (var stream = obj.OpenRead())
            {
                var loadDevice = (loadDevice)loadDeviceSerializer.Deserialize(stream);

                // InitLoadTemplate runs only after BuildLoadDeviceModel has filled every
                // collection, including the LoadClass already added to modelCls.
                var loadDeviceModel = BuildLoadDeviceModel(modelCls, loadDevice, storage, obj.Checksum);
                MetaModelInitialisers.InitLoadTemplate(loadDeviceModel);
                return loadDeviceModel;
            }
        }

        /// <summary>
        /// Maps the deserialized spec section by section; the order counts because load input
        /// templates and the power-up and power-down dictionaries must exist before the real load
        /// inputs are parsed.
        /// </summary>
        private static LoadTemplate BuildLoadDeviceModel(IModelClass modelCls, loadDevice spec, ContentAddressableStorage storage, string checksum)
        {
            // Missing designSize gives zero dimensions; Fallback is true whenever the fallback
            // element is present at all, whatever it holds; Family reads loadInfo.name like Name
            // but becomes "Unknown" when it is null; building ImageChecksum stores the image as a
            // side effect.
            var load = new LoadTemplate(modelCls)
            {
                Checksum = checksum,
                DocumentRevision = EVersion.Parse(spec.documentRevision),
                DeviceID = spec.loadInfo.deviceID,
                Name = spec.loadInfo.name,
                Revision = spec.loadInfo.revision,
                Length = spec.loadInfo.designSize?.length ?? 0,
                Width = spec.loadInfo.designSize?.width ?? 0,
                Height = spec.loadInfo.designSize?.height ?? 0,
                Family = spec.loadInfo.name ?? "Unknown",
                Type = spec.loadInfo.type ?? "Unknown",
                Fallback = spec.loadInfo.fallback != null,
                ImageChecksum = GetImageChecksum(storage, spec)
            };


            // The LoadClass is registered on modelCls before its lists are filled, so the
            // registered object is the one the steps below fill in.
            load.LoadClass = new LoadClass(modelCls, load, spec.loadInfo.match);
            modelCls.LoadedLoadClasses.Add(load.LoadClass);

            if (spec.deviceGroups != null)
            {
                // Null entries in the deserialized arrays are skipped here and in the packages
                // loop.
                foreach (var group in spec.deviceGroups)
                {
                    if (group != null)
                    {
                        var loadFilterDeviceFamilyClass = ParseLoadFilterDeviceFamilyClass(load, group);
                        load.LoadClass.LoadFilterDeviceFamilyClasses.Add(loadFilterDeviceFamilyClass);
                    }
                }
            }

            if(spec.packages != null)
            {
                foreach (var package in spec.packages)
                {
                    if(package != null)
                    {
                        var loadPackageClass = ParseLoadPackageClass(load, package);
                        load.LoadClass.LoadPackageClasses.Add(loadPackageClass);
                    }
                }
            }

            // Empty defaults let ParseLoadInputClass find no conditions when powerSequencing is
            // absent; the out arguments below replace both dictionaries when it is present.
            IDictionary<string, List<string>> powerUpConditions = new Dictionary<string, List<string>>();
            IDictionary<string, List<string>> powerDownConditions = new Dictionary<string, List<string>>();
            if (spec.powerSettings != null)
            {
                if(spec.powerSettings.powerConsolidationSchemes != null)
                {
                    foreach (var powerConsolidationScheme in spec.powerSettings.powerConsolidationSchemes)
                    {
                        var powerConsolidationSchemeClass = ParsePowerConsolidationSchemeClass(load, powerConsolidationScheme);
                        load.LoadClass.PowerConsolidationSchemeClasses.Add(powerConsolidationSchemeClass);
                    }
                }

                if (spec.powerSettings.powerSequencing != null)
                {
                    // For input sequencing each entry's inputs are the dependents and its
                    // preConditions are what they wait for; the result is applied per load input
                    // further down.
                    MakePowerUpDownSequence(spec.powerSettings.powerSequencing, sc => sc.inputs, sc => sc.preConditions,
                        out powerUpConditions, out powerDownConditions);
                }

                if (spec.powerSettings.domainPowerSequencing != null)
                {
                    // Domain sequencing uses the same algorithm over domain names, but the results
                    // are kept on the LoadClass rather than copied onto load inputs.
                    MakePowerUpDownSequence(spec.powerSettings.domainPowerSequencing, sc => sc.domains, sc => sc.preConditions,
                        out var domainPowerUpConditions, out var domainPowerDownConditions);
                    load.LoadClass.DomainPowerUpSequence = domainPowerUpConditions;
                    load.LoadClass.DomainPowerDownSequence = domainPowerDownConditions;
                }
            }

            // Input filter settings are built only when decoupling capacitors are listed; with no
            // settings a single DEFAULT setting holds every capacitor.
            if (spec.decouplingCapacitors != null)
            {
                if (spec.inputFilterSettings != null)
                {
                    load.LoadClass.InputFilterSettingClasses.AddRange(ParseInputFilterSettingClasses(load, spec.inputFilterSettings, spec.decouplingCapacitors));
                }
                else
                {
                    load.LoadClass.InputFilterSettingClasses.Add(GetDefaultInputFilterClass(load, spec.decouplingCapacitors));
                }
            }

            // Every load input ends up in this one group.
            var loadInputGroupCls = new LoadInputGroupClass(modelCls) { Name = "LOAD_INPUT_GROUP" };
            load.LoadClass.LoadInputGroupClasses.Add(loadInputGroupCls);

            // Templates are parsed with no templates and no conditions, so they carry no
            // sequencing preconditions and cannot inherit from one another.
            var templates = new List<ILoadInputClass>();

            if(spec.loadInputTemplates != null)
            {
                // AddRange enumerates the query at once, so the templates are complete before any
                // load input looks one up.
                templates.AddRange(spec.loadInputTemplates.Where(loadInput  => loadInput != null)
                                                          .Select(loadInput => ParseLoadInputClass(load, loadInput)));
            }

            if (spec.loadInputs != null)
            {
                foreach (var loadInput in spec.loadInputs)
                {
                    if (loadInput != null)
                    {
                        // Each input gets its transitive power-up and power-down preconditions by
                        // name and may pull parameters from a template.
                        var loadInputCls = ParseLoadInputClass(load, loadInput, templates, powerUpConditions, powerDownConditions);
                        loadInputGroupCls.LoadInputClasses.Add(loadInputCls);
                    }
                }
            }

            return load;
        }

        /// <summary>
        /// Double values are parsed with the invariant culture so that "1.5" reads the same on any
        /// machine locale.
        /// </summary>
        private static readonly CultureInfo CultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Walks the map recursively, putting deeper entries before direct ones. With B→[A] and
        /// C→[B], TransitiveDependencies("C") yields TransitiveDependencies("B") then "B", which is A, B. After Distinct, each name keeps
        /// its first position, so earlier prerequisites come first.
        /// </summary>
        internal static IEnumerable<string> TransitiveDependencies(string key, IDictionary<string, List<string>> dict)
        {
            if (dict.ContainsKey(key))
            {
                return dict[key].SelectMany(v => TransitiveDependencies(v, dict)).Concat(dict[key]);
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Builds two maps from one sequencing list: power-up maps each dependent to the names it
        /// waits for, and power-down reverses those edges, mapping each precondition to its
        /// dependents. Both are then closed transitively. Example: entries {B needs A} and {C needs
        /// B} give power-up B→[A], C→[A,B] and power-down A→[B,C], B→[C].
        /// </summary>
        private static void MakePowerUpDownSequence<T>(IList<T> sequence, Func<T, IEnumerable<string>> getDependents, Func<T, IEnumerable<string>> getPreConditions, out IDictionary<string, List<string>> powerUpDictOut, out IDictionary<string, List<string>> powerDownDictOut)
        {
            var powerUpDict = new Dictionary<string, List<string>>();
            var powerDownDict = new Dictionary<string, List<string>>();

            foreach (var sc in sequence)
            {
                // A missing preConditions list counts as empty, so its dependents are recorded
                // with no prerequisites.
                var preConditions = getPreConditions(sc)?.ToList() ?? new List<string>();
                var dependents = getDependents(sc).ToList();

                foreach (var input in getDependents(sc))
                {
                    // The check compares against the direct lists gathered so far, before the
                    // transitive pass, and rejects an input whose new precondition already lists
                    // that input as its own precondition, such as {B needs A} followed by {A needs
                    // B}.
                    if (preConditions.Any(c => powerUpDict.ContainsKey(c) && powerUpDict[c].Contains(input)))
                    {
                        throw new FormatException("Invalid sequencing conditions");
                    }

                    // An input named in several entries keeps the preconditions of the last one;
                    // all dependents of one entry share the same list until the transitive pass
                    // replaces it.
                    powerUpDict[input] = preConditions;
                }

                foreach (var precondition in preConditions)
                {
                    if (!powerDownDict.ContainsKey(precondition))
                    {
                        powerDownDict[precondition] = new List<string>();
                    }

                    // Dependents from several entries are merged under the same precondition,
                    // skipping names it already holds.
                    powerDownDict[precondition].AddRange(dependents.Where(inp => !powerDownDict[precondition].Contains(inp)));
                }
            }

            // Copying the keys first lets the loop reassign values while walking them; Distinct
            // keeps each name at its first position, so deeper prerequisites stay ahead.
            foreach (var input in powerUpDict.Keys.ToList())
            {
                powerUpDict[input] = TransitiveDependencies(input, powerUpDict).Distinct().ToList();
            }

            foreach (var input in powerDownDict.Keys.ToList())
            {
                powerDownDict[input] = TransitiveDependencies(input, powerDownDict).Distinct().ToList();
            }

            powerUpDictOut = powerUpDict;
            powerDownDictOut = powerDownDict;
        }

        private static ILoadFilterDeviceFamilyClass ParseLoadFilterDeviceFamilyClass(ILoadTemplate load, deviceGroup group)
        {
            // The spec's devices collection is assigned as is, without copying.
            return new LoadFilterDeviceFamilyClass(load.MetaModel)
            {
                Id = group.id,
                Devices = group.devices
            };
        }

        private static ILoadPackageClass ParseLoadPackageClass(ILoadTemplate load, package package)
        {
            // Height counts only when heightSpecified is true, the flag XmlSerializer sets for an
            // optional value; length and width are read whenever designSize exists.
            return new LoadPackageClass(load.MetaModel)
            {
                Name = package.id ?? "Unknown",
                Length = package.designSize?.length ?? 0,
                Width = package.designSize?.width ?? 0,
                Height = package.designSize?.heightSpecified == true ? package.designSize?.height ?? 0 : 0
            };
        }

        private static IPowerConsolidationSchemeClass ParsePowerConsolidationSchemeClass(ILoadTemplate load, powerConsolidationScheme powerConsolidationScheme)
        {
            var powerConsolidationSchemeCls = new PowerConsolidationSchemeClass(load.MetaModel)
            {
                Name = powerConsolidationScheme.name ?? "Unknown",
                FriendlyName = powerConsolidationScheme.friendlyName ?? "Unknown",
            };
            if (powerConsolidationScheme.powerConsolidationGroups != null)
            {
                // A group whose inputs are null, including a null group given id 0, is not added
                // to the scheme.
                foreach (var powerConsolidationGroup in powerConsolidationScheme.powerConsolidationGroups)
                {
                    var powerConsolidationGroupCls = new PowerConsolidationGroup(powerConsolidationGroup?.id ?? 0);
                    if (powerConsolidationGroup?.inputs != null)
                    {
                        foreach (var input in powerConsolidationGroup.inputs)
                        {
                            powerConsolidationGroupCls.LoadInputs.Add(input.Value);
                        }

                        powerConsolidationSchemeCls.PowerConsolidationGroups.Add(powerConsolidationGroupCls);
                    }
                }
            }

            return powerConsolidationSchemeCls;
        }

        private static LoadInputClass ParseLoadInputClass(ILoadTemplate load, loadInput loadInput, IEnumerable<ILoadInputClass> templates = null, IDictionary<string, List<string>> powerUpConditions = null, IDictionary<string, List<string>> powerDownConditions = null)
        {
            // Name falls back to "Unknown", and that name is the key for both sequencing lookups
            // below.
            var loadInputCls = new LoadInputClass(load.MetaModel, loadInput.match)
            {
                Name = loadInput.name ?? "Unknown",
                Description = loadInput.description ?? "",
            };

            if (powerUpConditions != null && powerUpConditions.ContainsKey(loadInputCls.Name))
            {
                foreach (var preCondition in powerUpConditions[loadInputCls.Name])
                {
                    loadInputCls.PowerUpSequencePreConditions.Add(preCondition);
                }
            }

            if (powerDownConditions != null && powerDownConditions.ContainsKey(loadInputCls.Name))
            {
                foreach (var preCondition in powerDownConditions[loadInputCls.Name])
                {
                    loadInputCls.PowerDownSequencePreConditions.Add(preCondition);
                }
            }

            ILoadInputClass matchingTemplate = null;
            if (templates != null && !string.IsNullOrEmpty(loadInput.template))
            {
                // The template is found by exact, case-sensitive name, and the first match wins.
                matchingTemplate = templates.FirstOrDefault(t => t.Name.Equals(loadInput.template));
            }

            // With no parameterSet of its own the input takes all of the template's parameter
            // classes, the same objects the template holds.
            if (loadInput.parameterSet == null)
            {
                if (matchingTemplate != null)
                {
                    loadInputCls.ParameterClasses.AddRange(matchingTemplate.ParameterClasses);
                }

                return loadInputCls;
            }

            loadInputCls.ParameterClasses.AddRange(ParseParameterClasses(load, loadInput.parameterSet));

            if (matchingTemplate != null)
            {
                // The input's own parameters come first; Except adds only template parameters
                // whose Name the input doesn't already use, and it also drops repeated names
                // within the template.
                loadInputCls.ParameterClasses.AddRange(matchingTemplate.ParameterClasses.Except(loadInputCls.ParameterClasses, new LoadParameterClassComparer()));
            }

            return loadInputCls;
        }

        /// <summary>
        /// Parameter classes count as equal when their Name values are equal, so a local parameter
        /// overrides a template one of the same name.
        /// </summary>
        private class LoadParameterClassComparer : IEqualityComparer<ILoadParameterClass>
        {
            public bool Equals(ILoadParameterClass x, ILoadParameterClass y)
            {
                return x?.Name == y?.Name;
            }

            public int GetHashCode(ILoadParameterClass obj)
            {
                return obj.Name.GetHashCode();
            }
        }

        /// <summary>
        /// This is a lazy iterator; nothing is built until AddRange in ParseLoadInputClass
        /// enumerates it.
        /// </summary>
        private static IEnumerable<LoadParameterClass> ParseParameterClasses(ILoadTemplate load, IEnumerable<loadInputParameter> parameterSet)
        {
            foreach (var loadInputParameter in parameterSet)
            {
                var parameterCls = new LoadParameterClass(load.MetaModel, load)
                {
                    Name = loadInputParameter.name,
                    FriendlyName = loadInputParameter.friendlyName,
                    Description = loadInputParameter.description,
                    Unit = loadInputParameter.unit,
                    ParameterType = ConvertToParameterType(loadInputParameter.parameterType),
                    DefaultReadOnly = loadInputParameter.readOnlySpecified && loadInputParameter.readOnly
                };

                // A read-only parameter never locks fields by default.
                if (parameterCls.DefaultReadOnly)
                {
                    parameterCls.DefaultLocksFields = false;
                }

                defaultValue[] values = default;
                if (loadInputParameter.parameterValue != null)
                {
                    if (loadInputParameter.parameterValue.enumItem != null)
                    {
                        foreach (var parameterEnum in loadInputParameter.parameterValue.enumItem)
                        {
                            var pe = ProductImporter.CreateParameterEnum(load.MetaModel, loadInputParameter.parameterType, parameterEnum.name, parameterEnum.friendlyName, parameterEnum.description, parameterEnum.value, true);
                            parameterCls.ParameterEnums.Add(pe);

                            var defaults = loadInputParameter.parameterValue.defaultValue;
                            // When the defaults pass IsSingle and that value names an enum item,
                            // the default becomes the item's value: items {name "Fast", value "2"}
                            // with default "Fast" give default "2".
                            if (defaults != null && defaults.IsSingle() && parameterEnum.name.Equals(defaults.Single().Value))
                            {
                                values = new[] { new defaultValue { Value = parameterEnum.value } };
                            }
                        }
                    }

                    // If no enum item matched, the raw default list from the XML is used
                    // unchanged.
                    HandleParameterDefaults(parameterCls, values ?? loadInputParameter.parameterValue.defaultValue, loadInputParameter.parameterValue.minValue, loadInputParameter.parameterValue.maxValue);
                }

                yield return parameterCls;
            }
        }

        /// <summary>
        /// Both "string" and "enum" map to String, and "object" maps to Identity; any other text,
        /// including null, throws.
        /// </summary>
        private static ParameterType ConvertToParameterType(string type)
        {
            switch (type)
            {
                case "string": return ParameterType.String;
                case "integer": return ParameterType.Integer;
                case "double": return ParameterType.Double;
                case "boolean": return ParameterType.Boolean;
                case "enum": return ParameterType.String;
                case "object": return ParameterType.Identity;
                default: throw new ArgumentException($"Unknown type: {type}", nameof(type));
            }
        }

        private static void HandleParameterDefaults(LoadParameterClass parameterCls, IEnumerable<defaultValue> defaultValues, string minValue, string maxValue)
        {
            // Single throws when a non-null default list is empty or holds more than one entry.
            var defaultValue = defaultValues != null ? defaultValues.Single().Value : null;
            switch (parameterCls.ParameterType)
            {
                case ParameterType.String:
                    if (!string.IsNullOrEmpty(defaultValue))
                    {
                        parameterCls.SetDefaultValue(defaultValue);
                    }
                    break;
                case ParameterType.Integer:
                    if (!string.IsNullOrEmpty(defaultValue))
                    {
                        parameterCls.SetDefaultValue(Conv.ParseNatural(defaultValue));
                    }
                    if (!string.IsNullOrEmpty(minValue))
                    {
                        parameterCls.SetMinValue(Conv.ParseNatural(minValue));
                    }
                    if (!string.IsNullOrEmpty(maxValue))
                    {
                        parameterCls.SetMaxValue(Conv.ParseNatural(maxValue));
                    }
                    break;
                case ParameterType.Double:
                    if (!string.IsNullOrEmpty(defaultValue))
                    {
                        // Doubles use the invariant culture field, so a comma decimal such as
                        // "1,5" is not read as one and a half.
                        parameterCls.SetDefaultValue(Convert.ToDouble(defaultValue, CultureInfo));
                    }
                    if (!string.IsNullOrEmpty(minValue))
                    {
                        parameterCls.SetMinValue(Convert.ToDouble(minValue, CultureInfo));
                    }
                    if (!string.IsNullOrEmpty(maxValue))
                    {
                        parameterCls.SetMaxValue(Convert.ToDouble(maxValue, CultureInfo));
                    }
                    break;
                case ParameterType.Boolean:
                    if (!string.IsNullOrEmpty(defaultValue))
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any letter case and
                        // throws on other text such as "1".
                        parameterCls.SetDefaultValue(Convert.ToBoolean(defaultValue));
                    }
                    break;
                // Identity parameters land here, so an "object" parameter that has a
                // parameterValue element stops the import with this exception.
                default: throw new ArgumentException($"Unknown type: {parameterCls.ParameterType}", nameof(parameterCls));
            }
        }

        private static string GetImageChecksum(ContentAddressableStorage storage, loadDevice spec)
        {
            // The base64 image is stored in the content-addressable storage and only its checksum
            // is kept; a missing or empty image gives null.
            if (!string.IsNullOrEmpty(spec.uiHints?.imageData))
            {
                return storage.StoreBase64(spec.uiHints.imageData).Checksum;
            }

            return null;
        }

        private static ICapacitorClass ParseCapacitorClass(ILoadTemplate load, IEnumerable<capacitor> capacitors, string name, IEnumerable<quantity> quantities)
        {
            // The capacitor is resolved by exact name against the decoupling capacitor list,
            // taking the first match.
            var spec = capacitors.FirstOrDefault(c => name.Equals(c.name));

            if (spec == null)
            {
                throw new FormatException("Unknown Decoupling Capacitor '" + name + "'");
            }

            // Quantities are materialized with ToList so the capacitor holds a fixed list instead
            // of a lazy query.
            return new CapacitorClass(load.MetaModel)
            {
                Name = spec.name,
                Value = spec.value,
                Unit = spec.unit,
                Tolerance = spec.tolerance,
                Esr = spec.esr,
                Quantities = ParseCapacitorQuantities(quantities).ToList()
            };
        }

        private static IInputFilterSettingClass GetDefaultInputFilterClass(ILoadTemplate load, IEnumerable<capacitor> capacitors)
        {
            // The default setting names no load inputs, and its capacitors carry no quantities.
            var defaultIFS = new InputFilterSettingClass(load.MetaModel)
            {
                Name = "DEFAULT",
                LoadInputs = new List<string>(),
            };
            defaultIFS.CapacitorClasses.AddRange(capacitors.Select(cap =>
            {
                return new CapacitorClass(load.MetaModel)
                {
                    Name = cap.name,
                    Value = cap.value,
                    Unit = cap.unit,
                    Tolerance = cap.tolerance,
                    Esr = cap.esr,
                    Quantities = new ICapacitorQuantity[0]
                };
            }));

            return defaultIFS;
        }


        /// <summary>
        /// This is a lazy iterator enumerated by AddRange in BuildLoadDeviceModel; a capacitor name
        /// that isn't declared raises FormatException at that point.
        /// </summary>
        private static IEnumerable<IInputFilterSettingClass> ParseInputFilterSettingClasses(ILoadTemplate load, IEnumerable<inputFilterSetting> settings, IEnumerable<capacitor> capacitors)
        {
            foreach (var setting in settings)
            {
                var loadInputFilter = new InputFilterSettingClass(load.MetaModel)
                {
                    Name = setting.name,
                    LoadInputs = setting.inputs,
                };

                loadInputFilter.CapacitorClasses.AddRange(setting.capacitors.Select(c => ParseCapacitorClass(load, capacitors, c.name, c.quantities)));
                yield return loadInputFilter;
            }
        }

        private static IEnumerable<ICapacitorQuantity> ParseCapacitorQuantities(IEnumerable<quantity> capacitorInputGroupQuantities)
        {
            // Each quantity keeps its value and its device group id.
            return capacitorInputGroupQuantities.Select(q => new CapacitorQuantity { Value = q.value, DeviceGroupId = q.deviceGroupId });
        }
    }
}
