/*
 * Keeps a real-world value, a two-byte hex word, a byte-swapped hex view, a mantissa and an
 * exponent consistent for one of three linear number formats, chosen at construction. Each public
 * setter checks its input and stores it. It then recomputes the other fields through LinearFormat,
 * Conversion or Conv and raises PropertyChanged for every property it touched. In the 16-bit
 * formats the exponent is not part of the word and has to be set on its own. Input that is out of
 * range or malformed throws and leaves the earlier state unchanged.
 */
namespace Flex.PopupConverter
{
    using Calvalin.E3.Model.Converters;
    using Calvalin.E3.ViewModel.Utils;
    using Calvalin.Util;

    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;

    using DevExpress.Xpf.Editors;

    public class LinearDataFormatViewModel : INotifyPropertyChanged
    {
        private double _value;

        private int _mantissaValue;

        /// <summary>
        /// Any ExponentValue assignment sets this flag, even one equal to the current exponent;
        /// here only the exponent tooltip reads it.
        /// </summary>
        private bool _isExponentSet;

        /// <summary>
        /// Defaults to 0, so the 16-bit formats decode with a scale of 2^0 until an exponent is
        /// assigned.
        /// </summary>
        private sbyte _exponentValue;

        /// <summary>
        /// HexValue's setter compares its reformatted input with this string to skip updates that
        /// change nothing.
        /// </summary>
        private string _hexValue = "0x0000";

        /// <summary>
        /// Bounds of a 5-bit two's-complement exponent, -16 to 15.
        /// </summary>
        private const sbyte ExponentMinValue = -16;
        private const sbyte ExponentMaxValue = 15;

        public LinearDataFormatViewModel(FormatType type)
        {
            Type = type;
        }
        public FormatType Type { get; }

