/*
 * Describes a binary layout as an ordered list of picklers. Each pickler can advance a bit
 * address, read one value from an IBinaryReader and write one value to an IBinaryWriter. A layout
 * is built by calling the field methods (Bit through Ascii) and the spacing methods Align, Pad and
 * PadTo in on-wire order. Parse walks that list to report named fields, Render walks it to write
 * them, and CalculateByteSize walks it with address arithmetic alone. Fields with an empty name
 * are still read or written but are neither reported nor looked up.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Numerics;

  /// <summary>
  /// Structure consisting of field with known types.
  /// </summary>
  public class LittleEndianBinaryRecord {
    /// <summary>
    /// The order of entries is the on-wire order, shared by size calculation, parsing and
    /// rendering.
    /// </summary>
    private readonly List<IBinaryPickler> _structure = new List<IBinaryPickler>();
    private bool _isFixed;

    /// <summary>
    /// Calculates the bytesize of this structure if it was read or written to the given address.
    /// </summary>
    public uint CalculateByteSize(uint startAddress) {
      var bitAddress = startAddress * 8;
      // Each pickler maps the bit address before it to the bit address after it. At start address
      // 4, a Bit, then Align(8), then a UInt16 go 32 → 33 → 40 → 56, so the result is 7: the byte
      // address just past the layout.
      bitAddress = _structure.Aggregate(bitAddress, (current, pickler) => pickler.CalculateBitAddress(current));
      // A layout that ends mid-byte throws; for example, a single Bit from start 0 ends at bit 1.
      if (bitAddress % 8 != 0) {
        throw new InvalidOperationException("Can't calculate size of structure not aligned to a byte");
      }
      return bitAddress / 8;
    }

    /// <summary>
    /// Unnamed picklers and the spacing picklers still move the reader. Their values are dropped;
    /// the spacing picklers return null.
    /// </summary>
    public void Parse(IBinaryReader reader, Action<String, object> handleField) {
      foreach (var pickler in _structure) {
        var value = pickler.Parse(reader);
        if (!string.IsNullOrEmpty(pickler.FieldName)) {
          handleField(pickler.FieldName, value);
        }
      }
    }

    public void Render(LittleEndianBinaryWriter writer, Func<String, object> fieldProjection) {
      foreach (var pickler in _structure) {
        // Each named field's value is fetched by name through fieldProjection. Unnamed entries
        // receive null, which the spacing picklers ignore.
        var field = string.IsNullOrEmpty(pickler.FieldName) ? null : fieldProjection(pickler.FieldName);
        // BigInteger values are narrowed to long so the pickler's Convert call can accept them.
        // The explicit cast throws OverflowException outside the long range.
        if (field is BigInteger) {
          field = (long)(BigInteger)field;
        }
        pickler.Render(writer, field);
      }
    }

    public void Fixate() {
      _isFixed = true;
    }

    public void Bit(String fieldName = "") {
      _structure.Add(new BitPickler { FieldName = fieldName });
    }

    public void Byte(String fieldName = "") {
      _structure.Add(new BytePickler { FieldName = fieldName });
    }

    public void SByte(String fieldName = "") {
      _structure.Add(new SBytePickler { FieldName = fieldName });
    }

    public void Int16(String fieldName = "") {
      _structure.Add(new Int16Pickler { FieldName = fieldName });
    }

    public void UInt16(String fieldName = "") {
      _structure.Add(new UInt16Pickler { FieldName = fieldName });
    }

    public void Int32(String fieldName = "") {
      _structure.Add(new Int32Pickler { FieldName = fieldName });
    }

    public void UInt32(String fieldName = "") {
      _structure.Add(new UInt32Pickler { FieldName = fieldName });
    }

    public void Int64(String fieldName = "") {
      _structure.Add(new Int64Pickler { FieldName = fieldName });
    }

    public void UInt64(String fieldName = "") {
      _structure.Add(new UInt64Pickler { FieldName = fieldName });
    }

    public void Ascii(UInt32 length, String fieldName = "") {
      _structure.Add(new AsciiPickler { Length = length, FieldName = fieldName });
    }

    public void Align(uint numBits) {
      _structure.Add(new AlignPickler(numBits));
    }

    public void Pad(uint numBits) {
      _structure.Add(new PadPickler(numBits));
    }

    public void PadTo(uint address, byte pattern = 0) {
      _structure.Add(new PadToPickler(address, pattern));
    }
  }

  /// <summary>
  /// Base for fixed-width fields. The width in bits is the only size information, so
  /// CalculateBitAddress just adds it.
  /// </summary>
  public abstract class BinaryPickler : IBinaryPickler {
    public uint CalculateBitAddress(uint bitAddress) {
      return bitAddress + BitSize;
    }

    protected abstract uint BitSize { get; }

    public abstract object Parse(IBinaryReader reader);

    public abstract void Render(IBinaryWriter writer, object value);


    public String FieldName { get; set; }
  }

  public class BitPickler : BinaryPickler {
    protected override uint BitSize => 1;

    public override object Parse(IBinaryReader reader) {
      return reader.Bit();
    }

    public override void Render(IBinaryWriter writer, object value) {
      // Accepts either an int (nonzero means set) or a bool; any other type fails the cast.
      if (value is int) {
        writer.Bit((int)value);
      } else {
        writer.Bit((bool)value);
      }
    }
  }

  public class BytePickler : BinaryPickler {
    protected override uint BitSize => 8;

    public override object Parse(IBinaryReader reader) {
      return reader.Byte();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.Byte(Convert.ToByte(value));
    }
  }

  public class SBytePickler : BinaryPickler {
    protected override uint BitSize => 8;

    public override object Parse(IBinaryReader reader) {
      return reader.SByte();
    }

    public override void Render(IBinaryWriter writer, object value) {
      // Convert.ToSByte throws OverflowException outside -128..127 rather than wrapping, and the
      // other integer picklers likewise throw outside their type's range.
      writer.SByte(Convert.ToSByte(value));
    }
  }

  public class Int16Pickler : BinaryPickler {
    protected override uint BitSize => 16;

    public override object Parse(IBinaryReader reader) {
      return reader.Int16();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.Int16(Convert.ToInt16(value));
    }
  }

  public class UInt16Pickler : BinaryPickler {
    protected override uint BitSize => 16;

    public override object Parse(IBinaryReader reader) {
      return reader.UInt16();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.UInt16(Convert.ToUInt16(value));
    }
  }

  public class Int32Pickler : BinaryPickler {
    protected override uint BitSize => 32;

    public override object Parse(IBinaryReader reader) {
      return reader.Int32();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.Int32(Convert.ToInt32(value));
    }
  }

  public class UInt32Pickler : BinaryPickler {
    protected override uint BitSize => 32;

    public override object Parse(IBinaryReader reader) {
      return reader.UInt32();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.UInt32(Convert.ToUInt32(value));
    }
  }

  public class Int64Pickler : BinaryPickler {
    protected override uint BitSize => 64;

    public override object Parse(IBinaryReader reader) {
      return reader.Int64();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.Int64(Convert.ToInt64(value));
    }
  }

  public class UInt64Pickler : BinaryPickler {
    protected override uint BitSize => 64;

    public override object Parse(IBinaryReader reader) {
      return reader.UInt64();
    }

    public override void Render(IBinaryWriter writer, object value) {
      writer.UInt64(Convert.ToUInt64(value));
    }
  }

  public class AsciiPickler : BinaryPickler {
    /// <summary>
    /// Length is in bytes; the field always occupies Length * 8 bits, whatever the string's length.
    /// </summary>
    public UInt32 Length;

    protected override uint BitSize => Length * 8;

    public override object Parse(IBinaryReader reader) {
      return reader.Ascii(Length);
    }

    public override void Render(IBinaryWriter writer, object value) {
      // The writer zero-fills the field up to Length and throws for a longer string.
      writer.Ascii((string)value, Length);
    }
  }

  public class AlignPickler : IBinaryPickler {
    private readonly uint _numBits;

    public AlignPickler(uint numBits) {
      _numBits = numBits;
    }

    public String FieldName { get; } = "";

    /// <summary>
    /// Rounds up to the next multiple of _numBits: bit 33 with _numBits 8 gives 33 - 1 + 8 = 40. An
    /// address already on a multiple is returned unchanged.
    /// </summary>
    public uint CalculateBitAddress(uint bitAddress) {
      var mod = bitAddress % _numBits;
      if (mod == 0) {
        return bitAddress;
      }
      return bitAddress - mod + _numBits;
    }

    public object Parse(IBinaryReader reader) {
      reader.Align(_numBits);
      return null;
    }

    public void Render(IBinaryWriter writer, object value) {
      writer.Align(_numBits);
    }
  }

  public class PadPickler : IBinaryPickler {
    private readonly uint _numBits;

    public PadPickler(uint numBits) {
      _numBits = numBits;
    }

    public String FieldName { get; } = "";

    public uint CalculateBitAddress(uint bitAddress) {
      return bitAddress + _numBits;
    }

    public object Parse(IBinaryReader reader) {
      reader.Pad(_numBits);
      return null;
    }

    public void Render(IBinaryWriter writer, object value) {
      writer.Pad(_numBits);
    }
  }

  public class PadToPickler : IBinaryPickler {
    private readonly uint _address;
    private readonly byte _pattern;

    public PadToPickler(uint address, byte pattern = 0) {
      _address = address;
      _pattern = pattern;
    }

    public String FieldName { get; } = "";

    public uint CalculateBitAddress(uint bitAddress) {
      // The target is a byte address compared in bits. An earlier position is filled up to the
      // target, a later one throws, and the result is always the target itself.
      if (bitAddress > _address * 8) {
        throw new InvalidOperationException("Can't calculate length with negative padding.");
      }
      return _address * 8;
    }

    public object Parse(IBinaryReader reader) {
      // The reader jumps to the address without reading the gap, whereas the writer fills the gap
      // with _pattern bytes.
      reader.PadTo(_address);
      return null;
    }

    public void Render(IBinaryWriter writer, object value) {
      writer.PadTo(_address, _pattern);
    }
  }
}
