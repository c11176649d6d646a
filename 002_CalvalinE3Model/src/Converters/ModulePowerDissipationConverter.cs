using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Converter class for power dissipation via model that is parametrized with
    /// 1..k * Vin * Iout + 1..m * VIN + 1..n * Iout + 1..p * K, where K is constant.
    /// </summary>
    public class ModulePowerDissipationConverter : PolynomialModelConverterBase
    {
        protected override Maybe<Meta.Interfaces.IPowerDissipationModel> GetModel(Model.Interfaces.IConverterParameterData p)
        {
            // The product's power dissipation model; with none the result is empty.
            return p.RailFunction.ModelClass.Product.PowerDissipationModel.ToMaybe();
        }
    }
}
