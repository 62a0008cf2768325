[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syrevik.Tests")]

namespace Syrevik.Server
{
    using System;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using Syrevik.Utils;

    static class ServerMain
    {
        /// <summary>
        /// Starts the tray server. The first argument tells who started it (Presenter, Server, Undef);
        /// a second server finds the IPC port taken and ends quietly.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Globals.args = args;
            Globals.setDirectories();
            Globals.sCUDefault = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
            Tracing.Write(TracingLevel.info, string.Format("ServerStart mit Argument {0}", args.Length == 0 ? "kein" : args[0]));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmServer frm;
            try
            {
                frm = new FrmServer();
            }
            catch (SocketException ex)
            {
                Tracing.Write(TracingLevel.info, "Server läuft bereits");
                return;
            }
            Application.Run(frm);
        }
    }
}