        public string HexValue
        {
            get => _hexValue;
            set
            {
                // Throws FormatException on bad text before any field changes, so a rejected edit
                // leaves the model as it was.
                var hexBytes = ParseHexBytes(value);
                var hex = Conv.ToHexString(hexBytes);
                // The comparison uses the reformatted text rather than the raw input, so different
                // spellings of the same two bytes are ignored.
                if (hex.Equals(_hexValue))
                {
                    return;
                }

                _hexValue = hex;

                // The text holds the bytes in the opposite order to the one LinearFormat and the
                // little-endian helpers take, so they are reversed once here. For example, "1a"
                // parses to 00 1A and is decoded as 1A 00.
                hexBytes = hexBytes.Reverse().ToArray();
                switch (Type)
                {
                    // In Linear11 the exponent is stored inside the word, so decoding also
                    // replaces ExponentValue; the 16-bit cases keep the exponent that was set
                    // separately.
                    case FormatType.Linear11:
                        var linear11 = new LinearFormat(hexBytes);
                        _value = linear11.Value;
                        _exponentValue = linear11.Exponent;
                        _mantissaValue = linear11.Mantissa;
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(ExponentValue),
                            nameof(MantissaValue));
                        break;
                    case FormatType.ULinear16:
                        _mantissaValue = Conv.UnserialiseLittleEndianUInt16(hexBytes);
                        _value = Conversion.VOutLinear(hexBytes, _exponentValue);
                        OnPropertiesChanged(nameof(HexValue), nameof(SmbsValue), nameof(Value), nameof(MantissaValue));
                        break;
                    case FormatType.SLinear16:
                        _mantissaValue = Conv.UnserialiseLittleEndianInt16(hexBytes);
                        _value = Conversion.SignedVOutLinear(hexBytes, _exponentValue);
                        OnPropertiesChanged(nameof(HexValue), nameof(SmbsValue), nameof(Value), nameof(MantissaValue));
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts an optional 0x prefix and one to four hex digits in either case, so anything
        /// longer than two bytes fails to match.
        /// </summary>
        private static readonly Regex HexBytesRegex = new Regex(
            "^(0x)?([0-9a-f]{1,4})$",
            RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

        public string SmbsValue
        {
            // Byte-swapped view of HexValue, with the first two characters of the formatted text
            // dropped.
            get => Conv.ToHexString(ParseHexBytes(HexValue).Reverse()).Substring(2);
            set
            {
                // Reversing back before assigning HexValue keeps both fields on the same word and
                // lets HexValue's setter do all parsing and updates.
                HexValue = Conv.ToHexString(ParseHexBytes(value).Reverse());
            }
        }

        public static string HexValueToolTip => "Two byte hexadecimal value";

        public static string SmbsValueToolTip => "Two byte hexadecimal value";

        /// <summary>
        /// Lowest value that Value accepts; for SLinear16 it tracks the current exponent, for
        /// example -32768 * 2^0 = -32768, and for Linear11 it is -1024 * 2^15 = -33554432.
        /// </summary>
        private double LinearMinValue
        {
            get
            {
                switch (Type)
                {
                    case FormatType.Linear11:
                        return MantissaMinValue * Math.Pow(2, ExponentMaxValue);
                    case FormatType.ULinear16:
                        return 0;
                    case FormatType.SLinear16:
                        return MantissaMinValue * Math.Pow(2, ExponentValue);
                    default:
                        return double.MinValue;
                }
            }
        }

        /// <summary>
        /// Highest value that Value accepts; for example, ULinear16 with exponent -3 gives 65535 *
        /// 2^-3 = 8191.875, and Linear11 gives 1023 * 2^15 = 33521664.
        /// </summary>
        private double LinearMaxValue
        {
            get
            {
                switch (Type)
                {
                    case FormatType.Linear11:
                        return MantissaMaxValue * Math.Pow(2, ExponentMaxValue);
                    case FormatType.ULinear16:
                        return MantissaMaxValue * Math.Pow(2, ExponentValue);
                    case FormatType.SLinear16:
                        return MantissaMaxValue * Math.Pow(2, ExponentValue);
                    default:
                        return double.MaxValue;
                }
            }
        }

        public double Value
        {
            get => _value;
            set
            {
                // double.Equals also treats NaN as equal to NaN, so entering NaN again is ignored.
                if (_value.Equals(value))
                {
                    return;
                }

                // An out-of-range value throws with _value restored, so the re-encoding below only
                // ever sees accepted values.
                AssignValidated(ref _value, value, ValidateValue);
                switch (Type)
                {
                    case FormatType.Linear11:
                        // In Linear11 the value alone determines the word, so exponent and
                        // mantissa are both taken from the encoding.
                        var linear11 = new LinearFormat(_value);
                        _hexValue = linear11.Hex;
                        _exponentValue = linear11.Exponent;
                        _mantissaValue = linear11.Mantissa;
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(ExponentValue),
                            nameof(MantissaValue));
                        break;
                    case FormatType.ULinear16:
                        // The current exponent is kept fixed here, and only the mantissa and the
                        // hex text follow from the new value.
                        var uLinear = Conversion.VOutLinear(_value, _exponentValue);
                        _hexValue = Conv.ToHexString(uLinear.Reverse());
                        _mantissaValue = Conv.UnserialiseLittleEndianUInt16(uLinear);
                        OnPropertiesChanged(nameof(HexValue), nameof(SmbsValue), nameof(Value), nameof(MantissaValue));
                        break;
                    case FormatType.SLinear16:
                        var sLinear = Conversion.SignedVOutLinear(_value, _exponentValue);
                        _hexValue = Conv.ToHexString(sLinear.Reverse());
                        _mantissaValue = Conv.UnserialiseLittleEndianInt16(sLinear);
                        OnPropertiesChanged(nameof(HexValue), nameof(SmbsValue), nameof(Value), nameof(MantissaValue));
                        break;
                }
            }
        }

        /// <summary>
        /// The bounds are recomputed on every call, so in the 16-bit formats a changed exponent
        /// changes which values are accepted.
        /// </summary>
        private void ValidateValue()
        {
            if (Value < LinearMinValue)
            {
                throw new Exception($"{Value} is out of range. Min value is {LinearMinValue}");
            }

            if (Value > LinearMaxValue)
            {
                throw new Exception($"{Value} is out of range. Max value is {LinearMaxValue}");
            }
        }

        public static string ValueToolTip => "Real World value";

        /// <summary>
        /// Mantissa ranges are Linear11 -1024..1023 (11-bit signed), ULinear16 0..65535 and
        /// SLinear16 -32768..32767; any other type is unbounded.
        /// </summary>
        private double MantissaMinValue
        {
            get
            {
                switch (Type)
                {
                    case FormatType.Linear11:
                        return -1 * Math.Pow(2, 10);
                    case FormatType.ULinear16:
                        return 0;
                    case FormatType.SLinear16:
                        return -1 * Math.Pow(2, 15);
                    default:
                        return double.MinValue;
                }
            }
        }

        private double MantissaMaxValue
        {
            get
            {
                switch (Type)
                {
                    case FormatType.Linear11:
                        return Math.Pow(2, 10) - 1;
                    case FormatType.ULinear16:
                        return Math.Pow(2, 16) - 1;
                    case FormatType.SLinear16:
                        return Math.Pow(2, 15) - 1;
                    default:
                        return double.MaxValue;
                }
            }
        }

        public int MantissaValue
        {
            get => _mantissaValue;
            set
            {
                if (_mantissaValue.Equals(value))
                {
                    return;
                }

                // A mantissa outside its range throws with the old one restored; this also
                // guarantees that the ushort and short casts below cannot wrap.
                AssignValidated(ref _mantissaValue, value, ValidateMantissa);
                switch (Type)
                {
                    case FormatType.Linear11:
                        var linear11 = new LinearFormat(_exponentValue, _mantissaValue);
                        _hexValue = linear11.Hex;
                        _value = linear11.Value;
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(MantissaValue));
                        break;
                    case FormatType.ULinear16:
                        // The mantissa is serialised little-endian, reversed for the hex text, and
                        // decoded with the current exponent to give the real value.
                        var uLinear = Conv.SerialiseLittleEndian((ushort) _mantissaValue);
                        _hexValue = Conv.ToHexString(uLinear.Reverse());
                        _value = Conversion.VOutLinear(uLinear, _exponentValue);
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(MantissaValue));
                        break;
                    case FormatType.SLinear16:
                        var sLinear = Conv.SerialiseLittleEndian((short) _mantissaValue);
                        _hexValue = Conv.ToHexString(sLinear.Reverse());
                        _value = Conversion.SignedVOutLinear(sLinear, _exponentValue);
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(MantissaValue));
                        break;
                }
            }
        }

