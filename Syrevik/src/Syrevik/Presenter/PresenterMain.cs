/*
 * Starts the program: sets directories, allows only one running instance, reads an optional
 * 'Debug' argument, chooses the thread cultures from the registry and then hands control to
 * Presenter.PresenterInit. Any exception reaching Main is shown in a message box and traced, after
 * which the process ends.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Syrevik.Utils;
using System.Diagnostics;
using System.Resources;
using Syrevik.Model;
using Syrevik.OneWire;

namespace Syrevik.Presenter
{
    static class PresenterMain
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Globals.setDirectories();
                Tracing.Write(TracingLevel.INFO, string.Format("PresenterStart mit Argument {0}", args.Length == 0 ? "kein" : args[0]));
                try
                {
                    // The single-instance check counts processes with this program's name, and the
                    // running process itself is among them.
                    Process[] processes = Process.GetProcesses();
                    int i = 0;
                    string sProcessName = "Syrevik";
                    string[] sFolders = Application.StartupPath.Split('\\');
                    string sLastFolder = sFolders[sFolders.Length - 1];
                    // if Application.StartPath = [Debug|Release]
                    if (sLastFolder == "Debug" || sLastFolder == "Release")
                    {
                        // Run from a Debug or Release build folder, instances appear under the
                        // .vshost process name, and up to two of them are tolerated before this
                        // start is abandoned.
                        Globals.processVSHostName = sProcessName + ".vshost";
                        foreach (Process p in processes)
                        {
                            if (Utilities.ProcessName(p) == Globals.processVSHostName)
                                i++;
                        }
                        if (i > 2)
                            return;
                    }
                    else
                    {
                        foreach (Process p in processes)
                        {
                            if (Utilities.ProcessName(p) == sProcessName)
                                i++;
                        }
                        // More than one "Syrevik" process means another instance is already running,
                        // so this one ends here.
                        if (i > 1)
                            return;
                    }
                }
                catch (Exception)
                {
                    // Errors while listing processes are traced with this process's id and
                    // rethrown to the outer handler.
                    Tracing.Write(TracingLevel.INFO, string.Format("{1} Instanz({0}) closed", Process.GetCurrentProcess().Id, "Syrevik"));
                    throw;
                }
                // Only a first argument of exactly 'Debug' turns debug mode on; the message box
                // then holds start-up until it is closed.
                bool Debug = args.Length > 0 && (args[0] == "Debug");
                Globals.debug = Debug;
                if (Debug)
                    MessageBox.Show("Server-Process per 'Debug' 'Prozess anhängen' zum Debuggen auswählen", "Presenter");

                // The system's culture tag is kept as fallback and as the default for the registry
                // lookup.
                Globals.sCUDefault = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
                Globals.args = args;
                #region Culture
                try
                {
                    Globals.sCU = Reg.GetValue("RegLanguage", Globals.sCUDefault);
                    // When the stored language shares its first two letters with the system
                    // culture, the system's full tag wins and keeps its regional format; stored
                    // 'de-AT' on a 'de-DE' system gives 'de-DE'.
                    if (Globals.sCU.Substring(0, 2) == Globals.sCUDefault.Substring(0, 2))
                        Globals.sCU = Globals.sCUDefault;

                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Globals.sCU);
                    // The UI culture uses only the two-letter neutral language.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Globals.sCU.Substring(0, 2));
                }
                catch (Exception ex)
                {
                    // An invalid or too short stored value ends here and falls back to the system
                    // culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Globals.sCUDefault);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Globals.sCUDefault.Substring(0, 2));
                    Tracing.Write(TracingLevel.WARNING, string.Format("Spracheinstellung {0}", Globals.sCU), ex);
                }
                #endregion Culture
                // Visual styles and text rendering have to be set before any window is created, so
                // they come before PresenterInit.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.DoEvents();

                Presenter.PresenterInit(true);
            }
            catch (Exception exc1)
            {
                MessageBox.Show("Please send Diagnostic-Infos to support@vendor.example using\nMenu-Item: Support - Support (via Email)\n\nSyrevik Exception " + exc1.Message, "Vendor Syrevik Presenter\nPlease ask support@vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Tracing.Write(TracingLevel.WARNING, "MainError! ", exc1);
            }
        }
    }
}
