// Stand-in for the maker's Zalviria.Logging library: appends log lines to a file and never throws.
using System;
using System.IO;

namespace Zalviria.Logging
{
    public enum LogType { INFO, WARNING, ERROR }

    public static class LogHelper
    {
        private static readonly object sync = new object();

        public static string LogFile
        {
            get { return Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "log.txt"); }
        }

        public static void WriteLog(string message)
        {
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
                }
            }
            catch { }
        }

        public static void WriteLog(string message, LogType type)
        {
            WriteLog(type + " " + message);
        }

        public static void WriteLog(this Exception ex)
        {
            if (ex != null) WriteLog(ex.ToString());
        }
    }
}
