/*
 * Presents cycle and temperature data in the main WinForms window and keeps the grid, the chart,
 * the tree and the model in step. PresenterInit builds the forms, reads registry settings, wires
 * the handlers and loads the stored cycle; Dispose, reached through PresenterDistroy when the main
 * form closes, unhooks them again. Data2dgvCyclus copies day details into dgvCyclus cell Tags,
 * DisplaySeries draws the chart from those Tags, and the menu and dialog handlers write edits to
 * both, raise DayChangedEvent and record the write through Model.Data.Do. onRequest answers
 * import, data and IPC server messages on the UI thread. Static fields, Globals.iZyklusDisplayed
 * and Globals.htiCell are shared by all of it.
 */
#region using

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Data;

using DalSemi.Utils;

using Dundas.Charting.WinControl;

using Syrevik;
using Syrevik.OneWire;
using Syrevik.Utils;
using Syrevik.UI.Forms;
using Syrevik.IPC;
using Syrevik.Model;
using Syrevik.Core;

#endregion


namespace Syrevik.Presenter
{
	/// <summary>
	/// All state is static, so there is one presenter per process; PresenterInit refuses a second
	/// start through bPresenterRunning, and Dispose tears the shared fields down.
	/// </summary>
	public static class Presenter
	{
		#region Definitionen für dieses Modul

		/// <summary>
		/// Main window, created in PresenterInit and mirrored into Globals.frmSyrevik; Dispose sets
		/// it to null, and nearly every method here dereferences it.
		/// </summary>
		public static FrmSyrevik frmSyrevik;
		/// <summary>
		/// Dialog for the Fluss row, built once in SetFrmSyrevikHandler and reused for every edit;
		/// its radio-button captions also seed the GMHals masks.
		/// </summary>
		public static FrmRowGMHals frmRowGMHals;
		/// <summary>
		/// Chart window for device temperatures drawn by DisplayTempsInStatus; PresenterInit
		/// creates it and shows and hides it once.
		/// </summary>
		public static FrmStatusTemps frmStatusTemps;
		/// <summary>
		/// Created in PresenterInit; the night chart itself is drawn on Globals.frmNightTemps,
		/// which DisplayNightTemps creates again when it is null or disposed.
		/// </summary>
		public static FrmNightTemps frmNightTemps;
		/// <summary>
		/// Index of the cycle node under the Calendar root that is on screen; written by
		/// DisplaySeries, DisplayZyklus and Data2tvMaster, and stored as the registry value
		/// ZyklusID.
		/// </summary>
		private static int tvNodeDisplayed;
		/// <summary>
		/// Set at the end of PresenterInit and cleared by Dispose, so the teardown runs at most
		/// once even when Dispose is reached twice.
		/// </summary>
		private static bool bDisposible;
		/// <summary>
		/// Mouse-down arguments on the calendar chart, null while no button is held;
		/// chtCalendar_MouseMove drags the measuring lines only while it is set.
		/// </summary>
		private static MouseEventArgs mouseMoveStart;

		/// <summary>
		/// Remembered answers of ErrMsg dialogs, keyed by caption; DialogResult.None marks a
		/// caption that has been shown but not answered for good.
		/// </summary>
		internal static Dictionary<string, DialogResult> dicMsgBox = new Dictionary<string, DialogResult>();

		/// <summary>
		/// When false, PresenterInit prepares everything but does not run the message loop for the
		/// main form.
		/// </summary>
		private static bool bShow = true;
		private static bool bPresenterRunning = false;


		/// <summary>
		/// Device data shared by the IPC handlers: the NoToast and iPCButtonTemps branches of
		/// onRequest load the received memory map into it before IPCDatenEinfügen or
		/// DisplayTempsInStatus read from it.
		/// </summary>
		public static Container41 miButton = new Container41();
		/// <summary>
		/// Window caption taken after start; onRequest appends " *" to it on a Data Modified signal
		/// and restores it on UnModified.
		/// </summary>
		private static string sHeader = "";

		/// <summary>
		/// Carries the grid cell (cycle, row, day) that changed to DayChangedEvent subscribers.
		/// </summary>
		public class DayEventArgs : EventArgs
		{
			private CellIndex mCellIndex;

			public DayEventArgs(CellIndex cellIndex)
			{
				mCellIndex = cellIndex;
			}

			public CellIndex cellIndex
			{
				get { return mCellIndex; }
			}
		}

		private enum CervixPerception
		{
			Visibility = 0,
			Feeling = 1,
		}

		public delegate void DayEventHandler(object sender, DayEventArgs e);

		/// <summary>
		/// Raised with the sender string "Presenter" for each changed grid cell, from the fill,
		/// edit and clear paths alike; the call sites invoke it directly.
		/// </summary>
		public static event DayEventHandler DayChangedEvent;

		/// <summary>
		/// Indexes of the two root nodes of tvMaster; the code uses them both as node indexes and
		/// to switch on a node's parent index.
		/// </summary>
		public enum Master
		{
			Settings = 0,
			Calendar = 1,
		}

		/// <summary>
		/// Indexes into chtCalendar.Series, so the order must match the series order in the chart;
		/// chtCalendar_MouseClick also compares a series Name with Series.NightTemps.ToString().
		/// </summary>
		public enum Series
		{
			Syrevik = 0,
			Messzeit = 1,
			Manual = 2,
			NightTemps = 3,
			Messlinien = 4,
			firsthM = 5,
			DaySelect = 6,
			Title = 7,
		}

		/// <summary>
		/// Delegate types used to re-enter a method on the UI thread through Control.Invoke.
		/// </summary>
		private delegate void ShowTempInStatusDelegate(Container41 miButton);
		private delegate void onRequestDelegate(object sender, SyrevikEventArgs e);
		#endregion


		/// <summary>
		/// Returns false without doing anything on a second call. The steps run in a fixed order:
		/// forms and registry values, handlers and view settings, command and resource setup, tree
		/// and data load, IPC start; with bShowWindow true the call then blocks in Application.Run
		/// until the main form closes and only then returns true.
		/// </summary>
		public static bool PresenterInit(bool bShowWindow)
		{
			Tracing.Write(TracingLevel.PRESENTER, "Presenter vor ServerStart");

			if (bPresenterRunning) return false;
			bPresenterRunning = true;
			bShow = bShowWindow;

			FrmSplashScreen.ShowSplashScreen();

			// Registry defaults: OneWire off, cycle length kept at its current Globals value and
			// cycle 0 as the one to show.
			frmSyrevik = new FrmSyrevik(Globals.sTitle);
			Globals.frmSyrevik = frmSyrevik;
			Globals.OneWireEnabled = Reg.GetValue("RegOneWireEnabled", false);
			Globals.maximaleZyklusLaenge = Reg.GetValue("RegCyclusMaxDays", Globals.maximaleZyklusLaenge);
			Globals.iZyklusDisplayed = Reg.GetValue("ZyklusID", 0);

			frmNightTemps = new FrmNightTemps();
			frmStatusTemps = new FrmStatusTemps();

			// The server is started only when OneWire is enabled in the registry. Otherwise it
			// starts later, when a cycle of type "TalvoVik Syrevik" is saved.
			if (Globals.OneWireEnabled) startServer(Globals.Processe.Presenter);

			// A temporary FrmRowCervix supplies the tooltip texts: for checkbox i the text after
			// the first ':' of its caption, up to any second one, so a caption "X: Y" gives " Y".
			// A caption without ':' throws, which is only traced and leaves the remaining tooltips
			// as they were; the loop expects the first controls of the form to be those checkboxes
			// in order.
			FrmRowCervix frmCervix = new FrmRowCervix();
			try
			{
				for (int i = 0; i < Globals.frmRowCervixTooltips.Length; i++)
					Globals.frmRowCervixTooltips[i] = ((CheckBox)frmCervix.Controls[i]).Text.Split(':')[1];
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "Einrichtung Cervix-tooltips", ex);
			}
			frmCervix.Close();

			Commands.CommandsInit();
			DayChanged.DayChangedInit();
			SetFrmSyrevikHandler();
			frmSyrevik.mnuSupportButtonData.Visible = false;

			RM.init();

			sHeader = frmSyrevik.Text;
			bDisposible = true;

			// Reads RegCyclusMaxDays again; the chained assignment resets
			// Globals.maximaleZyklusLaenge and puts the same value into the numeric box, which
			// throws if the value lies outside the box's Minimum..Maximum.
			frmSyrevik.nudCyclusLength.Value = Globals.maximaleZyklusLaenge = Reg.GetValue("RegCyclusMaxDays", Globals.maximaleZyklusLaenge);

			Events.OnPresenterRequestEvent += onRequest;
			Events.OnPresenterFormsRequestEvent += onFormsRequest;

			// Selects the stored cycle and fills the grid before the model read with Refresh.All
			// is requested.
			Data2tvMaster(true);

			Data.Do("", Data.Command.Read, Data.Refresh.All, null);

			frmSyrevik.SampleInterval = Reg.GetValue("SampleRate", 1);

			// Show followed by Hide forces the window handle to be created; without a handle,
			// InvokeRequired in DisplayTempsInStatus reports false even when it is called from
			// another thread.
			frmStatusTemps.Show();
			frmStatusTemps.Hide();

			Ipc.Init(Requester.Main);

			// Runs the cycle wizard command once at every start, with null sender and arguments.
			Commands.mnuCyclusWizard_Click(null, null);
			Globals.bAnalysis = Reg.GetValue("NFPAnalysis", false);

			// Application.Run blocks here; the registry reads above already took effect, and the
			// return value true is seen only after the form closes.
			if (bShow) Application.Run(frmSyrevik);
			return true;
		}

		/// <summary>
		/// Starts SyrevikServer.exe only while fewer than two processes named "Syrevik" (or the
		/// configured host process name) are running. That count includes this process itself.
		/// </summary>
		public static void startServer(Globals.Processe Starter)
		{
			// Counting walks every running process; a debugger host is counted under
			// Globals.processVSHostName when that name is set, so this process itself is among the
			// instances.
			int iInstances = 0;
			Process[] processes = Process.GetProcesses();
			foreach (Process p in processes)
			{
				if (Globals.processVSHostName != null)
					if (Utilities.ProcessName(p) == Globals.processVSHostName) iInstances++;
				if (Utilities.ProcessName(p) == "Syrevik") iInstances++;
			}
			if (iInstances < 2)
			{
				try
				{
					Globals.pServer = new Process();
					// A thread name can be set only once, hence the check; an already named thread
					// keeps its name.
					if (Thread.CurrentThread.Name == null)
						Thread.CurrentThread.Name = "Presenter";

					Globals.pServer.StartInfo.FileName = "SyrevikServer.exe";
					// A startup path containing "Release" runs the server from a fixed working
					// directory; any other path runs it from the application folder.
					if (Application.StartupPath.Contains("Release"))
						Globals.pServer.StartInfo.WorkingDirectory = "D:\\Eigene Dokumente\\Visual Studio 2013\\Projects\\Syrevik\\Syrevik.Server\\bin\\x86\\Release";
					else
						Globals.pServer.StartInfo.WorkingDirectory = Application.StartupPath;
					// The starter enum's name is the only command-line argument, e.g.
					// Globals.Processe.Presenter gives "Presenter".
					Globals.pServer.StartInfo.Arguments = Starter.ToString();
					Globals.pServer.Start();
					Tracing.Write(TracingLevel.PRESENTER, String.Format("{0} gestartet", Globals.pServer.StartInfo.FileName));
				}
				catch (Exception ex)
				{
					Tracing.Write(TracingLevel.PRESENTER, "Starten Server Exception", ex);
				}
			}
			// Brings the main window forward whether or not a server was started; before
			// PresenterInit has created the form this is skipped.
			if (frmSyrevik != null)
				frmSyrevik.Activate();

		}

		/// <summary>
		/// Shows a modeless splash and pumps messages until something sets its DialogResult to OK,
		/// then activates the main window.
		/// </summary>
		public static void showSplash()
		{
			FrmSplashScreen frmSplash = new FrmSplashScreen();

			frmSplash.Show();
			while (frmSplash.DialogResult != DialogResult.OK)
				Application.DoEvents();

			frmSyrevik.Activate();
		}

