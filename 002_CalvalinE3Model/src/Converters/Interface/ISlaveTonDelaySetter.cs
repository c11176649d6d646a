/*
 * Declares one call that sets a parameter's TonDelay from two rail functions' data and a master
 * delay value.
 */
using Calvalin.E3.Model.Model.Interfaces;
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface ISlaveTonDelaySetter
    {
        void SetTonDelay(IConverterParameterData p, IConverterRailFunctionData mrf, IConverterRailFunctionData rf, double masterTonDelay);
    }
}