        private void ValidateMantissa()
        {
            if (MantissaValue < MantissaMinValue)
            {
                throw new Exception($"{MantissaValue} is out of range. Min value is {MantissaMinValue}");
            }

            if (MantissaValue > MantissaMaxValue)
            {
                throw new Exception($"{MantissaValue} is out of range. Max value is {MantissaMaxValue}");
            }
        }

        public string MantissaValueToolTip
        {
            get
            {
                switch (Type)
                {
                    case FormatType.Linear11:
                        return "11 bit two’s complement integer";
                    case FormatType.ULinear16:
                        return "16 bit unsigned integer";
                    case FormatType.SLinear16:
                        return "16 bit two’s complement integer";
                    default:
                        return "";
                }
            }
        }

        public bool IsExponentSet
        {
            get => _isExponentSet;
            set
            {
                if (_isExponentSet == value)
                {
                    return;
                }

                _isExponentSet = value;
                // ExponentValueToolTip depends on this flag, so a change notification for it is
                // raised as well.
                OnPropertyChanged(nameof(IsExponentSet));
                OnPropertyChanged(nameof(ExponentValueToolTip));
            }
        }

        public sbyte ExponentValue
        {
            get => _exponentValue;
            set
            {
                // The flag is set before the equality check, so confirming the default exponent 0
                // still counts as configuring it.
                IsExponentSet = true;
                if(_exponentValue.Equals(value))
                {
                    return;
                }

                // An exponent outside -16..15 throws and the old one is restored; the sbyte type
                // already limits input to -128..127.
                AssignValidated(ref _exponentValue, value, ValidateExponent);
                OnPropertyChanged(nameof(ExponentValue));
                switch (Type)
                {
                    // Linear11 stores the exponent in the word, so the hex text is rebuilt from
                    // exponent and mantissa, and the real value follows from it.
                    case FormatType.Linear11:
                        var linear11 = new LinearFormat(_exponentValue, _mantissaValue);
                        _hexValue = linear11.Hex;
                        _value = linear11.Value;
                        OnPropertiesChanged(
                            nameof(HexValue),
                            nameof(SmbsValue),
                            nameof(Value),
                            nameof(ExponentValue));
                        break;
                    case FormatType.ULinear16:
                        // The 16-bit word holds only the mantissa, so the hex text is kept and
                        // only the real value is rescaled from it.
                        _value = Conversion.VOutLinear(ParseHexBytes(_hexValue).Reverse(), _exponentValue);
                        OnPropertiesChanged(nameof(Value), nameof(SmbsValue), nameof(ExponentValue));
                        break;
                    case FormatType.SLinear16:
                        _value = Conversion.SignedVOutLinear(ParseHexBytes(_hexValue).Reverse(), _exponentValue);
                        OnPropertiesChanged(nameof(Value), nameof(SmbsValue), nameof(ExponentValue));
                        break;
                }
            }
        }

