using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converter class for temperature via model that is parameterized by
    /// 1..k * Vin * Iout + 1..m * VIN + 1..n * Iout + 1..p * K, where K is constant.
    /// </summary>
    public class ModuleTemperatureConverter : PolynomialModelConverterBase
    {
        protected override Maybe<Meta.Interfaces.IPowerDissipationModel> GetModel(Model.Interfaces.IConverterParameterData p)
        {
            // A temperature model that shares the power dissipation model interface.
            return p.RailFunction.ModelClass.Product.ModuleTemperatureModel.ToMaybe();
        }
    }
}
