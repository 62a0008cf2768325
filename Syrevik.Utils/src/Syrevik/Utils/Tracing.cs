using System;
using System.IO;
using System.Reflection;

namespace Syrevik.Utils
{
    /// <summary>
    /// Appends trace lines to the process's own file beside Globals.sTraceFile: the calendar writes
    /// "... Trace TalvoVik Presenter.log", the server "... Trace Server.log" (FrmMail zips both).
    /// </summary>
    public static class Tracing
    {
        private static readonly object fileLock = new object();

        public static string sTraceFileName
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                bool server = entry != null && entry.GetName().Name == "SyrevikServer";
                return Globals.sTraceFile + (server ? "Server.log" : "TalvoVik Presenter.log");
            }
        }

        /// <summary>the logger's memory dump, read again by File > Open dump</summary>
        public static string sButtonDataFileName
        {
            get { return Globals.sTraceFile + "iButtonData.dmp"; }
        }

        public static void Write(TracingLevel level, string text)
        {
            Write(level, text, null);
        }

        public static void Write(TracingLevel level, string text, Exception ex)
        {
            string line = String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, level, text);
            if (ex != null)
                line += Environment.NewLine + "    " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace;
            try
            {
                lock (fileLock)
                    File.AppendAllText(sTraceFileName, line + Environment.NewLine);
            }
            catch (Exception)
            {
                // tracing never stops the program
            }
        }

        public static void write_iButtonData(byte[] memoryMap)
        {
            if (memoryMap != null)
                File.WriteAllBytes(sButtonDataFileName, memoryMap);
        }

        /// <summary>null when there is no dump</summary>
        public static byte[] read_ibuttonData(string path)
        {
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
