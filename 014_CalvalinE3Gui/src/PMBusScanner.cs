using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.E3.Model.Library;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.E3
{
    /// <summary>
    /// Finds the PMBus devices on the board: reads, at each address of the scan range, the registers
    /// the product library's matchers ask for, and gives the first product that matches.
    /// </summary>
    public class PMBusScanner
    {
        private readonly IPMBusTransportManager _transportManager;
        private readonly ModelLibrary _modelLibrary;

        public PMBusScanner(IPMBusTransportManager transportManager, ModelLibrary modelLibrary)
        {
            _transportManager = transportManager;
            _modelLibrary = modelLibrary;
        }

        /// <summary>
        /// Parses a scan range such as "0x01-0x0B,0x0D-0x7f": comma-separated 7-bit addresses in hex
        /// with 0x, each alone or as the first and last of a range. Throws FormatException (or
        /// OverflowException) on anything else.
        /// </summary>
        public static IList<byte> ParseScanRange(string scanRange)
        {
            var addresses = new List<byte>();
            foreach (var part in scanRange.Split(','))
            {
                var bounds = part.Split('-');
                if (bounds.Length > 2)
                    throw new FormatException("Not an address range: " + part);
                var first = ParseAddress(bounds[0]);
                var last = ParseAddress(bounds[bounds.Length - 1]);
                if (last < first)
                    throw new FormatException("The range ends before it starts: " + part);
                for (var address = first; address <= last; address++)
                    addresses.Add((byte)address);
            }

            return addresses;
        }

        private static int ParseAddress(string text)
        {
            text = text.Trim();
            if (!text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                throw new FormatException("An address must be written in hex, as 0x..: " + text);
            var address = byte.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            if (address > 0x7F)
                throw new FormatException("Not a 7-bit address: " + text);
            return address;
        }

        /// <summary> The devices found at the addresses, with the products they were identified as. </summary>
        public async Task<IList<(byte Address, IProduct Product)>> ScanAsync(IEnumerable<byte> addresses)
        {
            if (!_transportManager.IsInitialised)
                await _transportManager.InitialiseAsync();

            var found = new List<(byte, IProduct)>();
            var products = _modelLibrary.GetLatestProductInfos().ToList();
            foreach (var address in addresses)
            {
                var data = new MatchData();
                foreach (var product in products)
                {
                    if (await MatchesAsync(address, product.Matcher, data))
                    {
                        found.Add((address, _modelLibrary.GetProduct(product)));
                        break;
                    }
                }
            }

            return found;
        }

        /// <summary> Matches, reading each register the matcher still needs until it can answer. </summary>
        private async Task<bool> MatchesAsync(byte address, IProductMatcher matcher, MatchData data)
        {
            var result = matcher.Match(data);
            while (!result.IsComplete)
            {
                foreach (var register in result.MissingData)
                    data.Registers[register] = await ReadAsync(address, register);
                result = matcher.Match(data);
            }

            return result.IsMatch;
        }

        /// <summary> The register's bytes, or null when the device does not answer the read. </summary>
        private async Task<byte[]> ReadAsync(byte address, RegisterDescription register)
        {
            PMBusRequest request;
            switch (register.TransferType)
            {
                case TransferType.ReadByte:
                    request = PMBusRequest.MakeReadByte(address, register.Code, null, false);
                    break;
                case TransferType.ReadWord:
                    request = PMBusRequest.MakeReadWord(address, register.Code, null, false);
                    break;
                default:
                    request = PMBusRequest.MakeReadBlock(address, register.Code, register.ReadSizeHint, null, false);
                    break;
            }

            var response = await _transportManager.PMBusRequestAsync(request);
            return response.IsAck && !response.HasError ? response.Data : null;
        }

        private class MatchData : IProductMatchData
        {
            public readonly Dictionary<RegisterDescription, byte[]> Registers = new Dictionary<RegisterDescription, byte[]>();

            public byte[] this[RegisterDescription register] => Registers[register];

            public bool ContainsKey(RegisterDescription register) => Registers.ContainsKey(register);
        }
    }
}
