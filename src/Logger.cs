/*
 * Appends one timestamped line per message to one of two log files, chosen by the public method
 * called. The paths are public static fields, so they can be changed at run time, and relative
 * paths resolve against the current working directory.
 */
using System;
using System.IO;

namespace GalbeTro
{
    /// <summary>
    /// Naplozas: a komissio es a bizonylat lepesei egy-egy fajlba, idobelyeggel.
    /// </summary>
    static class Logger
    {
        public static string komissioLogFilePath = "komissio.log";
        public static string bizonylatLogFilePath = "bizonylat.log";

        public static void komissioLog(string message)
        {
            log(komissioLogFilePath, message);
        }

        public static void bizonylatLog(string message)
        {
            log(bizonylatLogFilePath, message);
        }

        private static void log(string path, string message)
        {
            // The timestamp uses local time. AppendAllText creates the file when it is missing and
            // throws on an I/O failure, which is not caught here.
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
