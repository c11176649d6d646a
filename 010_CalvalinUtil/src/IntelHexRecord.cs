/*
 * Builds one Intel HEX text line from a record type, a 16-bit offset and a payload. Render writes
 * a colon, then each byte from RenderBytes as two uppercase hex digits, then a newline.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;

  internal class IntelHexRecord {
    private readonly List<byte> _data = new List<byte>();
    private readonly RecordType _type;
    private readonly ushort _offset;

    public RecordType Type {
      get { return _type; }
    }

    public ushort Offset {
      get { return _offset; }
    }

    public IList<byte> Data {
      get { return _data; }
    }

    public IntelHexRecord(RecordType type, ushort offset, IEnumerable<byte> data) {
      _type = type;
      _offset = offset;
      _data = data.ToList();
    }

    public string Render() {
      var str = new StringBuilder();
      str.Append(":");
      foreach (var b in RenderBytes()) {
        str.Append(b.ToString("X2"));
      }
      str.Append(Environment.NewLine);
      return str.ToString();
    }

    private IEnumerable<byte> RenderBytes() {
      // Convert.ToByte throws OverflowException if the payload holds more than 255 bytes.
      var bytes = new List<byte> { Convert.ToByte(_data.Count) };
      bytes.AddRange(Conv.SerialiseBigEndian(_offset));
      bytes.Add(Convert.ToByte(_type));
      bytes.AddRange(_data);
      // The checksum is the two's complement of the low byte of the sum of all preceding bytes.
      // For example, count 2, offset 0x0010, type 0 and data 01 02 sum to 0x15, giving 0x100 -
      // 0x15 = 0xEB. The second mask turns 0x100 into 0.
      var sum = bytes.Sum(x => Convert.ToInt32(x));
      sum = 0x100 - (sum & 0xff);
      sum = sum & 0xff;
      bytes.Add(Convert.ToByte(sum));
      return bytes;
    }
  }
}
