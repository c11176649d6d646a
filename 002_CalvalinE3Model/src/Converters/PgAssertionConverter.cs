using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    [WorkbenchExport(typeof(IParameterFromFieldsConverter), "PgAssertionConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterToFieldsConverter), "PgAssertionConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterBidirectionalConverter), "PgAssertionConverter", "V1.0")]
    internal class PgAssertionConverter :
        IParameterBidirectionalConverter,
        IParameterToFieldsConverter,
        IParameterFromFieldsConverter
    {
        /// <inheritdoc />
        public void ToFields(IConverterParameterData p)
        {
            var fv = p.Cast<bool>();
            // [HACK]: set all bit field values since the pg_assertion may not be in the correct mode
            // and we need to adapt it to the new state
            SetBitFieldEnumValue(p, fv.Value ? "PG_AFTER_DLC" : "USE_PG_DELAY");
        }

        /// <inheritdoc />
        public void FromFields(IConverterParameterData p)
        {
            // True when any bit field reads PG_AFTER_DLC; with no bit fields the result is false.
            p.Cast<bool>().Value = p.GetBitFields()
                .SelectMany(bf => bf.GetEnumValue())
                .Any(e => "PG_AFTER_DLC".Equals(e));
        }

        private static void SetBitFieldEnumValue(IConverterParameterData p, string e)
        {
            foreach (var bf in p.GetBitFields())
            {
                bf.SetEnumValue(e);
            }
        }
    }
}
