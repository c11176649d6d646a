using System.IO;

// ReSharper disable once CheckNamespace
namespace Calvalin.Util
{
    /// <summary>
    /// Logging never throws from the write itself; failed writes are silently dropped.
    /// </summary>
    public static class FileLog
    {
        public static string AppDataDir { get; set; }

        public static void Log(string fileName, string msg)
        {
            // AppDataDir must be set before logging; Path.Combine throws on null, and that happens
            // outside the try.
            var outputFile = Path.Combine(AppDataDir, fileName);

            // Try to catch exceptions getting both disk write errors, permission errors as well as the directory not existing.
            try
            {
                using (var writer = File.AppendText(outputFile))
                {
                    // Each entry starts with a UTC header line; the message is written without a
                    // trailing newline.
                    writer.WriteLine($"=== {System.DateTime.UtcNow:u}");
                    writer.Write(msg);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
