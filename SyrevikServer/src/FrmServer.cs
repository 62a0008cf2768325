/*
 * Runs as an invisible tray form that watches a USB one-wire adapter, drives a button device
 * through OneWireStateMachine and OneWireHandler, and exchanges numbered IPC signals with a
 * separate calendar (presenter) process. The constructor starts IPC and messages, builds the tray
 * UI, probes the adapter library (installing a driver if it cannot load), hooks the state machine
 * to the timer tick, and subscribes to request and USB events. onRequest turns incoming signals
 * into state-machine commands via handle_iButton, and for some blocks on WaitUntilReady before
 * replying with the memory map and CRC16. Every sendIPC waits up to 5 s for PresenterDataACK,
 * which each incoming request sets and each send clears, so replies are paced by the presenter's
 * messages.
 */
namespace Syrevik.Server
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Syrevik.Utils;

    /// <summary>
    /// UI, USB, process and one-wire objects are marked NonSerialized, so serialization covers only
    /// the plain fields such as strings, flags, counters, the byte buffer and the last IPC status.
    /// </summary>
    [Serializable]
    public class FrmServer : Form
    {
        /// <summary>
        /// Class Server is the main class of this application and started as a form.
        /// </summary>
        /// <remarks>This class takes care of USB events and make decisions which are the
        /// main tasks of the iButton-Server.
        /// This class gets commands from the UI via IPC and commands and processes data
        /// from iButtons.
        /// </remarks>

        #region " *** Windows Form Designer generated code *** "
        internal const string shortCutName = "\\Syrevik Monitor.lnk";
        #endregion

        #region " ***** Declarations ***** "
        internal string sAdapterID;
        [NonSerialized]
        public ContextMenuStrip mnuSysTray;
        [NonSerialized]
        public ToolStripMenuItem mnuSysTrayExit;
        [NonSerialized]
        public NotifyIcon trayIcon;
        [NonSerialized]
        public ToolStripMenuItem mnuSysTrayAutoStartStop;
        /// <summary>
        /// Designer container owning the tray menu, tray icon and timer; Dispose releases it last,
        /// after the adapter is freed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Used to start the calendar app
        [NonSerialized]
        internal Process StartCalendar;
        /// <summary>
        /// Prefix of the tray tooltip built in TrayMsg; the constructor sets it from the assembly's
        /// revision number.
        /// </summary>
        internal string sHeader;
        /// <summary>
        /// Holds the outcome of the last calendar launch or the driver-update notice, taken from RM
        /// messages.
        /// </summary>
        internal string sHeaderMsg;
        #endregion

        /// <summary>
        /// Form-level resource manager that SetLanguage uses to reapply localized texts to the tray
        /// menu items; InitializeComponent uses its own local instance.
        /// </summary>
        [NonSerialized]
        internal System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServer));

        #region " ***** Variables *****"
        internal bool enableStartCalendar = true;

        [NonSerialized]
        [System.Security.SecuritySafeCritical]  // auto-generated
        internal Syrevik.OneWire.Container41 miButton = new Syrevik.OneWire.Container41();
        [NonSerialized]
        internal Syrevik.OneWire.AdapterId AdapterId;
        [NonSerialized]
        internal Syrevik.USBClassLibrary.USBClass USBPort;
        internal int countPortInUse;
        [NonSerialized]
        internal Syrevik.USBClassLibrary.USBClass.DeviceProperties USBDeviceProperties;

        internal bool usbAdapterConnected = false;
        internal bool bRunCalendarAgain = true;
        /// <summary>
        /// Set by P7_TestPressCuff and cleared by P20; P10 and P11 only act while it is true and
        /// otherwise answer P6_WrongPressureCuff.
        /// </summary>
        internal bool bPasswordOk = false;
        internal bool justReadingButton = false;
        /// <summary>
        /// Set from the second colon-separated part of the P4 message: any value other than
        /// "NoStopMission" makes it true.
        /// </summary>
        internal bool stopMission = false;
        internal byte[] byteData = new byte[20];
        #endregion

        [NonSerialized]
        public ToolStripMenuItem mnuSysTraySend;

        [NonSerialized]
        internal OneWireStateMachine oneWireStateMachine;

        [NonSerialized]
        internal OneWireHandler oneWireHandler;

        [NonSerialized]
        internal ToolStripMenuItem mnuSysTrayReleaseAdapter;

        [NonSerialized]
        internal ToolStripMenuItem mnuSysTrayHeader;

        [NonSerialized]
        internal ToolStripSeparator mnuSysTraySeparator;
        /// <summary>
        /// Last signal received while USB was not disconnected; TrayMsg shows its name in the
        /// tooltip, starting as _unknown.
        /// </summary>
        private Signal.IPC lastIPC_Status = Signal.IPC._unknown;

        /// <summary>
        /// Ticks every 1000 ms (set in InitializeComponent), and each tick calls
        /// oneWireStateMachine.trigger.
        /// </summary>
        [NonSerialized]
        internal System.Windows.Forms.Timer timButtonSearch;
        /// <summary>
        /// Thread that ran the constructor; SetLanguage reads its CurrentCulture when reapplying
        /// menu resources.
        /// </summary>
        [NonSerialized]
        internal Thread thisThread;

        /// <summary>
        /// Main window handle of the calendar process this form launched, used to bring that window
        /// to the front.
        /// </summary>
        internal IntPtr hndCalendar;
        /// <summary>
        /// Handshake flag: onRequest sets it on every incoming message, each sendIPC waits for it
        /// and clears it after sending.
        /// </summary>
        private bool PresenterDataACK;
        /// <summary>
        /// Last text shown by TrayMsg; a call with the same text is ignored.
        /// </summary>
        private string sOldMessage = "";
        /// <summary>
        /// Re-entry guard for P7_TestPressCuff while a previous one still waits on the state
        /// machine.
        /// </summary>
        private bool OneWireWaiting = false;

        public FrmServer()
        {
            // Once Globals.ServerInit is set, a further construction returns before any setup,
            // leaving that instance without IPC, tray icon or USB wiring.
            if (Globals.ServerInit) return;
            thisThread = Thread.CurrentThread;
            Globals.ServerInit = true;
            Globals.oneWireStatus = Globals.OneWireStatus.offline;

            // IPC and the message subsystem come before InitializeComponent, and the tray icon
            // exists only after it, which the catch below needs for its balloon.
            startIPC();
            /* Initialize the Message Subsystem */
            RM.init();

            // Required for Windows Form Designer support
            InitializeComponent();

            // Probes the adapter library; only DllNotFoundException is handled here, so any other
            // exception from the probe leaves the constructor.
            try
            {
                DalSemi.OneWire.AccessProvider.GetAdapter("{DS9490}");
            }
            catch (DllNotFoundException)
            {
                trayIcon.BalloonTipText = RM.Msg(RM.Text.OneWireInstall);
                trayIcon.ShowBalloonTip(3);
                // Installs the newer driver package, chosen by process bitness in InstallOWDriver,
                // without the OS-version check of InstallOneWireDriver.
                InstallOWDriver(true);
            }

            oneWireHandler = new OneWireHandler(this);
            // The handler is created first because the state machine takes it; from then on every
            // timer tick drives the state machine.
            oneWireStateMachine = new OneWireStateMachine(this, oneWireHandler);
            timButtonSearch.Tick += new EventHandler(oneWireStateMachine.trigger);

            sHeader = "Syrevik Monitor " + Assembly.GetExecutingAssembly().GetName().Version.Revision;

            // Replaces the designer's default check mark with whether the shortcut really exists
            // in the user's Startup folder.
            mnuSysTrayAutoStartStop.Checked = File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + shortCutName);
            mnuSysTrayHeader.Text = "TalvoVik Syrevik Monitor " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Syrevik.Utils.Events.OnServerRequestEvent += new EventHandler<SyrevikEventArgs>(this.onRequest);

            USBPort = new Syrevik.USBClassLibrary.USBClass();
            USBDeviceProperties = new Syrevik.USBClassLibrary.USBClass.DeviceProperties();

            USBPort.USBDeviceAttached += new Syrevik.USBClassLibrary.USBClass.USBDeviceEventHandler(USBPort_USBDeviceAttached);
            USBPort.USBDeviceRemoved += new Syrevik.USBClassLibrary.USBClass.USBDeviceEventHandler(USBPort_USBDeviceRemoved);
            // Registers this form for device-change messages; WndProc passes each window message
            // to USBPort, which raises the attach and remove events.
            USBPort.RegisterForDeviceChange(true, this);

            if (Globals.debug)
                Tracing.Write(TracingLevel.info, "testen ob OW instaliert ist");

            // Runs the attach check once by hand so an adapter already plugged in at start is
            // picked up; the handler does not read its arguments.
            USBPort_USBDeviceAttached(null, null);
        }
        [System.Security.SecuritySafeCritical]  // auto-generated
        private void startIPC()
        {
            Syrevik.IPC.Ipc.Init(Syrevik.IPC.Requester.Server);
        }
        #region " **** Methods ****"

        private delegate void delegateTrayMsg(string sMessage);
        internal void TrayMsg(string sMessage)
        {
            // The duplicate check runs before marshalling and compares against the last text
            // actually shown, so sending "A" twice shows one balloon.
            if (sOldMessage == sMessage)
                return;
            // Tray calls come from IPC and timer threads, so the call is marshalled onto the
            // form's thread before any NotifyIcon property is touched; the message is kept as the
            // old one only there, where the marshalled call shows it.
            if (this.InvokeRequired)
                this.Invoke(new delegateTrayMsg(TrayMsg), new object[] { sMessage });
            else
            {
                sOldMessage = sMessage;
                // The IPC status name is cut at its first underscore, so P11_ReqestResultData shows
                // as "P11"; of a message's several names the one Enum.ToString picks is shown (under
                // Mono PasswortOk for P7_PW_OK).
                string sST = sHeader + " " + this.lastIPC_Status.ToString().Split('_')[0] + " " + Globals.oneWireStatus.ToString();
                // Cut to at most 63 characters: a 70-character status keeps its first 63.
                this.trayIcon.Text = sST.Substring(0, Math.Min(sST.Length, 63));
                // A null message only refreshes the tooltip; an empty one shows the balloon again
                // with its previous text; any other text replaces the balloon text.
                if (sMessage == null)
                    return;
                if (sMessage == "")
                    this.trayIcon.ShowBalloonTip(0);
                else
                {
                    this.trayIcon.BalloonTipText = sMessage;
                    this.trayIcon.ShowBalloonTip(3);
                }
            }
        }

        [System.Security.SecuritySafeCritical]  // auto-generated
        private void mnuSysTrayReleaseAdapter_Click(object sender, EventArgs e)
        {
            if (miButton == null)
                return;
            // Only queues FreeAdapter as the next state-machine command; the release itself
            // happens when the state machine handles it.
            this.oneWireStateMachine.handle_iButton = iButton.FreeAdapter;
        }

        //Sysem Tray
        internal void Exit_Click(object sender, EventArgs e)
        {
            Tracing.Write(TracingLevel.info, "Exit");
            // Order matters: the dialog result and Close come first, then the message loop is
            // ended through Application.Exit.
            this.DialogResult = DialogResult.Abort;
            this.Close();
            Application.Exit(new CancelEventArgs(false));
        }

        internal void mnuSysTrayPassowrd_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        internal void mnuSysTrayAutoStartStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The mark is flipped first and then decides the action: checked copies the
                // shortcut from the program folder into the Startup folder, unchecked deletes it
                // there; any exception is only traced, and the flipped mark stays.
                this.mnuSysTrayAutoStartStop.Checked = !this.mnuSysTrayAutoStartStop.Checked;
                if (this.mnuSysTrayAutoStartStop.Checked)
                    File.Copy(Application.StartupPath + FrmServer.shortCutName,
                             Environment.GetFolderPath(Environment.SpecialFolder.Startup) + FrmServer.shortCutName);
                else
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + FrmServer.shortCutName);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.error, "Fehler beim Autostart-lnk bearbeiten", ex);
            }
        }
        internal void mnuSysTraySend_Click(object sender, EventArgs e)
        {
            CalendarStart();
        }



        //' Define the event-handling method.
        internal void trayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the tray context menu at the current cursor position.
            mnuSysTray.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        internal void USBPort_USBDeviceAttached(object sender, Syrevik.USBClassLibrary.USBClass.USBDeviceEventArgs e)
        {
            // Ignores which device raised the event and instead searches for the device with this
            // ID pair, filling USBDeviceProperties.
            bool gotUSBDevice =
                Syrevik.USBClassLibrary.USBClass.GetUSBDevice(0x4FA,/* Tag.DallasSemiconductor.VendorID */
                                                 0x2490,
                                                 ref USBDeviceProperties, false);
            if (gotUSBDevice)
            {
                // After the user released the adapter, the attach check does nothing.
                if (this.oneWireStateMachine.USBStatus == USB.AdapterReleased)
                    return;
                // The adapter is requested directly through the handler, not via the state
                // machine, and only while offline, so a repeated attach while online does not
                // reopen it.
                if (Globals.oneWireStatus == Globals.OneWireStatus.offline)
                    this.oneWireHandler.handle_iButton(iButton.GetAdapter, null);
                if (Globals.debug)
                    Tracing.Write(TracingLevel.info, "OW is connected!");
                // Marks USB connected, even if the adapter request above failed to bring the
                // status online.
                this.oneWireStateMachine.USBStatus = USB.connected;
                Tracing.Write(TracingLevel.info, "USB connected");
            }
        }

        internal void USBPort_USBDeviceRemoved(object sender, Syrevik.USBClassLibrary.USBClass.USBDeviceEventArgs e)
        {
            // Removal is only acted on when no device with the ID pair is left; if another one is
            // still found, nothing changes.
            bool gotUSBDevice =
                Syrevik.USBClassLibrary.USBClass.GetUSBDevice(0x4FA,/* Tag.DallasSemiconductor.VendorID */
                                                 0x2490,
                                                 ref USBDeviceProperties, false);
            if (!gotUSBDevice)
            {
                // Tells the presenter the cuff is gone before marking USB disconnected; since
                // sendIPC waits for the handshake, this can hold the removal notification for up
                // to 5 s.
                this.sendIPC("non_present", Signal.IPC.P16_TMSendCommand_NoPressureCuff);
                this.oneWireStateMachine.USBStatus = USB.disconnected;
            }
        }


        [System.Security.SecuritySafeCritical]  // auto-generated
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // Let the USB object handle its own messages.
            USBPort.ProcessWindowsMessage(ref m);
            // USBPort sees each message before the base form handles it.
            base.WndProc(ref m);
        }

        [System.Security.SecuritySafeCritical]
        public void ActivateWindow(IntPtr hWnd)
        {
            // A zero handle, e.g. a process without a created main window, is skipped.
            if (hWnd.ToInt32() != 0)
            {
                NativeMethods.SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// if the Calendar process is not running start it,
        /// then greet it via IPC
        /// </summary>
        internal void CalendarStart()
        {
            // Launches the presenter only when ProcessRunning reports 0 for it; otherwise goes
            // straight to the greeting below.
            if (Utilities.ProcessRunning(Globals.Processe.Presenter) == 0)
            {
                StartCalendar = new Process();
                StartCalendar.StartInfo.UseShellExecute = true;
                StartCalendar.StartInfo.WorkingDirectory = Application.StartupPath;

                // The last folder name of the startup path decides the working directory: "Debug"
                // and "Release" use fixed build folders, any other name keeps the startup path.
                string[] parts = Application.StartupPath.Split('\\');
                switch (parts[parts.Length - 1])
                {//Debug environment
                    case"Debug":
                        StartCalendar.StartInfo.WorkingDirectory = @"D:\Eigene Dokumente\Visual Studio 2013\Projects\Syrevik\Syrevik.Presenter\bin\x86\Debug";
                        break;
                    case"Release":
                        StartCalendar.StartInfo.WorkingDirectory = @"D:\Eigene Dokumente\Visual Studio 2013\Projects\Syrevik\Syrevik.Presenter\bin\x86\Release";
                         break;
                } 
                StartCalendar.StartInfo.FileName = "Syrevik.exe";
                // Passes the Server enum name as argument, telling the presenter which process
                // started it.
                StartCalendar.StartInfo.Arguments = Globals.Processe.Server.ToString();
                try
                {
                    StartCalendar.Start();

                    // The launch blocks the calling thread in 300 ms steps until the calendar listens
                    // on its IPC port, for at most five seconds.
                    DateTime dtime = DateTime.Now.AddSeconds(5);
                    while (DateTime.Now < dtime && !Syrevik.IPC.Ipc.Listening(Syrevik.IPC.Requester.Main))
                        Thread.Sleep(300);
                    // Success is judged by time left after the loop, so the port must answer
                    // before the 5 s deadline.
                    if (DateTime.Now < dtime)
                    {
                        this.sHeaderMsg = RM.Msg(RM.Text.KalenderOk);
                        // The handle is read once the IPC port answers; if the window does not
                        // exist yet it is zero and ActivateWindow does nothing.
                        this.hndCalendar = StartCalendar.MainWindowHandle;

                        this.ActivateWindow(this.hndCalendar);
                    }
                    else
                    {
                        this.sHeaderMsg = RM.Msg(RM.Text.KalenderKO);
                    }
                }
                catch (Win32Exception exc)
                {
                    // A failed launch shows a message and returns without sending the greeting.
                    TrayMsg(RM.Msg(RM.Text.CantRunPresenter));
                    Tracing.Write(TracingLevel.error, StartCalendar.StartInfo.WorkingDirectory, exc);
                    return;
                }
            }
            try
            {
                TrayMsg(RM.Msg(RM.Text.CalendarStart));
                // The greeting is sent both after a launch, including a timed-out one, and when
                // the presenter was already running.
                sendIPC("Hallo Kalender?", Signal.IPC.Server_hello_Is_anyone_there);
            }
            catch (InvalidOperationException exc)
            {
                Tracing.Write(TracingLevel.error, "Kalender stop: ", exc);
            }
        }


        /// <summary>
        /// Recomputed over the current memory map on each read; the result is cast unchecked to
        /// Int16, so a value of 0xFFFF becomes -1.
        /// </summary>
        internal Int16 CRC16
        {
            get
            {
                return (Int16)DalSemi.Utils.CRC16.compute(this.miButton.MemoryMap);
            }
        }


        //onRequest erhält die aktuellen Kommandos von der Calendar Applikation
        //Zwischen Server und Kalender läuft die gesamte Kommunikation auf Signalbasis

        private delegate void onRequestDelegate(object sender, SyrevikEventArgs e);
        public void onRequest(object sender, SyrevikEventArgs e)
        {
            try
            {
                Tracing.Write(TracingLevel.info, string.Format("Msg{2} IPC->Server({1}): {0}", e.ErrNo.ToString(), Process.GetCurrentProcess().Id, e.CRC));
                // Every incoming message releases a waiting sendIPC, even one dropped below
                // because USB is disconnected.
                PresenterDataACK = true;
                // While USB is disconnected all commands are dropped and lastIPC_Status keeps its
                // old value.
                if (this.oneWireStateMachine.USBStatus == USB.disconnected)
                {
                    Tracing.Write(TracingLevel.info, "USB not connected");
                    return;
                }
                this.lastIPC_Status = (Signal.IPC)e.ErrNo;
                Signal.IPC receivedCommand = (Signal.IPC)e.ErrNo;
                switch (receivedCommand)
                {


                    /* Kalendermeldung */
                    case Signal.IPC.Kalender:
                        break;

                    case Signal.IPC.P4_ClientAndServerRUnning:
                        // Queues a read and reads the message as three colon-separated parts;
                        // "x:NoStopMission:de-CH" gives stopMission false and language de-CH,
                        // while any other part count leaves both unchanged.
                        this.oneWireStateMachine.handle_iButton = iButton.Read;
                        this.enableStartCalendar = false;
                        string[] parts = e.Message.Split(':');
                        if (parts.Length == 3)
                        {
                            this.stopMission =  parts[1] != "NoStopMission";
                            this.SetLanguage(parts[2]);
                            TrayMsg(RM.Msg(RM.Text.OldMissionFound));
                        }
                        break;



                    /* Passwort ist ok */
                    case Signal.IPC.P7_TestPressCuff:
                        // A second P7 while the first still waits returns from onRequest at once;
                        // the flag is cleared in finally even if the wait or send throws.
                        if (this.OneWireWaiting) return;
                        this.OneWireWaiting = true;
                        try
                        {
                            // The password flag is set even when the adapter is offline, in which
                            // case nothing is sent back.
                            bPasswordOk = true;
                            if (Globals.oneWireStatus == Globals.OneWireStatus.online)
                            {
                                this.sendIPC("present", Signal.IPC.P15_TMSendCommand_PressureCuff);
                                // Blocks this request until the state machine is ready, so the
                                // memory map sent next reflects its latest work.
                                this.oneWireStateMachine.WaitUntilReady();

                                sendIPC(this.miButton.MemoryMap, Signal.IPC.P8_ReturnMemoryMap, CRC16);
                            }
                        }
                        finally
                        {
                            this.OneWireWaiting = false;
                        }
                        break;

                    /* Mission starten */
                    case Signal.IPC.P10_MissonStart:
                        try
                        {
                            if (bPasswordOk)
                            {
                                // The request's Tag must be a SendMsg; any other type throws here
                                // and is reported by the catch below.
                                this.oneWireStateMachine.setMsg = (SendMsg)e.Tag;
                                this.oneWireStateMachine.handle_iButton = iButton.StartMission;
                            }
                            else
                            {
                                TrayMsg(RM.Msg(RM.Text.WrongId));
                                sendIPC(this.miButton.AdapterROM_Id, Signal.IPC.P6_WrongPressureCuff);
                            }
                        }
                        catch (Exception ex)
                        {
                            Tracing.Write(TracingLevel.error, "Fehler beim Programmieren des iButton: ", ex);
                            TrayMsg(RM.Msg(RM.Text.ErrorInOneWire) + ex.Message);
                        }
                        break;

                    /* Container-Info holen */
                    case Signal.IPC.P11_ReqestResultData:
                        try
                        {
                            Tracing.Write(TracingLevel.info, "P11 erreicht");
                            if (this.bPasswordOk)
                            {
                                // Relies on the enum order: statuses below waitForStart only show
                                // a message and send no result data.
                                if (Globals.oneWireStatus < Globals.OneWireStatus.waitForStart) this.TrayMsg(RM.Msg(RM.Text.ReatingButton));
                                else
                                {
                                    TrayMsg(RM.Msg(RM.Text.Reading));
                                    this.oneWireStateMachine.handle_iButton = iButton.Read;
                                    this.oneWireStateMachine.WaitUntilReady();
                                    // Queues a read, waits for the state machine, then replies
                                    // with the fresh memory map and its CRC16.
                                    sendIPC(this.miButton.MemoryMap, Signal.IPC.P12_SendResultData, CRC16);
                                }
                            }
                            else
                            {
                                TrayMsg(RM.Msg(RM.Text.WrongId));
                                sendIPC(this.miButton.AdapterROM_Id, Signal.IPC.P6_WrongPressureCuff);
                            }
                        }
                        catch (Exception ex)
                        {
                            Tracing.Write(TracingLevel.error, "Fehler beim Abfragen des iButton", ex);
                            this.TrayMsg(RM.Msg(RM.Text.ReatingButton));
                        }
                        break;

                    /* Mission stoppen */
                    case Signal.IPC.P13_SendMissionStop:
                        try
                        {
                            this.oneWireStateMachine.handle_iButton = iButton.StopMission;
                            TrayMsg(RM.Msg(RM.Text.StopMission));
                        }
                        catch (Exception ex)
                        {
                            Tracing.Write(TracingLevel.error, "Fehler beim Programmieren des iButton beim Stoppen: ", ex);
                            TrayMsg(RM.Msg(RM.Text.ErrorInOneWire));
                        }
                        break;

                    /* Send Command weiterleiten */
                    case Signal.IPC.P17_SendCommand:
                        // Expects "Name:value", e.g. "Language:fr-CH"; a bare "Language" without a
                        // colon throws on cmdParts[1], which the outer catch traces.
                        string[] cmdParts = e.Message.Split(':');
                        string cmd = cmdParts[0];
                        if (cmd == "Language")
                        {
                            this.SetLanguage(cmdParts[1]);
                        }
                        else
                            Tracing.Write(TracingLevel.info, "Default erreicht bei P17_SendCommand");
                        break;

                    /* Presenter shuts down */
                    case Signal.IPC.P20_Request_PresenterSetOrGetData:
                        try
                        {
                            this.enableStartCalendar = false;
                            // The presenter is gone, so the password must be confirmed again
                            // before further missions or reads.
                            this.bPasswordOk = false;
                            this.StartCalendar = null;
                            string sMsg = RM.Msg(RM.Text.KalenderClosed);
                            // Adds the running-mission note when the status is at least
                            // waitForStart and no mission is just being started.
                            if (Globals.oneWireStatus >= Globals.OneWireStatus.waitForStart && !this.oneWireStateMachine.MissionStarting)
                            {
                                sMsg += RM.Msg(RM.Text.MissionRunning);
                            }
                            TrayMsg(sMsg);
                            switch (e.Message)
                            {
                                // Both messages shut down this process: IPC is closed first, then
                                // AbortServer exits.
                                case "PresenterKillServer":
                                case "Download:ServerGoExit":
                                    Syrevik.IPC.Ipc.Exit(Syrevik.IPC.Requester.Server);
                                    this.AbortServer();
                                    break;
                                case "PresenterExit":
                                    // Stops device handling, and exits only when this server was
                                    // started with the presenter's name as first argument.
                                    this.oneWireStateMachine.handle_iButton = iButton.ignore;
                                    if (Globals.args.Length > 0)
                                        if (Globals.args[0] == Globals.Processe.Presenter.ToString()) this.AbortServer();
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Tracing.Write(TracingLevel.error, "Bei exit", ex);
                        }
                        break;

                    case Signal.IPC._unknown:
                        break;

                    /* got Signal from Presenter */
                    default:
                        // Unhandled signals are only traced as errors.
                        Tracing.Write(TracingLevel.error, string.Format("onRequest Default erreicht mit: {0}", e.ErrNo.ToString()));
                        break;

                }//switch
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.error, "Fehler bei OnRequest", ex);
            }
        }

        /// <summary>
        /// Sets the application culture from a name such as "de-DE"; if its first two letters match
        /// the default ("de-CH" when none is set), the default is used instead, so "de-DE" becomes
        /// "de-CH" and the UI culture "de".
        /// </summary>
        private void SetLanguage(string sCU)
        {
            Globals.sCU = sCU;
            if (Globals.sCUDefault == null)
                Globals.sCUDefault = "de-CH";
            // A culture name shorter than two characters makes Substring throw here; an unknown
            // name makes CultureInfo throw; callers' catch blocks trace both.
            if (Globals.sCUDefault.Substring(0, 2) == Globals.sCU.Substring(0, 2))
                Globals.sCU = Globals.sCUDefault;
            // Set for every thread: requests and their tray messages run on pool threads, and
            // Mono sets a Thread's culture only for the calling thread.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(Globals.sCU);
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(Globals.sCU.Substring(0, 2));
            foreach (ToolStripItem mi in this.mnuSysTray.Items)
            {
                // Reapplies each tray item's localized resources using the culture of the thread
                // that constructed the form.
                resources.ApplyResources(mi, mi.Name,
                          thisThread.CurrentCulture);
            }
            this.mnuSysTray.Invalidate();
        }

        private void AbortServer()
        {
            // Removes the ready lock file in the data directory before closing, then waits 500 ms
            // before ending the message loop.
            File.Delete(Globals.sDataDirectory + @"ServerReady.lck");
            this.Close();
            System.Threading.Thread.Sleep(500);
            Application.Exit();

        }
        #endregion

        #region "*** Send & Receive from Presenter *** "
        private void Wait4Presenter()
        {
            // Polls every 100 ms for at most 5000 ms; a presenter that never answers delays each
            // send by about 5 s.
            DateTime Wait4PresenterToTurnOn = DateTime.Now.AddMilliseconds(5000);
            while (DateTime.Now < Wait4PresenterToTurnOn && !this.PresenterDataACK)
            {
                Thread.Sleep(100);
            }
            // On timeout it only traces; the caller sends regardless.
            if (Wait4PresenterToTurnOn < DateTime.Now)
            {
                Tracing.Write(TracingLevel.info, "TimeOut");
            }
        }
        //Sends Signals and Messages to Calendar Application
        internal void sendIPC(byte[] bytes, Signal.IPC cmd)
        {
            // Starts with PresenterDataACK false, so the first send after startup waits unless a
            // request has already arrived.
            Wait4Presenter();
            Syrevik.IPC.Ipc.setMsg2Presenter(new SyrevikEventArgs(bytes, cmd));
            // Cleared after sending so the next send waits for the presenter's next message.
            this.PresenterDataACK = false;
        }
        internal void sendIPC(string msg, Signal.IPC cmd)
        {
            Wait4Presenter();
            Syrevik.IPC.Ipc.setMsg2Presenter(new SyrevikEventArgs(msg, cmd));
            this.PresenterDataACK = false;
        }
        internal void sendIPC(Object msg, Signal.IPC cmd, Int16 crc)
        {
            Wait4Presenter();
            Syrevik.IPC.Ipc.setMsg2Presenter(new SyrevikEventArgs(msg, cmd, crc));
            this.PresenterDataACK = false;
        }

        #endregion

        [System.Security.SecuritySafeCritical]  // auto-generated
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // IPC and USB notifications are shut down first, then FreeAdapter is queued and
                // awaited so the adapter is released before the components go.
                Syrevik.IPC.Ipc.Exit(Syrevik.IPC.Requester.Server);
                this.USBPort.Dispose();
                if (this.oneWireStateMachine != null)
                {
                    this.oneWireStateMachine.handle_iButton = iButton.FreeAdapter;
                    this.oneWireStateMachine.WaitUntilReady();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region " *** Windows Form Designer generated code *** "
        /// <summary>
        /// Builds the tray menu in display order and wires its handlers; the form itself stays
        /// invisible with opacity 0, no border, no taskbar entry and minimized.
        /// </summary>
        internal void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServer));

            this.mnuSysTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSysTrayHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysTraySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSysTrayAutoStartStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysTraySend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysTrayReleaseAdapter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysTrayExit = new System.Windows.Forms.ToolStripMenuItem();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timButtonSearch = new System.Windows.Forms.Timer(this.components);

            this.mnuSysTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuSysTray
            // 
            this.mnuSysTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSysTrayHeader,
            this.mnuSysTraySeparator,
            this.mnuSysTrayAutoStartStop,
            this.mnuSysTraySend,
            this.mnuSysTrayReleaseAdapter,
            this.mnuSysTrayExit});
            this.mnuSysTray.Name = "mnuSysTray";
            resources.ApplyResources(this.mnuSysTray, "mnuSysTray");
            // 
            // mnuSysTrayHeader
            // 
            resources.ApplyResources(this.mnuSysTrayHeader, "mnuSysTrayHeader");
            this.mnuSysTrayHeader.Name = "mnuSysTrayHeader";
            // 
            // mnuSysTraySeparator
            // 
            this.mnuSysTraySeparator.Name = "mnuSysTraySeparator";
            resources.ApplyResources(this.mnuSysTraySeparator, "mnuSysTraySeparator");
            // 
            // mnuSysTrayAutoStartStop
            // 
            this.mnuSysTrayAutoStartStop.Checked = true;
            this.mnuSysTrayAutoStartStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuSysTrayAutoStartStop.Name = "mnuSysTrayAutoStartStop";
            resources.ApplyResources(this.mnuSysTrayAutoStartStop, "mnuSysTrayAutoStartStop");
            this.mnuSysTrayAutoStartStop.Click += new System.EventHandler(this.mnuSysTrayAutoStartStop_Click);
            // 
            // mnuSysTraySend
            // 
            resources.ApplyResources(this.mnuSysTraySend, "mnuSysTraySend");
            this.mnuSysTraySend.Name = "mnuSysTraySend";
            this.mnuSysTraySend.Click += new System.EventHandler(this.mnuSysTraySend_Click);
            // 
            // mnuSysTrayReleaseAdapter
            // 
            this.mnuSysTrayReleaseAdapter.Name = "mnuSysTrayReleaseAdapter";
            resources.ApplyResources(this.mnuSysTrayReleaseAdapter, "mnuSysTrayReleaseAdapter");
            this.mnuSysTrayReleaseAdapter.Click += new System.EventHandler(this.mnuSysTrayReleaseAdapter_Click);
            // 
            // mnuSysTrayExit
            // 
            this.mnuSysTrayExit.DoubleClickEnabled = true;
            this.mnuSysTrayExit.Name = "mnuSysTrayExit";
            resources.ApplyResources(this.mnuSysTrayExit, "mnuSysTrayExit");
            this.mnuSysTrayExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.trayIcon, "trayIcon");
            this.trayIcon.ContextMenuStrip = this.mnuSysTray;
            this.trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trayIcon_MouseDoubleClick);
            // 
            // timButtonSearch
            // 
            this.timButtonSearch.Interval = 1000;
            // 
            // FrmServer
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmServer";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.mnuSysTray.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region installOWDriver
        internal void InstallOneWireDriver()
        {
            sHeaderMsg = RM.Msg(RM.Text.NeedUpdate);
            trayIcon.BalloonTipText = RM.Msg(RM.Text.OneWireDriverInstall);
            trayIcon.ShowBalloonTip(3);

            Tracing.Write(TracingLevel.info, string.Format("Install OS-Version {0}", Environment.OSVersion.Version));

            // Picks the driver package by OS version: major 6 takes the newer one, major 5
            // continues below, and any other version shows a message, waits 10 s and exits.
            switch (Environment.OSVersion.Version.Major)
            {
                case 5://win2000 or XP
                    break;
                case 6://win7/8
                    Tracing.Write(TracingLevel.info, "win7/8");
                    InstallOWDriver(true);
                    return;
                default:
                    Tracing.Write(TracingLevel.error, "Unknown Operating System Environment.OSVersion.Version.Major = " + Environment.OSVersion.Version.Major);
                    trayIcon.BalloonTipText = RM.Msg(RM.Text.UnknOS);
                    trayIcon.ShowBalloonTip(3);
                    Thread.Sleep(10000);
                    Application.Exit();
                    return;
            }
            // Major 5 with minor 0 takes the older package.
            if (Environment.OSVersion.Version.Minor == 0)
            {
                Tracing.Write(TracingLevel.info, "win200");
                InstallOWDriver(false);
                return;
            }
            string[] ss = new string[] { "Service Pack" };
            // "Service Pack 2" splits into the single entry " 2", which TryParse reads as 2
            // (leading space allowed), giving the older package; "Service Pack 3" gives the newer
            // one; an empty string yields no entries and the newer package.
            ss = Environment.OSVersion.ServicePack.Split(ss, StringSplitOptions.RemoveEmptyEntries);
            if (ss.Length != 1)
            {
                Tracing.Write(TracingLevel.error, string.Format("XP-ServicePack nicht erkennbar: {0} Versuch mit neuer Version von OneWiireDriver", Environment.OSVersion.ServicePack));
                InstallOWDriver(true);
                return;

            }
            int spL;
            if (Int32.TryParse(ss[0], out spL))
            {
                if (spL < 3)
                {
                    InstallOWDriver(false);
                    Tracing.Write(TracingLevel.info, "XP SP1/2");
                    return;
                }
                else
                {
                    Tracing.Write(TracingLevel.info, "XP SP3");
                    InstallOWDriver(true);
                    return;
                }
            }
            else
            {
                Tracing.Write(TracingLevel.error, string.Format("XP-ServicePack nicht erkennbar: {0} in {1} Versuch mit neuer Version von OneWiireDriver", Environment.OSVersion.ServicePack, ss[0]));
                InstallOWDriver(true);
                return;

            }
        }

        internal void InstallOWDriver(bool bNeu)
        {
            Process pInstall = new Process();
            string sPath = Application.StartupPath + "\\OneWireDriver";
            // The newer v403 package comes in an x64 or x86 build chosen by InternalCheckIsWow64;
            // the older v400 package has only x86.
            if (bNeu)
            {
                if (Utilities.InternalCheckIsWow64())
                    pInstall.StartInfo.FileName = sPath + "\\install_1_wire_drivers_x64_v403.msi";
                else
                    pInstall.StartInfo.FileName = sPath + "\\install_1_wire_drivers_x86_v403.msi";
            }
            else
                pInstall.StartInfo.FileName = sPath + "\\install_1_wire_drivers_x86_v400.msi";
            try
            {
                if (pInstall.Start())
                {
                    trayIcon.BalloonTipText = RM.Msg(RM.Text.OneWireInstall);
                    Tracing.Write(TracingLevel.info, "Install gestartet mit " + pInstall.StartInfo.FileName);
                    trayIcon.ShowBalloonTip(3);
                    // Waits at most 60 s for the installer, then probes the library again; if it
                    // still cannot load, shows a message, waits 10 s and exits.
                    pInstall.WaitForExit(60000);
                    try
                    {
                        DalSemi.OneWire.AccessProvider.GetAdapter("{DS9490}");
                    }
                    catch (DllNotFoundException ex)
                    {
                        Tracing.Write(TracingLevel.error, string.Format("Installation fehlgeschlagen mit {0}", pInstall.StartInfo.FileName), ex);
                        trayIcon.BalloonTipText = RM.Msg(RM.Text.ServerStart);
                        trayIcon.ShowBalloonTip(3);
                        Thread.Sleep(10000);
                        Application.Exit();
                    }
                }
                else
                {
                    // A start that returns false only reports; the program goes on without a
                    // driver.
                    Tracing.Write(TracingLevel.error, "pInstall.Start() schlug fehl mit " + pInstall.StartInfo.FileName);
                    trayIcon.BalloonTipText = RM.Msg(RM.Text.ServerStart);
                    trayIcon.ShowBalloonTip(3);
                }
            }
            catch (DalSemi.OneWire.Adapter.AdapterException )
            {
            }
            catch (Exception ex)
            {
                // Any other exception during installation is traced, shown, and followed by a 10 s
                // wait and exit, while an AdapterException is dropped silently.
                Tracing.Write(TracingLevel.error, "Problem beim Installieren von " + pInstall.StartInfo.FileName, ex);
                trayIcon.BalloonTipText = RM.Msg(RM.Text.ServerStart);
                trayIcon.ShowBalloonTip(3);
                Thread.Sleep(10000);
                Application.Exit();
            }
        }
        #endregion

    }
}
