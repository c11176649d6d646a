/*
 * Mutable holder of PMBus addressing settings: the addressing type, an optional base address and
 * offset, two address pin-strap flags and the Sa1AsSync flag.
 */
using System;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Contains the alternative addressing-related variables.
    /// </summary>
    public class PMBusAddressVars : IPMBusAddressVars
    {
        public AddressingType Type { get; set; }

        public Maybe<byte> BaseAddress          { get; set; }
        public Maybe<int>  AddressOffset        { get; set; }
        
        public bool        SupportsEnableAddressPinStrap { get; set; }
        public bool        AddressPinStrapEnabled        { get; set; }

        public bool        Sa1AsSync            { get; set; }
    }
}