        private void ValidateExponent()
        {
            if (ExponentValue < ExponentMinValue)
            {
                throw new Exception($"{ExponentValue} is out of range. Min value is {ExponentMinValue}");
            }
            
            if (ExponentValue > ExponentMaxValue)
            {
                throw new Exception($"{ExponentValue} is out of range. Max value is {ExponentMaxValue}");
            }
        }

         public string ExponentValueToolTip =>
            IsExponentSet ? "5 bit two’s complement integer as configured by VOUT_MODE" : "Exponent not set. Set exponent as configured by VOUT_MODE";

        /// <summary>
        /// Each get builds a new command. Running it on a text editor pushes the editor's current
        /// text into the bound property, so an edit can be committed on Enter.
        /// </summary>
        public static RelayCommand UpdateOnEnter =>
            new RelayCommand(o =>
            {
                if(!(o is TextEdit textEdit))
                {
                    return;
                }
                
                UpdateTextEditBinding(textEdit);
            });

        private static void UpdateTextEditBinding(FrameworkElement textEdit)
        {
            // An editor with no binding on its text property gives null here, and nothing is
            // updated.
            var bindingExpression = textEdit.GetBindingExpression(TextEditBase.TextProperty);
            bindingExpression?.UpdateSource();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        private void OnPropertiesChanged(params string[] properties)
        {
            foreach (var property in properties)
            {
                OnPropertyChanged(property);
            }
        }

        private static byte[] ParseHexBytes(string input)
        {
            // In .NET, $ also matches before a final newline, so "1A\n" would otherwise pass the
            // regex; this check rejects it.
            if (input.Contains('\n'))
            {
                throw new FormatException("Invalid hex string");
            }

            var match = HexBytesRegex.Match(input);
            if (!match.Success)
            {
                throw new FormatException("Invalid hex string");
            }

            var hex = match.Groups[2].Value;
            // Short input is padded to four digits, so the result is always two bytes taken in
            // text order. For example, "1a" becomes "001a" and yields 0x00, 0x1A.
            if (hex.Length % 4 != 0)
            {
                hex = hex.PadLeft(4, '0');
            }

            return hex.Chunk(2)
                .Select(p => byte.Parse(ToString(p), NumberStyles.HexNumber))
                .ToArray();
        }

        /// <summary>
        /// Assigns before validating, because the checks read the property, and puts the old
        /// value back when the check throws.
        /// </summary>
        private static void AssignValidated<T>(ref T field, T value, Action validate)
        {
            var previous = field;
            field = value;
            try
            {
                validate();
            }
            catch
            {
                field = previous;
                // The original exception reaches the setter's caller, which then skips the
                // conversions and change notifications.
                throw;
            }
        }

        /// <summary>
        /// Turns one two-character chunk into a string so that byte.Parse can read it as hex.
        /// </summary>
        private static string ToString(char[] chars)
        {
            return new string(chars.ToArray());
        }
    }
}
