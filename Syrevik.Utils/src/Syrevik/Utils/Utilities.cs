using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Syrevik.Utils
{
    /// <summary>Links, the online checks and process helpers shared by the calendar and the server.</summary>
    public static class Utilities
    {
        /// <summary>opens an address in the user's browser; a system without one only traces it</summary>
        public static void OpenLink(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.WARNING, "OpenLink " + url, ex);
            }
        }

        /// <summary>Help > First steps: the introduction on the home page</summary>
        public static void FirstSteps(object sender)
        {
            OpenLink(Globals.URLHomePage);
        }

        private static string httpGet(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 5000;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd().Trim();
        }

        /// <summary>asks the version server for a newer version and offers the update page</summary>
        public static void TestNewVersion(object sender)
        {
            string reply;
            try
            {
                reply = httpGet(Globals.URLVersionsTest + AssemblyStrings.Version);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.WARNING, "TestNewVersion", ex);
                MessageBox.Show(RM.Msg(RM.Text.NoNewVersion), Globals.TalvoVikSyrevik);
                return;
            }
            if (reply != "" && reply != AssemblyStrings.Version)
            {
                if (MessageBox.Show(RM.Msg(RM.Text.NewVersion), Globals.TalvoVikSyrevik, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    OpenLink(Globals.URLUpdate);
            }
            else
                MessageBox.Show(RM.Msg(RM.Text.NoNewVersion), Globals.TalvoVikSyrevik);
        }

        /// <summary>
        /// Asks the licence server for the adapter's code. Returns "" whenever no code comes back
        /// (no server, an error, an empty answer), never null.
        /// </summary>
        public static string TestOnlinePW(string adapterId)
        {
            try
            {
                string reply = httpGet(Globals.URLTestPW + adapterId);
                return reply ?? "";
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.WARNING, "TestOnlinePW", ex);
                return "";
            }
        }

        /// <summary>
        /// how many processes of the calendar or the server run; under Mono they carry mono's name, so
        /// one that listens on its IPC port counts as well
        /// </summary>
        public static int ProcessRunning(Globals.Processe process)
        {
            string name = process == Globals.Processe.Server ? "SyrevikServer" : "Syrevik";
            int count = Process.GetProcessesByName(name).Length;
            if (count == 0 && Syrevik.IPC.Ipc.Listening(process == Globals.Processe.Server ? Syrevik.IPC.Requester.Server : Syrevik.IPC.Requester.Main))
                count = 1;
            return count;
        }

        /// <summary>the name of a process, "" for one that has ended since the list was read</summary>
        public static string ProcessName(Process p)
        {
            try
            {
                return p.ProcessName;
            }
            catch (InvalidOperationException)
            {
                return "";
            }
        }

        /// <summary>a 32-bit process on a 64-bit system</summary>
        public static bool InternalCheckIsWow64()
        {
            return Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess;
        }
    }
}
