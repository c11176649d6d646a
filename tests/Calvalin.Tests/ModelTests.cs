/*
 * Integration tests for the Calvalin E3 model library. They load the shipped product and load
 * definitions, build small projects through ModelApi, and check the results against worked
 * numbers. Most tests share one lazily built library and make a fresh model from its meta model.
 * Tests that import altered definitions build a private library in a fresh temporary directory, so
 * the shared one keeps exactly one latest product and one matching load template. Changes to a
 * model happen inside a `Transaction()` scope; undo, redo and validation are observed after that
 * scope closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;

using Calvalin.E3.Model;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Library;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Serialisation;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>
    /// Every data path is resolved from this source file's location rather than from the test
    /// output directory, so the test data is read straight from the source tree.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// CallerFilePath fills `file` at compile time with the path of this source file, so
        /// `Here()` returns the directory that holds it.
        /// </summary>
        private static string Here([CallerFilePath] string file = "") => Path.GetDirectoryName(file);
        /// <summary>
        /// Shipped definitions live two levels up from the test project, in the model project's
        /// data folder. Both `NewLibrary` and the zip import read the whole directory.
        /// </summary>
        private static readonly string Shipped = Path.Combine(Here(), "..", "..", "003_CalvalinE3Model", "data");
        private static readonly string TestData = Path.Combine(Here(), "Data", "Model");
        /// <summary>
        /// This single product XML is the base text that `ProductVariant` edits. It also serves as
        /// the plain file for the content store and for model file detection.
        /// </summary>
        private static readonly string ProductFile = Path.Combine(Shipped, "products", "CALV-POL-20A.xml");

        private static string NewDir()
        {
            // The "N" format gives 32 hex digits with no dashes. Each call therefore makes a new
            // empty directory, and tests never see each other's files.
            var dir = Path.Combine(Path.GetTempPath(), "calvalin-model-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static ModelLibrary NewLibrary(string definitions = null)
        {
            // Each library gets its own storage directory, so imports into it never reach the
            // shared library or another test.
            var library = new ModelLibrary(NewDir());
            library.ImportDirectory(definitions ?? Shipped);
            return library;
        }

        /// <summary>
        /// The library is built once on first use and reused by every test that reads `Lib`,
        /// `Product` or `Fpga`. Tests that import extra definitions must call `NewLibrary` instead,
        /// or `Single()` below would find two entries.
        /// </summary>
        private static readonly Lazy<ModelLibrary> Shared = new Lazy<ModelLibrary>(() => NewLibrary());
        private static ModelLibrary Lib => Shared.Value;
        /// <summary>
        /// `Single()` fails the test unless the library holds exactly one latest product.
        /// </summary>
        private static IProduct Product => Lib.GetProduct(Lib.GetLatestProductInfos().Single());
        /// <summary>
        /// The load template is chosen by asking its load class whether it matches the part name
        /// "xc7k325t". `Single()` requires exactly one template to match.
        /// </summary>
        private static ILoadTemplate Fpga => Lib.GetLatestLoadInfos().Select(Lib.GetLoadTemplate).Single(t => t.LoadClass.IsMatch("xc7k325t"));

        /// <summary> A definitions directory holding the shipped product with one text replaced. </summary>
        private static string ProductVariant(string from, string to)
        {
            // `Replace` changes every occurrence of `from`, not just the first, so callers pick a
            // text that is unique when they need a single edit.
            var dir = NewDir();
            File.WriteAllText(Path.Combine(dir, "variant.xml"), File.ReadAllText(ProductFile).Replace(from, to));
            return dir;
        }

        /// <summary>
        /// Holds the elements that `NewProject` creates, so tests can reach them without searching
        /// the model again.
        /// </summary>
        private class Project
        {
            public IModel Model;
            public IRail Rail;
            public ISupply Supply;
            public ILoadInput Input;
            /// <summary>
            /// Uses the device of the rail's first phase; the projects built here are only checked
            /// through that one.
            /// </summary>
            public IDevice Device => Rail.Phases.First().Device;
            /// <summary>
            /// `.Value` unwraps the optional result of the parameter lookup, so a wrong function or
            /// name ends the test there.
            /// </summary>
            public IParameter<double> P(IFunctionType f, string name) => Rail.FindParameter<double>(f, name).Value;
            /// <summary>
            /// The first `.Value` unwraps the optional register; the second is its raw byte
            /// content.
            /// </summary>
            public byte[] Reg(string name) => Device.FindRegister(name).Value.Value;
        }

        /// <summary>
        /// The default address 0x20 is used by every test except one, which passes 0x0C because the
        /// shipped product lists that byte as an invalid address.
        /// </summary>
        private static Project NewProject(byte address = 0x20)
        {
            var p = new Project { Model = Lib.MetaModel.CreateInstance() };
            // All construction steps run in one transaction, so a single `Undo` would remove the
            // whole setup.
            using (p.Model.Transaction())
            {
                ModelApi.InitModel(p.Model);
                p.Rail = ModelApi.CreateRail(p.Model, Product, address);
                p.Supply = ModelApi.CreateAndAddSupply(p.Model);
                // The supply's VOUT of 12 V becomes the rail's input voltage in
                // `PowerSolveCarriesLoadCurrentBackToTheSupply`.
                p.Supply.FindValueField<double>("VOUT").Value.Value = 12.0;
                var load = ModelApi.CreateLoad(p.Model, Fpga);
                p.Input = ModelApi.CreateAndAddLoadInput(p.Model, load, InputClass("VCCINT"));
                // Power flows supply → rail → load input. `ConnectingAndDisconnecting` and the
                // power solve test depend on this chain.
                ModelApi.Connect(ConnectionType.Power, p.Supply, p.Rail);
                ModelApi.Connect(ConnectionType.Power, p.Rail, p.Input);
            }
            return p;
        }

        /// <summary>
        /// Assumes the FPGA load class has exactly one input group, and picks the input class with
        /// the given name from it.
        /// </summary>
        private static ILoadInputClass InputClass(string name) =>
            Fpga.LoadClass.LoadInputGroupClasses.Single().LoadInputClasses.Single(c => c.Name == name);

        /// <summary>
        /// `LoadDataImporter` takes its model and library from this locator; the locator holds the
        /// given model and the shared library.
        /// </summary>
        private static IServiceLocator Locator(IModel model)
        {
            var sl = new ServiceLocator();
            sl.Add(model);
            sl.Add(Lib);
            return sl;
        }

        // ---- library, importers and stored data ----

        [Fact]
        public void ProductImportBuildsRegistersFunctionsModelsAndPinStraps()
        {
            var p = Product;
            var dc = p.DeviceClass;
            Assert.Equal("CALV-POL-20A", p.Name);
            // A VOUT linear exponent of -9 means one count is 2^-9 V; later tests convert
            // VOUT_COMMAND bytes with this exponent.
            Assert.Equal(-9, dc.FindBitFieldClass("VOUT_COMMAND", "VOUT_COMMAND").Value.Coefficients.VoutLinearExponent);
            Assert.Equal(75.0, dc.FindBitFieldClass("READ_TEMPERATURE_1", "READ_TEMPERATURE_1").Value.ToDoubleValue(new byte[] { 0xDC, 0x05 }), 6);
            // The firmware default is stored low byte first: 0x0200 = 512, and 512 × 2^-9 = 1.0 V.
            // That is the VOUT a new project starts with.
            Assert.Equal(new byte[] { 0x00, 0x02 }, dc.FindRegisterClass("VOUT_COMMAND").Value.GetFirmwareDefault(EmptyRegisterAddress.Instance));
            Assert.Equal(AddressingType.Generic, dc.AddressingType);
            Assert.Equal(new byte[] { 0x0C }, dc.InvalidAddresses);
            // The order of the names is checked as well, because `Assert.Equal` compares the
            // sequences element by element.
            Assert.Equal(new[] { "OUTPUT_VOLTAGE", "INPUT_VOLTAGE", "BASIC_PROTECTION", "ENABLE_DISABLE_CONTROL", "PHASE_SPREADING" },
                p.RailClass.RailFunctionClasses.Select(rfc => rfc.Type.Name));
            Assert.Equal(2, p.RailClass.PinStrapClasses.Single(ps => ps.Name == "OUTPUT_VOLTAGE").Settings.Count());
            Assert.NotNull(p.PowerDissipationModel);
            Assert.NotNull(p.ModuleTemperatureModel);
            Assert.Null(p.OutputVoltageModel);
            // Not a GCB product: no GCB socket (FileSource tested a Maybe against null).
            Assert.DoesNotContain(dc.SocketClasses, sc => sc.Name == "GCB");
            Assert.Contains(dc.SocketClasses, sc => sc.Name == "PMBUS");
        }

        /// <summary>
        /// Each part of this test uses its own library or a fresh directory, so the shared library
        /// never sees the altered definitions.
        /// </summary>
        [Fact]
        public void ProductImportRules()
        {
            // A pin strap default naming a register this firmware lacks is skipped.
            var lib = NewLibrary(ProductVariant("registerFwDefault register=\"VOUT_COMMAND\">0x01CD", "registerFwDefault register=\"NO_SUCH\">0x01CD"));
            // The altered file still imports as one product, even though its pin strap default
            // names a register the product doesn't have.
            Assert.Single(lib.GetLatestProductInfos());
            // Changing the strap setting drops the old setting's defaults that the new one lacks.
            var model = lib.MetaModel.CreateInstance();
            IDevice device;
            using (model.Transaction())
            {
                ModelApi.InitModel(model);
                device = ModelApi.CreateRail(model, lib.GetProduct(lib.GetLatestProductInfos().Single()), 0x20).Phases.First().Device;
            }
            var strap = device.FindPinStrap("OUTPUT_VOLTAGE").Value;
            // Each setting is applied in its own transaction: first VSET_1V2, then VSET_0V9. After
            // the switch, VOUT_COMMAND is expected to keep no pin strap default.
            foreach (var setting in new[] { "VSET_1V2", "VSET_0V9" })
                using (model.Transaction())
                    strap.Setting = strap.ModelClass.Settings.Single(s => s.Name == setting);
            Assert.Null(device.FindRegister("VOUT_COMMAND").Value.PinStrapDefaultValue);
            // A file that is not a definition is ignored; a broken one raises ProductLoadError.
            var errors = new List<string>();
            // Only files reported through this event land in `errors`. The assertion below expects
            // exactly the broken variant and nothing for notes.xml.
            lib.ProductLoadError += (s, e) => errors.Add(e.Filepath);
            var broken = ProductVariant("<type>POL</type>", "<type>NOT_A_TYPE</type>");
            // notes.xml is well-formed XML but not a definition, so it is expected to be skipped
            // without raising an error.
            File.WriteAllText(Path.Combine(broken, "notes.xml"), "<notes/>");
            lib.ImportDirectory(broken);
            Assert.Equal(new[] { Path.Combine(broken, "variant.xml") }, errors);
        }

        /// <summary>
        /// The first half checks what the shipped KINTEX-7 template provides. The second half
        /// injects an extra filter setting and builds a private library around it.
        /// </summary>
        [Fact]
        public void LoadTemplateImportMergesTemplatesAndSequencing()
        {
            var lc = Fpga.LoadClass;
            // Matching is case-sensitive: the same part number in capitals is not a match.
            Assert.False(lc.IsMatch("XC7K325T"));
            var vccint = InputClass("VCCINT");
            var vccaux = InputClass("VCCAUX");
            Assert.Equal(1.0, vccint.ParameterClasses.Single(pc => pc.Name == "VIN").GetDefaultValue<double>().Value);
            Assert.Contains(vccint.ParameterClasses, pc => pc.Name == "SLEW_RATE");
            // VCCAUX may only power up after VCCINT, and VCCINT may only power down after VCCAUX,
            // so the two preconditions run in opposite directions.
            Assert.Equal(new[] { "VCCINT" }, vccaux.PowerUpSequencePreConditions);
            Assert.Equal(new[] { "VCCAUX" }, vccint.PowerDownSequencePreConditions);
            Assert.Equal(new[] { "CAP_10", "CAP_100" }, lc.InputFilterSettingClasses.Single(f => f.Name == "DEFAULT").CapacitorClasses.Select(c => c.Name));
            Assert.Equal("SEPARATE", lc.PowerConsolidationSchemeClasses.Single().Name);
            Assert.Contains(vccint.SocketClasses, sc => sc.Name == "VIN");
            Assert.True(Lib.GetGenericLoadTemplate().Fallback);

            // A filter setting goes once, and only to the inputs it lists.
            var dir = NewDir();
            // The new "AUX" setting is placed just before `<loadInputTemplates>` and lists only
            // VCCAUX. Its capacitor quantity is tied to device group 1.
            File.WriteAllText(Path.Combine(dir, "k7.xml"), File.ReadAllText(Path.Combine(Shipped, "loads", "KINTEX-7.xml")).Replace("<loadInputTemplates>",
                "<inputFilterSettings><inputFilterSetting name=\"AUX\"><inputs><input>VCCAUX</input></inputs><capacitors><capacitor name=\"CAP_10\">" +
                "<quantity value=\"2\" deviceGroupId=\"1\"/></capacitor></capacitors></inputFilterSetting></inputFilterSettings><loadInputTemplates>"));
            var lib = NewLibrary(dir);
            var k7 = lib.GetLatestLoadInfos().Select(lib.GetLoadTemplate).Single(t => t.LoadClass.IsMatch("xc7k325t"));
            var model = lib.MetaModel.CreateInstance();
            ILoadInput k7vccint, k7vccaux;
            using (model.Transaction())
            {
                ModelApi.InitModel(model);
                var load = ModelApi.CreateLoad(model, k7);
                // The load is put in device group 1 to match the `deviceGroupId` of the injected
                // capacitor quantity.
                load.DeviceGroupId = 1;
                var inputs = k7.LoadClass.LoadInputGroupClasses.Single().LoadInputClasses;
                k7vccint = ModelApi.CreateAndAddLoadInput(model, load, inputs.Single(c => c.Name == "VCCINT"));
                k7vccaux = ModelApi.CreateAndAddLoadInput(model, load, inputs.Single(c => c.Name == "VCCAUX"));
            }
            // VCCINT's group receives no setting, because the injected one names only VCCAUX.
            Assert.Empty(k7vccint.LoadInputGroup.InputFilterSettings);
            // VCCAUX's group receives the setting exactly once, and that setting lists only
            // VCCAUX.
            Assert.Equal(new[] { "VCCAUX" }, Assert.Single(k7vccaux.LoadInputGroup.InputFilterSettings).LoadInputs);
        }

        /// <summary>
        /// Imports an .xpe file into a ready project and checks the new load's part, inputs,
        /// current, device group and description.
        /// </summary>
        [Fact]
        public void LoadDataImportFromXpeCreatesTheLoad()
        {
            var p = NewProject();
            var importer = new LoadDataImporter(Locator(p.Model), Path.Combine(TestData, "kintex.xpe"));
            // `LoadInfo` is filled by the constructor, before `CreateLoad` is called, so the part
            // and inputs can be checked first.
            Assert.Equal("xc7k325t", importer.LoadInfo.Part);
            Assert.Equal(new[] { "VCCINT", "VCCAUX" }, importer.LoadInfo.Inputs.Select(i => i.Name));
            importer.CreateLoad();
            // `NewProject` already added the FPGA load, so the imported load is the last one in
            // the model.
            var load = p.Model.Loads.Last();
            var vccint = load.LoadInputs.Single(li => li.Name == "VCCINT");
            Assert.Equal(4.5, vccint.GetParameterValue<double>("IIN").Value);
            Assert.Equal(1, load.DeviceGroupId);
            Assert.Contains("Part: xc7k325t", load.Description);
        }

        /// <summary>
        /// Imports the XML power data format, then checks updating from the same file, from a
        /// changed file, and rejection of an unknown format or part.
        /// </summary>
        [Fact]
        public void LoadDataImportFromPowerDataSetsTolerancesStepsCapsAndSequence()
        {
            var p = NewProject();
            var importer = new LoadDataImporter(Locator(p.Model), Path.Combine(TestData, "kintex.xml"));
            // Capacitor counts are read per input in file order: 4 for VCCINT, 2 for VCCAUX.
            Assert.Equal(new[] { 4, 2 }, importer.LoadInfo.Inputs.Select(i => i.Caps.Cap10Count));
            importer.CreateLoad();
            var load = p.Model.Loads.Last();
            var vccint = load.LoadInputs.Single(li => li.Name == "VCCINT");
            Assert.Equal(1.0, vccint.GetParameterValue<double>("VIN").Value, 6);
            Assert.Equal(3.0, vccint.GetParameterValue<double>("VIN_TOL").Value, 6);
            Assert.Equal(3.5, vccint.GetParameterValue<double>("LOAD_STEP_HIGH").Value, 6);
            Assert.Equal(1.5, vccint.GetParameterValue<double>("LOAD_STEP_LOW").Value, 6);
            Assert.Equal(new[] { "VCCINT" }, load.LoadInputs.Single(li => li.Name == "VCCAUX").PowerUpSequencePreConditions);
            // The template's scheme regroups the inputs before the counts are set, so they stay.
            Assert.NotNull(load.PowerConsolidationScheme);
            // The expected text lists each load input group with the capacitor class names and
            // quantities of all its filter settings.
            Assert.Equal("VCCINT: CAP_10 x4, CAP_100 x1; VCCAUX: CAP_10 x2", string.Join("; ", load.LoadInputGroups.Select(g =>
                g.Name + ": " + string.Join(", ", g.InputFilterSettings.SelectMany(f => f.Capacitors).Select(c => c.ModelClass.Name + " x" + c.Quantity)))));

            // Updating from the same data changes nothing; an unknown format or part is refused.
            Assert.DoesNotContain(new LoadDataImporter(Locator(p.Model), Path.Combine(TestData, "kintex.xml"), load).LoadInfo.Inputs, i => i.ShouldImport);
            // Updating one rail keeps its precondition on the unchanged one.
            var changed = Path.Combine(NewDir(), "changed.xml");
            // Only the total_current value 0.6 is changed, to 0.9; the rest of the power data
            // stays the same.
            File.WriteAllText(changed, File.ReadAllText(Path.Combine(TestData, "kintex.xml")).Replace("total_current=\"0.6\"", "total_current=\"0.9\""));
            new LoadDataImporter(Locator(p.Model), changed, load).UpdateLoad();
            Assert.Equal(new[] { "VCCINT" }, load.LoadInputs.Single(li => li.Name == "VCCAUX").PowerUpSequencePreConditions);
            // The .csv name alone is expected to cause the exception; no file of that name is
            // written by the test.
            Assert.Throws<UnsupportedFileFormatException>(() => new LoadDataImporter(Locator(p.Model), "power.csv"));
            var other = Path.Combine(NewDir(), "other.xpe");
            // Replacing every occurrence of the part number with "xcvu9p" gives a part that no
            // template in the library matches.
            File.WriteAllText(other, File.ReadAllText(Path.Combine(TestData, "kintex.xpe")).Replace("xc7k325t", "xcvu9p"));
            Assert.Throws<LoadTemplateNotFoundException>(() => new LoadDataImporter(Locator(p.Model), other));

            // A rail group without an AC ripple takes its DC tolerance alone.
            var noRipple = Path.Combine(NewDir(), "noripple.xml");
            // Only the ac_ripple attribute is removed. The expected VIN_TOL drops from 3.0 in the
            // full file to 1.0.
            File.WriteAllText(noRipple, File.ReadAllText(Path.Combine(TestData, "kintex.xml")).Replace(" ac_ripple=\"20mV\"", ""));
            // A second project is used, so this import doesn't interfere with the load built from
            // the unaltered file above.
            var q = NewProject();
            new LoadDataImporter(Locator(q.Model), noRipple).CreateLoad();
            Assert.Equal(1.0, q.Model.Loads.Last().LoadInputs.Single(li => li.Name == "VCCINT").GetParameterValue<double>("VIN_TOL").Value, 6);
        }

        /// <summary>
        /// Covers storing from base64, from gzipped base64 and from a file, reading objects back,
        /// and rubbish collection that leaves non-object content alone.
        /// </summary>
        [Fact]
        public void ContentStoreKeepsObjectsByChecksumAndCollectsOnlyItsOwnRubbish()
        {
            // A storage path holding a 38-hex-digit run made the unanchored patterns match anything.
            var root = Path.Combine(NewDir(), "0123456789ABCDEF0123456789ABCDEF012345");
            var cas = new ContentAddressableStorage(root);
            var text = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("hello"));
            // "hello" is stored from plain base64 here and from gzipped base64 below. Equal
            // checksums show that the checksum covers the decoded bytes, not the encoded form.
            var a = cas.StoreBase64(text);
            var zipped = new MemoryStream();
            // Disposing the GZipStream flushes the compressed data into `zipped` before `ToArray`
            // reads it.
            using (var gz = new GZipStream(zipped, CompressionMode.Compress))
                gz.Write(System.Text.Encoding.ASCII.GetBytes("hello"), 0, 5);
            Assert.Equal(a.Checksum, cas.StoreBase64GZip(Convert.ToBase64String(zipped.ToArray())).Checksum);
            Assert.Equal("hello", System.Text.Encoding.ASCII.GetString(cas.GetObjectData(a.Checksum)));
            var b = cas.StoreFile(ProductFile);
            Assert.Equal(ContentAddressableStorage.CalculateFileHash(ProductFile), b.Checksum);
            // An id that was never stored reports no value instead of throwing.
            Assert.False(cas.TryGetObject(new string('0', 40)).HasValue);

            // A folder and file that are not store objects are placed inside the store root, to
            // check that collection leaves them in place.
            Directory.CreateDirectory(Path.Combine(root, "notes"));
            File.WriteAllText(Path.Combine(root, "notes", "readme.txt"), "keep");
            // The predicate names the checksums to keep: only `b` survives, and `a` is removed.
            cas.CollectRubbish(hash => hash == b.Checksum);
            Assert.False(cas.Contains(a.Checksum));
            Assert.True(cas.Contains(b.Checksum));
            Assert.True(File.Exists(Path.Combine(root, "notes", "readme.txt")));
        }

        /// <summary>
        /// Fixed operating point for the power models: 12 V in, 1 V out, 10 A out, 25 °C. The air,
        /// PCB and share-error terms are zero, with one phase.
        /// </summary>
        private class Vars : IPowerDissipationVars
        {
            public double Vin { get; set; } = 12;
            public double Vout { get; set; } = 1;
            public double Iout { get; set; } = 10;
            public double Temp { get; set; } = 25;
            public double AirSpeed => 0;
            public double AirTemp => 0;
            public double PcbTemp => 0;
            public double PcbDepth => 0;
            public double PcbCuRatio => 0;
            public double CurrentShareError => 0;
            public double FixedEfficiency => 0.8;
            public int NumPhases => 1;
            public int GetNumPhases(double iout) => 1;
        }

        /// <summary>
        /// Evaluates the product's two power models at the `Vars` point, then runs a small byte
        /// code program by hand.
        /// </summary>
        [Fact]
        public void PowerModelsAndByteCodeRunner()
        {
            // PLOSS_MODEL: 0.3 + 0.02 Iout^2; MODULE_TEMPERATURE_MODEL (byte code): Temp + 2 Iout.
            Assert.Equal(2.3, Product.PowerDissipationModel.CalcPowerDissipation(new Vars()), 9);
            // With Temp = 25 and Iout = 10: 25 + 2 × 10 = 45.
            Assert.Equal(45.0, Product.ModuleTemperatureModel.CalcPowerDissipation(new Vars()), 9);
            // Literal 3, Load 0, Mul, PopStore 1: out = 3 * in.
            var code = new byte[] { 0 }.Concat(BitConverter.GetBytes(3.0)).Concat(new byte[] { 1, 0, 0x12, 3, 1 }).ToArray();
            // The single input 2.0 gives 3 × 2.0 = 6.0. The last argument asks for one output.
            Assert.Equal(new[] { 6.0 }, ByteCodeModelRunner.Run(new LittleEndianBinaryReader(0, code), new[] { 2.0 }, 1));
        }

        /// <summary>
        /// Checks that schema validation returns a list of remarks instead of throwing, and that
        /// model file detection recognises a product file by its root type.
        /// </summary>
        [Fact]
        public void XmlSchemaValidationCollectsRemarks()
        {
            var validator = new XmlSchemaValidator(Path.Combine(TestData, "coefficients.xsd"));
            Assert.Empty(validator.Validate(XDocument.Parse("<coefficients><coefficient name=\"EXPONENT\" value=\"-9\"/></coefficients>")));
            // This document leaves out the name attribute and uses a non-numeric value. Two
            // remarks are expected, both with error severity.
            var remarks = validator.Validate(XDocument.Parse("<coefficients><coefficient value=\"x\"/></coefficients>")).ToList();
            Assert.Equal(2, remarks.Count);
            Assert.All(remarks, r => Assert.Equal(System.Xml.Schema.XmlSeverityType.Error, r.SeverityType));
            // Detection succeeds only when one of the given root names fits the file, and `type`
            // reports which one fitted.
            Assert.True(ModelFileDetector.IsModelFile(new[] { "pmBusDevice" }, ProductFile, out var type));
            Assert.Equal("pmBusDevice", type);
            Assert.False(ModelFileDetector.IsModelFile(new[] { "loadDevice" }, ProductFile, out _));
        }

        /// <summary>
        /// Checks the fixed meta model: six system function classes, one board interface with six
        /// sockets, four connection types, and a supply with one VOUT socket.
        /// </summary>
        [Fact]
        public void MetaModelBootstrap()
        {
            var mm = Lib.MetaModel;
            Assert.Equal(6, mm.SystemFunctionClasses.Count());
            var usb = mm.BoardInterfaceClasses.Single();
            Assert.Equal(new[] { "PMBUS", "PMBCTRL1", "PMBCTRL2", "PMBCTRL3", "PMBCTRL4", "PMBCTRL5" }, usb.SocketClasses.Select(s => s.Name));
            Assert.Equal(new[] { "PMBus", "GCB", "Power", "Logic" }, mm.ConnectionClasses.Select(c => c.Type.ToString()));
            Assert.Equal("VOUT", mm.SupplyClass.SocketClasses.Single().Name);
        }

        /// <summary>
        /// The first part runs under the de-DE culture, which writes decimals with a comma. This
        /// checks that the decimals in definitions and in the stored index are read the same way
        /// there.
        /// </summary>
        [Fact]
        public void LibraryIndexReloadsAndPackagesImport()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var dir = NewDir();
                var lib = new ModelLibrary(dir);
                // Adds a VMON_GAIN coefficient of 0.5 right after the EXPONENT coefficient, so the
                // device class gets a gain the shipped file lacks.
                lib.ImportDirectory(ProductVariant("name=\"EXPONENT\" value=\"-9\"/>", "name=\"EXPONENT\" value=\"-9\"/><coefficient name=\"VMON_GAIN\" value=\"0.5\"/>"));
                Assert.Equal(0.5, lib.GetProduct(lib.GetLatestProductInfos().Single()).DeviceClass.Coefficients.VmonGain);
                // A bit field with coefficients of its own keeps the device's VMON gain.
                Assert.Equal(0.5, lib.GetProduct(lib.GetLatestProductInfos().Single()).DeviceClass
                    .FindBitFieldClass("READ_TEMPERATURE_1", "READ_TEMPERATURE_1").Value.Coefficients.VmonGain);
                // A new library on the same directory reads back only what the first one stored.
                // The reloaded info must still carry VinMin and a working matcher.
                var reloaded = new ModelLibrary(dir).GetLatestProductInfos().Single();
                Assert.Equal(4.5, reloaded.VinMin);
                Assert.True(reloaded.Matcher.Match(MatchData("CALV-POL-20A\0", "A")).IsMatch);
                // A product without a matcher reloads too, and a fallback one stays fallback.
                var unmatched = ProductVariant("<andMatch>", "<fallback/><!--");
                var variant = Path.Combine(unmatched, "variant.xml");
                File.WriteAllText(variant, File.ReadAllText(variant).Replace("</andMatch>", "-->"));
                var libDir = NewDir();
                new ModelLibrary(libDir).ImportDirectory(unmatched);
                var unmatchedInfo = new ModelLibrary(libDir).GetLatestProductInfos().Single();
                Assert.Null(unmatchedInfo.Matcher);
                Assert.True(unmatchedInfo.Fallback);
                // A fresh library loaded with all shipped definitions must also restore the
                // generic load template when it is reopened.
                libDir = NewDir();
                new ModelLibrary(libDir).ImportDirectory(Shipped);
                Assert.NotNull(new ModelLibrary(libDir).GetGenericLoadTemplate());
            }
            finally
            {
                // The culture is restored in `finally`, so later tests on this thread see the
                // original culture even if an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var zip = Path.Combine(NewDir(), "definitions.zip");
            // The archive holds the whole shipped directory. Importing it should raise
            // `DeviceModelAdded` three times.
            ZipFile.CreateFromDirectory(Shipped, zip);
            var fromZip = new ModelLibrary(NewDir());
            var added = 0;
            fromZip.DeviceModelAdded += (s, e) => added++;
            // The assertions below expect the archive file to be gone after this import, with true
            // passed as the second argument.
            fromZip.ImportPkzipFile(zip, true);
            Assert.Equal(3, added);
            Assert.False(File.Exists(zip));
            Assert.Equal(EVersion.Parse("1.0.0"), fromZip.GetDocumentRevision());
        }

        // ---- device matching and number formats ----

        private class Data : Dictionary<RegisterDescription, byte[]>, IProductMatchData
        {
            /// <summary>
            /// The explicit interface indexer forwards to the dictionary indexer, so a register
            /// that was never added throws instead of returning null.
            /// </summary>
            byte[] IProductMatchData.this[RegisterDescription register] => this[register];
        }

        /// <summary>
        /// Builds match data holding the MFR_MODEL and MFR_REVISION bytes. A null argument leaves
        /// that register out completely, which the incomplete match case relies on.
        /// </summary>
        private static IProductMatchData MatchData(string model, string revision)
        {
            var data = new Data();
            // Register descriptions are copied from the product's own register classes, so their
            // keys line up with what the matcher asks for.
            RegisterDescription Desc(string name) => Product.DeviceClass.FindRegisterClass(name)
                .Map(rc => new RegisterDescription(rc.Name, rc.Code, rc.TransferType, rc.ReadSizeHint)).Value;
            if (model != null) data[Desc("MFR_MODEL")] = System.Text.Encoding.ASCII.GetBytes(model);
            if (revision != null) data[Desc("MFR_REVISION")] = System.Text.Encoding.ASCII.GetBytes(revision);
            return data;
        }

        /// <summary>
        /// Checks three matcher outcomes: a match, a mismatch, and an incomplete result that names
        /// the register it still needs.
        /// </summary>
        [Fact]
        public void DeviceMatching()
        {
            var matcher = Lib.GetLatestProductInfos().Single().Matcher;
            // Text after a zero byte in the model name is ignored, so "CALV-POL-20A\0xx" still
            // matches.
            Assert.True(matcher.Match(MatchData("CALV-POL-20A\0xx", "A")).IsMatch);
            Assert.False(matcher.Match(MatchData("CALV-POL-20A", "B")).IsMatch);
            // With no revision supplied, the result is not complete and names MFR_REVISION as the
            // only missing register.
            var incomplete = matcher.Match(MatchData("CALV-POL-20A", null));
            Assert.False(incomplete.IsComplete);
            Assert.Equal("MFR_REVISION", incomplete.MissingData.Single().Name);
        }

        /// <summary>
        /// Checks the PMBus number formats and text trimming against worked values.
        /// </summary>
        [Fact]
        public void NumberFormats()
        {
            // 1.2 × 2^9 = 614.4, which gives 614 = 0x0266, stored low byte first as 0x66 0x02.
            Assert.Equal(new byte[] { 0x66, 0x02 }, Conversion.VOutLinear(1.2, -9));
            Assert.Equal(1.0, Conversion.VOutLinear(new byte[] { 0x00, 0x02 }, -9));
            // The word is 0xF064. Its top five bits are 11110, an exponent of -2, and its low
            // eleven bits are 100, so 100 × 2^-2 = 25.
            Assert.Equal(25.0, Conversion.Linear(new byte[] { 0x64, 0xF0 }));
            Assert.Equal(25.0, Conversion.Linear(Conversion.Linear(25.0, null)));
            // Direct format with m = 2, b = 0, R = 1 is encoded and decoded again. The round trip
            // must give back 75.0.
            Assert.Equal(75.0, Conversion.Direct(Conversion.Direct(75.0, 0, 2, 1), 0, 2, 1));
            // Zero-terminated text trims at the first zero byte.
            var model = Product.DeviceClass.FindBitFieldClass("MFR_MODEL", "MFR_MODEL").Value;
            Assert.Equal(new byte[] { 0x41, 0x42 }, model.Trim(new byte[] { 0x41, 0x42, 0, 0x43 }));
        }

        // ---- the project model ----

        [Fact]
        public void NewProjectHasSystemAdapterRailAndRegisters()
        {
            var p = NewProject();
            Assert.Equal("System", p.Model.Systems.Single().Name);
            Assert.Single(p.Model.BoardInterfaces);
            Assert.Equal(1.0, p.P(FunctionTypes.OutputVoltageFunction, "VOUT").Value);
            Assert.Equal(new byte[] { 0x00, 0x02 }, p.Reg("VOUT_COMMAND"));
            Assert.Equal((byte)0x20, p.Device.Address.Value);
            Assert.Equal(11.4, p.Supply.FindValueField<double>("VOUT_MIN").Value.Value, 9);
            // A supply takes a value field of another type too.
            using (p.Model.Transaction())
                p.Supply.ValueFields.Add(new Calvalin.E3.Model.Meta.ValueFieldClass<string>(p.Model.ModelClass, "NOTE", "Note").CreateInstance(p.Model));
        }

        /// <summary>
        /// Checks conversion in both directions: parameter writes update registers, and a register
        /// write updates the parameters that depend on it.
        /// </summary>
        [Fact]
        public void ParametersConvertToRegistersAndBack()
        {
            var p = NewProject();
            var vout = p.P(FunctionTypes.OutputVoltageFunction, "VOUT");
            var ov = p.P(FunctionTypes.OutputVoltageFunction, "VOUT_OV_FAULT_LIMIT");
            using (p.Model.Transaction())
            {
                vout.Value = 1.2;
                // 125 % of the new 1.2 V VOUT is 1.5 V. That voltage is what the
                // VOUT_OV_FAULT_LIMIT register is expected to hold.
                ov.Value = 125;                                                     // PercentageOfVoutConverter
                p.Rail.FindParameter<int>(FunctionTypes.EnableDisableControlFunction, "CTRL_ACTIVE_HIGH").Value.Value = 0; // IntToBoolConverter
                p.P(FunctionTypes.BasicProtectionFunction, "IOUT_OC_FAULT_LIMIT").Value = 20;   // DefaultConverter, LINEAR
            }
            Assert.Equal(new byte[] { 0x66, 0x02 }, p.Reg("VOUT_COMMAND"));
            Assert.Equal(1.5, Conversion.VOutLinear(p.Reg("VOUT_OV_FAULT_LIMIT"), -9), 2);
            Assert.Equal(new byte[] { 0x14 }, p.Reg("ON_OFF_CONFIG"));
            // The overcurrent limit goes through the LINEAR format, and decoding the register must
            // give exactly 20.
            Assert.Equal(20.0, Conversion.Linear(p.Reg("IOUT_OC_FAULT_LIMIT")));

            using (p.Model.Transaction())
                p.Device.FindRegister("VOUT_COMMAND").Value.Value = new byte[] { 0x00, 0x03 };
            Assert.Equal(1.5, vout.Value);
            Assert.Equal(100.0, ov.Value, 0);
        }

        /// <summary>
        /// Checks the supply → rail → input chain, the fan-out to inputs that share a group, and
        /// disconnecting every socket of the supply.
        /// </summary>
        [Fact]
        public void ConnectingAndDisconnecting()
        {
            var p = NewProject();
            Assert.Same(p.Supply, p.Rail.GetPowerSource<ISupply>().Value);
            Assert.True(p.Rail.IsSourceFor(p.Input, ConnectionType.Power));
            // Inputs of one group share their supply: both get connected.
            ILoadInput second;
            using (p.Model.Transaction())
                second = ModelApi.CreateAndAddLoadInput(p.Model, p.Input.LoadInputGroup, InputClass("VCCAUX"));
            Assert.Equal(new[] { "VCCINT", "VCCAUX" }, p.Input.GetInputSharingElements(ConnectionType.Power).Select(e => ((ILoadInput)e).Name));
            using (p.Model.Transaction())
                ModelApi.Connect(ConnectionType.Power, p.Rail, p.Input);
            Assert.True(p.Rail.IsSourceFor(second, ConnectionType.Power));
            using (p.Model.Transaction())
                ModelApi.Disconnect(p.Supply);
            Assert.All(p.Supply.Sockets, s => Assert.Null(s.Connection));
            Assert.False(p.Rail.GetPowerSource<ISupply>().HasValue);
        }

        /// <summary>
        /// Two bad values in one transaction each raise an error. One undo clears both, and an
        /// invalid address is flagged as soon as the rail is built.
        /// </summary>
        [Fact]
        public void ValidatorsReportAndClearErrors()
        {
            var p = NewProject();
            var vout = p.P(FunctionTypes.OutputVoltageFunction, "VOUT");
            var vinOn = p.P(FunctionTypes.InputVoltageFunction, "VIN_ON");
            using (p.Model.Transaction())
            {
                vout.Value = 3.5;                                                   // OutputVoltageInitializer: above VOUT_MAX
                vinOn.Value = 7;                                                    // InputVoltageValidator: below VIN_OFF
            }
            Assert.Contains(p.Model.ValidationErrors, e => e.ModelElement == vout && e.Message.Contains("Vout Max"));
            Assert.Contains(p.Model.ValidationErrors, e => e.ModelElement == vinOn && e.Message.Contains("greater than"));
            // One undo reverts both values, because they were set in the same transaction. Their
            // errors are expected to go with them.
            p.Model.Undo();
            Assert.DoesNotContain(p.Model.ValidationErrors, e => e.ModelElement == vout || e.ModelElement == vinOn);

            var bad = NewProject(0x0C);
            Assert.Contains(bad.Model.ValidationErrors, e => e.Message.StartsWith("Invalid PMBus address!"));
        }

        /// <summary>
        /// Tracks the persisted point, undo and redo of a VOUT change, the events raised, and undo
        /// after an edit made with checkpoints ignored.
        /// </summary>
        [Fact]
        public void UndoRedoAndEvents()
        {
            var p = NewProject();
            var vout = p.P(FunctionTypes.OutputVoltageFunction, "VOUT");
            // Marks the current state as saved. Undoing back to it should make `IsPersisted` true
            // again.
            p.Model.SetPersistedPoint();
            var ended = 0;
            var changed = 0;
            p.Model.TransactionEnded += (s, e) => ended++;
            vout.ModelChanged += e => changed++;
            using (p.Model.Transaction())
                vout.Value = 1.2;
            Assert.False(p.Model.IsPersisted);
            Assert.True(p.Model.CanUndo());
            p.Model.Undo();
            Assert.Equal(1.0, vout.Value);
            Assert.Equal(new byte[] { 0x00, 0x02 }, p.Reg("VOUT_COMMAND"));
            Assert.True(p.Model.IsPersisted);
            p.Model.Redo();
            Assert.Equal(new byte[] { 0x66, 0x02 }, p.Reg("VOUT_COMMAND"));
            Assert.False(p.Model.CanRedo());
            // The handlers are attached after the project is built, so only three transactions are
            // counted: the edit, the undo and the redo.
            Assert.Equal(3, ended);
            Assert.True(changed >= 3);

            // An edit after an undo, with checkpoints ignored, keeps the events still applied.
            using (p.Model.Transaction())
                vout.Value = 1.1;
            // After this undo VOUT is back at 1.2, the value set by the redo.
            p.Model.Undo();
            using (p.Model.IgnoreCheckpoints())
            using (p.Model.Transaction())
                vout.Value = 1.3;
            // With checkpoints ignored, the 1.3 edit doesn't get its own undo step. This undo
            // reverts it together with the earlier step, back to the starting 1.0.
            p.Model.Undo();
            Assert.Equal(1.0, vout.Value);
        }

        /// <summary>
        /// With the default 1 V and the load's 1 A, the output power is 1 W and the losses are 0.3
        /// + 0.02 × 1² = 0.32 W. The input power of 1.32 W at 12 V gives 0.11 A, which must reach
        /// both the rail IIN and the supply IOUT.
        /// </summary>
        [Fact]
        public void PowerSolveCarriesLoadCurrentBackToTheSupply()
        {
            var p = NewProject();
            // Load IIN 1 A at 1 V; losses 0.3 + 0.02 W; Vin 12 V.
            Assert.Equal(1.0, p.P(FunctionTypes.OutputVoltageFunction, "IOUT").Value, 9);
            Assert.Equal(12.0, p.P(FunctionTypes.InputVoltageFunction, "VIN").Value, 9);
            Assert.Equal(1.32 / 12, p.P(FunctionTypes.InputVoltageFunction, "IIN").Value, 9);
            Assert.Equal(1.32 / 12, p.Supply.FindValueField<double>("IOUT").Value.Value, 9);
            Assert.Equal(0.32, p.P(FunctionTypes.OutputVoltageFunction, "MODULE_POWER_DISSIPATION").Value, 9);
        }

        /// <summary>
        /// Serialises a project with VOUT set to 1.2, reads it into a new model, and checks the
        /// product, values, register, load and connections.
        /// </summary>
        [Fact]
        public void SaveAndOpenAgain()
        {
            var p = NewProject();
            using (p.Model.Transaction())
                p.P(FunctionTypes.OutputVoltageFunction, "VOUT").Value = 1.2;
            var xml = new ModelSerialiser().Serialise(p.Model);

            var opened = Lib.MetaModel.CreateInstance();
            // Unserialising happens inside both an unserialising context and a transaction on the
            // new model.
            using (opened.UnserialisingContext())
            using (opened.Transaction())
                new ModelUnserialiser(Lib).Unserialise(opened, XElement.Parse(xml.ToString()));
            var rail = opened.RailGroups.Single().Rails.Single();
            // The rail is expected to refer to the same product instance held by the shared
            // library, not to a copy.
            Assert.Same(Product, rail.ModelClass.Product);
            Assert.Equal(1.2, rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT").Value.Value);
            Assert.Equal(new byte[] { 0x66, 0x02 }, rail.Phases.First().Device.FindRegister("VOUT_COMMAND").Value.Value);
            Assert.Equal("VCCINT", opened.Loads.Single().LoadInputs.Single().Name);
            Assert.Equal(p.Model.Connections.Count(), opened.Connections.Count());
            Assert.True(rail.IsSourceFor(opened.Loads.Single().LoadInputs.Single(), ConnectionType.Power));
        }

        /// <summary>
        /// Uses a private library, so importing a newer revision doesn't leave two products in the
        /// shared one.
        /// </summary>
        [Fact]
        public void UpgradeToANewerProductRevisionKeepsTheSettings()
        {
            var lib = NewLibrary();
            var model = lib.MetaModel.CreateInstance();
            IRail rail;
            using (model.Transaction())
            {
                ModelApi.InitModel(model);
                rail = ModelApi.CreateRail(model, lib.GetProduct(lib.GetLatestProductInfos().Single()), 0x20);
                rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT").Value.Value = 1.2;
            }
            // Bumping the document revision makes the variant the newest product, and
            // `GetLatestProductInfos` then returns it.
            lib.ImportDirectory(ProductVariant("documentRevision=\"1.0.0\"", "documentRevision=\"1.1.0\""));
            var newer = lib.GetProduct(lib.GetLatestProductInfos().Single());
            Assert.Equal(EVersion.Parse("1.1.0"), newer.DocumentRevision);
            using (model.Transaction())
                ModelApi.UpgradeProduct(model, rg => true, newer);
            Assert.Same(newer, rail.ModelClass.Product);
            Assert.Equal(1.2, rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT").Value.Value);
        }
    }
}
