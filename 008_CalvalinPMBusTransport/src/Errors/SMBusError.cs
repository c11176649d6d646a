/*
 * Exception for SMBus failures, with a settable AdapterMissing flag that defaults to false.
 */
using System;

namespace Calvalin.PMBus.Transport.Errors
{
    public class SMBusError : Exception
    {
        public bool AdapterMissing { get; set; }

        public SMBusError(string message) : base(message)
        {
        }
    }
}
