/*
 * Holds one supply input as an importer reads it: name, voltage, nominal, high and low currents,
 * sequence placement and capacitor counts. Values an export may lack are Maybe. The settable flags
 * let a caller decide whether the input is imported, removed or deleted.
 */
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// One imported supply input of a load.
    /// </summary>
    public interface ILoadInputImportInfo
    {
        string Name { get; }
        bool ShouldImport { get; set; }
        bool IsRemoved { get; set; }
        bool ShouldDelete { get; set; }
        string GroupName { get; set; }
        double Vin { get; set; }
        double IinNominal { get; set; }
        double IinHigh { get; set; }
        double IinLow { get; set; }
        Maybe<double> LoadStep { get; set; }
        Maybe<double> Tolerance { get; set; }
        string SequenceDomain { get; set; }
        Maybe<int> DomainSequence { get; set; }
        Maybe<ILoadParameter> SlewRateParameter { get; set; }
        ICapsImportInfo Caps { get; set; }
    }
}
