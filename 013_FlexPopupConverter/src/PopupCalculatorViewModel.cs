/*
 * Defines the three linear format kinds and a view model that creates one format view model per
 * kind in its constructor. Each is exposed through a read-only property for binding.
 */
using System.Numerics;

namespace Flex.PopupConverter
{
    public enum FormatType
    {
        Linear11, ULinear16, SLinear16
    }

    public class PopupCalculatorViewModel
    {
        public PopupCalculatorViewModel()
        {
            Linear11DataFormat = new LinearDataFormatViewModel(FormatType.Linear11);
            ULinear16DataFormat = new LinearDataFormatViewModel(FormatType.ULinear16);
            SLinear16DataFormat = new LinearDataFormatViewModel(FormatType.SLinear16);
        }

        public LinearDataFormatViewModel Linear11DataFormat { get; }

        public LinearDataFormatViewModel ULinear16DataFormat { get; }

        public LinearDataFormatViewModel SLinear16DataFormat { get; }
    }
}
