using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Special converter for Turn Ratio Parameter of DDE Product.
    /// This converter is used for converting Bit Fields into Analog value.
    /// This converter is only effective for serialization functions.
    /// </summary>
    public class TurnRatioParameterConverter : IParameterFromFieldsConverter
    {
        /// <summary>
        /// Read Turn Ratio value from bit fields (yaml) to Turn Ratio parameter in Model (Meta.yaml).
        /// </summary>
        /// <param name="p">Parameter (Meta.yaml).</param>
        public void FromFields(IConverterParameterData p)
        {
            Maybe<int> n1 = p.GetBitFields("MFR_PRIMARY_TURN")
              .MaybeFirst()
              .Bind(bf => bf.MValue)
              .Map(Conversion.UnsignedInteger);
            Maybe<int> n2 = p.GetBitFields("MFR_SECONDARY_TURN")
              .MaybeFirst()
              .Bind(bf => bf.MValue)
              .Map(Conversion.UnsignedInteger);

            // Here a zero or missing secondary gives no value at all, unlike the NaN in the analog
            // converter. A missing primary also gives no value.
            p.Cast<double>().UserConfiguredValue = n2
              .Bind<double>(n2_ =>
              {
                  if (n2_ != 0)
                  {
                      // The cast to double comes before the division so it is not an integer
                      // division. For example, 7 / 2 gives 3.5.
                      return n1.Map(n1_ => (double) n1_ / n2_);
                  }

                  return default(Maybe<double>);
              });
        }
    }
}
