/*
 * Entry point that hands the command-line arguments to Interface.Main.
 */
namespace Calvalin.E3.SMBusTool
{
    internal static class Program
    {
        private static void Main(string[] args) => new Interface().Main(args);
    }
}
