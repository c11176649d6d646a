/*
 * Holds the server's version string as a compile-time constant.
 */
namespace Calvalin.LC.Server
{
    public static class GeneratedVersion
    {
        public const string CurrentVersion = "4.9.0";
    }
}
