namespace Calvalin.LC.Cmm.Interface
{
    /// <summary>
    /// The loop compensator server's remote object: the client keeps it alive, calls the design
    /// tool's functions through Apply and shuts it down.
    /// </summary>
    public interface IActionHolder
    {
        void KeepAlive();

        void ShutDown();

        /// <summary>
        /// Calls the design tool's function by name with the given arguments and returns its
        /// numArgsOut outputs as .NET values.
        /// </summary>
        object[] Apply(string methodName, int numArgsOut, object[] args);
    }
}