		/// <summary>
		/// Wires the main form's handlers and loads view settings from the registry. Everything
		/// runs in one try block, so an exception part way leaves the later handlers unattached and
		/// the later settings unread, with only a trace entry.
		/// </summary>
		public static void SetFrmSyrevikHandler()
		{
			try
			{
				// Unlike FormClosed, these handlers are added without a removal first; each
				// further call of this method attaches them again.
				frmSyrevik.Load += frmSyrevik_Load;
				// The form itself is not rebuilt by a language switch: its closing handler is attached once.
				frmSyrevik.FormClosed -= PresenterDistroy;
				frmSyrevik.FormClosed += PresenterDistroy;
				frmSyrevik.lstCyclusDetails.ColumnWidthChanged += lstCyclusDetails_ColumnWidthChanged;
				frmSyrevik.lstCyclusDetails.ColumnReordered += lstCyclusDetails_ColumnReordered;
				frmSyrevik.lstCyclusDetails.MouseClick += lstCyclusDetails_MouseClick;

				frmSyrevik.chtCalendar.MouseClick += chtCalendar_MouseClick;
				frmSyrevik.chtCalendar.MouseMove += chtCalendar_MouseMove;
				frmSyrevik.chtCalendar.MouseDown += chtCalendar_MouseDown;
				frmSyrevik.chtCalendar.MouseUp += chtCalendar_MouseUp;

				frmSyrevik.mnuFileImportNFP.Click += Events.OnPresenterFormsRequest;
				frmSyrevik.tvMaster.NodeMouseHover += tvMaster_NodeMouseHover;
				frmSyrevik.tvMaster.NodeMouseClick += tvMaster_NodeMouseClick;
				// Double-click goes to the same handler as a single click.
				frmSyrevik.tvMaster.NodeMouseDoubleClick += tvMaster_NodeMouseClick;
				frmSyrevik.mnuCyclusTreeSelect.Click += mnuCyclusTreeSelect_Click;
				frmSyrevik.mnuCyclusTreeRemove.Click += mnuCyclusTreeRemove_Click;
				// The tree's context menu and the main menu share one remove handler and one add
				// handler.
				frmSyrevik.mnuCyclusDelete.Click += mnuCyclusTreeRemove_Click;
				frmSyrevik.mnuCyclusTreeAdd.Click += mnuCyclusTreeAdd_Click;
				frmSyrevik.mnuCyclusAdd.Click += mnuCyclusTreeAdd_Click;

				// All row menu items go to mnuRowClick, which reads the value from the item's Name
				// after '_', e.g. mnuRowGV_2 gives 2; the mnuFruchtbarkeit items are turned away
				// there.
				frmSyrevik.mnuRowBlutung_0.Click += mnuRowClick;
				frmSyrevik.mnuRowBlutung_1.Click += mnuRowClick;
				frmSyrevik.mnuRowBlutung_2.Click += mnuRowClick;
				frmSyrevik.mnuRowBlutung_3.Click += mnuRowClick;
				frmSyrevik.mnuRowBlutung_4.Click += mnuRowClick;
				frmSyrevik.mnuRowGV_0.Click += mnuRowClick;
				frmSyrevik.mnuRowGV_1.Click += mnuRowClick;
				frmSyrevik.mnuRowGV_2.Click += mnuRowClick;
				frmSyrevik.mnuRowBS_0.Click += mnuRowClick;
				frmSyrevik.mnuRowBS_1.Click += mnuRowClick;
				frmSyrevik.mnuRowBS_2.Click += mnuRowClick;
				frmSyrevik.mnuRowBS_3.Click += mnuRowClick;
				frmSyrevik.mnuRowMittelschmerz_0.Click += mnuRowClick;
				frmSyrevik.mnuRowMittelschmerz_1.Click += mnuRowClick;
				// mnuTemps items go to mnuChartClick, which reads its target row from the Name
				// suffix the same way, so _0, _1 and _2 must match TempTyp values.
				frmSyrevik.mnuTemps_2.Click += mnuChartClick;
				frmSyrevik.mnuTemps_0.Click += mnuChartClick;
				frmSyrevik.mnuTemps_1.Click += mnuChartClick;
				frmSyrevik.mnuFruchtbarkeit_0.Click += mnuRowClick;
				frmSyrevik.mnuFruchtbarkeit_2.Click += mnuRowClick;
				frmSyrevik.mnuFruchtbarkeit_1.Click += mnuRowClick;
				frmSyrevik.mnuFruchtbarkeit_3.Click += mnuRowClick;
				frmSyrevik.mnuFruchtbarkeit_4.Click += mnuRowClick;
				frmSyrevik.mnuFruchtbarkeit_5.Click += mnuRowClick;

				//fix für tabelle .net 4
				frmSyrevik.tabSelect.ItemSize = new Size(1, 1);
				// Restores the column widths and order stored by ColumnReihenfolge("set").
				ColumnReihenfolge("get");

				frmRowGMHals = new FrmRowGMHals();
				//dictionary für GM - Hals
				for (int i = 0; i < 4; i++)
				{
					// Fills the GMHals masks from the dialog captions: gbFest gives slots 0..2,
					// gbOeffnung 3..6 and gbLage 7..10, each with the group caption and the i-th
					// control's text. The Fluss case of mnuRowClick adds mask[i], mask[i + 3] and
					// mask[i + 7] in the same slot order.
					if (i < 3) Model.Data.GMHals.SetMask(i, frmRowGMHals.gbFest.Text, frmRowGMHals.gbFest.Controls[i].Text);
					Model.Data.GMHals.SetMask(i + 3, frmRowGMHals.gbOeffnung.Text, frmRowGMHals.gbOeffnung.Controls[i].Text);
					Model.Data.GMHals.SetMask(i + 7, frmRowGMHals.gbLage.Text, frmRowGMHals.gbLage.Controls[i].Text);
				}
				// Defaults are a stop time of 08:00 and a window of -7 hours, so the start picker
				// shows 01:00; the stop picker then gets one tick more than ZStop and the start
				// picker is set again from ZStop.
				frmSyrevik.dtpZStop.Value = Globals.ZStop = Reg.GetValue("RegZStop", new DateTime(2000, 1, 1, 8, 0, 0));
				frmSyrevik.dtpZStart.Value = Globals.ZStop.Add(Globals.ZWindow = Reg.GetValue("RegZWindow", new TimeSpan(-7, 0, 0)));
				frmSyrevik.dtpZStop.Value = Globals.ZStop.AddTicks(1);
				frmSyrevik.dtpZStart.Value = Globals.ZStop.Add(Globals.ZWindow);

				// Wake measuring time defaults to 05:00.
				frmSyrevik.dtpTimeOfTemp.Value = Globals.Messzeit = Reg.GetValue("RegTimeTemp", new DateTime(2000, 1, 1, 5, 0, 0));

				// DiagramTempHigh is stored in tenths of a degree, with a negative sign meaning an
				// automatic maximum: the default -376 gives dTmax -37.6, the box shows 37.6 and
				// chkAutoMax is checked. DiagramTempLow 350 gives dTmin 35.0.
				frmSyrevik.nudTempHigh.Value = (decimal)Math.Abs(Globals.dTmax = Reg.GetValue("DiagramTempHigh", -376) / 10d);
				frmSyrevik.nudTempLow.Value = (decimal)(Globals.dTmin = Reg.GetValue("DiagramTempLow", 350) / 10d);
				frmSyrevik.chkAutoMax.Checked = (Globals.dTmax < 0);
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "SetFrmSyrevikHandler", e);
			}
		}

		/// <summary>
		/// Restores the lifetime bar width and device counter that IPCDatenEinfügen stored in the
		/// registry.
		/// </summary>
		private static void frmSyrevik_Load(object sender, EventArgs e)
		{
			frmSyrevik.pnlBar.Width = Reg.GetValue("Lebensdauer", 0);
			frmSyrevik.lblLebensDauer.Text = Reg.GetValue("DeviceCounter", 0).ToString();
		}

		private static void lstCyclusDetails_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			ColumnReihenfolge("set");
		}

		private static void lstCyclusDetails_ColumnReordered(object sender, ColumnReorderedEventArgs e)
		{
			// The event comes before the columns take their new DisplayIndex: the order is stored after it.
			frmSyrevik.BeginInvoke(new MethodInvoker(delegate { ColumnReihenfolge("set"); }));
		}

		/// <summary>
		/// "set" stores each column's DisplayIndex and Width as space-separated lists with a
		/// trailing space, e.g. three columns give "0 2 1 " and "80 120 60 "; any other argument
		/// reads them back. Reading does nothing when the stored width string is empty and parses
		/// entry i for column i, so a list with fewer entries than columns throws.
		/// </summary>
		public static void ColumnReihenfolge(string sFunction)
		{
			string sOrder = null;
			string sWidth = null;
			if (sFunction == "set")
			{
				foreach (ColumnHeader col in frmSyrevik.lstCyclusDetails.Columns)
				{
					sOrder += col.DisplayIndex.ToString() + " ";
					sWidth += col.Width.ToString() + " ";
				}
				Reg.SetValue("CyclusDetailsColumnsOrder", sOrder);
				Reg.SetValue("CyclusDetailsColumnsWidth", sWidth);
			}
			else
			{
				sOrder = Reg.GetValue("CyclusDetailsColumnsOrder");
				sWidth = Reg.GetValue("CyclusDetailsColumnsWidth");
				if (sWidth == "") return;
				string[] width = sWidth.Split(' ');
				string[] order = sOrder.Split(' ');

				for (int i = 0; i < frmSyrevik.lstCyclusDetails.Columns.Count; i++)
				{
					frmSyrevik.lstCyclusDetails.Columns[i].Width = int.Parse(width[i]);
					frmSyrevik.lstCyclusDetails.Columns[i].DisplayIndex = int.Parse(order[i]);
				}
			}
		}

		/// <summary>
		/// FormClosed handler: tells IPC that the main requester leaves, then releases the
		/// presenter's state.
		/// </summary>
		public static void PresenterDistroy(object sender, FormClosedEventArgs e)
		{
			Ipc.Exit(Requester.Main);
			Dispose();
		}

		/// <summary>
		/// Drops the message-box memory, the Fluss dialog and the grid rows, detaches the form
		/// handlers listed below, clears frmSyrevik and removes both request subscriptions.
		/// </summary>
		public static void Dispose()
		{
			if (!bDisposible) return;
			bDisposible = false;
			dicMsgBox = null;
			frmRowGMHals = null;
			rowCyclus = null;

			if (frmSyrevik != null)
			{
				frmSyrevik.dgvCyclus.MouseUp -= Commands.dgvCyclus_MouseClick;
				frmSyrevik.mnuFileImportNFP.Click -= Events.OnPresenterFormsRequest;
				frmSyrevik.tvMaster.NodeMouseClick -= tvMaster_NodeMouseClick;
				frmSyrevik.lstCyclusDetails.MouseClick -= lstCyclusDetails_MouseClick;
				frmSyrevik.mnuCyclusTreeSelect.Click -= mnuCyclusTreeSelect_Click;
				frmSyrevik.mnuCyclusTreeRemove.Click -= mnuCyclusTreeRemove_Click;
				frmSyrevik.mnuCyclusDelete.Click -= mnuCyclusTreeRemove_Click;
				frmSyrevik.mnuCyclusTreeAdd.Click -= mnuCyclusTreeAdd_Click;
				frmSyrevik.mnuCyclusAdd.Click -= mnuCyclusTreeAdd_Click;

				frmSyrevik.mnuRowBlutung_0.Click -= mnuRowClick;
				frmSyrevik.mnuRowBlutung_1.Click -= mnuRowClick;
				frmSyrevik.mnuRowBlutung_2.Click -= mnuRowClick;
				frmSyrevik.mnuRowBlutung_3.Click -= mnuRowClick;
				frmSyrevik.mnuRowBlutung_4.Click -= mnuRowClick;
				frmSyrevik.mnuRowGV_0.Click -= mnuRowClick;
				frmSyrevik.mnuRowGV_1.Click -= mnuRowClick;
				frmSyrevik.mnuRowGV_2.Click -= mnuRowClick;
				frmSyrevik.mnuRowBS_0.Click -= mnuRowClick;
				frmSyrevik.mnuRowBS_1.Click -= mnuRowClick;
				frmSyrevik.mnuRowMittelschmerz_0.Click -= mnuRowClick;
				frmSyrevik.mnuRowMittelschmerz_1.Click -= mnuRowClick;
			}
			frmSyrevik = null;
			Commands.CommandDistroy();
			Events.OnPresenterRequestEvent -= onRequest;
			Events.OnPresenterFormsRequestEvent -= onFormsRequest;
		}

		delegate void IPCDatenEinfügenDelegate();
		/// <summary>
		/// Applies a memory map already loaded into miButton: updates the lifetime and counter
		/// displays, checks the sample counter against the stored one and, when validateTemps
		/// accepts the data, hands the temperatures to Commands.SetTempsIntoCalendar. Calls from
		/// another thread re-run it on the UI thread through Invoke, which blocks the caller until
		/// it finishes.
		/// </summary>
		public static void IPCDatenEinfügen()
		{
			if (frmSyrevik.InvokeRequired)
			{
				frmSyrevik.Invoke(new IPCDatenEinfügenDelegate(IPCDatenEinfügen));
				return;
			}
			try
			{
				frmSyrevik.WaitCursor(true);
				Tracing.write_iButtonData(miButton.MemoryMap);

				// The lifetime bar is one pixel per 600 samples, capped at 280: 90,000 samples
				// give 150 and 200,000 give 333, shown as 280.
				int lebensdauer = miButton.DeviceSampleCounter / 600;
				frmSyrevik.pnlBar.Width = (lebensdauer > 280 ? 280 : lebensdauer);
				// The old counter is read before the new one is stored, so the plausibility check
				// below compares against the previous download.
				int iOldCount = Reg.GetValue("DeviceCounter", 0);
				Reg.SetValue("Lebensdauer", lebensdauer);

				if (miButton.DeviceSampleCounter > 100000)
				{
					frmSyrevik.stiButtonSetText(null);
				}
				// A counter below 1 or more than 4096 above the stored value asks the user; e.g.
				// stored 10,000 and read 15,000 exceeds 14,096 and prompts. Cancel sets an error
				// status and returns before the counter is stored and the temperatures are loaded;
				// OK goes on as normal.
				if (miButton.DeviceSampleCounter < 1 || miButton.DeviceSampleCounter > iOldCount + 4096)
				{
					DialogResult dl = MessageBox.Show(RM.Msg(RM.Text.iBtnCntrErrMsg, iOldCount, miButton.DeviceSampleCounter), RM.Msg(RM.Text.iBtnCntrErrTitle), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dl == DialogResult.Cancel)
					{
						Globals.icoStatus = Globals.icons.Error;
						Globals.sStatusText = RM.Msg(RM.Text.iBtnCntrErrStatus);
						return;
					}
				}
				frmSyrevik.lblLebensDauer.Text = miButton.DeviceSampleCounter.ToString();
				Reg.SetValue("DeviceCounter", miButton.DeviceSampleCounter);
				Tracing.Write(TracingLevel.PRESENTER, String.Format("DeviceSampleCounter={0}, Interval={1}", miButton.DeviceSampleCounter,
						miButton.SampleRate));

				// The assignment inside the condition records in diagSampleRateError whether the
				// rate read as 65535; in that case the rate is replaced by the SampleRate registry
				// value, default 900, and DisplayTempsInStatus later shows a message while the
				// flag is set.
				if (Globals.diagSampleRateError = (miButton.SampleRate == 65535))
				{
					Tracing.Write(TracingLevel.PRESENTER, "SampleCounter ReadError. Rate mit RegSampleRate korrigiert.");
					miButton.SampleRate = Reg.GetValue("SampleRate", 900);
				}

				string[] sOld = frmSyrevik.lblJustification.Text.Split(':');
				// The visibility assignment doubles as the condition: with a calibration date the
				// range and date labels keep their caption up to the first ':' and get the new
				// values appended; without one the justification label is hidden.
				if (frmSyrevik.lblJustification.Visible = miButton.TCorrCoeffDate != DateTime.MinValue)
				{
					string[] sOldLbl = frmSyrevik.lblMessbereich.Text.Split(':');
					frmSyrevik.lblMessbereich.Text = sOldLbl[0] + ":"
							+ miButton.TCorrRange[0].ToString() + "°C ... "
							+ miButton.TCorrRange[1].ToString() + "°C";

					frmSyrevik.lblJustification.Text = String.Format("{0}: {1:d}", sOld[0], miButton.TCorrCoeffDate.Date);
				}

				// Data that fails validateTemps only sets an error status; nothing is written to
				// the calendar.
				if (validateTemps(miButton))
				{
					Commands.SetTempsIntoCalendar(miButton);
				}
				else
				{
					Globals.sStatusText = RM.Msg(RM.Text.iButtonGetTempsErr);
					Globals.icoStatus = Globals.icons.Error;
				}
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "IPC-Daten einfügen", e);
			}
			finally { frmSyrevik.WaitCursor(false); }

		}

		/// <summary>
		/// Rejects a map without mission samples; otherwise accepts it unless the sample rate is
		/// 30, in which case the sample title must equal Globals.iButtonHeader. E.g. rate 600 with
		/// 5 samples passes, rate 30 with another title fails, and 0 samples fails at any rate.
		/// </summary>
		private static bool validateTemps(Container41 miButton)
		{
			if (miButton.MissionSampleCounter < 1) return false;

			//if sample=TalvoVik Mission:
			if (miButton.SampleRate != 30) return true;
			if (miButton.SampleTitle == Globals.iButtonHeader) return true;

			return false;
		}

		/// <summary>
		/// Sets tooltips on hover: the roots and the two settings children get resource texts, and
		/// a cycle node gets the Children detail of the model cycle with the same index. Deeper
		/// levels are left alone.
		/// </summary>
		private static void tvMaster_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
		{
			switch (e.Node.Level)
			{
				case 0:
					switch (e.Node.Index)
					{
						case (int)Master.Settings:
							e.Node.ToolTipText = RM.Msg(RM.Text.TreeSettings);
							break;
						case (int)Master.Calendar:
							e.Node.ToolTipText = RM.Msg(RM.Text.TreeCalendar);
							break;
					}
					break;
				case 1:
					switch (e.Node.Parent.Index)
					{
						case (int)Master.Settings:
							switch (e.Node.Index)
							{
								case 0:
									e.Node.ToolTipText = RM.Msg(RM.Text.cisDeviceTree);
									break;
								case 1:
									e.Node.ToolTipText = RM.Msg(RM.Text.cisViewTree);
									break;
							}
							break;
						case (int)Master.Calendar:
							// Node index i under Calendar is used directly as model cycle index i.
							e.Node.ToolTipText = (string)Model.Data.CyclDetailsGet(e.Node.Index)[(int)Model.Data.CyclDetail.Children];
							break;
					}
					break;
			}
		}

		public static void tvMaster_CtrlKey(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Handles click and double-click on tvMaster. A Settings root click opens the settings
		/// tab, a Calendar root click opens the statistics tab and rebuilds the cycle list, and a
		/// child opens the device, view or cycle tab; child nodes are collapsed before and after
		/// handling.
		/// </summary>
		public static void tvMaster_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Level > 0) e.Node.Collapse();
			switch (e.Node.Level)
			{
				case 0:
					switch (e.Node.Index)
					{
						case (int)Master.Settings:
							showMasterSettings(e);
							break;
						case (int)Master.Calendar:
							if (Globals.iZyklusDisplayed == e.Node.Index) return;
							frmSyrevik.tabSelect.SelectTab("tabStatistic");
							lstCyclusDetails_Init();
							break;
					}
					break;
				case 1:
					switch ((Master)e.Node.Parent.Index)
					{
						case Master.Settings:
							switch (e.Node.Index)
							{
								//Master-Settings
								case 0:
									showLifteTime_Tab();
									break;
								case 1:
									showViewSettings_Tab();
									break;
							}
							break;
						case Master.Calendar:
							// A right click on a cycle opens the node's context menu and then
							// still loads that cycle.
							if (e.Button == MouseButtons.Right) e.Node.ContextMenuStrip.Show(e.Location);
							frmSyrevik.Cursor = Cursors.WaitCursor;
							frmSyrevik.tabSelect.SelectTab("tabCyclus");
							DisplayZyklus(e.Node);
							frmSyrevik.Cursor = Cursors.Default;
							break;
					}
					break;
			}

			if (e.Node.Level > 0) e.Node.Collapse(false);
		}

		public static void showViewSettings_Tab()
		{
			frmSyrevik.tabSelect.SelectTab("tabViewSettings");
		}

		public static void showLifteTime_Tab()
		{
			frmSyrevik.tabSelect.SelectTab("tabLifetime");
		}

		/// <summary>
		/// Sets the start picker's earliest date to the current moment each time the tab opens; e
		/// may be null when no tree click led here.
		/// </summary>
		public static void showMasterSettings(TreeNodeMouseClickEventArgs e)
		{
			frmSyrevik.tabSelect.SelectTab("tabSettings");
			frmSyrevik.timStart.MinDate = DateTime.Now;
			if (e != null) e.Node.Expand();
		}

		/// <summary>
		/// With a null node, shows the last child under Calendar. Fills the grid and chart for the
		/// node, then records its index as the displayed cycle in Globals and in the registry value
		/// ZyklusID for the next start.
		/// </summary>
		public static void DisplayZyklus(TreeNode Node)
		{
			if (Node == null) Node = frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes[frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes.Count - 1];
			Data2dgvCyclus(Node);
			tvNodeDisplayed = Globals.iZyklusDisplayed = Node.Index;
			Reg.SetValue("ZyklusID", tvNodeDisplayed);
		}

		/// <summary>
		/// Sets icons, context menu and Children tooltip on every cycle node and expands both
		/// roots. Returns at once on an empty tree; otherwise it needs both roots and at least two
		/// children under Settings.
		/// </summary>
		public static void initMasterTree()
		{

			if (frmSyrevik.tvMaster.Nodes.Count == 0) return;

			frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].SelectedImageIndex = 1;
			frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].ImageIndex = 1;

			foreach (TreeNode tnNode in frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes)
			{
				tnNode.SelectedImageIndex = 2;
				tnNode.ImageIndex = 1;
				tnNode.ContextMenuStrip = frmSyrevik.mnuCyclusTree;
				tnNode.ToolTipText = Model.Data.CyclDetailsGet(tnNode.Index, Model.Data.CyclDetail.Children);
			}
			frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Expand();

			frmSyrevik.tvMaster.Nodes[(int)Master.Settings].Nodes[1].ImageIndex = 1;
			frmSyrevik.tvMaster.Nodes[(int)Master.Settings].Nodes[1].SelectedImageIndex = 2;
			frmSyrevik.tvMaster.Nodes[(int)Master.Settings].Expand();

			frmSyrevik.tvMaster.ShowNodeToolTips = true;
		}

		/// <param name="bDayUpdate">beim Start oder OnChar kein Daten update</param>
		public static void Data2tvMaster(bool bDayUpdate)
		{
			// Restores the cycle stored as ZyklusID (-1 when none): an index within the Calendar
			// children selects that node and draws its series, and the grid is refilled first only
			// when bDayUpdate is true. An index out of range, e.g. 7 with 5 cycles, leaves
			// selection and grid as they were.
			initMasterTree();
			frmSyrevik.tabSelect.SelectTab("tabCyclus");
			tvNodeDisplayed = Reg.GetValue("ZyklusID", -1);

			if (tvNodeDisplayed > -1 && tvNodeDisplayed < frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes.Count)
			{
				frmSyrevik.tvMaster.SelectedNode = frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes[tvNodeDisplayed];
				if (bDayUpdate) Data2dgvCyclus(frmSyrevik.tvMaster.SelectedNode);
				DisplaySeries(frmSyrevik.tvMaster.SelectedNode);
			}
		}

		/// <summary>
		/// Moves the five-point day marker around day iDay: points 0, 1 and 4 go to iDay - 0.3 and
		/// points 2 and 3 to iDay + 0.3, e.g. day 12 spans 11.7 to 12.3; the Y values stay as they
		/// are.
		/// </summary>
		public static void DisplayDaySelect(int iDay)
		{
			DataPointCollection DPCal = frmSyrevik.chtCalendar.Series[(int)Series.DaySelect].Points;
			DPCal[4].XValue = DPCal[1].XValue = DPCal[0].XValue = iDay - 0.3;
			DPCal[2].XValue = DPCal[3].XValue = iDay + 0.3;
		}

		/// <param name="tnNode">erster Tag eines Zyklus</param>
		public static void DisplaySeries(TreeNode tnNode)
		{
			// Redraws the calendar chart for tnNode's cycle from the grid: the temperature series
			// are rebuilt from the Temperatur objects in the Tags of rows Syrevik_C, Manual_C and
			// Messzeit_C, so the grid must already hold this cycle. Hidden rows add no points and
			// no legend entry. Axis limits, title, HL marker and measuring lines are set from the
			// cycle details and Globals.
			tvNodeDisplayed = tnNode.Index;
			CyclusDetails cdItems = new CyclusDetails(Model.Data.CyclDetailsGet(tvNodeDisplayed));
			Dundas.Charting.WinControl.Series serSyrevik = frmSyrevik.chtCalendar.Series[(int)Series.Syrevik];
			Dundas.Charting.WinControl.Series serManual = frmSyrevik.chtCalendar.Series[(int)Series.Manual];
			Dundas.Charting.WinControl.Series serNight = frmSyrevik.chtCalendar.Series[(int)Series.NightTemps];
			Dundas.Charting.WinControl.Series serMesszeit = frmSyrevik.chtCalendar.Series[(int)Series.Messzeit];
			Dundas.Charting.WinControl.Series serMess = frmSyrevik.chtCalendar.Series[(int)Series.Messlinien];
			Dundas.Charting.WinControl.Series serFirsthM = frmSyrevik.chtCalendar.Series[(int)Series.firsthM];
			Dundas.Charting.WinControl.Series serTitle = frmSyrevik.chtCalendar.Series[(int)Series.Title];

			// A negative dTmax (automatic maximum) becomes NaN, which leaves the Y maximum to the
			// chart; any other value fixes it.
			frmSyrevik.chtCalendar.ChartAreas[0].AxisY.Maximum = (Globals.dTmax < 0) ? Double.NaN : Globals.dTmax;
			frmSyrevik.chtCalendar.ChartAreas[0].AxisY.Minimum = Globals.dTmin;

			// Measuring-line points 1 and 3 end one day before the X maximum, e.g. at 39 for a
			// cycle length of 40.
			serMess.Points[1].XValue = serMess.Points[3].XValue =
					Globals.maximaleZyklusLaenge - 1;
			frmSyrevik.chtCalendar.ChartAreas[0].AxisX.Maximum = Globals.maximaleZyklusLaenge;

			serTitle.MarkerStyle = MarkerStyle.None;
			serTitle.Color = Color.Transparent;
			serTitle.LegendText = String.Format(RM.Msg(RM.Text.DiagTitle, cdItems.datErsterTag, cdItems.sTitle));

			// Each series keeps the last day it plotted, so Temperatur2Series can mark days that
			// do not follow directly.
			int iVortagMesszeit = 0;
			int iVortagManual = 0;
			int iVortagSyrevik = 0;

			//Messzeit-Temps
			serMesszeit.Points.Clear();
			serMesszeit.Color = Color.Blue;
			serMesszeit.MarkerBorderColor = Color.Red;
			serMesszeit.MarkerStyle = MarkerStyle.Circle;
			//Syrevik-Temps
			serSyrevik.Points.Clear();
			serSyrevik.Color = Color.Green;
			serSyrevik.MarkerStyle = MarkerStyle.Circle;
			serSyrevik.MarkerColor = Color.Cyan;
			serSyrevik.MarkerBorderColor = Color.RoyalBlue;
			//Manual-Temps
			serManual.Points.Clear();
			serManual.Color = Color.Yellow;
			//Night-Temps
			serNight.Points.Clear();

			// Column i of the grid is day i + 1 on the chart; the loop needs every row to have at
			// least maximaleZyklusLaenge cells.
			for (int i = 0; i < Globals.maximaleZyklusLaenge; i++)
			{
				// Only Tags of exactly type Temperatur are plotted; other values, such as a raw
				// number, add no point.
				object dgvTag = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Syrevik_C].Cells[i].Tag;
				if ((dgvTag != null) && (dgvTag.GetType() == typeof(Temperatur)) &&
						Globals.rowVisible[(int)Globals.Row.Syrevik_C]) Temperatur2Series(serSyrevik, ref iVortagSyrevik, i, (Temperatur)dgvTag);

				dgvTag = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Manual_C].Cells[i].Tag;
				if ((dgvTag != null) && (dgvTag.GetType() == typeof(Temperatur)) &&
						Globals.rowVisible[(int)Globals.Row.Manual_C]) Temperatur2Series(serManual, ref iVortagManual, i, (Temperatur)dgvTag);

				dgvTag = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Messzeit_C].Cells[i].Tag;
				if ((dgvTag != null) && (dgvTag.GetType() == typeof(Temperatur)) &&
						Globals.rowVisible[(int)Globals.Row.Messzeit_C]) Temperatur2Series(serMesszeit, ref iVortagMesszeit, i, (Temperatur)dgvTag);
			}

			//Legendeinträge setzen
			serMesszeit.ShowInLegend = Globals.rowVisible[(int)Globals.Row.Messzeit_C];
			serSyrevik.ShowInLegend = Globals.rowVisible[(int)Globals.Row.Syrevik_C];
			serManual.ShowInLegend = Globals.rowVisible[(int)Globals.Row.Manual_C];

			//HL-Markierung
			serFirsthM.Points[0].XValue =
					serFirsthM.Points[1].XValue =
					serFirsthM.Points[2].XValue = cdItems.iHL;

			// The chart is docked left with the grid's width, so its X axis covers the same
			// horizontal span as the grid columns.
			frmSyrevik.chtCalendar.Dock = DockStyle.Left;
			frmSyrevik.chtCalendar.Width = frmSyrevik.dgvCyclus.Width;
			// Inner plot offset and width, in percent of the chart area, follow power laws of the
			// cycle length: for 40 days X is 285.35 * 40^-0.924 ≈ 9.4 and the width 92.076 *
			// 40^0.0152 - 9.4 - 1.5 ≈ 86.4.
			frmSyrevik.chtCalendar.ChartAreas[0].InnerPlotPosition.X =
					(float)(285.35 * Math.Pow(Globals.maximaleZyklusLaenge, (-.924)));
			frmSyrevik.chtCalendar.ChartAreas[0].InnerPlotPosition.Width =
					(float)(92.076 * Math.Pow(Globals.maximaleZyklusLaenge, 0.0152)) -
					frmSyrevik.chtCalendar.ChartAreas[0].InnerPlotPosition.X - 1.5f;

			DataPointCollection DPCal = frmSyrevik.chtCalendar.Series[(int)Series.Messlinien].Points;
			// The measuring-line gap is 0.25 for cycles of type "TalvoVik Syrevik" and 0.2 for all
			// others. chtCalendar_MouseMove uses the same values, but there the comparison is
			// case-sensitive.
			double dH = Model.Data.CyclDetailsGet(tvNodeDisplayed, Model.Data.CyclDetail.MessPerson).ToUpper() == "TalvoVik Syrevik".ToUpper()
					? Globals.TempDeltaiButton : Globals.TempDelta;
			DPCal[2].Label = RM.Msg(RM.Text.DiagHms) + dH.ToString() + "    .";
			// Points 2 and 3 sit dH above point 0: with point 0 at 36.5 and a gap of 0.2 they go
			// to 36.7, and the label on point 2 shows that gap.
			DPCal[2].YValues[0] = DPCal[3].YValues[0] = DPCal[0].YValues[0] + dH;

			frmSyrevik.chtCalendar.Invalidate();
		}

		/// <summary>
		/// Finds the night point nearest the click by X and opens the selection menu with that
		/// point in its Tag, which mnuTempSelect_Click reads back. The catch radius is half the X
		/// distance between the first two points, e.g. points 10 minutes apart catch clicks within
		/// 5 minutes.
		/// </summary>
		public static void chtNightTemps_MouseClick(object sender, MouseEventArgs e)
		{
			FrmNightTemps frm = (FrmNightTemps)Globals.frmNightTemps;
			Axis axX = frm.chtNightTemps.ChartAreas[0].AxisX;
			DataPointCollection DPCal = frm.chtNightTemps.Series[0].Points;
			double dX = axX.PixelPositionToValue(e.X);

			// With a single point that point is chosen wherever the click is, since no distance
			// between two points exists.
			if (DPCal.Count == 1)	// Hack: wegen NaN unten.
			{
				frm.mnuTempSelect.Tag = DPCal[0];
				frm.mnuTempSelect.Show(e.X, e.Y);
			}
			else
			{
				double dDiff = Math.Abs(DPCal[1].XValue - DPCal[0].XValue) / 2;
				for (int i = 0; i < DPCal.Count; i++)
				{
					if (Math.Abs(DPCal[i].XValue - dX) < dDiff)
					{
						frm.mnuTempSelect.Tag = DPCal[i];
						frm.mnuTempSelect.Show(frm, e.X, e.Y);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Makes the point chosen on the night chart the Syrevik, manual or wake reading of a day,
		/// picked by the menu item's Tag string. The day is the grid column under Globals.htiCell
		/// plus one. After a change it updates the model, raises DayChangedEvent, redraws, records
		/// the write, closes the night window, reloads the cycle and opens the night chart again
		/// for that day.
		/// </summary>
		private static void mnuTempSelect_Click(object sender, EventArgs e)
		{
			try
			{
				FrmNightTemps frm = (FrmNightTemps)Globals.frmNightTemps;
				ToolStripDropDownItem mnuItem = (ToolStripDropDownItem)sender;

				DataPoint DP = (DataPoint)frm.mnuTempSelect.Tag;
				int iRow = 0;
				int iCol = Globals.htiCell.ColumnIndex + 1;
				int iCycl = Globals.iZyklusDisplayed;
				bool bUpdate = false;
				object[] oDayDetails = Model.Data.DayDetailsGet(iCycl, iCol);
				// The point's X is an OLE Automation date turned back into a DateTime; status 0
				// marks a plain valid reading.
				Temperatur t = new Temperatur((float)DP.YValues[0], DateTime.FromOADate(DP.XValue), 0);
				switch ((string)mnuItem.Tag)
				{
					case "Syrevik":
						switch
							(Temperature2dgvCyclus(oDayDetails, Globals.Row.Syrevik_C, t.T, t.Zeit, 0))
						{
							case Signal.PRESENTER.Aborted:
							case Signal.PRESENTER.DataExists:
								{ return; }
							case Signal.PRESENTER.DataChanged:
								{
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.SyrevikTemp, t.T);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.SyrevikTime, t.Zeit);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.SyrevikStatus, 0);
									iRow = (int)Globals.Row.Syrevik_C;
									bUpdate = true;
									break;
								}
						}
						break;
					case "Manual":
						switch
							(Temperature2dgvCyclus(oDayDetails, Globals.Row.Manual_C, t.T, t.Zeit, 0))
						{
							case Signal.PRESENTER.Aborted:
							case Signal.PRESENTER.DataExists:
								{ return; }
							case Signal.PRESENTER.DataChanged:
								{
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.CervixTemp, t.T);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.CervixTime, t.Zeit);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.CervixStatus, 0);
									iRow = (int)Globals.Row.Manual_C;
									bUpdate = true;
									break;
								}
						}
						break;
					case "Messzeit":
						switch
							(Temperature2dgvCyclus(oDayDetails, Globals.Row.Messzeit_C, t.T, t.Zeit, 0))
						{
							case Signal.PRESENTER.Aborted:
							case Signal.PRESENTER.DataExists:
								{ return; }
							case Signal.PRESENTER.DataChanged:
								{
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.WakeTemp, t.T);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.WakeTime, t.Zeit);
									Model.Data.DayDetailsUpdate(iCycl, iCol, Model.Data.DayDetail.WakeStatus, 0);
									iRow = (int)Globals.Row.Messzeit_C;
									bUpdate = true;
									break;
								}
						}
						break;
				}
				// Any result other than DataChanged, such as ExceptionErr, leaves the model
				// untouched and skips the refresh.
				if (bUpdate)
				{
					CellIndex cellIndex = new CellIndex(iCycl, iRow, iCol);
					DayChangedEvent("Presenter", new DayEventArgs(cellIndex));
					DisplaySeries(Model.Data.Node(Model.Data.CyclIndex(iCycl), false));
					Model.Data.Do(RM.Msg(RM.Text.PresenterChanges), Model.Data.Command.Write, Model.Data.Refresh.Cells, cellIndex);
					frm.Close();
					DisplayZyklus(Model.Data.Node(Model.Data.CyclIndex(Globals.iZyklusDisplayed), false));
					DisplayNightTemps(iCol);
				}
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "Fehler in mnuSelectTemp", ex);
			}
		}

		/// <summary>
		/// Draws one day's readings from Model.Data.TempsUpdate on the night chart, marks the
		/// stored Syrevik and wake readings, and adds marker points for the stop, start and wake
		/// times at a fixed height near the top. X values are dates, so the axis unit is one day.
		/// </summary>
		private static void DisplayNightTemps(int iDay)
		{
			Temperatur[] tsTemps = Model.Data.TempsUpdate(Globals.iZyklusDisplayed, iDay);
			FrmNightTemps frm = (FrmNightTemps)Globals.frmNightTemps;

			// No readings, or a single null one, hides the window: an array holding only null
			// returns here, while {null, t} goes on.
			if (tsTemps == null || tsTemps.Length < 1 || (tsTemps[0] == null && tsTemps.Length == 1))
			{
				if (frm != null) frm.Hide();
				return;
			}
			object[] oDayDetails = Model.Data.DayDetailsGet(Globals.iZyklusDisplayed, iDay);
			DateTime datSyrevikTime = Globals.DateNull;
			DateTime datWakeTime = Globals.DateNull;
			// A closed form is disposed, so a new one is made; its click handlers are attached
			// only here, when the form is created.
			if (Globals.frmNightTemps == null || Globals.frmNightTemps.IsDisposed)
			{
				Globals.frmNightTemps = frm = new FrmNightTemps();

				//Events
				frm.chtNightTemps.MouseClick += chtNightTemps_MouseClick;
				frm.mnuSelectTempSyrevik.Click += mnuTempSelect_Click;
				frm.mnuSelectTempManual.Click += mnuTempSelect_Click;
				frm.mnuSelectTempMesszeit.Click += mnuTempSelect_Click;
			}
			DataPoint dpNight = null;
			Dundas.Charting.WinControl.Series serSyrevik = frm.chtNightTemps.Series[0];

			if (oDayDetails[(int)Model.Data.DayDetail.SyrevikTime] != null)
				datSyrevikTime = (DateTime)oDayDetails[(int)Model.Data.DayDetail.SyrevikTime];
			if (oDayDetails[(int)Model.Data.DayDetail.WakeTime] != null)
				datWakeTime = (DateTime)oDayDetails[(int)Model.Data.DayDetail.WakeTime];
			serSyrevik.Points.Clear();
			serSyrevik.Color = Color.Green;
			// A positive dTmax fixes the maximum; zero or a negative value leaves it automatic.
			frm.chtNightTemps.ChartAreas[0].AxisY.Maximum = (Globals.dTmax > 0) ? Globals.dTmax : Double.NaN;
			frm.chtNightTemps.ChartAreas[0].AxisY.Minimum = Globals.dTmin;

			// Added from last to first, so serSyrevik.Points[0] is the last non-null entry of
			// tsTemps.
			for (int i = tsTemps.Length - 1; i >= 0; i--)
				if (tsTemps[i] != null)
				{
					int iPoint = 0;
					try
					{
						iPoint = serSyrevik.Points.AddXY(tsTemps[i].Zeit, tsTemps[i].T);

						dpNight = serSyrevik.Points[iPoint];
						dpNight.MarkerStyle = MarkerStyle.Circle;
						dpNight.MarkerSize = 5;
						dpNight.ToolTip = RM.Msg(RM.Text.TmpTooltip1, tsTemps[i].T, tsTemps[i].Zeit);
						if (datSyrevikTime != Globals.DateNull)
						{
							// A night reading counts as the stored syrevik or wake reading when
							// their times are less than one minute apart.
							if (Math.Abs((tsTemps[i].Zeit - datSyrevikTime).TotalMinutes) < 1)
							{
								dpNight.MarkerSize = 6;
								dpNight.MarkerBorderColor = Color.Blue;
								dpNight.ToolTip += " Syrevik-Temp";
							}
						}
						if (datWakeTime != Globals.DateNull)
						{
							if (Math.Abs((tsTemps[i].Zeit - datWakeTime).TotalMinutes) < 1)
							{
								dpNight.MarkerBorderColor = Color.Red;
								if (dpNight.ToolTip.Contains(" Syrevik-Temp"))
								{
									// A reading that matches both the stored Syrevik and the
									// stored wake time gets a larger star marker and both tooltip
									// suffixes.
									dpNight.MarkerSize = 8;
									dpNight.MarkerStyle = MarkerStyle.Star5;
									dpNight.MarkerColor = Color.Blue;
									dpNight.ToolTip += RM.Msg(RM.Text.TmpTooltipGM);
								}
								else
								{
									dpNight.MarkerSize = 6;
									dpNight.MarkerColor = Color.RoyalBlue;
								}
								dpNight.ToolTip += RM.Msg(RM.Text.TmpTooltipCurrent);
							}
						}
					}
					catch (Exception ex)
					{
						Tracing.Write(TracingLevel.DEBUG, "NightTemps-Fehler", ex);
					}
				}

			if (tsTemps.Length < 1)
			{
				frm.Hide();
				return;
			}
			// Marker height is 4 percent of the axis span below the top: dTmax -37.6 and dTmin
			// 35.0 give 37.6 - (37.6 - 35.0) / 100 * 4 = 37.496.
			double dY = Math.Abs(Globals.dTmax) - (Math.Abs(Globals.dTmax) - Globals.dTmin) / 100 * 4;
			int iRotate = 25;
			string strLblAlignment = "BottomRight";
			// The window is anchored at midnight of the first reading's date: with ZStop 08:00 and
			// ZWindow -7 hours, datStart is 08:00 and datEnd 01:00 of that date; "Stop Syrevik" is
			// drawn at datStart and "Start Syrevik" at datEnd.
			DateTime dat0Uhr = tsTemps[0].Zeit.Date;
			DateTime datStart = dat0Uhr.Add(Globals.ZStop.TimeOfDay);
			DateTime datEnd = datStart.Add(Globals.ZWindow);

			dpNight = serSyrevik.Points[serSyrevik.Points.AddXY(datEnd, dY)];
			dpNight.Color = Color.Transparent;

			dpNight = serSyrevik.Points[serSyrevik.Points.AddXY(datStart, dY)];
			dpNight.MarkerColor = serSyrevik.Points[0].MarkerColor;
			dpNight.MarkerBorderColor = Color.Blue;
			dpNight.MarkerSize = 9;
			dpNight.MarkerStyle = MarkerStyle.Cross;
			dpNight.Label = "Stop Syrevik";
			dpNight.FontColor = Color.Green;
			dpNight.FontAngle = iRotate;
			dpNight["LabelStyle"] = strLblAlignment;
			dpNight.ToolTip = RM.Msg(RM.Text.TmpTooltip2, Globals.ZStop.TimeOfDay.Hours,
					Globals.ZStop.TimeOfDay.Minutes);

			dpNight = serSyrevik.Points[serSyrevik.Points.AddXY(datEnd, dY)];
			dpNight.MarkerColor = serSyrevik.Points[0].MarkerColor;
			dpNight.MarkerBorderColor = Color.Blue;
			dpNight.MarkerSize = 9;
			dpNight.MarkerStyle = MarkerStyle.Star5;
			dpNight.Label = "Start Syrevik";
			dpNight.FontColor = Color.Green;
			dpNight.FontAngle = iRotate;
			dpNight["LabelStyle"] = strLblAlignment;
			dpNight.ToolTip = RM.Msg(RM.Text.TmpTooltip3, datEnd.Hour, datEnd.Minute);

			DataPointCollection dpcNight = serSyrevik.Points;
			// Wake marker at the Messzeit time of day on the same date, e.g. 05:00.
			int iNewPoint = dpcNight.AddXY(dat0Uhr.Add(Globals.Messzeit.TimeOfDay), dY);
			dpNight = dpcNight[iNewPoint];
			dpNight.MarkerColor = Color.RoyalBlue;
			dpNight.MarkerBorderColor = Color.Red;
			dpNight.MarkerSize = 7;
			dpNight.MarkerStyle = MarkerStyle.Circle;
			dpNight.Label = RM.Msg(RM.Text.DiagTimeWake);
			dpNight.FontColor = Color.Green;
			dpNight.FontAngle = iRotate;
			dpNight["LabelStyle"] = strLblAlignment;
			dpNight.ToolTip = RM.Msg(RM.Text.TmpTooltip4, Globals.Messzeit.TimeOfDay.Hours,
					Globals.Messzeit.TimeOfDay.Minutes);

			// The two points before the wake marker are the Stop (datStart) and Start (datEnd)
			// markers; the invisible point between them, e.g. at 04:30 for 08:00 and 01:00,
			// carries the title label.
			iNewPoint = dpcNight.AddXY((dpcNight[iNewPoint - 2].XValue + dpcNight[iNewPoint - 1].XValue) / 2, dY);
			dpNight = serSyrevik.Points[iNewPoint];
			dpNight.MarkerSize = 7;
			dpNight.MarkerStyle = MarkerStyle.None;
			// The date is the text after the last space of the column header tooltip; the label
			// names the day numbers one and two days before it and the grid day. A tail that is
			// not a date throws out of this method.
			string strAusMess = frmSyrevik.dgvCyclus.Columns[iDay].HeaderCell.ToolTipText;
			DateTime datVorMess = DateTime.Parse(strAusMess.Substring(strAusMess.LastIndexOf(" ")));
			dpNight.Label = RM.Msg(RM.Text.TmpTooltip5, datVorMess.AddDays(-2).Date.Day, datVorMess.AddDays(-1).Date.Day, iDay);
			dpNight.FontColor = Color.Transparent;
			frm.Text = dpNight.Label;

			// The X range starts at point 0 and widens over all points, including the markers,
			// before the margins are added.
			frm.chtNightTemps.ChartAreas[0].AxisX.Minimum = serSyrevik.Points[0].XValue;
			frm.chtNightTemps.ChartAreas[0].AxisX.Maximum = serSyrevik.Points[0].XValue;
			//Min-Max ermitteln
			foreach (DataPoint dp in serSyrevik.Points)
			{
				frm.chtNightTemps.ChartAreas[0].AxisX.Minimum = Math.Min(frm.chtNightTemps.ChartAreas[0].AxisX.Minimum, dp.XValue);
				frm.chtNightTemps.ChartAreas[0].AxisX.Maximum = Math.Max(frm.chtNightTemps.ChartAreas[0].AxisX.Maximum, dp.XValue);
			}
			// Margins are in days: 0.05 is 72 minutes on the left and 0.1 is 144 minutes on the
			// right.
			frm.chtNightTemps.ChartAreas[0].AxisX.Minimum -= .05; //links
			frm.chtNightTemps.ChartAreas[0].AxisX.Maximum += .1; //rechts
			frm.Focus();
			frm.Show();
		}

		/// <summary>
		/// übergabe einer "unaktuellen" zeile, die aber gerade zeichenbereit sein muss.
		/// </summary>
		private static void Temperatur2Series(Dundas.Charting.WinControl.Series serCal, ref int iVortag, int iTag, Temperatur Tag)
		{
			// Adds one point at X = iTag + 1, the day number, for readings above 35.0 degrees;
			// null or lower readings add nothing and leave iVortag as it was. A point whose day
			// does not follow the last plotted one, e.g. day 7 after day 4, gets a dotted border
			// of width 3.
			int iPoint = 0;

			try
			{
				if ((Tag != null) && (Tag.T > 35.0))
				{
					iPoint = serCal.Points.AddXY(iTag + 1d, (double)Tag.T);
					DataPoint dp = serCal.Points[iPoint];

					if (iTag != iVortag + 1)
					{
						dp.BorderStyle = ChartDashStyle.Dot;
						dp.BorderWidth = 3;
					}

					dp.ToolTip = RM.Msg(RM.Text.TmpTooltip6, Tag.T, Tag.Zeit.TimeOfDay);
					iVortag = iTag;

					// Status 2 colours the marker yellow and status 1 draws a triangle; every
					// other status keeps the series colour and a circle.
					dp.MarkerColor = Tag.statusT == 2 ? Color.Yellow : dp.MarkerColor;
					dp.MarkerStyle = Tag.statusT == 1 ? MarkerStyle.Triangle : MarkerStyle.Circle;
				}
			}
			catch (StrongTypingException)
			{
				//Unerklärlicherweise ist manchmal das Feld leer (selber Tag, Row) und das Programm verweigert sich im DEBUG-Mode dem Weiterlaufen.
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		#region DayDetails
		/// <summary>
		/// Loads cycle tnNode.Index from the model into the grid: sets up the columns from the
		/// first day, colours the fertility menu, makes sure the days child exists, checks the
		/// cycle length, optionally runs the rule analysis and copies each day's details into cell
		/// Tags. It ends by storing the rows on tnNode.Tag, drawing the series and selecting the
		/// node.
		/// </summary>
		public static void Data2dgvCyclus(TreeNode tnNode)
		{
			int iZyklusNr = tnNode.Index;
			CyclusDetails cdItems = new CyclusDetails(Model.Data.CyclDetailsGet(iZyklusNr));

			frmSyrevik.SetUpCyclus(cdItems.datErsterTag);

			// An Act detail of "-" gives the fertility menu items salmon and red, any other value
			// light green and green.
			frmSyrevik.mnuFruchtbarkeit_1.BackColor = Model.Data.CyclDetailsGet(iZyklusNr, Model.Data.CyclDetail.Act) == "-" ? Color.LightSalmon : Color.LightGreen;
			frmSyrevik.mnuFruchtbarkeit_2.BackColor = frmSyrevik.mnuFruchtbarkeit_3.BackColor = frmSyrevik.mnuFruchtbarkeit_4.BackColor = frmSyrevik.mnuFruchtbarkeit_5.BackColor =
					Model.Data.CyclDetailsGet(iZyklusNr, Model.Data.CyclDetail.Act) == "-" ? Color.Red : Color.Green;

			rowCyclus = frmSyrevik.dgvCyclus.Rows;

			// The days of a cycle sit under the child keyed "0"; when it is missing it is
			// requested with the flag true and index 0 is used.
			int iChild = Model.Data.Node(Model.Data.CyclIndex(iZyklusNr), false).Nodes.IndexOfKey("0");

			if (iChild == -1)
			{
				Model.Data.Node(Model.Data.makeIndex(Model.Data.Index.CyclDays, Model.Data.Master.Calendar, iZyklusNr,
						Model.Data.CyclDetail.Name, 0, Model.Data.DayDetail.Zyklus, 0), true);
				iChild = 0;
			}

			TreeNodeCollection tnCollection = Model.Data.Node(Model.Data.CyclIndex(iZyklusNr), false).Nodes[iChild].Nodes;
			lock (new object())
			{
				int iZyklusTage = 0;
				// The cycle length is the largest day number among the child names, and a
				// non-numeric name throws. When it exceeds the maximum, e.g. 45 against 40, the
				// user is asked to add 5 days; Yes stores 45 in Globals, the cycle, the box and
				// the registry and reloads through a recursive call, and either way this call
				// returns before filling.
				foreach (TreeNode tn in tnCollection) iZyklusTage = Math.Max(iZyklusTage, int.Parse(tn.Name));
				if (iZyklusTage > Globals.maximaleZyklusLaenge)
				{
					if (MessageBox.Show(RM.Msg(RM.Text.TreeDiagErrLen, iZyklusTage - Globals.maximaleZyklusLaenge),
							RM.Msg(RM.Text.TreeDiagErrTitle),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						Globals.maximaleZyklusLaenge = iZyklusTage;
						frmSyrevik.SetUpCyclus((DateTime)Model.Data.CyclDetailsGet(iZyklusNr)[(int)Model.Data.CyclDetail.DatFirstDay]);
						Model.Data.CyclDetailsUpdate(iZyklusNr, Model.Data.CyclDetail.Days, iZyklusTage);
						frmSyrevik.nudCyclusLength.Value = iZyklusTage;
						Reg.SetValue("RegCyclusMaxDays", iZyklusTage);
						Data2dgvCyclus(tnNode);
					}
					return;
				}
			}
			// Constructing Rules analyses the cycle; the object itself is not kept.
			if (Globals.bAnalysis) new Rules(tnCollection, iZyklusNr); //Analysis of cycle.
			foreach (TreeNode tn in tnCollection)
			{
				int iDay = int.Parse(tn.Name);
				// Names below 1 are skipped; day d fills column d - 1.
				if (iDay >= 1)
				{
					object[] oDayDetail = Model.Data.DayDetailsGet(tnNode.Index, iDay);
					if (oDayDetail != null)
					{
						// Walks day-detail indexes 0 to 18 and routes each non-null detail by its
						// kind.
						for (int i = 0; i < 19; i++)
						{
							if (oDayDetail[i] != null)
							{
								int row = (int)Wrap_DayDetail_to_dgvRow((Model.Data.DayDetail)i);
								// A day beyond the row's cell count shows a warning and stops
								// filling the rest of the cycle, also skipping the chart redraw at
								// the end.
								if ((row < rowCyclus.Count) && (iDay > rowCyclus[row].Cells.Count))
								{
									MessageBox.Show(string.Format("Zyklus ist länger als erwartet\n" +
											"Maximale Zykluslänge wird um {0} Tag(e) verlängert. \nWird er aber nicht! ;(",
											iDay - Globals.maximaleZyklusLaenge),
											"TalvoVik Syrevik Zykluslänge",
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Warning);
									return;
								}
								// Times and statuses have no row of their own; InsertTemps reads
								// them next to their temperature.
								switch (i)
								{
									//Details ohne eigene Zeile
									case (int)Model.Data.DayDetail.Zyklus:
									case (int)Model.Data.DayDetail.DateText:
									case (int)Model.Data.DayDetail.CervixTime:
									case (int)Model.Data.DayDetail.SyrevikTime:
									case (int)Model.Data.DayDetail.WakeTime:
									case (int)Model.Data.DayDetail.CervixStatus:
									case (int)Model.Data.DayDetail.SyrevikStatus:
									case (int)Model.Data.DayDetail.WakeStatus:
										break;
									//Temp-Datetime
									case (int)Model.Data.DayDetail.SyrevikTemp:
									case (int)Model.Data.DayDetail.CervixTemp:
									case (int)Model.Data.DayDetail.WakeTemp:
										InsertTemps(i, oDayDetail, iDay);
										break;
									//Details mit eigener Zeile
									case (int)Model.Data.DayDetail.Menstruation:
									case (int)Model.Data.DayDetail.Cervix:
									case (int)Model.Data.DayDetail.Schmierblutung:
									case (int)Model.Data.DayDetail.CervixPosition:
									case (int)Model.Data.DayDetail.Sex:
									case (int)Model.Data.DayDetail.Mittelschmerz:
									case (int)Model.Data.DayDetail.Notiz:
									case (int)Model.Data.DayDetail.Fruchtbarkeit:
										try
										{
											// Plain details go into the Tag unchanged, and
											// DayChangedEvent is raised for that cell.
											rowCyclus[row].Cells[iDay - 1].Tag = oDayDetail[i];
											DayChangedEvent("Presenter", new DayEventArgs(new CellIndex(iZyklusNr, row, iDay)));
										}
										catch (Exception e)
										{
											Tracing.Write(TracingLevel.DEBUG, String.Format("Cells[{0}-1]", iDay), e);
										}
										break;
									default:
										MessageBox.Show(String.Format("Default erreicht mit {0}", i), "Presenter.DisplayZyklusNr");
										break;
								}
							}//oDetail if
						}//Details for
					}//
				}//if iDay >= 1
			}//foreach tn
			// A fresh CyclusDetails on the node keeps a reference to the grid rows.
			tnNode.Tag = new CyclusDetails();
			((CyclusDetails)tnNode.Tag).dgvCyclus = rowCyclus;
			frmSyrevik.chtCalendar.Refresh();
			DisplaySeries(tnNode);
			frmSyrevik.tvMaster.SelectedNode = tnNode;
		}

		private delegate void dgvCyclus2DataDelegate();
		/// <summary>
		/// Writes every non-null cell Tag of the displayed cycle back to the model, column by
		/// column. Calls from another thread re-run it on the UI thread.
		/// </summary>
		internal static void dgvCyclus2Data()
		{
			if (frmSyrevik.InvokeRequired)
			{
				frmSyrevik.Invoke(new dgvCyclus2DataDelegate(dgvCyclus2Data));
				return;
			}
			// With pending changes reported by OperationBase, only a Yes answer lets the write go
			// on.
			if (CommandClasses.OperationBase.IsModified)
			{
				if (MessageBox.Show(RM.Msg(RM.Text.PresenterUnChanges), "TalvoVik Syrevik", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						!= DialogResult.Yes) return;
			}
			DataGridViewCell dgvCell;
			int iZyklusNr = Globals.iZyklusDisplayed;
			for (int iSpalte = 0; iSpalte < frmSyrevik.dgvCyclus.Columns.Count; iSpalte++)
			{
				bool bFirst = false;
				//Reihenuntersuchung
				for (int iReihe = 0; iReihe < frmSyrevik.dgvCyclus.Rows.Count; iReihe++)
				{

					// Column 0 is day 1; the first filled cell of a column also writes DateText
					// (the column index as text, e.g. "0") and the cycle number.
					int iTag = iSpalte + 1;
					if ((dgvCell = frmSyrevik.dgvCyclus.Rows[iReihe].Cells[iSpalte]).Tag != null)
					{
						if (!bFirst)
						{
							Model.Data.DayDetailsUpdate(iZyklusNr, iTag, Model.Data.DayDetail.DateText, iSpalte.ToString());
							Model.Data.DayDetailsUpdate(iZyklusNr, iTag, Model.Data.DayDetail.Zyklus,
									Globals.iZyklusDisplayed.ToString());
							bFirst = true;
						}

						switch ((Globals.Row)iReihe)
						{
							//Temps
							case Globals.Row.Syrevik_C:
								{
									// Temperature rows store value, time as DateTime.ToBinary and
									// status, all taken from the Temperatur in the Tag.
									Model.Data.DayDetailsUpdate(iZyklusNr, iTag, Model.Data.DayDetail.SyrevikTemp,
											((Temperatur)dgvCell.Tag).T);
									Model.Data.DayDetailsUpdate(iZyklusNr, iTag, Model.Data.DayDetail.SyrevikTime,
											((Temperatur)dgvCell.Tag).Zeit.ToBinary());
									Model.Data.DayDetailsUpdate(iZyklusNr, iTag, Model.Data.DayDetail.SyrevikStatus,
											((Temperatur)dgvCell.Tag).statusT);
									break;
								}
							case Globals.Row.Manual_C:
								{
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.CervixTemp,
											((Temperatur)dgvCell.Tag).T);
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.CervixTime,
											((Temperatur)dgvCell.Tag).Zeit.ToBinary());
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.CervixStatus,
											((Temperatur)dgvCell.Tag).statusT);
									break;
								}
							case Globals.Row.Messzeit_C:
								{
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.WakeTemp,
											((Temperatur)dgvCell.Tag).T);
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.WakeTime,
											((Temperatur)dgvCell.Tag).Zeit.ToBinary());
									Model.Data.DayDetailsUpdate(iZyklusNr, iSpalte + 1, Model.Data.DayDetail.WakeStatus,
											((Temperatur)dgvCell.Tag).statusT);
									break;
								}
							// Every other row stores its Tag under the detail given by
							// Wrap_dgvRow_to_DayDetail.
							default:
								{
									Model.Data.DayDetailsUpdate(Globals.iZyklusDisplayed, iSpalte + 1,
											Wrap_dgvRow_to_DayDetail((Globals.Row)iReihe), dgvCell.Tag);
									break;
								}
						}
						DayChangedEvent("Presenter", new DayEventArgs(new CellIndex(iZyklusNr, iReihe, iTag)));
					}
				}
			}
			// Resets the modified flag and clears OperationBase once everything is written.
			CommandClasses.OperationBase.IsModified = false;
			CommandClasses.OperationBase.Clear();
		}

		/// <summary>
		/// Exports the model tree to the XML file named in Globals.
		/// </summary>
		public static void Save2XML()
		{
			Model.Data.exportXML(Globals.sXMLTreeNodeFileName);
		}


		#region Zellenbehandlung
		/// <summary>
		/// Turns a temperature detail into a Temperatur Tag on its row, reading the time from index
		/// iDetail + 1.
		/// </summary>
		private static void InsertTemps(int iDetail, object[] oDetail, int iTag)
		{
			int iStatusT = 0;
			int iRow = (int)Wrap_DayDetail_to_dgvRow((Model.Data.DayDetail)iDetail);
			// The status index is (iDetail - CervixTemp) / 2 + CervixStatus, which needs the
			// temperature details two apart from CervixTemp and the statuses in a row from
			// CervixStatus: CervixTemp maps to CervixStatus, and the detail two after it to the
			// status after CervixStatus.
			int iStatusRow = ((iDetail - (int)Model.Data.DayDetail.CervixTemp) / 2) + (int)Model.Data.DayDetail.CervixStatus;
			try
			{
				DataGridViewCell dgvCell = rowCyclus[iRow].Cells[iTag - 1];
				// The raw value is stored first, so a null detail leaves a null Tag and no
				// Temperatur is built.
				if ((dgvCell.Tag = oDetail[iDetail]) != null)
				{
					DateTime dtMessZeit = Globals.DateNull;

					// The time is read only for readings above 35.0; lower values keep DateNull as
					// time.
					if ((float)oDetail[iDetail] > 35.0)
					{
						if (oDetail[iDetail + 1] != null && oDetail[iDetail + 1].GetType().ToString() == "System.DateTime")
							dtMessZeit = (DateTime)oDetail[iDetail + 1];

						// A Boolean status true gives 0 (valid) and false gives 2 (not valid); an
						// Int64 status is used as it is, and any other type leaves 0.
						if (oDetail[iStatusRow] == null) iStatusT = 0;
						else
							switch (oDetail[iStatusRow].GetType().Name)
							{
								case "Boolean":
									iStatusT = ((bool)oDetail[iStatusRow] == true) ? 0 : 2;
									break;
								case "Int64":
									iStatusT = (int)(long)oDetail[iStatusRow];
									break;
							}
					}
					else
					{
						if (oDetail[iStatusRow] != null)
							switch (oDetail[iStatusRow].GetType().Name)
							{
								case "Boolean":
									iStatusT = ((bool)oDetail[iStatusRow] == true) ? 0 : 2;
									break;
								case "Int64":
									iStatusT = (int)(long)oDetail[iStatusRow];
									break;
							}
					}
					// The cast to float throws when the detail holds another type; the catch
					// traces it and DayChangedEvent is not raised for that cell.
					dgvCell.Tag = new Temperatur((float)oDetail[iDetail], dtMessZeit, iStatusT);
				}
				DayChangedEvent("Presenter", new DayEventArgs(new CellIndex(Globals.iZyklusDisplayed, iRow, iTag)));
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, String.Format("DataGridView iTag={0}", iTag), e);
			}
		}
		#endregion
		#endregion

		#region CyclusDetails
		#region ContextMenu
		/// <summary>
		/// Opens the change dialog for the selected cycle; the list is rebuilt first so that item i
		/// is cycle i.
		/// </summary>
		private static void mnuCyclusTreeSelect_Click(object sender, EventArgs e)
		{
			if (frmSyrevik.tvMaster.SelectedNode == null) return;
			int iZyklusNr = frmSyrevik.tvMaster.SelectedNode.Index;
			lstCyclusDetails_Init();
			handleCyclusDetails(frmSyrevik.lstCyclusDetails.Items[iZyklusNr], handleCylus.Change, Globals.DateNull);
		}

		/// <summary>
		/// A right click on the cycle list opens the change dialog for the focused item.
		/// </summary>
		private static void lstCyclusDetails_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			handleCyclusDetails(frmSyrevik.lstCyclusDetails.FocusedItem, handleCylus.Change, Globals.DateNull);
		}
		#endregion

		#region CyclusDetails Modal
		/// <summary>
		/// Dialog mode of handleCyclusDetails; it sets the captions and picks the action after OK.
		/// </summary>
		public enum handleCylus
		{
			Add,
			Change,
			Delete,
		}

		/// <summary>
		/// Opens the dialog without a list item, for adding a cycle that starts at dtStart.
		/// </summary>
		internal static DialogResult handleCyclusDetails(DateTime dtStart, handleCylus Button)
		{
			return handleCyclusDetails(null, Button, dtStart);
		}

		/// <summary>
		/// With a list item, fills the dialog from its sub-items; without one, starts at dtStart
		/// with the edit group hidden and the type of the shown cycle. After OK the values are
		/// applied by mode, the cycles are sorted and indexed again and a write named after the
		/// dialog title is recorded. Returns the dialog result, or None when ShowDialog was not
		/// reached.
		/// </summary>
		public static DialogResult handleCyclusDetails(ListViewItem lvFocusItem, handleCylus Button, DateTime dtStart)
		{

			FrmCyclusDetails frmCD = new FrmCyclusDetails();
			CyclusDetails cdItems = new CyclusDetails();
			DialogResult ret = DialogResult.None;
			try
			{
				if (lvFocusItem != null)
				{
					// Sub-items 1..6 go to lvsitems[0..5]; an item with fewer than 7 sub-items
					// throws here, is traced, and the dialog opens without those values.
					ListViewItem.ListViewSubItem[] lvsitems = new ListViewItem.ListViewSubItem[lvFocusItem.SubItems.Count];
					for (int i = 1; i < 7; i++) lvsitems[i - 1] = lvFocusItem.SubItems[i];
					cdItems.sTitle = lvFocusItem.SubItems[0].Text;
					cdItems.lvItems = lvsitems;

					frmCD.txtName.Text = lvFocusItem.Text;
					// A first day of zero ticks, i.e. unset, shows today.
					frmCD.dat1stDay.Value = cdItems.datErsterTag.Ticks == 0 ? DateTime.Now : cdItems.datErsterTag;
					frmCD.nudHL.Value = cdItems.iHL;
					// The day count is clamped to the box: above Maximum gives Maximum and a
					// negative count gives 0.
					if (cdItems.iDays > frmCD.nudNoOfDays.Maximum)
						frmCD.nudNoOfDays.Value = frmCD.nudNoOfDays.Maximum;
					else frmCD.nudNoOfDays.Value = cdItems.iDays < 0 ? 0 : cdItems.iDays;
					frmCD.cboType.Text = cdItems.sMessweise;
					frmCD.chkChildren.Checked = cdItems.sChild == "+";
					frmCD.txtComment.Text = cdItems.sComment;
					frmCD.grpEdit.Visible = true;
				}
				else
				{
					// The type box takes the shown cycle's type; a failure there is ignored and
					// leaves the box empty.
					frmCD.dat1stDay.Value = dtStart;
					frmCD.grpEdit.Visible = false;
					try { frmCD.cboType.Text = Model.Data.CyclDetailsGet(Globals.iZyklusDisplayed, Model.Data.CyclDetail.MessPerson); }
					catch
					{
					}
				}
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "Einstellung vor CyclusHandling: ", e);
			}

			switch (Button)
			{
				case handleCylus.Add:
					{
						frmCD.Text = frmCD.lblAdd.Text;
						frmCD.btnOk.Text = frmCD.lblAdd.Text;
						break;
					}
				case handleCylus.Change:
					{
						frmCD.Text = frmCD.lblChange.Text;
						frmCD.btnOk.Text = frmCD.lblChange.Text;
						break;
					}
				case handleCylus.Delete:
					{
						frmCD.Text = frmCD.lblDelete.Text;
						frmCD.btnOk.Text = frmCD.lblDelete.Text;
						break;
					}

			}
			try
			{
				ret = frmCD.ShowDialog();
				if (ret == DialogResult.OK)
				{
					// Days moved = old first day minus new first day, e.g. moving from the 10th to
					// the 8th gives +2; it is taken before SetCyclusDetails overwrites
					// datErsterTag.
					int iDaysAdd = (int)(cdItems.datErsterTag - frmCD.dat1stDay.Value).TotalDays;

					SetCyclusDetails(cdItems, frmCD.txtComment.Text, frmCD.chkChildren.Checked ? "+" : "-",
							frmCD.cboType.Text, (int)frmCD.nudNoOfDays.Value, (int)frmCD.nudHL.Value,
							frmCD.dat1stDay.Value, frmCD.txtName.Text);
					switch (Button)
					{
						case handleCylus.Change:
							{
								// Change shifts the days when the start moved, then updates the
								// cycle, the list and the view.
								if (iDaysAdd != 0) Model.Data.DayMove(lvFocusItem.Index, iDaysAdd);
								Model.Data.CyclUpdate(lvFocusItem.Index, cdItems);
								lstCyclusDetails_Init();
								DisplayZyklus(Model.Data.Node(Model.Data.CyclIndex(Globals.iZyklusDisplayed), false));
								break;
							}
						case handleCylus.Delete:
							{
								mnuCyclusTreeRemove_Click(null, null);
								break;
							}
						case handleCylus.Add:
							{
								// Add stores the new cycle and takes its index as the displayed
								// cycle.
								Globals.iZyklusDisplayed = Model.Data.CyclUpdate((object[])cdItems.oCyclUpdateItems);
								// A preceding cycle gets the gap between both first days as its
								// length, e.g. starts on 1 March and 29 March give 28.
								if (Globals.iZyklusDisplayed > 0)
								{
									DateTime dtLatest = DateTime.Parse(Model.Data.CyclDetailsGet(Globals.iZyklusDisplayed - 1,
											Model.Data.CyclDetail.DatFirstDay), CultureInfo.InvariantCulture).Date;
									int iDays = (int)(DateTime.Parse(Model.Data.CyclDetailsGet(Globals.iZyklusDisplayed,
											Model.Data.CyclDetail.DatFirstDay), CultureInfo.InvariantCulture).Date - dtLatest).TotalDays;
									Model.Data.CyclDetailsUpdate(Globals.iZyklusDisplayed - 1, Model.Data.CyclDetail.Days, iDays);
								}
								initMasterTree();
								DisplayZyklus(frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes[Globals.iZyklusDisplayed]);
								break;
							}
					}
					// Picking the "TalvoVik Syrevik" type turns OneWire on for good and starts the
					// server.
					if (!Globals.OneWireEnabled && frmCD.cboType.Text == "TalvoVik Syrevik")
					{
						Globals.OneWireEnabled = true;
						Reg.SetValue("RegOneWireEnabled", true);
						startServer(Globals.Processe.Presenter);
					}
					// Sorting and index sync run after every accepted dialog, before the write is
					// recorded.
					Model.Data.MasterNodeSort();
					Model.Data.CyclIndexSync();

					Model.Data.Do(frmCD.Text, Model.Data.Command.Write, Model.Data.Refresh.CyclDetails, null);
					frmCD.Close();
				}
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "Einstellung vor CyclusHandling: ", e);
			}
			return ret;
		}

		/// <summary>
		/// Copies the dialog values into cdItems; only the date part of the first day is kept.
		/// </summary>
		public static void SetCyclusDetails(CyclusDetails cdItems, string sComment, string sChild, string sType, int iNoOfDays, int iHL, DateTime dat1stDay, string sTitle)
		{
			cdItems.sComment = sComment;
			cdItems.sChild = sChild;
			cdItems.sMessweise = sType;
			cdItems.iDays = iNoOfDays;
			cdItems.iHL = iHL;
			cdItems.datErsterTag = dat1stDay.Date;
			cdItems.sTitle = sTitle;
		}

		/// <summary>
		/// Removes the selected cycle after confirmation; with no node selected the access to its
		/// index throws and is only traced.
		/// </summary>
		private static void mnuCyclusTreeRemove_Click(object sender, EventArgs e)
		{
			try
			{
				TreeNode tnRemove = frmSyrevik.tvMaster.SelectedNode;
				int i = tnRemove.Index;
				object oDat1st = Model.Data.CyclDetailsGet(i)[(int)Model.Data.CyclDetail.DatFirstDay];
				string sDat1st = RM.Msg(RM.Text.cisDateText);
				if (oDat1st != null) sDat1st = ((DateTime)oDat1st).ToShortDateString();
				if (MessageBox.Show(RM.Msg(RM.Text.cisRemove, tnRemove.Text, sDat1st),
						"TalvoVik Syrevik", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// The cycle before runs on to the next cycle's first day, or as far as the removed one reached.
					if (i > 0 && oDat1st != null)
					{
						// E.g. a previous cycle starting 1 May and a next one starting 28 June
						// give it 58 days; without a next cycle the end is the removed cycle's
						// start plus its Days.
						DateTime dtEnd = i + 1 < Model.Data.CyclCount ? (DateTime)Model.Data.CyclDetailsGet(i + 1)[(int)Model.Data.CyclDetail.DatFirstDay]
								: ((DateTime)oDat1st).AddDays((int)Model.Data.CyclDetailsGet(i)[(int)Model.Data.CyclDetail.Days]);
						Model.Data.CyclDetailsUpdate(i - 1, Model.Data.CyclDetail.Days,
								(int)(dtEnd.Date - ((DateTime)Model.Data.CyclDetailsGet(i - 1)[(int)Model.Data.CyclDetail.DatFirstDay]).Date).TotalDays);
					}
					// The tree node goes first; the recorded write carries the cycle index with
					// row and day -1.
					tnRemove.Remove();
					Model.Data.Do(RM.Msg(RM.Text.PresenterRemoveCyc), Model.Data.Command.Write, Model.Data.Refresh.CyclDetails,
							new CellIndex(i, -1, -1));
					lstCyclusDetails_Init();
					// After a removal the cycle at i - 1 is shown, or the one that is first now.
					if (Model.Data.CyclCount > 0)
						DisplayZyklus(Model.Data.Node(Model.Data.CyclIndex(Math.Max(i - 1, 0)), false));
				}
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "Fehler bei Remove Cyclus", ex);
			}
		}

		/// <summary>
		/// Adds a cycle that starts at the current moment.
		/// </summary>
		private static void mnuCyclusTreeAdd_Click(object sender, EventArgs e)
		{
			handleCyclusDetails(DateTime.Now, handleCylus.Add);
		}
		#endregion

		#region ListView Master

		/// <summary>
		/// Rebuilds the cycle list from the model, one item per Calendar child in order. Returns
		/// when the tree has fewer than two roots.
		/// </summary>
		public static void lstCyclusDetails_Init()
		{
			if (frmSyrevik.tvMaster.Nodes.Count < 2) return;
			TreeNodeCollection tnZyklenItems = frmSyrevik.tvMaster.Nodes[(int)Master.Calendar].Nodes;
			frmSyrevik.lstCyclusDetails.Items.Clear();

			for (int iNode = 0; iNode < tnZyklenItems.Count; iNode++)
			{
				CyclusDetails cy = new CyclusDetails(Model.Data.CyclDetailsGet(iNode));
				if (cy != null) frmSyrevik.lstCyclusDetails.Items.Add(cy.sTitle, 1
				).SubItems.AddRange(cy.lvItems);
			}
			// The newest cycle is the last Calendar child; its index, first day and end (first day
			// plus Days) go to the registry.
			CyclusDetails cyLatest = new CyclusDetails(Model.Data.CyclDetailsGet(tnZyklenItems.Count - 1));
			Reg.SetValue("lastZyklusID", tnZyklenItems.Count - 1);
			Reg.SetValue("RegLastZyklusStartDay", cyLatest.datErsterTag);
			Reg.SetValue("LastTime", cyLatest.datErsterTag.AddDays(cyLatest.iDays));
		}
		#endregion

		#endregion

		#region Events
		/// <summary>
		/// Routes form requests by sender: menu items by Name, open-file dialogs by Title. Only
		/// mnuFileImportNFP is handled, by asking for files and starting an Import on them; any
		/// other sender ends in an error box.
		/// </summary>
		public static void onFormsRequest(object sender, EventArgs e)
		{
			string sSender = "";
			switch (sender.GetType().Name)
			{
				case "ToolStripMenuItem":
					sSender = ((ToolStripDropDownItem)sender).Name;
					break;
				case "OpenFileDialog":
					sSender = ((OpenFileDialog)sender).Title;
					break;
				default:
					MessageBox.Show("Error: Default with " + sender.GetType().Name);
					break;
			}
			#region Eingangsverarbeitung
			// The file dialog opens in the folder stored as RegImportNFPOpenPath; Cancel ends the
			// request without import.
			if (sSender == "mnuFileImportNFP")
			{
				frmSyrevik.dlgImport.InitialDirectory = Reg.GetValue("RegImportNFPOpenPath");
				if (frmSyrevik.dlgImport.ShowDialog() == DialogResult.Cancel) return;
				Globals.sFileNames = frmSyrevik.dlgImport.FileNames;
				new Import(Globals.sFileNames);
				return;
			}
			#endregion
			MessageBox.Show("Error: Default in Presenter.onFormsRequest erreicht mit " + sSender);
		}
		/// <summary>
		/// Bearbeitet MessageBox- und IPCB-Ereignisse
		/// </summary>
		/// <param name="sender">Ereignisauslöser</param>
		/// <param name="e">Ereignisanzeige</param>
		public static void onRequest(object sender, SyrevikEventArgs e)
		{
			// Dispatches by sender.ToString(): message boxes, import signals, IPC signals,
			// data-modified signals and update prompts. Calls from another thread are re-run on
			// the UI thread through Invoke, and answers that need a user decision are written to
			// e.dlgResult for the caller.
			if (frmSyrevik.InvokeRequired)
			{
				frmSyrevik.Invoke(new onRequestDelegate(onRequest), sender, e);
				return;
			}
			switch (sender.ToString())
			{
				#region MessageBox
				case "MessageBox":
					{
						e.dlgResult = ErrMsg(sender, e, e.Message, "TalvoVik syrevik Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
						break;
					}
				case "Syrevik.Model.Import":
					// Import errors use a caption that includes the error number, so an answer
					// remembered by ErrMsg applies to that error kind only.
					switch ((Signal.IMPORT)e.ErrNo)
					{
						case Signal.IMPORT.EquTagNr:
							e.dlgResult = ErrMsg(sender, e, e.Message, "TalvoVik syrevik Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
							break;
						case Signal.IMPORT.Ignore_TagNr:
							// tage[1] is shown as the day and tage[0] as the cycle.
							e.dlgResult = ErrMsg(sender, e, String.Format(
									 "Tag {0} von Zyklus {1} existiert schon. Soll er ueberschreiben werden?\n\n" +
									 "Ja: überschreiben\nNein: auslassen\nAbbrechen: Import beenden",
									 ((Import)sender).tage[1], ((Import)sender).tage[0]), "TalvoVik syrevik Import Err: " + e.ErrNo.ToString(),
									 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.WrongDate:
							e.dlgResult = ErrMsg(sender, e, String.Format("Das Datum \"{0}\" ist nicht zu entziffern. (Wird ignoriert.)\n",
									 ((Import)sender).row[2]), "TalvoVik syrevik Import Err: " + e.ErrNo.ToString(), MessageBoxButtons.OK,
									 MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.WrongTagNr:
							e.dlgResult = ErrMsg(sender, e, String.Format("Die TagNr. \"{0}\" ist nicht zu entziffern.\n\n" +
									"OK: Tag überspringen\nAbbrechen: Import beenden", ((Import)sender).row[0]),
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.WrongMesszeit:
							e.dlgResult = ErrMsg(sender, e, String.Format("Die Messzeit \"{0}\" ist nicht zu entziffern.\n\n" +
									"OK: überspringen\nAbbrechen: Import beenden", ((Import)sender).row[2]),
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.WrongTemp:
							e.dlgResult = ErrMsg(sender, e, String.Format("Die Temperatur \"{0}\" ist nicht zu entziffern.\n\n" +
									"OK: überspringen\nAbbrechen: Import beenden", ((Import)sender).row[3]),
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.WrongBleed:
							e.dlgResult = ErrMsg(sender, e, String.Format(
									"Der Wert für die Blutungsintensität \"{0}\" ist nicht zu entziffern.\n\n" +
									"OK: überspringen\nAbbrechen: Import beenden",
									((Import)sender).row[4]),
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.CycleTooBig:
							e.dlgResult = ErrMsg(sender, e, "Der Zyklus besteht aus mehr als 99 Tagen.\n\nOK: überspringen\n" +
									"Abbrechen: Import beenden",
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(), MessageBoxButtons.OKCancel,
									MessageBoxIcon.Question, true);
							break;
						case Signal.IMPORT.Commit_Err:
							e.dlgResult = ErrMsg(sender, e, "Datenbank-Fehler (Wert existiert in einer anderen Tabelle): Abbruch des Imports",
									"TalvoVik syrevik Import Err: " + e.ErrNo.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error, true);
							break;
						case Signal.IMPORT.Finish:
							{
								// Finish reloads tree and grid from the imported data and shows a
								// success status.
								Data2tvMaster(true);
								Globals.icoStatus = Globals.icons.Ok;
								frmSyrevik.stiButtonSetText("Import ok");
								break;
							}
						case Signal.IMPORT.StatusText:
							frmSyrevik.stiButtonSetText(e.Message);
							break;
					}
					break;
				#endregion

				#region IPC
				case "Syrevik.IPC.IPC":
				case "Syrevik.IPC.SharedMemoryDependency":
					Tracing.Write(TracingLevel.PRESENTER, String.Format("Msg{2} IPC->Presenter({1}): {0}", e.ErrNo.ToString(),
							Process.GetCurrentProcess().Id, e.CRC));
					switch ((Signal.IPC)e.ErrNo)
					{
						// Most IPC branches send one reply to the server and return at once.
						case Signal.IPC.Usb_noent:
							Ipc.setMsg2Server(new SyrevikEventArgs("ready", Signal.IPC.Ready4next));
							return;
						case Signal.IPC.Ready2Start:
							// The start options are one colon-joined string: "Presenter Ok:", then
							// "StopMission:" or "NoStopMission:" from the registry, then
							// Globals.sCU.
							String sStartOptions = "Presenter Ok:" + (Reg.GetValue("StopMission", false) ?
									"StopMission:" : "NoStopMission:") + Globals.sCU;

							Ipc.setMsg2Server(new SyrevikEventArgs(sStartOptions, Signal.IPC.Rdy4StartAck));
							return; //4004
						case Signal.IPC.PasswortReq:
							frmSyrevik.stiButtonSetText(RM.Msg(RM.Text.AnalyseIButton));
							// A passed password check answers PasswortOk and clears the status
							// text; a failed one answers Ready4next.
							if (PasswortAbfrage(e))
							{
								Ipc.setMsg2Server(new SyrevikEventArgs("Passwort Ok", Signal.IPC.PasswortOk));
								Globals.icoStatus = Globals.icons.Info;
								frmSyrevik.stiButtonSetText(" ");
							}
							else Ipc.setMsg2Server(new SyrevikEventArgs("Passwort falsch", Signal.IPC.Ready4next));
							return;
						case Signal.IPC.NewPWsReq:
							SyrevikEventArgs Answer = new SyrevikEventArgs("Passwort falsch", Signal.IPC.Ready4next);
							if (PasswortAbfrage(e))
								Answer = new SyrevikEventArgs("Passwort Ok", Signal.IPC.PasswortOk);
							Ipc.setMsg2Server(Answer);
							return;
						case Signal.IPC.NoToast:
							Globals.sStatusText = RM.Msg(RM.Text.iButtonNoToast);
							Globals.icoStatus = Globals.icons.Ok;
							frmSyrevik.stiButtonSetText(Globals.sStatusText);
							// The memory map arrives in e.Tag; its CRC16 must equal e.CRC before
							// it is applied. On a mismatch an error status is set and no reply
							// goes to the server.
							miButton.MemoryMap = (byte[])e.Tag;
							miButton.OpenDevice(true);
							if (e.CRC != (short)CRC16.compute(miButton.MemoryMap))
							{
								Globals.sStatusText = RM.Msg(RM.Text.IpcCrcErr);
								Globals.icoStatus = Globals.icons.Error;
								Tracing.Write(TracingLevel.DEBUG, "IPC-Übertragungsfehler (CRC stimmt nicht)");
							}
							else
							{
								IPCDatenEinfügen();
								Ipc.setMsg2Server(new SyrevikEventArgs("iBtnMap ready", Signal.IPC.Ready4next));
							}
							frmSyrevik.stiButtonSetText(Globals.sStatusText);
							return;
						case Signal.IPC.iPCButtonTemps:
							Globals.sStatusText = RM.Msg(RM.Text.iButtonTemps);
							Globals.icoStatus = Globals.icons.Ok;
							miButton.MemoryMap = (byte[])e.Tag;
							miButton.OpenDevice(true);
							DisplayTempsInStatus(miButton);
							Ipc.setMsg2Server(new SyrevikEventArgs("iBtnTemps ready", Signal.IPC.Ready4next));
							return;
						case Signal.IPC.iPCButtonDataOn:
							// Device present or absent shows or hides the device status icon and
							// enables or disables the device settings and lifetime panel together.
							frmSyrevik.WaitCursor(false);
							frmSyrevik.stiButtonPresent.Visible = true;
							frmSyrevik.grpiButtonSettings.Enabled = frmSyrevik.stiButtonPresent.Visible;
							frmSyrevik.pnliButtonLifeTime.Enabled = frmSyrevik.stiButtonPresent.Visible;
							Ipc.setMsg2Server(new SyrevikEventArgs("iBtnStatus on ready", Signal.IPC.Ready4next));
							return;
						case Signal.IPC.iPCButtonDataOff:
							frmSyrevik.WaitCursor(false);
							frmSyrevik.stiButtonPresent.Visible = false;
							frmSyrevik.grpiButtonSettings.Enabled = frmSyrevik.stiButtonPresent.Visible;
							frmSyrevik.pnliButtonLifeTime.Enabled = frmSyrevik.stiButtonPresent.Visible;
							Ipc.setMsg2Server(new SyrevikEventArgs("iBtnStatus off ready", Signal.IPC.Ready4next));
							return;
						case Signal.IPC.InitDownload:
							{
								// InitDownload is sent back to the server unchanged.
								Ipc.setMsg2Server(e);
								return;
							}
						case Signal.IPC.Srv_Cancel:
							{
								Ipc.setMsg2Server(new SyrevikEventArgs("Download:ServerGoExit", Signal.IPC.Srv_Cancel));
								return;
							}
						default:
							{
								Tracing.Write(TracingLevel.DEBUG, String.Format("Default bei IPC erreicht mit {0}", ((Signal.IPC)e.ErrNo).ToString()));
								break;
							}
					}
					break;
				#endregion

				#region Data
				case "Data":
					switch ((Signal.DATA)e.ErrNo)
					{
						// Data signals keep the caption's " *" marker and Model.Data.Modified in
						// step.
						case Signal.DATA.Modified:
							frmSyrevik.Text = sHeader + " *";
							Model.Data.Modified = true;
							break;
						case Signal.DATA.UnModified:
							frmSyrevik.Text = sHeader;
							Model.Data.Modified = false;
							break;
					}
					break;
				#endregion
				case "Presenter":
					// Update prompts use a caption with the version from e.Tag, so each version
					// has its own remembered answer.
					e.dlgResult = ErrMsg(sender, e, e.Message, "TalvoVik Syrevik Update Version" + (String)e.Tag,
							MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, true);
					break;
				default:
					{
						e.dlgResult = ErrMsg(sender, e, "Default erreicht in Presenter.onRequest mit: " + sender.ToString(), "TalvoVik syrevik",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
						break;
					}
			}//switch sender
		}
		#endregion

		#region Methodes
		/// <summary>
		/// Plots the mission temperatures of miButton on frmStatusTemps against their sample times.
		/// The status icon is set to error before the checks; an empty result or any value whose
		/// absolute size is not below 1000, NaN included, sets a no-mission status and draws
		/// nothing.
		/// </summary>
		public static void DisplayTempsInStatus(Container41 miButton)
		{
			if (frmStatusTemps.InvokeRequired)
			{
				frmStatusTemps.Invoke(new ShowTempInStatusDelegate(DisplayTempsInStatus), miButton);
				return;
			}
			try
			{
				DateTime[] dtCol = new DateTime[miButton.MissionSampleCounter];

				double[] dTempData = miButton.DecodeTemperature();
				Globals.icoStatus = Globals.icons.Error;
				if (dTempData.Length == 0)
				{
					Globals.sStatusText = RM.Msg(RM.Text.iButtonNoMission);
					return;
				}
				for (int i = 0; i < dTempData.Length; i++)
					if (!(Math.Abs(dTempData[i]) < 1000))
					{
						dTempData = null;
						Globals.sStatusText = RM.Msg(RM.Text.iButtonNoMission);
						return;
					}
				double dSampleInterval = miButton.SampleRate;
				if (Globals.diagSampleRateError) MessageBox.Show("SampleRate=65535: Read Error! Korrigiert mit RegSAMPLERATE");
				DateTime dtFirstRun = miButton.MissionTimeStamp;
				// Past 4095 samples the first time moves forward by (count - 4096) intervals, e.g.
				// 5000 samples at 600 s move it by 904 * 600 s.
				if (miButton.MissionSampleCounter > 4095)
					dtFirstRun = dtFirstRun.AddSeconds(dSampleInterval * (miButton.MissionSampleCounter - 4096));
				// dtCol has one entry more than there are samples; only the first dTempData.Length
				// times are plotted.
				dtCol = new DateTime[dTempData.Length + 1];
				for (int i = 0; i < dtCol.Length; i++)
					dtCol[i] = dtFirstRun.AddSeconds(dSampleInterval * i);

				if (frmStatusTemps != null)
				{
					frmStatusTemps.chtTemps.Series[0].Points.Clear();
					for (int i = 0; i < dTempData.Length; i++)
						frmStatusTemps.chtTemps.Series[0].Points.AddXY(dtCol[i], dTempData[i]);

					// The legend shows the device status with line breaks turned into " - ", in a
					// strip across the top of the chart.
					frmStatusTemps.chtTemps.Legends[0].CustomItems[0].Name = miButton.StatusMsg.Replace("\n", " - ");
					frmStatusTemps.chtTemps.Legends[0].Position.X =
							frmStatusTemps.chtTemps.Legends[0].Position.Y = 0;
					frmStatusTemps.chtTemps.Legends[0].Position.Height = 6;
					frmStatusTemps.chtTemps.Legends[0].Position.Width = 100;

					frmStatusTemps.chtTemps.Invalidate();
					frmStatusTemps.Show();
				}
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "StatusTemps", ex);
			}
		}

		#region Password
		/// <summary>
		/// Dialog of the current password request; PasswortAbfrage creates it on demand and closes
		/// and clears it in its finally block.
		/// </summary>
		private static FrmPassword frmPassword = null;
		/// <summary>
		/// Colon-separated codes from the registry value RegUSBAdapter; accepted codes not yet in
		/// it are appended.
		/// </summary>
		private static string sPWs = "";

		public static void sendPasswordOk()
		{
		}

		/// <summary>
		/// Decides whether the adapter in e.Tag is accepted. NewPWsReq computes the adapter's code
		/// and accepts. PasswortReq accepts at once when the code is among the stored keys;
		/// otherwise, and always for LockAndPasswordReq, it tries an online code and then shows the
		/// password dialog until it is accepted or given up. Any other signal and any exception
		/// give false.
		/// </summary>
		public static bool PasswortAbfrage(SyrevikEventArgs e)
		{
			try
			{
				frmPassword = null;
				sPWs = Reg.GetValue("RegUSBAdapter");
				string[] sKeys = sPWs.Split(':');
				// Days left until the RegCommand date; without a stored date the default lies 31
				// days ahead, giving about 31.
				TimeSpan ts = Reg.GetValue("RegCommand", DateTime.Now.AddDays(31)) - DateTime.Now;

				string sCode = null;

				AdapterId adapterId = new AdapterId((byte[])e.Tag);
				Reg.SetValue("AdapterID", adapterId.sAdapterId);
				switch ((Signal.IPC)e.ErrNo)
				{
					case Signal.IPC.NewPWsReq:
						sCode = Container41.Convert5Bit(adapterId.abytAdapterId);
						break;
					case Signal.IPC.PasswortReq:
					case Signal.IPC.LockAndPasswordReq:
						Globals.sAdapterID = adapterId.sAdapterId;
						// The dialog path is taken for an unknown adapter, and for
						// LockAndPasswordReq even with a known one.
						if (!AdapterPWTest(adapterId.abytAdapterId, sKeys) || (Signal.IPC)e.ErrNo != Signal.IPC.PasswortReq)
						{
							try
							{
								// A non-empty online code ends the check for PasswortReq; for
								// LockAndPasswordReq it only fills the dialog. A failed lookup is
								// traced and counts as no code.
								if ((sCode = Utilities.TestOnlinePW(adapterId.sAdapterId)) != "" &&
										(Signal.IPC)e.ErrNo != Signal.IPC.LockAndPasswordReq) break;
							}
							catch (Exception ex)
							{
								Tracing.Write(TracingLevel.DEBUG, "Online PW Abfrage fehlerhaft", ex);
							}


							if (frmPassword == null) frmPassword = new FrmPassword(adapterId.sAdapterId);
							if (!string.IsNullOrEmpty(sCode))
							{
								// The code fills three 4-character fields; a code shorter than 12
								// characters throws here and ends the request as false.
								frmPassword.txtPW1.Text = sCode.Substring(0, 4);
								frmPassword.txtPW2.Text = sCode.Substring(4, 4);
								frmPassword.txtPW3.Text = sCode.Substring(8, 4);
							}
							// The trial button shows the remaining whole days in its resource
							// text; once the date has passed it is hidden.
							if (ts.TotalDays > 0)
							{
								frmPassword.cmdTestCode.Visible = true;
								System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPassword));
								frmPassword.cmdTestCode.Text = String.Format(resources.GetString("cmdTestCode.Text"), (int)ts.TotalDays);
							}
							else
								frmPassword.cmdTestCode.Visible = false;
							bool bAccepted = false;
							// The dialog repeats until a result ends the request or sets
							// bAccepted.
							while (!bAccepted)
							{
								switch (frmPassword.ShowDialog())
								{
									// OK accepts only when the entered text equals the adapter's
									// computed code; otherwise Retry shows the dialog again and
									// Cancel ends with false.
									case DialogResult.OK:
										{
											sCode = Container41.Convert5Bit(adapterId.abytAdapterId);
											if (frmPassword.sTest == sCode)
											{
												bAccepted = true;
												break;
											}
											if (MessageBox.Show(
														RM.Msg(RM.Text.PresenterCodeWarning),
														"Password", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning)
													== DialogResult.Retry)
												continue;

											Tracing.Write(TracingLevel.PRESENTER, "Password: Falscher Code");
											return false;
										}
									case DialogResult.Cancel:
										{
											Tracing.Write(TracingLevel.PRESENTER, "Passwort-Request canceled");
											return false;
										}
									// Yes accepts without a matching code and traces the days
									// left.
									case DialogResult.Yes:
										{
											Tracing.Write(TracingLevel.PRESENTER, RM.Msg(RM.Text.PresenterNewCode, ts.TotalDays));
											bAccepted = true;
											break;
										}
									// Retry opens a registration page for this adapter and shows
									// the dialog again.
									case DialogResult.Retry:
										Tracing.Write(TracingLevel.PRESENTER, "Passwort-Request RegistrierPage");
										Utilities.OpenLink("http://register.example/?Adapter=" + adapterId.sAdapterId);
										break;
									default:
										return false;
								}
							}
						}
						break;
					default:
						return false;
				}
				// The separator is ':', e.g. "A:B" plus C gives "A:B:C"; a code already found
				// anywhere in the string is not added again.
				if (sCode != null && sPWs.IndexOf(sCode) == -1)
					Reg.SetValue("RegUSBAdapter", sPWs + ":" + sCode);

				return true;


			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "Password Error", ex);
				return false;
			}
			finally
			{
				if (frmPassword != null) frmPassword.Close();
				frmPassword = null;
			}

		}

		/// <summary>
		/// True when the adapter's Convert5Bit code equals one of the keys exactly. The code is
		/// computed before the try, so only failures inside the loop are swallowed and give false.
		/// </summary>
		public static bool AdapterPWTest(byte[] AdapterROM_Id, string[] sKeys)
		{
			string AdapterID = Convert5Bit(AdapterROM_Id);

			try
			{
#pragma warning disable 0219
				AdapterId oAdapter = new AdapterId(AdapterROM_Id);
#pragma warning restore 0219
				for (int i = 0; i < sKeys.Length; i++)
					if (AdapterID == sKeys[i]) return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Packs the bytes big-endian into 64 bits, XORs them with a fixed key and emits (length *
		/// 8) / 5 characters from 5-bit groups, each indexing the 32-character alphabet; 8 bytes
		/// give 12 characters.
		/// </summary>
		public static string Convert5Bit(byte[] abytID)
		{
			string strKeyChar = "QRSTUVWXY123456789ABCDEFGHJKLMNP";
			string res = "";

			ulong value = 0;
			UInt64 CRCKey = 1379285962111613312;

			// Each byte shifts the earlier ones up by 8 bits, so with more than 8 bytes only the
			// last 8 remain.
			for (int bytIndex = 0; bytIndex < abytID.Length; bytIndex++) value = (value << 8) + abytID[bytIndex];

			value = value ^ CRCKey;

			for (int ich = 0; ich < (abytID.Length * 8) / 5; ich++)
			{
				// Group ich covers bits 5 * ich to 5 * ich + 4, taken from the least significant
				// end, e.g. group 2 is bits 10 to 14.
				int pw = (int)(((31UL << ich * 5) & value) >> ich * 5);
				res += strKeyChar.Substring(pw, 1);
			}
			return (res);
		}
		#endregion
		#region Temperatur

		private static void chtCalendar_MouseUp(object sender, MouseEventArgs e)
		{
			mouseMoveStart = null;
		}

		/// <summary>
		/// Stores the press so that MouseMove drags the measuring lines until MouseUp clears it.
		/// </summary>
		private static void chtCalendar_MouseDown(object sender, MouseEventArgs e)
		{
			mouseMoveStart = e;
		}

		/// <summary>
		/// While a button other than the right one is held after MouseDown, moves the lower
		/// measuring line (points 0 and 1) to the cursor's Y value and the upper line (points 2 and
		/// 3) dY above it; any exception is ignored.
		/// </summary>
		private static void chtCalendar_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (mouseMoveStart == null) return;
				if (e.Button == MouseButtons.Right) return;
				double dY_Manual = frmSyrevik.chtCalendar.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
				DataPointCollection dpc = frmSyrevik.chtCalendar.Series[(int)Series.Messlinien].Points;
				dpc[0].YValues[0] = dpc[1].YValues[0] = dY_Manual;
				double dY = Globals.TempDelta;
				if (Model.Data.CyclDetailsGet(Globals.iZyklusDisplayed, Model.Data.CyclDetail.MessPerson) == "TalvoVik Syrevik") dY = Globals.TempDeltaiButton;
				dpc[2].YValues[0] = dpc[3].YValues[0] = dY_Manual + dY;
				frmSyrevik.chtCalendar.Invalidate();

			}
			catch
			{ }
		}
		/// <summary>
		/// A right click on a NightTemps point remembers its index in Globals.idxPoint and opens
		/// the temperature menu; clicks elsewhere do nothing.
		/// </summary>
		private static void chtCalendar_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return; // Rechte Maustaste

			HitTestResult hitResult = frmSyrevik.chtCalendar.HitTest(e.X, e.Y);
			if (hitResult.Series == null || hitResult.Series.Name != Series.NightTemps.ToString()) return;
			Globals.idxPoint = hitResult.PointIndex;
			frmSyrevik.mnuTemps.Show(frmSyrevik.chtCalendar, e.X, e.Y);
		}

		/// <summary>
		/// Makes the NightTemps point at Globals.idxPoint the temperature of the row named by the
		/// menu item's suffix after '_'. Day, date and time are read back from the texts of the
		/// chart points, then model and grid are updated and a write is recorded.
		/// </summary>
		public static void mnuChartClick(object sender, EventArgs e)
		{
			#region Event-Args
			int iRow = int.Parse(((ToolStripDropDownItem)sender).Name.Split('_')[1]);
			#endregion
			DataPointCollection dpc = frmSyrevik.chtCalendar.Series[(int)Series.NightTemps].Points;
			try
			{
				string strDPC = dpc[dpc.Count - 1].Label;
				// Two characters after the last '(' give the day, or only the first when they do
				// not parse, e.g. "(7)" gives 7 and "(23" gives 23.
				string sDay = strDPC.Substring(strDPC.LastIndexOf("(") + 1, 2);
				int iDay = 0;
				if (!int.TryParse(sDay, out iDay)) iDay = int.Parse(sDay.Substring(0, 1));
				CellIndex cellLocation = new CellIndex(Globals.iZyklusDisplayed, iRow, iDay);

				#region Zeit-Behandlung
				// The date is the 10 characters after the last '/', and the time is the tooltip
				// text after its last space, completed with ":00".
				string sDate = strDPC.Substring(strDPC.LastIndexOf("/") + 1, 10);
				string sTime = dpc[Globals.idxPoint].ToolTip;
				sTime = sTime.Substring(sTime.LastIndexOf(" "));
				#region Daten-Vorbereitung
				DateTime dtTemp = DateTime.Parse(sDate + " " + sTime + ":00");
				// A point whose own time is after 12:00 moves the parsed date one day on, e.g.
				// 23:10 with label date D gives D + 1 at 23:10.
				if (DateTime.FromOADate(dpc[Globals.idxPoint].XValue).TimeOfDay.Hours > 12) dtTemp = dtTemp.AddDays(1);
				float fTemp = (float)dpc[Globals.idxPoint].YValues[0];
				#endregion
				#endregion
				// The grid cell is written through the overload that takes a cycle number.
				Temperature2dgvCyclus(cellLocation.iCycl, (Globals.Row)cellLocation.Row, (float)dpc[Globals.idxPoint].YValues[0], dtTemp, 0);
				// The suffix number is cast to TempTyp; each case stores value, time of day and
				// status 0 and points cellLocation at the matching grid row.
				switch ((TempTyp)iRow)
				{
					case TempTyp.ManualTemp:
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.CervixTemp, fTemp);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.CervixTime, dtTemp.TimeOfDay);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.CervixStatus, 0);
						cellLocation.Row = (int)Globals.Row.Manual_C;
						break;
					case TempTyp.MessTemp:
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.WakeTemp, fTemp);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.WakeTime, dtTemp.TimeOfDay);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.WakeStatus, 0);
						cellLocation.Row = (int)Globals.Row.Messzeit_C;
						break;
					case TempTyp.SyrevikTemp:
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.SyrevikTemp, fTemp);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.SyrevikTime, dtTemp.TimeOfDay);
						Model.Data.DayDetailsUpdate(cellLocation.iCycl, cellLocation.Day, Model.Data.DayDetail.SyrevikStatus, 0);
						cellLocation.Row = (int)Globals.Row.Syrevik_C;
						break;
				}
				DayChangedEvent("Presenter", new DayEventArgs(cellLocation));
				DisplaySeries(Model.Data.Node(Model.Data.CyclIndex(cellLocation.iCycl), false));
				Model.Data.Do(RM.Msg(RM.Text.PresenterChanges), Model.Data.Command.Write, Model.Data.Refresh.Cells, cellLocation);
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "Fehler beim Auswerten eines Nachttemperaturpunktes: ", ex);
			}

		}
		#endregion

		#region DayDetails
		/// <summary>
		/// Rows of dgvCyclus for the cycle last loaded by Data2dgvCyclus; InsertTemps writes into
		/// them.
		/// </summary>
		private static DataGridViewRowCollection rowCyclus;
		/// <summary>
		/// Shared CyclusDetails instance; the methods above use local variables of the same name.
		/// </summary>
		public static CyclusDetails cdItems = new CyclusDetails();


		/// <summary>
		/// liest vom eineindeutigen Teil des ColumnHeaderToolTips ab um folgende Elemente zu sinnvoll zu belegen:
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void mnuRowClick(object sender, EventArgs e)
		{
			// Fruchtbarkeit items are skipped here; a name shorter than 9 characters throws.
			if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem" &&
					((ToolStripItem)sender).Name.Substring(0, 9) == "mnuFrucht") return;
			// Menu clicks enter as a synthetic right click with one click at (0, 0), so they take
			// the editing path of the overload below.
			mnuRowClick(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
		}
		/// <summary>
		/// A left button shows the night chart for the day under Globals.htiCell and stops, a right
		/// button edits that cell, other buttons do nothing. Temperature rows open FrmTemperatur,
		/// symbol and fertility rows store the menu number, Cervix and Fluss open coded dialogs and
		/// Notizen opens a rich-text note; the end raises DayChangedEvent and records a write.
		/// </summary>
		public static void mnuRowClick(object sender, MouseEventArgs e)
		{
			try
			{
				frmSyrevik.FrmSyrevik_Activated(null, null);
				switch (e.Button)
				{
					case MouseButtons.Left:
						if (Globals.htiCell.ColumnIndex > -1)
							DisplayNightTemps(Globals.htiCell.ColumnIndex + 1);
						return;
					case MouseButtons.Right:
						break;
					default:
						return;
				}
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.DEBUG, "RowClick", ex);
				return;
			}
			finally { frmSyrevik.ResumeLayout(); }

			#region Default-Einstellungen
			int iMenuItem = 0;
			#endregion
			#region Event-Args
			// Menu item names carry the value after '_', e.g. mnuRowBlutung_3 gives 3; a grid
			// sender leaves it 0.
			switch (sender.GetType().Name)
			{
				case "ToolStripDropDownItem":
					ToolStripDropDownItem mnuItem = (ToolStripDropDownItem)sender;
					iMenuItem = int.Parse(mnuItem.Name.Split('_')[1]);
					break;
				case "ToolStripMenuItem":
					ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
					iMenuItem = int.Parse(mnu.Name.Split('_')[1]);
					break;
				case "DataGridView":
					break;
				default:
					MessageBox.Show(String.Format("Error: Default erreicht mit {0}", sender.GetType().Name), "mnuRowClick");
					break;
			}
			#endregion
			#region Row-Behandlung
			int iGridRow = Globals.htiCell.RowIndex;
			int iIndex = Globals.htiCell.ColumnIndex + 1;
			int iCycl = Globals.iZyklusDisplayed;
			TreeNode tnChild = null;
			// With a selected tree node the cycle is its ancestor one level below the root: the
			// loop climbs Level - 1 times, so a cycle node (Level 1) is used itself.
			if (frmSyrevik.tvMaster.SelectedNode != null)
			{
				tnChild = frmSyrevik.tvMaster.SelectedNode;
				//tvMaster.Master.Calendar.Cycl0.temps
				for (int i = 0; i < frmSyrevik.tvMaster.SelectedNode.Level - 1; i++) tnChild = tnChild.Parent;
				iCycl = tnChild.Index;
			}

			CellIndex cellLocation = new CellIndex(iCycl, iGridRow, iIndex);
			// Day-detail node of this cell, requested with the flag true; the Cervix, Fluss and
			// Notizen cases read and write its Text.
			tnChild = Model.Data.Node(Model.Data.DayDetailIndex(iCycl, iIndex, Wrap_dgvRow_to_DayDetail((Globals.Row)iGridRow)), true);
			DataGridViewCell dgvCell = frmSyrevik.dgvCyclus.Rows[iGridRow].Cells[iIndex - 1];
			switch ((Globals.Row)iGridRow)
			{
				#region Temperaturanzeige
				case Globals.Row.Syrevik_C:
				case Globals.Row.Manual_C:
				case Globals.Row.Messzeit_C:
					{
						// The dialog receives the visibility of the three temperature rows.
						FrmTemperatur frm = new FrmTemperatur(
								Globals.rowVisible[(int)Globals.Row.Syrevik_C],
								Globals.rowVisible[(int)Globals.Row.Manual_C],
								Globals.rowVisible[(int)Globals.Row.Messzeit_C]);

						// The Zyklus slot of the fetched details is overwritten with the cycle
						// number.
						object[] ods = Model.Data.DayDetailsGet(iCycl, iIndex);
						ods[(int)Model.Data.DayDetail.Zyklus] = iCycl;
						if (ods[(int)Model.Data.DayDetail.SyrevikTemp] != null)
						{
							frm.txtTempSyrevik.Text = ((float)ods[(int)Model.Data.DayDetail.SyrevikTemp]).ToString();
							// A stored time equal to DateNull is not shown in the time box.
							if (ods[(int)Model.Data.DayDetail.SyrevikTime] != null)
								if ((DateTime)ods[(int)Model.Data.DayDetail.SyrevikTime] != Globals.DateNull)
									frm.txtZeitSyrevik.Text = ((DateTime)ods[(int)Model.Data.DayDetail.SyrevikTime]).ToString("t");
							statusThandling(frm.chkhMSyrevik, frm.chkSyrevik, Model.Data.DayDetail.SyrevikStatus, ods);
						}
						else
						{
							frm.txtTempSyrevik.Text = "";
							frm.txtZeitSyrevik.Text = "";
							frm.chkhMSyrevik.Checked = frm.chkSyrevik.Checked = false;
						}
						if (ods[(int)Model.Data.DayDetail.CervixTemp] != null)
						{
							frm.txtTempManual.Text = ((float)ods[(int)Model.Data.DayDetail.CervixTemp]).ToString();
							if (ods[(int)Model.Data.DayDetail.CervixTime] != null)
								if ((DateTime)ods[(int)Model.Data.DayDetail.CervixTime] != Globals.DateNull)
									frm.txtZeitManual.Text = ((DateTime)ods[(int)Model.Data.DayDetail.CervixTime]).ToString("t");

							statusThandling(frm.chkhMManual, frm.chkManual, Model.Data.DayDetail.CervixStatus, ods);
						}
						else
						{
							frm.txtTempManual.Text = "";
							frm.txtZeitManual.Text = "";
							frm.chkhMManual.Checked = frm.chkManual.Checked = false;
						}
						if (ods[(int)Model.Data.DayDetail.WakeTemp] != null)
						{
							frm.txtTempMesszeit.Text = ((float)ods[(int)Model.Data.DayDetail.WakeTemp]).ToString();
							if (ods[(int)Model.Data.DayDetail.WakeTime] != null)
								if ((DateTime)ods[(int)Model.Data.DayDetail.WakeTime] != Globals.DateNull)
									frm.txtZeitMesszeit.Text = ((DateTime)ods[(int)Model.Data.DayDetail.WakeTime]).ToString("t");
							statusThandling(frm.chkhMMesszeit, frm.chkMesszeit, Model.Data.DayDetail.WakeStatus, ods);
						}
						else
						{
							frm.txtTempMesszeit.Text = "";
							frm.txtZeitMesszeit.Text = "";
							frm.chkhMMesszeit.Checked = frm.chkMesszeit.Checked = false;
						}
						frm.Text = RM.Msg(RM.Text.ContextTemps, frmSyrevik.dgvCyclus.Columns[iIndex - 1].HeaderCell.ToolTipText);

						bool bChanged = false;
						SetControlPosition(sender, e, frm);
						// The loop repeats the dialog only through continue, when a group's input
						// did not parse and the user chose Retry (DataExists); every other path
						// leaves through the break after the switch or a return.
						while (true)
						{
							switch (frm.ShowDialog())
							{
								case DialogResult.OK:
									// After a retry, an OK without edits (dirty false) saves
									// nothing.
									if (!frm.dirty && bChanged) break;
									// Groups are saved in the order Syrevik, manual, wake; an
									// Aborted in a later group returns after the earlier groups
									// were written, without the redraw, the final DayChangedEvent
									// and the recorded write.
									switch (
											Temperature2dgvCyclus(ods, Globals.Row.Syrevik_C, frm.grpSyrevik)
											)
									{
										case Signal.PRESENTER.DataChanged:
											{
												dgvCell = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Syrevik_C].Cells[iIndex - 1];
												// An emptied text box cleared the cell, so null
												// values are written; otherwise the cell's
												// Temperatur is stored with the status from the two
												// check boxes.
												if (dgvCell.Tag == null)
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikTemp, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikTime, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikStatus, null);
												}
												else
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikTemp, ((Temperatur)dgvCell.Tag).T);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikTime, ((Temperatur)dgvCell.Tag).Zeit);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.SyrevikStatus, setStatusT(frm.chkhMSyrevik, frm.chkSyrevik));
												}
												DayChangedEvent("Presenter",
														 new DayEventArgs(new CellIndex(cellLocation.iCycl, (int)Globals.Row.Syrevik_C, cellLocation.Day)));
												break;
											}
										case Signal.PRESENTER.DataExists:
											{
												bChanged = true;
												continue;
											}
										case Signal.PRESENTER.Aborted:
											{
												return;
											}
									}
									switch (Temperature2dgvCyclus(ods, Globals.Row.Manual_C, frm.grpManual))
									{
										case Signal.PRESENTER.Aborted:
											{
												return;
											}
										case Signal.PRESENTER.DataExists:
											{
												bChanged = true;
												continue;
											}
										case Signal.PRESENTER.DataChanged:
											{
												dgvCell = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Manual_C].Cells[iIndex - 1];
												if (dgvCell.Tag == null)
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixTemp, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixTime, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixStatus, null);
												}
												else
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixTemp, ((Temperatur)dgvCell.Tag).T);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixTime, ((Temperatur)dgvCell.Tag).Zeit);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.CervixStatus, setStatusT(frm.chkhMManual, frm.chkManual));
												}
												DayChangedEvent("Presenter",
														 new DayEventArgs(new CellIndex(cellLocation.iCycl, (int)Globals.Row.Manual_C, cellLocation.Day)));
												break;
											}
									}

									switch (Temperature2dgvCyclus(ods, Globals.Row.Messzeit_C, frm.grpMesszeit))
									{
										case Signal.PRESENTER.Aborted:
											{
												return;
											}
										case Signal.PRESENTER.DataChanged:
											{
												dgvCell = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Messzeit_C].Cells[iIndex - 1];
												if (dgvCell.Tag == null)
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeTemp, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeTime, null);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeStatus, null);
												}
												else
												{
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeTemp, ((Temperatur)dgvCell.Tag).T);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeTime, ((Temperatur)dgvCell.Tag).Zeit);
													Model.Data.DayDetailsUpdate(iCycl, iIndex,
															Model.Data.DayDetail.WakeStatus, setStatusT(frm.chkhMMesszeit, frm.chkMesszeit));
												}
												DayChangedEvent("Presenter",
														 new DayEventArgs(new CellIndex(cellLocation.iCycl, (int)Globals.Row.Messzeit_C,
																cellLocation.Day)));
												break;
											}
										case Signal.PRESENTER.DataExists:
											{
												bChanged = true;
												continue;
											}
									}
									DisplaySeries(Model.Data.Node(Model.Data.CyclIndex(iCycl), false));
									Model.Data.Do(RM.Msg(RM.Text.PresenterTempChanges),
										 Model.Data.Command.Write, Model.Data.Refresh.Cells, cellLocation);
									break;
								// No clears all three temperatures of the day in model and grid
								// and removes the stored readings of the day.
								case DialogResult.No:
									try
									{
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.SyrevikTemp, null);
										// The Syrevik temperature is set to null while every other
										// cleared field gets an empty string.
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.SyrevikTime, "");
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.SyrevikStatus, "");
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Syrevik_C].Cells[iIndex - 1].Tag = null;
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Syrevik_C].Cells[iIndex - 1].Value = null;

										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.WakeTemp, "");
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.WakeTime, "");
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.WakeStatus, "");
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Messzeit_C].Cells[iIndex - 1].Tag = null;
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Messzeit_C].Cells[iIndex - 1].Value = null;

										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.CervixTemp, "");
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.CervixTime, "");
										Model.Data.DayDetailsUpdate(iCycl, iIndex, Model.Data.DayDetail.CervixStatus, "");
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Manual_C].Cells[iIndex - 1].Tag = null;
										frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Manual_C].Cells[iIndex - 1].Value = null;

										Model.Data.TempsRemove(iCycl, iIndex);

										DayChangedEvent("Presenter",
										new DayEventArgs(cellLocation));

										DisplaySeries(Model.Data.Node(Model.Data.CyclIndex(iCycl), false));
										Model.Data.Do(RM.Msg(RM.Text.PresenterTempChanges),
													 Model.Data.Command.Write, Model.Data.Refresh.Cells, cellLocation);
									}
									catch (Exception ex)
									{
										Tracing.Write(TracingLevel.DEBUG, "Fehler beim Löschen von Temperaturdaten", ex);
									}
									break;
							}
							break;
						}
						break;
					}//switch
				#endregion
				#region Blutung,Fruchtbarkeitszeichen,Medikation
				case Globals.Row.Menstruation:
				case Globals.Row.Schmierblutung:
				case Globals.Row.Coitus:
				case Globals.Row.Mittelschmerz:
					// Symbol rows store the menu number both as Tag and as the day detail, e.g.
					// mnuRowGV_2 stores 2.
					dgvCell.Tag = iMenuItem;
					Model.Data.DayDetailsUpdate(iCycl, iIndex, Wrap_dgvRow_to_DayDetail((Globals.Row)iGridRow), iMenuItem);
					break;
				#endregion
				#region Zervixfragen
				case Globals.Row.Cervix:
					{
						// The node text is "code§memo" or just a code; a code that does not parse
						// reads as 0.
						long lOldCervixCode = 0;
						FrmRowCervix frm = new FrmRowCervix();
						frm.Text = RM.Msg(RM.Text.ContextZervixPara, frmSyrevik.dgvCyclus.Columns[iIndex - 1].HeaderCell.ToolTipText);
						string[] strResult = new string[] { "0", "" };
						if (tnChild.Text != null)
						{
							if (tnChild.Text.Contains("§"))
							{
								strResult = tnChild.Text.Split('§');
								long.TryParse(strResult[0], out lOldCervixCode);
								frm.txtMemo.Text = strResult[1];
							}
							else
							{
								long.TryParse(tnChild.Text, out lOldCervixCode);
								frm.txtMemo.Text = "";
							}
							// Checkbox i stands for 2L << (i + 8), i.e. bit i + 9: checkbox 0 is
							// 512 and checkbox 2 is 2048.
							for (int i = 0; i < Globals.frmRowCervixTooltips.Length; i++)
								((CheckBox)frm.Controls[i]).Checked = (lOldCervixCode & (2L << (i + 8))) != 0;
						}
						SetControlPosition(sender, e, frm);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							long lCervixCode = 0;
							byte bCervixBit = 0;
							// The low part of the code is one digit from the fifth character of
							// the last checked box's name; checking boxes 0 and 2 with that digit
							// 3 gives 512 + 2048 + 3 = 2563. Only Tag and node text take the
							// result.
							for (int i = 0; i < Globals.frmRowCervixTooltips.Length; i++)
							{
								CheckBox chkCervix = (CheckBox)frm.Controls[i];
								if (chkCervix.Checked)
								{
									bCervixBit = byte.Parse(chkCervix.Name.Substring(4, 1));
									lCervixCode += 2L << (i + 8);
								}
							}
							lCervixCode += bCervixBit;
							dgvCell.Tag = tnChild.Text = String.Format("{0}§{1}", lCervixCode, frm.txtMemo.Text);
						}
						break;
					}
				#endregion
				case Globals.Row.Fluss:
					{
						// The key packs three choices: bits 0..3 pick the gbFest button, bits 4..7
						// gbLage and bits 8..11 gbOeffnung, e.g. 0x212 = 530 checks Fest 2, Lage 1
						// and Oeffnung 2.
						int iKeyCode = 0;

						SetControlPosition(sender, e, frmRowGMHals);
						frmRowGMHals.Text = RM.Msg(RM.Text.ContextFlussPara, frmSyrevik.dgvCyclus.Columns[iIndex - 1].HeaderCell.ToolTipText);
						if (tnChild.Text != null)
							if (int.TryParse(tnChild.Text, out iKeyCode))
							{
								((RadioButton)frmRowGMHals.gbFest.Controls[iKeyCode & 15]).Checked = true;
								((RadioButton)frmRowGMHals.gbLage.Controls[(iKeyCode & 240) >> 4]).Checked = true;
								((RadioButton)frmRowGMHals.gbOeffnung.Controls[(iKeyCode & 3840) >> 8]).Checked = true;
							}
						if (frmRowGMHals.ShowDialog() == DialogResult.OK)
						{
							iKeyCode = 0;
							// On OK the key is rebuilt by adding the GMHals mask values of the
							// checked buttons, in the slot order set up in SetFrmSyrevikHandler.
							for (int i = 0; i < 4; i++)
							{
								if (i < 3)
									if (((RadioButton)frmRowGMHals.gbFest.Controls[i]).Checked)
										iKeyCode += Model.Data.GMHals.mask[i].Value;
								if (((RadioButton)frmRowGMHals.gbOeffnung.Controls[i]).Checked)
									iKeyCode += Model.Data.GMHals.mask[i + 3].Value;
								if (((RadioButton)frmRowGMHals.gbLage.Controls[i]).Checked)
									iKeyCode += Model.Data.GMHals.mask[i + 7].Value;
							}
							tnChild.Text = iKeyCode.ToString();
							Model.Data.DayDetailsUpdate(iCycl, iIndex, Wrap_dgvRow_to_DayDetail((Globals.Row)iGridRow), iKeyCode);
							dgvCell.Tag = iKeyCode;
						}
						break;
					}
				case Globals.Row.Notizen:
					{
						FrmNotiz frm = new FrmNotiz();
						frm.Text = RM.Msg(RM.Text.ContextNotiz, frmSyrevik.dgvCyclus.Columns[iIndex - 1].HeaderCell.ToolTipText);
						// A note is stored as "rtf£image key" of the colour button, with
						// yellow.gif as default.
						string sRTBColor = "yellow.gif";
						if (tnChild.Text != null)
							if (tnChild.Text.Contains("£"))
							{
								string[] sRTF = tnChild.Text.Split('£');
								frm.rtbNotiz.RichTextBox.Rtf = sRTF[0];
								if (sRTF.Length == 2) sRTBColor = sRTF[1];
							}
						// Only a change of the plain text counts: a note whose text stays the same
						// keeps its old RTF and colour even if formatting changed.
						string sOldText = frm.rtbNotiz.RichTextBox.Text;
						((ToolBar)frm.rtbNotiz.Controls[1]).Buttons["tbbRed"].ImageKey = sRTBColor;
						SetControlPosition(sender, e, frm);
						frm.ShowDialog();
						// An emptied note removes the node and clears the Tag; any other change
						// stores the RTF and the colour key.
						if (frm.rtbNotiz.RichTextBox.Text != sOldText)
						{
							if (frm.rtbNotiz.RichTextBox.Text == "")
							{
								tnChild.Remove();
								dgvCell.Tag = null;
							}
							else
							{
								ToolBar tbrRTF = (ToolBar)frm.rtbNotiz.Controls[1];
								int iButton = tbrRTF.Buttons["tbbRed"].ImageIndex;
								// Image index 0 keeps the key the note had before.
								if (iButton > 0) sRTBColor = tbrRTF.ImageList.Images.Keys[iButton];
								// The yellow key resets the cell's text colour to black.
								if (sRTBColor == "yellow.gif") dgvCell.Style.ForeColor = Color.Black;
								dgvCell.Tag = tnChild.Text = frm.rtbNotiz.RichTextBox.Rtf + "£" + sRTBColor;
							}
						}
						break;
					}
				case Globals.Row.Fruchtbarkeit:
					try
					{
						// Stores the menu number, then sets the Tag to the detail as the model
						// holds it.
						Model.Data.DayDetailsUpdate(iCycl, iIndex, Wrap_dgvRow_to_DayDetail((Globals.Row)iGridRow), iMenuItem);
						dgvCell.Tag = Model.Data.DayDetailsGet(iCycl, iIndex)[(int)Model.Data.DayDetail.Fruchtbarkeit];
						frmSyrevik.dgvCyclus.Rows[iGridRow].Cells[cellLocation.Day - 1].Tag = dgvCell.Tag;

					}
					catch (Exception ex)
					{
						Tracing.Write(TracingLevel.DEBUG, "Eintragen Fruchtbarkeit", ex);
					}
					break;

			}
			#endregion
			#region execute events
			// Reached by every row case that did not return, including dialogs that were
			// cancelled.
			DayChangedEvent("Presenter",
					new DayEventArgs(cellLocation));

			// The undo caption names the row by its header: a Row value has several names.
			Model.Data.Do(frmSyrevik.dgvCyclus.Rows[iGridRow].HeaderCell.Value.ToString(),
					Model.Data.Command.Write, Model.Data.Refresh.CyclDays,
					cellLocation);
			#endregion
		}

		/// <summary>
		/// Status bits: 1 for the hM box and 2 for the not-valid box, so both give 3;
		/// statusThandling reverses this.
		/// </summary>
		private static int setStatusT(CheckBox hm, CheckBox notValid)
		{
			return (hm.Checked ? 1 : 0) +
							 (notValid.Checked ? 2 : 0);
		}

		/// <summary>
		/// An Int64 status 0..3 sets the two boxes by its bits, other numbers leave them unchanged;
		/// a Boolean true means valid, so false checks not valid. A null status clears both boxes.
		/// </summary>
		private static void statusThandling(CheckBox hM, CheckBox notValid, Model.Data.DayDetail statusDetail, object[] oDayDetails)
		{
			object oStatus = oDayDetails[(int)statusDetail];
			if (oStatus != null)
				switch (oStatus.GetType().Name)
				{
					case "Int64":
						long lST = (long)oStatus;
						switch (lST)
						{
							case 0:
								notValid.Checked = false;
								hM.Checked = false;
								break;
							case 1:
								notValid.Checked = false;
								hM.Checked = true;
								break;
							case 2:
								notValid.Checked = true;
								hM.Checked = false;
								break;
							case 3:
								notValid.Checked = true;
								hM.Checked = true;
								break;
						}
						break;
					case "Boolean":
						notValid.Checked = !(bool)oStatus;
						hM.Checked = false;
						break;
				}
			else
				notValid.Checked = hM.Checked = false;
		}


		/// <summary>
		/// Shows a MsgBox with an optional ignore box and remembers answers per caption. A caption
		/// with a stored answer other than None returns that answer at once and only traces the
		/// text; a caption seen for the first time is registered with None.
		/// </summary>
		private static DialogResult ErrMsg(object sender, SyrevikEventArgs e, String text, String caption, MessageBoxButtons mbButtons, MessageBoxIcon mbIcon, bool SaveResponse)
		{
			MsgReturn mrMessage = new MsgReturn();
			if (dicMsgBox.ContainsKey(caption))
			{
				if ((mrMessage.dialogResult = dicMsgBox[caption]) != DialogResult.None)
				{
					Tracing.Write(TracingLevel.DEBUG, String.Format("{0} in {1}: {2}", Globals.GetDescription(e.ErrNo), sender.ToString(), text));
					return mrMessage.dialogResult;
				}
			}
			else dicMsgBox.Add(caption, DialogResult.None);
			MsgBox myMessage = new MsgBox();
			myMessage.Text = caption;
			myMessage.lblMsgText.Text = text;
			myMessage.chkIgnore.Visible = SaveResponse;
			Tracing.Write(TracingLevel.DEBUG, String.Format("{0} in {1}: {2}", Globals.GetDescription(e.ErrNo), sender.ToString(), text));
			mrMessage = myMessage.showDialog(frmSyrevik, mbButtons, mbIcon);
			// Only a ticked ignore box stores the answer, which later calls with the same caption
			// get without a dialog.
			if (mrMessage.bIgnore) dicMsgBox[caption] = mrMessage.dialogResult;

			return mrMessage.dialogResult;
		}

		/// <summary>
		/// Diese Funktion ist für den Datenimport gedacht und überträgt Temperaturdaten auf dgvCyclus.
		/// </summary>
		public static Signal.PRESENTER Temperature2dgvCyclus(int iCycl, Globals.Row row, float fTemp, DateTime dtZeit, int statusT)
		{
			// Passes the cycle number as a one-element detail array to the overload below; an
			// exception gives ExceptionErr.
			try
			{

				return (Temperature2dgvCyclus(new object[] { iCycl }, row, fTemp, dtZeit, statusT));
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "Aufruffehler", e);
			}
			return Signal.PRESENTER.ExceptionErr;
		}



		/// <summary>
		/// Writes a reading into the grid cell of row at the column under Globals.htiCell. Returns
		/// DataChanged, or ExceptionErr after tracing.
		/// </summary>
		public static Signal.PRESENTER Temperature2dgvCyclus(object[] oOldDayDetails, Globals.Row row, float fTemp, DateTime dtZeit, int statusT)
		{
			try
			{
				// Without a cell under the mouse (column -1) column 0, the first day, is used.
				int iDay = Globals.htiCell.ColumnIndex > -1 ? Globals.htiCell.ColumnIndex : 0; //tag
				DataGridViewCell dgvCell = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[iDay];
				// The time is rebuilt as the displayed cycle's first day plus the column index
				// plus the given time of day, e.g. first day 1 March, column 4 and 05:30 give 5
				// March 05:30.
				dtZeit = ((DateTime)Model.Data.CyclDetailsGet(Globals.iZyklusDisplayed)[(int)Model.Data.CyclDetail.DatFirstDay]).
						AddDays(iDay).Date + dtZeit.TimeOfDay;
				dgvCell.Tag = new Temperatur(fTemp, dtZeit, statusT);
				// Status 2 colours the text red, status 1 green and all others blue.
				dgvCell.Style.ForeColor = statusT == 2 ? Color.Red : Color.Blue;
				dgvCell.Style.ForeColor = statusT == 1 ? Color.Green : dgvCell.Style.ForeColor;
				dgvCell.ToolTipText = ((Temperatur)dgvCell.Tag).ToToolTipString;
				dgvCell.Value = fTemp.ToString();
				return Signal.PRESENTER.DataChanged;
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "Temperatur-Zuweisung", e);
			}
			return Signal.PRESENTER.ExceptionErr;
		}

		/// <summary>
		/// Reads a dialog group whose first four controls are the time box, the temperature box, hM
		/// and not valid, in that order.
		/// </summary>
		public static Signal.PRESENTER Temperature2dgvCyclus(object[] oOldDayDetails, Globals.Row row, GroupBox grpBox)
		{
			try
			{
				TextBox tbxZeit = (TextBox)grpBox.Controls[0]; //0 Zeit
				TextBox tbx = (TextBox)grpBox.Controls[1]; //1 Temperatur-Textbox
				CheckBox cbHM = (CheckBox)grpBox.Controls[2]; //2 hM
				CheckBox cbNot = (CheckBox)grpBox.Controls[3]; //3 nicht gültig
				DataGridViewCell dgvCell = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[Globals.htiCell.ColumnIndex];
				// A temperature or time that does not parse asks Retry or Cancel: Retry gives
				// DataExists and Cancel gives Aborted, and the caller acts on both.
				float fTemp = -100;
				DateTime dtZeit = Globals.DateNull;
				// An empty temperature clears the cell and reports DataChanged; an empty time
				// passes DateNull on.
				if (tbx.Text != "")
				{
					if (tbxZeit.Text != "" && !DateTime.TryParse(tbxZeit.Text, out dtZeit))
					{
						if (MessageBox.Show(RM.Msg(RM.Text.DiagRetryTemp, tbxZeit.Name), "TalvoVik Syrevik", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
							return Signal.PRESENTER.DataExists;
						return Signal.PRESENTER.Aborted;
					}
					if (!float.TryParse(tbx.Text, out fTemp))
					{
						if (MessageBox.Show(RM.Msg(RM.Text.DiagRetryTemp, tbx.Name), "TalvoVik Syrevik", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
							return Signal.PRESENTER.DataExists;
						return Signal.PRESENTER.Aborted;
					}
					return Temperature2dgvCyclus(oOldDayDetails, row, fTemp, dtZeit, setStatusT(cbHM, cbNot));
				}
				else
				{
					dgvCell.Value = null;
					dgvCell.ToolTipText = null;
					dgvCell.Tag = null;
					return Signal.PRESENTER.DataChanged;
				}
			}
			catch (Exception e)
			{
				Tracing.Write(TracingLevel.DEBUG, "Temperatur-TextBox-Zuweisung", e);
			}
			return Signal.PRESENTER.ExceptionErr;
		}
		#endregion


		#region helper
		/// <summary>
		/// Places a dialog near the click point in the sender's coordinates; a menu item sender
		/// leaves the form where it is.
		/// </summary>
		private static void SetControlPosition(object sender, MouseEventArgs e, Form form)
		{
			Point p = e.Location;
			if (sender.GetType().Name == "ToolStripMenuItem") return;
			Control ctrl = (Control)sender;
			// The form moves left by its width, or up by its height, when the test sum passes the
			// primary screen's width or height.
			if (ctrl.Parent.PointToScreen(form.Location).X + form.Width + e.X > Screen.PrimaryScreen.Bounds.Width)
			{
				p.X = p.X - form.Width;
			}
			if (ctrl.Parent.PointToScreen(form.Location).Y + form.Height + e.Y > Screen.PrimaryScreen.Bounds.Height)
			{
				p.Y = p.Y - form.Height;
			}
			form.Location = ctrl.PointToScreen(p);
		}
		#endregion

		#region Translator
		/// <summary>
		/// Maps a grid row to its day detail for the model writes in this file.
		/// </summary>
		public static Model.Data.DayDetail
				Wrap_dgvRow_to_DayDetail(Globals.Row row)
		{
			//Parameterprüfung wurde bereits in den Eingangsbehandlungen abgewickelt.
			switch (row)
			{
				case Globals.Row.Schmierblutung:
					return Model.Data.DayDetail.Schmierblutung;
				case Globals.Row.Coitus:
					return Model.Data.DayDetail.Sex;
				#region Fruchtbar...
				case Globals.Row.Cervix:
					return Model.Data.DayDetail.Cervix;
				case Globals.Row.Fluss:
					return Model.Data.DayDetail.CervixPosition;
				#endregion
				case Globals.Row.Mittelschmerz:
					return Model.Data.DayDetail.Mittelschmerz;
				case Globals.Row.Menstruation:
					return Model.Data.DayDetail.Menstruation;
				case Globals.Row.Notizen:
					return Model.Data.DayDetail.Notiz;
				#region Temp...
				case Globals.Row.Syrevik_C:
					return Model.Data.DayDetail.SyrevikTemp;
				case Globals.Row.Manual_C:
					return Model.Data.DayDetail.CervixTemp;
				case Globals.Row.Messzeit_C:
					return Model.Data.DayDetail.WakeTemp;
				#endregion
				case Globals.Row.Fruchtbarkeit:
					return Model.Data.DayDetail.Fruchtbarkeit;
				// Rows without a detail of their own, such as Datum, map to WakeTime.
				default: //Zeilen ohne Insert
					return Model.Data.DayDetail.WakeTime;
			}
		}

		/// <summary>
		/// Reverse of Wrap_dgvRow_to_DayDetail for details with a row; times, statuses, Zyklus and
		/// DateText map to Datum, which Data2dgvCyclus skips in its switch.
		/// </summary>
		public static Globals.Row Wrap_DayDetail_to_dgvRow(Model.Data.DayDetail detail)
		{
			//Parameterprüfung wurde bereits in den Eingangsbehandlungen abgewickelt.
			switch (detail)
			{
				case Model.Data.DayDetail.Schmierblutung:
					return Globals.Row.Schmierblutung;
				case Model.Data.DayDetail.Sex:
					return Globals.Row.Coitus;
				//Fruchtbar...
				case Model.Data.DayDetail.Cervix:
					return Globals.Row.Cervix;
				case Model.Data.DayDetail.CervixPosition:
					return Globals.Row.Fluss;
				case Model.Data.DayDetail.Mittelschmerz:
					return Globals.Row.Mittelschmerz;
				case Model.Data.DayDetail.Menstruation:
					return Globals.Row.Menstruation;
				case Model.Data.DayDetail.Notiz:
					return Globals.Row.Notizen;
				case Model.Data.DayDetail.Fruchtbarkeit:
					return Globals.Row.Fruchtbarkeit;
				case Model.Data.DayDetail.Zyklus:
				case Model.Data.DayDetail.DateText:
				case Model.Data.DayDetail.CervixTime:
				case Model.Data.DayDetail.SyrevikTime:
				case Model.Data.DayDetail.WakeTime:
				case Model.Data.DayDetail.CervixStatus:
				case Model.Data.DayDetail.SyrevikStatus:
				case Model.Data.DayDetail.WakeStatus:
					return Globals.Row.Datum;
				//Temp...
				case Model.Data.DayDetail.SyrevikTemp:
					return Globals.Row.Syrevik_C;
				case Model.Data.DayDetail.CervixTemp:
					return Globals.Row.Manual_C;
				case Model.Data.DayDetail.WakeTemp:
					return Globals.Row.Messzeit_C;
				default: //Zeilen ohne Insert
					return Globals.Row.Datum;
			}
		}

		#endregion

		#endregion
	}
}
