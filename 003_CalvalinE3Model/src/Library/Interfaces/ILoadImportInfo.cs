/*
 * Exposes what reading an export yields for one load: identity strings, process, confidence level,
 * the inputs and the consolidation schemes. Only Name and the selected scheme are settable from
 * outside. The three methods work on the input list and the schemes, given input names, a sort
 * key, or a template and load.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// Load-level data read from a power-estimator export, with its inputs and consolidation schemes.
    /// </summary>
    public interface ILoadImportInfo
    {
        string Name { get; set; }
        string Part { get; }
        string Package { get; }
        string Speed { get; }
        string Grade { get; }
        ProcessDefinition Process { get; }
        ConfidenceLevel ConfidenceLevel { get; }
        string Optimization { get; }
        string Date { get; }
        List<ILoadInputImportInfo> Inputs { get; }
        IConsolidationScheme SelectedPowerConsolidationScheme { get; set; }
        List<IConsolidationScheme> PowerConsolidationSchemes { get; }

        void AddRemovedInputs(IEnumerable<string> inputNames, ILoad load);
        /// <summary>
        /// Orders Inputs by the key the selector returns for each input; the key type is left to
        /// the caller.
        /// </summary>
        void SortInputsBy<T>(Func<ILoadInputImportInfo, T> keySelector);
        void CreatePowerConsolidationSchemes(ILoadTemplate template, ILoad load);
    }
}
