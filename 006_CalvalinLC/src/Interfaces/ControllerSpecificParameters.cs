/*
 * Wraps an optional parameter holder so that callers get a dictionary or an array even when no
 * holder was passed in.
 */
using System.Collections.Generic;
using Calvalin.Util;

namespace Calvalin.LC.Interfaces
{
    public class ControllerSpecificParameters : IDictionaryHolder
    {
        private readonly IParameterHolder _parameters;

        public ControllerSpecificParameters(IParameterHolder parameters)
        {
	        _parameters = parameters;
        }

        public IDictionary<string, object> ToDictionary()
        {
            return _parameters?.ToDictionary() ?? new Dictionary<string, object>();
        }

        public IEnumerable<double> ToArray()
        {
            // A null holder gives zero elements here, whereas DiConParameters and ShastaParameters
            // return a single zero for their own empty case.
            return _parameters?.ToArray() ?? new double[]{};
        }
    }
}
