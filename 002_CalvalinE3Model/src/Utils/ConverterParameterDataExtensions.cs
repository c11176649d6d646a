using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Extensions on the converter views of parameters, rail functions, rails, registers and
    /// system functions, mirroring those on IParameter (ParameterExtensions) and IRailFunction
    /// (RailFunctionExtensions).
    /// </summary>
    public static class ConverterParameterDataExtensions
    {
    }
}
