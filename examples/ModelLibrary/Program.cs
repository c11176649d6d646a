/*
 * Builds a product library in a temp folder from the definitions shipped next to the executable,
 * then makes a model in which a 12 V supply powers one rail, and that rail powers an FPGA's VCCINT
 * input. Edits go through model transactions, which are also the unit of undo and redo. The Show
 * helper reads the kept parameter handles and the device's registers again on each call, so each
 * print gives the current state. After the validation check, the model is written as XML and read
 * back into a fresh instance inside an unserialising context.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model;
using Calvalin.E3.Model.Library;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Serialisation;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

// What a caller of the model does: build the library from the shipped definitions, make a project
// from it, edit, connect, convert, undo/redo, validate, save and open the project again.
class Program
{
    static void Main()
    {
        var libraryDir = Path.Combine(Path.GetTempPath(), "calvalin-example-library");
        var library = new ModelLibrary(libraryDir);
        // Subscribed before the import, so definitions that fail to load are reported as the
        // import meets them.
        library.ProductLoadError += (s, e) => Console.WriteLine($"not loaded: {e.Filepath}: {e.Message}");
        library.ImportDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductDefinitions"));
        Console.WriteLine("Products: " + string.Join(", ", library.GetLatestProductInfos().Select(p => p.Name)));
        Console.WriteLine("Loads:    " + string.Join(", ", library.GetLatestLoadInfos().Select(l => l.Name)));

        var product = library.GetProduct(library.GetLatestProductInfos().First());
        // First throws when no load template's class matches the part name.
        var fpga = library.GetLatestLoadInfos().Select(library.GetLoadTemplate).First(t => t.LoadClass.IsMatch("xc7k325t"));

        var model = library.MetaModel.CreateInstance();
        IRail rail;
        // rail is declared outside the block so it stays usable after the transaction ends.
        using (model.Transaction())
        {
            ModelApi.InitModel(model);
            rail = ModelApi.CreateRail(model, product, 0x20);
            var supply = ModelApi.CreateAndAddSupply(model);
            supply.FindValueField<double>("VOUT").Value.Value = 12.0;
            var load = ModelApi.CreateLoad(model, fpga);
            var vccint = ModelApi.CreateAndAddLoadInput(model, load,
                fpga.LoadClass.LoadInputGroupClasses.Single().LoadInputClasses.First(c => c.Name == "VCCINT"));
            ModelApi.Connect(ConnectionType.Power, supply, rail);
            ModelApi.Connect(ConnectionType.Power, rail, vccint);
        }

        var vout = rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT").Value;
        var ovLimit = rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT_OV_FAULT_LIMIT").Value;
        var device = rail.Phases.First().Device;
        // A register the device does not have prints as "-" instead of a hex value.
        string Hex(string register) => device.FindRegister(register).Map(r => r.ModelClass.ToHexString(r.Value)).FromMaybe("-");
        void Show(string when) => Console.WriteLine(
            $"{when,-8} VOUT = {vout.Value} V (VOUT_COMMAND {Hex("VOUT_COMMAND")}), OV limit = {ovLimit.Value:0.#} % " +
            $"(VOUT_OV_FAULT_LIMIT {Hex("VOUT_OV_FAULT_LIMIT")}), " +
            $"Iin = {rail.FindParameter<double>(FunctionTypes.InputVoltageFunction, "IIN").Value.MValue.FromMaybe(double.NaN):0.000} A");

        Show("new");
        using (model.Transaction())
        {
            vout.Value = 1.2;
            ovLimit.Value = 110;
        }
        Show("set");
        // Undo reverts the whole transaction, so VOUT and the OV limit both return to their "new"
        // values in one step.
        model.Undo();
        Show("undo");
        model.Redo();
        Show("redo");

        using (model.Transaction())
            vout.Value = 3.5;
        Console.WriteLine("validation: " + string.Join("; ", model.ValidationErrors.Select(e => e.Message)));
        model.Undo();
        Console.WriteLine("after undo: " + string.Join("; ", model.ValidationErrors.Select(e => e.Message)));

        var file = Path.Combine(libraryDir, "example-project.xml");
        new ModelSerialiser().Serialise(model).Save(file);
        var opened = library.MetaModel.CreateInstance();
        // The unserialising context is opened first, so it encloses the whole transaction.
        using (opened.UnserialisingContext())
        using (opened.Transaction())
            new ModelUnserialiser(library).Unserialise(opened, XElement.Load(file));
        // Single throws unless the reopened model has exactly one rail group holding exactly one
        // rail.
        var openedRail = opened.RailGroups.Single().Rails.Single();
        Console.WriteLine($"opened   VOUT = {openedRail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT").Value.Value} V, " +
                          $"product {openedRail.ModelClass.Product.Name}, loads {opened.Loads.Count}, connections {opened.Connections.Count}");
    }
}
