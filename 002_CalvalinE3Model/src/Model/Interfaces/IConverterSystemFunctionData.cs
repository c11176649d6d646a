/*
 * Declares the converter data for a system function: its system-function class and the
 * rail-function data listed under it.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterSystemFunctionData
    {
        ISystemFunctionClass ModelClass { get; }
        IEnumerable<IConverterRailFunctionData> RailFunctions { get; }
    }
}
