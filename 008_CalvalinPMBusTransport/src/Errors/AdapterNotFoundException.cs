using System;

namespace Calvalin.PMBus.Transport.Errors
{
    /// <summary>
    /// Thrown when no compatible bus adapter is present to talk to.
    /// </summary>
    public class AdapterNotFoundException : Exception
    {
        public AdapterNotFoundException(string message) : base(message)
        {
        }
    }
}
