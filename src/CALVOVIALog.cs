using System;
using System.IO;

namespace CALVOVIA
{
    /// <summary>
    /// Appends one timestamped line per call, with its level, to CALVOVIA.log beside the program.
    /// The lock keeps lines from the callback threads and the UI thread whole.
    /// </summary>
    public static class CALVOVIALog
    {
        private static readonly object mLogLock = new object();
        private static readonly string mLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CALVOVIA.log");

        public static void INF(string msg)
        {
            Write("INF", msg);
        }

        public static void ERR(string msg)
        {
            Write("ERR", msg);
        }

        public static void DBG(string msg)
        {
            Write("DBG", msg);
        }

        private static void Write(string level, string msg)
        {
            lock (mLogLock)
            {
                File.AppendAllText(mLogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {msg}{Environment.NewLine}");
            }
        }
    }
}
