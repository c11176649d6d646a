/*
 * Holds the version string that the version option prints.
 */
namespace Calvalin.E3.SMBusTool
{
    public static class GeneratedVersion {
        public const string CurrentVersion = "4.9.0";
    }
}
