// Stand-in for the hardware behind TI's USB-to-SMBus adapter SDK (TIDP.SAA): the adapters and the
// PMBus devices on their buses, simulated in memory. Nothing here is set by the program using it:
//   SAA_SIM_ADAPTERS   adapters and the 7-bit device addresses (hex) on each, e.g. "1:12,40 2:20";
//                      unset or empty means no adapter is found
//   SAA_SIM_ALERT      level of the SMBALERT line, HIGH (default) or LOW
//   SAA_SIM_REGISTERS  file that keeps the devices' registers between runs (created when missing)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TIDP.SAA
{
    internal class SimulatedBus
    {
        /// <summary>Registers per "adapter address", each keyed by [extension]+command in hex, bytes in wire order.</summary>
        private readonly Dictionary<string, Dictionary<string, byte[]>> _devices =
            new Dictionary<string, Dictionary<string, byte[]>>();

        private readonly string _storePath;

        public readonly List<int> Adapters = new List<int>();
        public readonly LogicLevel Alert;

        public SimulatedBus()
        {
            var spec = Environment.GetEnvironmentVariable("SAA_SIM_ADAPTERS") ?? "";
            foreach (var entry in spec.Split(new[] {' ', ';'}, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split(':');
                var adapter = int.Parse(parts[0], CultureInfo.InvariantCulture);
                Adapters.Add(adapter);
                if (parts.Length < 2) continue;
                foreach (var a in parts[1].Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
                    _devices[Key(adapter, ParseHex(a)[0])] = new Dictionary<string, byte[]>();
            }

            Alert = "LOW".Equals(Environment.GetEnvironmentVariable("SAA_SIM_ALERT"), StringComparison.OrdinalIgnoreCase)
                ? LogicLevel.LOW
                : LogicLevel.HIGH;

            _storePath = Environment.GetEnvironmentVariable("SAA_SIM_REGISTERS");
            if (string.IsNullOrEmpty(_storePath) || !File.Exists(_storePath)) return;
            // One register a line: adapter address register data, e.g. "1 12 21 0A1B"
            foreach (var line in File.ReadAllLines(_storePath))
            {
                var f = line.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length != 4) continue;
                if (_devices.TryGetValue(f[0] + " " + f[1].ToUpperInvariant(), out var regs))
                    regs[f[2].ToUpperInvariant()] = ParseHex(f[3]);
            }
        }

        private static string Key(int adapter, byte address) => adapter + " " + address.ToString("X2");

        private static byte[] ParseHex(string s)
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            if (s == "-") return new byte[0];
            if (s.Length % 2 == 1) s = "0" + s;
            return Enumerable.Range(0, s.Length / 2)
                .Select(i => byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber)).ToArray();
        }

        private static string Hex(IEnumerable<byte> bytes) => string.Concat(bytes.Select(b => b.ToString("X2")));

        /// <summary>The device's register file, or null when nothing answers at the address (a NACK).</summary>
        public Dictionary<string, byte[]> Device(int adapter, byte address)
        {
            _devices.TryGetValue(Key(adapter, address), out var regs);
            return regs;
        }

        public static string Register(params byte[] code) => Hex(code);

        /// <summary>The register's bytes, zeros past what was written.</summary>
        public static byte[] Read(Dictionary<string, byte[]> regs, string register, int length)
        {
            regs.TryGetValue(register, out var stored);
            var result = new byte[length];
            if (stored != null) Array.Copy(stored, result, Math.Min(length, stored.Length));
            return result;
        }

        public void Write(Dictionary<string, byte[]> regs, string register, byte[] wire)
        {
            regs[register] = wire;
            if (string.IsNullOrEmpty(_storePath)) return;
            var lines = from d in _devices
                        from r in d.Value
                        select d.Key + " " + r.Key + " " + (r.Value.Length == 0 ? "-" : Hex(r.Value));
            File.WriteAllLines(_storePath, lines.ToArray());
        }

        /// <summary>SMBus packet error code: CRC-8 with polynomial x^8+x^2+x+1 (0x07), starting at 0.</summary>
        public static byte Pec(IEnumerable<byte> data)
        {
            byte crc = 0;
            foreach (var b in data)
            {
                crc ^= b;
                for (var i = 0; i < 8; i++)
                    crc = (byte) ((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            return crc;
        }
    }
}
