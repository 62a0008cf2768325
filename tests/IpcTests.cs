/*
 * Runs the IPC layer's server and calendar sides inside the test process and starts
 * SyrevikServer.exe under mono, checking what each side receives. IpcPorts picks two adjacent free
 * loopback ports once per process and writes the first into this process's IpcPort setting. The
 * constructors of both test classes call it, with TestDirs.Use, before any IPC starts. Messages
 * are watched through handlers on the static Events, which each test that attaches one removes in
 * its finally. Each Dispose exits both IPC sides, and the IPC collection keeps all of these tests
 * from running in parallel with any other.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DalSemi.Utils;
using Syrevik.IPC;
using Syrevik.Server;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>Free loopback ports for this test run, so that runs side by side and other local servers do not meet.</summary>
    static class IpcPorts
    {
        /// <summary>
        /// The chosen port, 0 until the first Use and unchanged after it; port + 1 is checked free
        /// as well, for the second of the two.
        /// </summary>
        static int port;

        /// <summary>points the appSetting IpcPort of this process at two free ports (server, calendar)</summary>
        public static void Use()
        {
            // The lock makes the first caller pick the ports while any other waits; later calls
            // return at once.
            lock (typeof(IpcPorts))
            {
                if (port != 0)
                    return;
                // Free gives a port the system chose; the loop repeats until the port above it can
                // be bound too.
                do
                    port = Free();
                while (!IsFree(port + 1));
                // Mono keeps the parsed Syrevik.Tests.dll.config in ConfigurationManager's config system and
                // builds AppSettings from it on each read
                ConfigurationManager.AppSettings.Get("IpcPort");
                // The read above has loaded the configuration; the private configSystem field and
                // its Configuration property then reach the parsed settings, where only IpcPort's
                // value is replaced.
                object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system, null);
                config.AppSettings.Settings["IpcPort"].Value = port.ToString();
            }
        }

        public static int Free()
        {
            // Port 0 lets the system choose a free loopback port, which is read back from the
            // bound endpoint before the listener stops.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        static bool IsFree(int p)
        {
            try
            {
                // Binding and releasing at once tests the port; a SocketException from Start means
                // something holds it.
                TcpListener l = new TcpListener(IPAddress.Loopback, p);
                l.Start();
                l.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }

    /// <summary>The tests through the IPC ports and the server's tray: one at a time, while no other test runs.</summary>
    [CollectionDefinition("IPC", DisableParallelization = true)]
    public class IpcCollection
    {
    }

    /// <summary>Syrevik.IPC between the server side and the calendar side, both in this process.</summary>
    [Collection("IPC")]
    public class IpcTests : IDisposable
    {
        /// <summary>
        /// Each test gets the shared test folders and the run's ports before it starts any IPC.
        /// </summary>
        public IpcTests() { TestDirs.Use(); IpcPorts.Use(); }

        public void Dispose()
        {
            // Both sides are exited after every test, so the next one starts them anew.
            Ipc.Exit(Requester.Server);
            Ipc.Exit(Requester.Main);
        }

        [Fact]
        public void AMapWithItsCrcReachesTheCalendarIntactWhenItStartsLater()
        {
            // 12 KiB of bytes from a fixed seed; the clone keeps them as they were when sent.
            byte[] map = new byte[1024 * 12];
            new Random(8).NextBytes(map);
            byte[] sent = (byte[])map.Clone();
            // The CRC sent with the map is computed over the same bytes and cast to short.
            short crc = (short)CRC16.compute(map);
            object sender = null;
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { sender = s; got = e; arrived.Set(); };
            Events.OnPresenterRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                Ipc.setMsg2Presenter(new SyrevikEventArgs(map, Signal.IPC.P8_ReturnMemoryMap, crc));
                map[0] ^= 0xFF;   // the server's map changes after the send
                // With only the server side up, nothing may arrive within 1.5 s: the map waits for
                // the calendar side.
                Thread.Sleep(1500);
                Assert.False(arrived.WaitOne(0));

                // Starting the calendar side now must deliver the map that was sent before it
                // existed.
                Ipc.Init(Requester.Main);

                Assert.True(arrived.WaitOne(10000));
                Assert.Equal("Syrevik.IPC.IPC", sender.ToString());
                // The message arrives with ErrNo NoToast, not the P8 signal it was sent with.
                Assert.Equal(Signal.IPC.NoToast, (Signal.IPC)got.ErrNo);
                // The payload equals the copy taken before map[0] was flipped, so what arrives is
                // what was sent, not the server's map as it is now.
                Assert.Equal(sent, (byte[])got.Tag);
                Assert.Equal(crc, got.CRC);
                // The CRC also checks out against the bytes received.
                Assert.Equal(got.CRC, (short)CRC16.compute((byte[])got.Tag));
            }
            finally
            {
                Events.OnPresenterRequestEvent -= handler;
            }
        }

        [Fact]
        public void AServerHandlerWaitingForTheNextMessageGetsIt()
        {
            ManualResetEvent second = new ManualResetEvent(false);
            ManualResetEvent firstDone = new ManualResetEvent(false);
            bool sawSecond = false;
            EventHandler<SyrevikEventArgs> handler = (s, e) =>
            {
                // The PasswortOk handler blocks for up to 5 s until the Ready4next message sets
                // second, which can only happen if that message is raised while this handler is
                // still running.
                if ((Signal.IPC)e.ErrNo == Signal.IPC.PasswortOk)
                {
                    // like FrmServer's P7: waits in Wait4Presenter for the calendar's next message
                    sawSecond = second.WaitOne(5000);
                    firstDone.Set();
                }
                else
                    second.Set();
            };
            Events.OnServerRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                Ipc.setMsg2Server(new SyrevikEventArgs("Passwort Ok", Signal.IPC.PasswortOk));
                Ipc.setMsg2Server(new SyrevikEventArgs("ready", Signal.IPC.Ready4next));

                // 10 s covers the handler's 5-second wait; sawSecond tells whether the second
                // message came during it or the wait ran out.
                Assert.True(firstDone.WaitOne(10000));
                Assert.True(sawSecond);
            }
            finally
            {
                Events.OnServerRequestEvent -= handler;
            }
        }

        [Fact]
        public void AMessageThatArrivesBeforeTheServersHandlerIsRaisedOnceTheHandlerIsAttached()
        {
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { got = e; arrived.Set(); };
            // like FrmServer's constructor: the IPC starts before its handler is attached
            Ipc.Init(Requester.Server);
            // The message is sent with no handler attached, and 1.5 s pass before one is; the
            // handler must still get it.
            Ipc.setMsg2Server(new SyrevikEventArgs("Status abfrage", Signal.IPC.START_READ));
            Thread.Sleep(1500);
            Events.OnServerRequestEvent += handler;
            try
            {
                Assert.True(arrived.WaitOne(10000));
                Assert.Equal(Signal.IPC.START_READ, (Signal.IPC)got.ErrNo);
            }
            finally
            {
                Events.OnServerRequestEvent -= handler;
            }
        }

        [Fact]
        public void ClosingTheCalendarSendsPresenterExit()
        {
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { got = e; arrived.Set(); };
            Events.OnServerRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                // Both sides are up, so the calendar side has a server to tell when it exits.
                Ipc.Init(Requester.Main);

                // Exiting the calendar side is expected to send P20 with the text PresenterExit to
                // the server handler.
                Ipc.Exit(Requester.Main);

                Assert.True(arrived.WaitOne(5000));
                Assert.Equal(Signal.IPC.P20_Request_PresenterSetOrGetData, (Signal.IPC)got.ErrNo);
                Assert.Equal("PresenterExit", got.Message);
            }
            finally
            {
                Events.OnServerRequestEvent -= handler;
            }
        }

        [Fact]
        public void ACalendarOrServerListeningOnItsPortCountsAsRunning()
        {
            // Nothing listens before the calendar side starts, since the previous test's Dispose
            // exited both sides.
            Assert.Equal(0, Utilities.ProcessRunning(Globals.Processe.Presenter));
            Ipc.Init(Requester.Main);
            // Once Init has the calendar side listening, the calendar counts as running and the
            // server still does not.
            Assert.Equal(1, Utilities.ProcessRunning(Globals.Processe.Presenter));
            Assert.Equal(0, Utilities.ProcessRunning(Globals.Processe.Server));
        }
    }

    /// <summary>SyrevikServer: its start, and its licence gate through FrmServer's own request handler.</summary>
    [Collection("IPC")]
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// Server processes started by a test; Dispose kills any that are still running.
        /// </summary>
        private Process first, second;

        public ServerTests() { TestDirs.Use(); IpcPorts.Use(); }

        public void Dispose()
        {
            foreach (Process p in new[] { first, second })
                if (p != null && !p.HasExited)
                    p.Kill();
            Ipc.Exit(Requester.Server);
            Ipc.Exit(Requester.Main);
        }

        /// <summary>SyrevikServer.exe and its assemblies in a folder of their own, with their own port and data folder</summary>
        static string ServerFolder(int port)
        {
            // A folder per port under the test folder, holding copies of every dll and the
            // server's exe from the test output, overwritten on each run.
            string dir = Path.Combine(TestDirs.Use(), "server" + port);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (file.EndsWith(".dll") || file.EndsWith("SyrevikServer.exe"))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
            // The config gives this copy its own IpcPort and a relative data folder, Data, from
            // which the test reads the server's log.
            File.WriteAllText(Path.Combine(dir, "SyrevikServer.exe.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"IpcPort\" value=\"" + port + "\" /><add key=\"DataDirectory\" value=\"Data\" />" +
                "</appSettings></configuration>");
            return dir;
        }

        static Process StartServer(string dir)
        {
            // Runs the copy under mono with the argument Undef, as it stands, in the copy's own
            // folder.
            ProcessStartInfo info = new ProcessStartInfo("mono", "SyrevikServer.exe Undef");
            info.WorkingDirectory = dir;
            // UseShellExecute must be false for standard error to be redirected; the test reads it
            // for exceptions.
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            return Process.Start(info);
        }

        static bool Listening(int port)
        {
            try
            {
                // A completed connection means something is listening on the port.
                using (TcpClient c = new TcpClient())
                    c.Connect(IPAddress.Loopback, port);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void TheServerStaysRunningWithoutAReaderAndASecondOneEndsQuietly()
        {
            // A fresh free port, apart from the pair IpcPorts set for this process, so that the
            // servers do not meet this process's IPC.
            int port = IpcPorts.Free();
            string dir = ServerFolder(port);
            first = StartServer(dir);
            DateTime until = DateTime.Now.AddSeconds(30);
            // Waits up to 30 s, polling every 200 ms, for the first server to listen.
            while (!Listening(port) && DateTime.Now < until)
                Thread.Sleep(200);
            Assert.True(Listening(port));

            // A second server on the same folder and port must exit by itself within 30 s.
            second = StartServer(dir);
            Assert.True(second.WaitForExit(30000));
            // Standard error is read after the exit, so all of its output is there.
            string errors = second.StandardError.ReadToEnd();

            Assert.Equal(0, second.ExitCode);
            Assert.DoesNotContain("Exception", errors);
            Assert.False(first.HasExited);
            // The second server records in the shared log under Data that the port is in use.
            Assert.Contains("port " + port + " in use", File.ReadAllText(Path.Combine(dir, "Data", "TalvoVik Syrevik Trace Server.log")));
        }

        /// <summary>a FrmServer in this process, its tray icon hidden: Mono's balloon windows outlive the test otherwise</summary>
        static FrmServer NewServer()
        {
            Globals.ServerInit = false;
            FrmServer frm = new FrmServer();
            frm.trayIcon.Visible = false;
            return frm;
        }

        static void Close(FrmServer frm)
        {
            // The form's handler comes off the static event before disposal, so later tests'
            // messages do not reach a disposed form.
            Events.OnServerRequestEvent -= frm.onRequest;
            frm.Dispose();
        }

        [Fact]
        public void ATrayMessageFromAnotherThreadReachesTheTray()
        {
            FrmServer frm = NewServer();
            // Reading Handle creates the window handle that marshalling a call onto the form's
            // thread needs.
            IntPtr handle = frm.Handle;
            try
            {
                // like an IPC or timer thread: the call is marshalled onto the form's thread
                Thread ipc = new Thread(() => frm.TrayMsg("Kalender gestartet"));
                ipc.Start();
                // Pumps this thread's messages until the worker ends, so a call marshalled onto
                // the form's thread can run while the test waits; a Join would pump nothing.
                while (ipc.IsAlive)
                    System.Windows.Forms.Application.DoEvents();

                Assert.Equal("Kalender gestartet", frm.trayIcon.BalloonTipText);
            }
            finally
            {
                Close(frm);
            }
        }

        [Fact]
        public void CalendarStartReportsACalendarThatComesUpWithinItsWait()
        {
            FrmServer frm = NewServer();
            // Mono looks for Syrevik.exe in the current folder and runs it in the runner's folder, where it ends;
            // the calendar's IPC, started here, stands for it coming up
            string folder = Environment.CurrentDirectory;
            // Switched to the test output folder for CalendarStart and set back in the finally.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // After a second, the calendar side of the IPC starts, within CalendarStart's wait.
            Thread calendar = new Thread(() => { Thread.Sleep(1000); Ipc.Init(Requester.Main); });
            // the greeting that ends CalendarStart is taken here, not left for the next test's handler
            SyrevikEventArgs greeting = null;
            ManualResetEvent greeted = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { greeting = e; greeted.Set(); };
            Events.OnPresenterRequestEvent += handler;
            try
            {
                calendar.Start();
                // Returns with the header message expected to read KalenderOk once the calendar
                // has come up.
                frm.CalendarStart();

                Assert.Equal(RM.Msg(RM.Text.KalenderOk), frm.sHeaderMsg);
                Assert.True(greeted.WaitOne(10000));
                Assert.Equal(Signal.IPC.Server_hello_Is_anyone_there, (Signal.IPC)greeting.ErrNo);
            }
            finally
            {
                Events.OnPresenterRequestEvent -= handler;
                Environment.CurrentDirectory = folder;
                // Joining makes sure the thread's Init has run before the form is closed and the
                // next test starts.
                calendar.Join();
                Close(frm);
            }
        }

        [Fact]
        public void StartingAMissionIsRefusedUntilTheCalendarAnswersPasswortOk()
        {
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { got = e; arrived.Set(); };
            Globals.ServerInit = false;
            FrmServer frm = new FrmServer();
            frm.trayIcon.Visible = false;   // no tray here; Mono's balloon windows outlive the test otherwise
            // a reader plugged in: the stand-in of the USB library cannot report one
            frm.oneWireStateMachine.USBStatus = USB.connected;
            Events.OnPresenterRequestEvent += handler;
            try
            {
                // The test starts only the calendar side, to receive the server's answers.
                Ipc.Init(Requester.Main);
                // The same START message is sent twice, before and after the password.
                SendMsg start = new SendMsg(DateTime.UtcNow, true, 900);

                Ipc.setMsg2Server(new SyrevikEventArgs(start, Signal.IPC.START));

                Assert.True(arrived.WaitOne(10000));
                // Before PasswortOk, START is answered with PasswortReq carrying the adapter's ROM
                // id, and no mission starts.
                Assert.Equal(Signal.IPC.PasswortReq, (Signal.IPC)got.ErrNo);
                Assert.Equal(frm.miButton.AdapterROM_Id, (byte[])got.Tag);
                Assert.False(frm.oneWireStateMachine.MissionStarting);

                Ipc.setMsg2Server(new SyrevikEventArgs("Passwort Ok", Signal.IPC.PasswortOk));
                DateTime until = DateTime.Now.AddSeconds(10);
                // Polls for up to 10 s until the form has taken the PasswortOk, before START is
                // sent again.
                while (!frm.bPasswordOk && DateTime.Now < until)
                    Thread.Sleep(100);
                Ipc.setMsg2Server(new SyrevikEventArgs(start, Signal.IPC.START));
                until = DateTime.Now.AddSeconds(10);
                while (!frm.oneWireStateMachine.MissionStarting && DateTime.Now < until)
                    Thread.Sleep(100);

                // After PasswortOk, the same START makes the state machine start the mission.
                Assert.True(frm.oneWireStateMachine.MissionStarting);
            }
            finally
            {
                Events.OnPresenterRequestEvent -= handler;
                // The test's handler and the form's own both come off the static events before the
                // form is disposed.
                Events.OnServerRequestEvent -= frm.onRequest;
                frm.Dispose();
            }
        }
    }
}
