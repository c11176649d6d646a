/*
 * Appends a UTC-timestamped entry to the named file, opening it anew for each call; any error
 * while writing is swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace Calvalin.LC.Server.Util
{
    public static class FileLog
    {
        public static void Log(string fileName, string msg)
        {
            try
            {
                using (StreamWriter sw = File.AppendText(fileName))
                {
                    sw.WriteLine($"=== {DateTime.UtcNow:u}");
                    sw.Write(msg);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
