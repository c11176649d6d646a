using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Converter view of a rail function.
    /// </summary>
    public interface IConverterRailFunctionData
    {
        /// <summary>
        /// The product that this rail function belongs to.
        /// </summary>
        IProduct Product { get; }
        /// <summary>
        /// The class that describes this rail function.
        /// </summary>
        IRailFunctionClass ModelClass { get; }

        /// <summary>
        /// The shared system-level counterpart of this rail function.
        /// </summary>
        IConverterSystemFunctionData SystemFunction { get; }

        /// <summary>
        /// Checks by parameter name.
        /// </summary>
        bool SupportsParameter(string parameterName);

        /// <summary>
        /// The rail this function is on.
        /// </summary>
        IConverterRailData Rail { get; }        
        /// <summary>
        /// Empty when the parameter does not exist or T does not match.
        /// </summary>
        Maybe<IConverterParameterData<T>> GetParameter<T>(string parameterName);        

        /*  Lock/unlocks a parameter, you may not play around
            *  with the entire system function since the implicit
            *  cast to a bool will be ambigous, also since a system function is
            *  shared with other rail functions.
            */
        void ParameterSetLock(bool isLocked, string parameterName);

        /// <summary>
        /// GetMinValue and GetMaxValue take T as the parameter's value type.
        /// </summary>
        T GetMinValue<T>(string parameterName);
        T GetMaxValue<T>(string parameterName);
        /// <summary>
        /// The parameter's current enum name.
        /// </summary>
        string GetEnumValue(string parameterName);

        /// <summary>
        /// Equal if they're both on the same rail and are the same rail function class.
        /// </summary>
        /// <param name="railFunction"></param>
        bool RailFunctionEquals(IConverterRailFunctionData railFunction);
    }
}
