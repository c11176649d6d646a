/*
 * Describes a register type: its bit fields, address class, transfer type, delays and firmware
 * defaults. From these it computes the register's byte length and converts values between hex
 * strings and byte arrays. Byte order depends on whether the first bit field has a textual format.
 * Defaults are kept either as one general value or per address that carries address rules. A
 * pin-strap factor stored on the class converts pin-strap readings and Vout commands, with special
 * cases chosen by the register name. Instance templates pair this class with each possible
 * address, optionally filtered by a context's phase addresses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using static Calvalin.Util.EnumerableExtensions;

namespace Calvalin.E3.Model.Meta
{
  public class RegisterClass : ModelClassElement, IRegisterClass
  {
    private readonly ClassComposite<IRegisterClass, IBitFieldClass> _bitFieldClasses;
    /// <summary>
    /// General firmware default, used for addresses without address rules.
    /// </summary>
    private byte[] _default;
    /// <summary>
    /// Firmware defaults keyed by addresses that carry address rules; replaced by the result of
    /// `Insert` on each addition.
    /// </summary>
    private ImmutableDictionary<IRegisterAddress, byte[]> _defaults = new ImmutableDictionary<IRegisterAddress, byte[]>();

    public RegisterClass([NotNull] IProduct product)
      : base(product.MetaModel)
    {
      Product = product;
      _bitFieldClasses = new ClassComposite<IRegisterClass, IBitFieldClass>(this);
    }

    [NotNull]
    public IProduct Product { get; }

    public IClassComposite<IBitFieldClass> BitFieldClasses => _bitFieldClasses;

    public IEnumerable<IBitFieldClassBase> GetBaseBitFieldClasses() => _bitFieldClasses;

    public IRegisterAddressClass AddressClass { get; set; }

    public ushort Code { get; set; }
    public TransferType TransferType { get; set; }

    /// <summary>
    /// True for the read-only transfer kinds, including `BlockProcessCall`.
    /// </summary>
    public bool IsReadonly => TransferType == TransferType.ReadByte ||
                              TransferType == TransferType.ReadWord ||
                              TransferType == TransferType.ReadBlock ||
                              TransferType == TransferType.Read ||
                              TransferType == TransferType.BlockProcessCall;

    public bool IsWriteonly => TransferType == TransferType.WriteByte ||
                              TransferType == TransferType.WriteWord ||
                              TransferType == TransferType.WriteBlock ||
                              TransferType == TransferType.SendByte;

    public bool IsVolatile { get; set; }

    public bool IsUnitSpecific { get; set; }

    public bool IsHidden { get; set; }
    public bool DisablePecOnRead { get; set; }
    public bool DisablePecOnWrite { get; set; }
    public IRegisterPriority Priority { get; set; }

    public int PreDelay { get; set; }

    public int PostDelay { get; set; }

    public int? BlockLength { get; set; }
    /// <summary>
    /// Only block transfers whose `Code` exceeds 255 get a hint; it is the computed length cast to
    /// a byte. All other registers return null.
    /// </summary>
    public byte? ReadSizeHint
    {
      get
      {
        if ((TransferType == TransferType.ReadBlock || TransferType == TransferType.ReadWriteBlock) && Code > byte.MaxValue)
        {
          return (byte)CalculateLength();
        }
        
        return null;
      }
    }

    public IRegister CreateInstance([NotNull] IModel context, [NotNull] IRegisterAddress address)
    {
      return new Model.Register(this, context, address);
    }

    /// <summary>
    /// Length in bytes, in order of precedence: an explicit `BlockLength`, then the size fixed by
    /// the transfer type, then the bit fields. If there are no bit fields the length is 0. Example:
    /// fields at offset 0 length 8 and offset 8 length 4 give a highest end bit of 12; 12/8 = 1.5,
    /// which rounds up to 2 bytes.
    /// </summary>
    public int CalculateLength()
    {
      if (BlockLength.HasValue)
      {
        return BlockLength.Value;
      }

      int? size = TransferType.RegisterSize();
      if (size.HasValue)
      {
        return size.Value;
      }

      if (!BitFieldClasses.Any())
      {
        return 0;
      }

      return
        (int)
        Math.Ceiling(BitFieldClasses.Select(bfc => bfc.Offset + bfc.Length).Max() / 8.0);
    }

    /// <summary>
    /// Only when exactly one bit field class exists does that field trim the value; otherwise the
    /// value is returned as given.
    /// </summary>
    public byte[] Trim(byte[] value)
    {
      return _bitFieldClasses.MaybeSingle()
        .Map(bfc => bfc.Trim(value))
        .FromMaybe(value);
    }

    /// <summary>
    /// Returns the address-specific default when the address has rules and one was stored for it.
    /// Otherwise it falls back to the general default, which may be null.
    /// </summary>
    public byte[] GetFirmwareDefault(IRegisterAddress address = null) =>
        address != null && address.AddressRules.Any() && _defaults.ContainsKey(address)
            ? _defaults[address]
            : _default;

    public bool HasFirmwareDefault(IRegisterAddress address = null)
    {
      if (address != null && address.AddressRules.Any() && _defaults.ContainsKey(address))
      {
        return _defaults.ContainsKey(address);
      }

      return _default != null;
    }

    /// <summary>
    /// True when the first bit field class, if any, has a textual format; false when there are
    /// none.
    /// </summary>
    private bool IsTextual()
    {
      return ((IEnumerable<IBitFieldClass>)_bitFieldClasses.MaybeFirst()).Any(bfc => bfc.Format.IsTextual());
    }

    /// <summary>
    /// Strips a leading "0x". Textual registers keep the parsed byte order; all other registers get
    /// the bytes reversed, which `ToHexString` undoes.
    /// </summary>
    public byte[] ParseHexString(string hexString)
    {
      byte[] ret;
      if (hexString.StartsWith("0x"))
      {
        hexString = hexString.Substring(2);
      }

      if (IsTextual())
      {
        ret = Conv.ParseHexBytes(hexString);          
      }
      else
      {
        ret = Conv.ParseHexBytes(hexString).Reverse().ToArray();      
      }

      return ret;
    }

    /// <summary>
    /// Null or empty input gives "". Non-textual values get a "0x" prefix and each byte is
    /// prepended, so {0x34, 0x12} becomes "0x1234", the inverse of the reversal in
    /// `ParseHexString`.
    /// </summary>
    public string ToHexString(byte[] bytes)
    {
      if (bytes == null || bytes.Length == 0)
      {
        return "";
      }

      if (IsTextual())
      {
        return bytes.Aggregate("", (old, next) => old + next.ToString("X2"));
      }

      return "0x" + bytes.Aggregate("", (old, next) => next.ToString("X2") + old);
    }

    public bool IsInstance(IRegister register)
    {
      return ReferenceEquals(register.ModelClass, this);
    }

    /// <summary>
    /// Non-textual values must match the computed length exactly or an `ArgumentException` is
    /// thrown. Textual values are copied into a buffer of the computed length, so shorter input is
    /// zero-padded. An address with no rules replaces the general default; any other address stores
    /// or updates its own entry.
    /// </summary>
    public void AddDefaultValue(IRegisterAddress address, byte[] value)
    {
      int expectedRegLength = CalculateLength();

      if (!IsTextual() && expectedRegLength != value.Length)
      {
        throw new ArgumentException(string.Format("Default value has wrong length: {0}, Expected: {1}", value.Length, expectedRegLength));
      }

      byte[] retVal = new byte[expectedRegLength];
      Array.Copy(value, retVal, value.Length);

      if (address.AddressRules.IsEmpty())
      {
        _default = retVal;
        return;
      }

      _defaults = _defaults.Insert(address, retVal);
    }

    /// <summary>
    /// Returns the first pin-strap factor stored on this element, or a pass-through factor when
    /// none was set.
    /// </summary>
    public IPinStrapFactor GetPinStrapFactor()
    {
      foreach (var t in Get<IPinStrapFactor, IPinStrapFactor>())
      {
        return t;
      }

      return new NoPinStrapFactor();
    }

    public void SetPinStrapFactor(PinStrapFactorType type, string value, string offset, bool locked)
    {
      // Passes this class's `Name` as the register name, which selects the special cases in
      // `PinStrapFactor`.
      Set<IPinStrapFactor, PinStrapFactor>(new PinStrapFactor(type, value, offset, locked, Name));
    }
        
    public IEnumerable<IInstanceTemplate<IRegister>> GetAllInstanceTemplates() =>
        this.GetAllPossibleAddresses().Select(addr => new InstanceTemplate(this, addr));

    /// <summary>
    /// Keeps only addresses of which at least one of the context's phase addresses is a subset.
    /// </summary>
    public IEnumerable<IInstanceTemplate<IRegister>> GetInstanceTemplates(IRegisterContext context) =>
      this
        .GetAllPossibleAddresses()
        .Where(address => context.PhaseAddresses.Any(pa => pa.IsSubsetOf(address)))
        .Select(address => new InstanceTemplate(this, address));

    /// <summary>
    /// Default factor: not locked, and both conversions return their input unchanged.
    /// </summary>
    internal class NoPinStrapFactor : IPinStrapFactor
    {
      public bool Locked => false;

      public double CalculateFromPinStrap(IPinStrapSetting setting)
      {
        return setting.Value;
      }

      public double CalculateFromVoutCommand(double setVout)
      {
        return setVout;
      }
    }

    /// <summary>
    /// Converts pin-strap settings and Vout commands. The factor type and register name choose
    /// between a linear scale-and-offset formula, a two-stage rounded formula for ZilkerLabs, and
    /// threshold lookups for TPS53676 and TPS546.
    /// </summary>
    private class PinStrapFactor : IPinStrapFactor
    {
      private static readonly CultureInfo CultureInfo = CultureInfo.InvariantCulture;

      private readonly double _scale;
      private readonly double _offset;
      private readonly bool _isZlBonkers;
      private readonly bool _isZlVoutMax;
      private readonly bool _isTps53676VoutMax;
      private readonly bool _isTps546VoutMax;
      private readonly bool _isTps546VoutMin;
      private readonly bool _isTps546ScaleLoop;
      private static readonly double[] Tps546X2AVoutMax = new double[] {1.5, 3, 6};
      private static readonly double[] Tps546X2AVoutMin = new double[] {0.5, 1, 2};
      private static readonly double[] Tps546X2AVoutScaleLoop = new double[] {0.5, 0.25,  0.125};

      public bool Locked { get; private set; }

      /// <summary>
      /// Normal parses scale and offset with invariant culture. ZilkerLabs picks a fixed scale from
      /// the value string, and any unlisted string throws. Every ZilkerLabs case except "1.1" on
      /// VOUT_MAX uses the rounded formula. TPS546 accepts only three register names and throws for
      /// any other.
      /// </summary>
      public PinStrapFactor(PinStrapFactorType type, string value, string offset, bool locked, string rcName)
      {
        Locked = locked;
        switch (type)
        {
          case PinStrapFactorType.Normal:
            _scale = Convert.ToDouble(value, CultureInfo);
            _offset = Convert.ToDouble(offset, CultureInfo);
            break;
          case PinStrapFactorType.ZilkerLabs:
            _offset = -6.103e-05;
            switch (value)
            {
              case "1.1":
                if (rcName == "VOUT_MAX")
                {
                  _isZlVoutMax = true;
                  _offset = 0;  // Fix offset from the "BONKERS" part.
                  _scale = 1.1;
                }
                else
                {
                  _scale = 1.09998;
                }
                break;
              case "1.0":
              case "1":
                _offset = 0;
                _scale = 1;
                break;
              case "1.05":
                _scale = 1.049987793;
                break;
              case "0.95":
                _scale = 0.950012207;
                break;
              case "1.15":
                _scale = 1.150024414;
                break;
              case "0.85":
                _scale = 0.849975586;
                break;
              case "0.9":
              case "0.90":
                _scale = 0.900024414;
                break;
              default:
                throw new ArgumentOutOfRangeException(nameof(value));
            }
            _isZlBonkers = !_isZlVoutMax;
            break;
          case PinStrapFactorType.TPS53676:
            if (rcName == "VOUT_MAX")
            {
              _isTps53676VoutMax = true;
            }
            else
            {
              _scale = 1;
              // TPS53676 registers other than VOUT_MAX use a unit scale and an offset derived from
              // the given offset and register name.
              _offset = Conversion.CalculateTps53676VoutLimitOffset(Convert.ToDouble(offset, CultureInfo), rcName);
            }
            break;
          case PinStrapFactorType.TPS546:
            switch (rcName)
            {
              case "VOUT_MAX":
                _isTps546VoutMax = true;
                break;
              case "VOUT_MIN":
                _isTps546VoutMin = true;
                break;
              case "VOUT_SCALE_LOOP":
                _isTps546ScaleLoop = true;
                break;
              default:
                throw new ArgumentOutOfRangeException("Unknown pinstrap factor conversion for register class " +
                                                      rcName);
            }

            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(type));
        }
      }

      /// <summary>
      /// Rounds to the nearest multiple of 2^-13. Example: 1.00006 × 8192 = 8192.49, which rounds
      /// to 8192 and gives 1.0.
      /// </summary>
      private static double ZLRound(double value) { return Math.Round(value / Math.Pow(2, -13)) * Math.Pow(2, -13); }

      /// <summary>
      /// The flags are checked in a fixed order; the first set flag decides the result. Without any
      /// flag, or for ZilkerLabs VOUT_MAX, the linear formula applies.
      /// </summary>
      public double CalculateFromPinStrap(IPinStrapSetting setting)
      {
        if (_isTps53676VoutMax)
        {
          return VoutMaxFromTps53676PinStrap(setting.Value);
        }
        if (_isTps546VoutMax)
        {
          return VoutMaxFromTps546X2APinStrap(setting.Value);
        }
        if (_isTps546VoutMin)
        {
          return VoutMinFromTps546X2APinStrap(setting.Value);
        }
        if (_isTps546ScaleLoop)
        {
          return VoutScaleLoopFromTps546X2APinStrap(setting.Value);
        }
        if (!_isZlBonkers)
        {
          return setting.Value * _scale + _offset;
        }
        // Emulates the BONKERS math.
        return ZLRound(ZLRound(setting.Value * 1.1) * 0.90912207 - 6.103e-05) * _scale + _offset;
      }

      public double CalculateFromVoutCommand(double setVout)
      {
        return setVout * _scale + _offset;
      }

      /// <summary>
      /// Snaps the setting up to one of three levels: 2.0 lies between the thresholds, so it
      /// returns 3.7392578125.
      /// </summary>
      private double VoutMaxFromTps53676PinStrap(double value)
      {
        if (value < 1.869140625)
          return 1.869140625;
        if (value < 3.7392578125)
          return 3.7392578125;
        return 5.5;
      }

      /// <summary>
      /// Buckets the setting into a table index: below 1.2 gives 0, below 2.4 gives 1, else 2. For
      /// 1.5 the tables give a max of 3, a min of 1 and a scale loop of 0.25.
      /// </summary>
      private int Tps546X2AVoutPropIndex(double value)
      {
        if (value < 1.2)
          return 0;
        if (value < 2.4)
          return 1;
        return 2;
      }


      private double VoutMaxFromTps546X2APinStrap(double value)
      {
        return Tps546X2AVoutMax[Tps546X2AVoutPropIndex(value)];
      }
      
      private double VoutMinFromTps546X2APinStrap(double value)
      {
        return Tps546X2AVoutMin[Tps546X2AVoutPropIndex(value)];
      }
      
      private double VoutScaleLoopFromTps546X2APinStrap(double value)
      {
        return Tps546X2AVoutScaleLoop[Tps546X2AVoutPropIndex(value)];
      }
    }

    private class InstanceTemplate : IInstanceTemplate<IRegister>
    {
      private readonly IRegisterClass _class;
      private readonly IRegisterAddress _address;

      

      public InstanceTemplate(IRegisterClass rc, IRegisterAddress address)
      {
        _class = rc;
        _address = address;
      }

      /// <summary>
      /// Matches only by class equality and address, whereas `IsConvertible` accepts any class that
      /// has the same name.
      /// </summary>
      public bool IsInstance(IRegister element)
      {
        return _class.Equals(element.ModelClass) && _address.Equals(element.Address);
      }

      public IRegister CreateInstance(IModel context)
      {
        return _class.CreateInstance(context, _address);
      }

      public bool IsConvertible(IRegister element)
      {
        return _class.Name.Equals(element.ModelClass.Name) && _address.Equals(element.Address);
      }

      /// <summary>
      /// The class attribute must equal the class name. The address attribute is read as
      /// comma-separated unsigned integers and compared, in order, with the address rule values. A
      /// missing or empty attribute therefore matches only addresses without rules.
      /// </summary>
      public bool XmlElementIsInstance(XElement element)
      {
        if (!((string)element.Attribute("class")).Equals(_class.Name))
        {
          return false;
        }

        string addressString = (string)element.Attribute("address");
        List<uint> intAdr = new List<uint>();
        if (!string.IsNullOrEmpty(addressString))
        {
          intAdr.AddRange(addressString.Split(',').Select(uint.Parse));
        }

        return intAdr.SequenceEqual(_address.AddressRules.Select(r => r.Value.Value));
      }
    }
  }
}
