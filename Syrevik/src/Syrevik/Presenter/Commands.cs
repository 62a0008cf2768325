/*
 * Wires the main window's and status window's menus, buttons and grid to static handlers and
 * carries out what they ask for. This covers temperature import and export, printing a screen
 * capture, XML spreadsheet export, settings, undo and redo refresh, language switching, and
 * entering sensor temperatures into cycle calendars. The form reference is taken once, when the
 * class's static fields are initialised. A language switch rebuilds that form's controls and calls
 * CommandsInit again, so the new controls get their handlers. Imported or device temperatures all
 * pass through SetTempsIntoCalendar, which selects values, matches each one to a cycle by date and
 * writes both the data store and the grid cells. Settings live in the registry through Reg, with
 * temperatures in tenths, and UnDoReDoSwitch reads them back for the refresh kind that an undo or
 * redo returns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Syrevik.Core;
using Syrevik.IPC;
using Syrevik.Model;
using Syrevik.OneWire;
using Syrevik.UI.Forms;
using Syrevik.Utils;
using Syrevik.StartWizard;

namespace Syrevik.Presenter
{
	/// <summary>
	/// Holds only static state and handlers, so every field below is shared by all handlers and
	/// lives for the whole run.
	/// </summary>
	public static class Commands
	{
		#region Member Variables

		/// <summary>
		/// Read once during static initialisation. The language switch rebuilds the controls on
		/// this same form object, so the reference stays valid across switches.
		/// </summary>
		private static FrmSyrevik frmSyrevik = Presenter.frmSyrevik;

        /// <summary>
        /// Used by the import handlers. Each import sets it to null first, so its finally block
        /// closes only a reader that this import opened.
        /// </summary>
        private static StreamReader fileReader = null;
        /// <summary>
        /// Opened by each export handler for one file and closed by the handler that opened it.
        /// </summary>
        private static StreamWriter fileWriter = null;

        /// <summary>
        /// The window title as it stood after the last CommandsInit; CommandDistroy clears it.
        /// </summary>
        private static string sHeader;
        /// <summary>
        /// Filled by CaptureScreen and drawn by printDoc_PrintPage, so a capture must happen before
        /// each print.
        /// </summary>
        private static Bitmap memoryImage;
        /// <summary>
        /// One timestamp per decoded or imported temperature, parallel to the temperature array in
        /// SetTempsIntoCalendar. Its last entry is stored as LastTime.
        /// </summary>
        private static DateTime[] dtTimes = null;
        /// <summary>
        /// The selected values that are entered into the calendar. Each one refers to a slice of
        /// TempsRaw through its start index and count.
        /// </summary>
        private static Temperatur[] TempsSyrevik = null;
        /// <summary>
        /// Readings kept by SelectTempsInRange. They are held here so that a morning value can
        /// store the raw samples behind it.
        /// </summary>
        private static Temperatur[] TempsRaw = null;
        /// <summary>
        /// Set by CommandsInit and cleared by CommandDistroy, so the teardown runs at most once per
        /// initialisation.
        /// </summary>
        private static bool bDispose = false;

		#endregion

	    #region Public Methods

		/// <summary>
		/// Attaches the main window's menu, button and grid handlers and the status window's import
		/// and export handlers. It also loads the diagram temperature limits into the up-down
		/// controls. It runs at start-up and again after each language switch, when the form's
		/// controls are new objects without handlers.
		/// </summary>
		public static void CommandsInit()
		{

			/// Eventhandler für Editmenu
			frmSyrevik.mnuEditUndo.Click += new EventHandler(mnuEditUndo_Click);
			frmSyrevik.mnuEditRedo.Click += new EventHandler(mnuEditRedo_Click);
			
			/// <summary>
			/// Eventhandler für Computerstörungen
			/// </summary>
			// The form itself is not rebuilt by a language switch: its handler is attached once.
			frmSyrevik.FormClosing -= new FormClosingEventHandler(frmSyrevik_FormClosing);
			frmSyrevik.FormClosing += new FormClosingEventHandler(frmSyrevik_FormClosing);

			///DataSyrevikMenu File
			frmSyrevik.mnuFileSave.Click += new EventHandler(Save);
			frmSyrevik.mnuFileExit.Click += new EventHandler(mnuFileExit_Click);
			frmSyrevik.mnuFileRestore.Click += new EventHandler(mnuFileRestore_Click);
			// The Kurvenreich export item and the cycle NFP item share one handler.
			frmSyrevik.mnuFileExportKurvenreich.Click += new EventHandler(mnuCyclusNFP_Click);
			frmSyrevik.mnuFileExportDiverse.Click += new EventHandler(mnuFileExportDiverse_Click);
			frmSyrevik.mnuFileImport.Click += new EventHandler(mnuFileImport_Click);
			
			/// Eventhandler für Cyclus
			frmSyrevik.mnuCyclus.Click += new EventHandler(mnuCyclus_Click);
			frmSyrevik.mnuCyclusNFP.Click += new EventHandler(mnuCyclusNFP_Click);
			// Picking an entry in the cycle combo box jumps to that cycle; mnuCyclus_Click refills
			// the list on each click.
			frmSyrevik.mnuCyclusSelectInput.SelectedIndexChanged += new EventHandler(mnuCyclusSelectInput_SelectedIndexChanged);
			frmSyrevik.mnuCyclusWizard.Click += new EventHandler(mnuCyclusWizard_Click);

			// Refreshes the undo and redo captions just before the Edit menu opens, so they name
			// the step that would be reversed.
			frmSyrevik.mnuEdit.DropDownOpening += new EventHandler(mnuEdit_DropDownOpening); 

			/// Eventhandler für Setting
			frmSyrevik.cmdSettingsStartMesurement.Click += new EventHandler(cmdStartMesurement);
			frmSyrevik.cmdSettingsActualReading.Click += new EventHandler(cmdSettings_Click);
			frmSyrevik.cmdSettingsDefault.Click += new EventHandler(cmdSettingsDefault_Click);
			frmSyrevik.cmdStopSampling.Click += new EventHandler(cmdStopSampling_Click);

			// Applies the diagram limits, interpretation window, cycle length and row order from
			// the settings page.
			frmSyrevik.cmdSetAxisTemp.Click += new EventHandler(cmdTemp_SetClick);

            /// Eventhaler für Fruchtbarkeitswert Menu 0 click
            frmSyrevik.mnuFruchtbarkeit_0.Click += new EventHandler(mnuFruchtbarkeit_Click);
			
			/// Eventhandler für Einstellungen
			frmSyrevik.mnuSettingsLifetime.Click +=new EventHandler(mnuSettingsLiftime_Click);
			frmSyrevik.mnuSettingsSampling.Click +=new EventHandler(mnuSettingsSampling_Click);
			frmSyrevik.mnuSettingsScaling.Click += new EventHandler(mnuSettingsScaling_Click);

			/// Eventhandler für Support-Sprache
			frmSyrevik.mnuSupportLanguageGerman.Click += new EventHandler(mnuSupportLanguage);
			// Both language items share one handler, which reads the culture name from the clicked
			// item's Tag.
			frmSyrevik.mnuSupportLanguageEnglish.Click += new EventHandler(mnuSupportLanguage);

			/// Eventhandler für Support-licence
			frmSyrevik.mnuSupportLicenceWebSite.Click += new EventHandler(mnuSupportLicenceWebSite_Click);
			// These items and the two registration items below share mnuSupport_Click, which tells
			// them apart by the item's Name.
			frmSyrevik.mnuSupportLicenceEmail.Click += new EventHandler(mnuSupport_Click);
			frmSyrevik.mnuSupportLicenceEnter.Click += new EventHandler(mnuSupport_Click);

			/// Eventhandler für Support-Anmeldung
			frmSyrevik.mnuSupportRequest.Click += new EventHandler(mnuSupport_Click);
			frmSyrevik.mnuSupportOrder.Click += new EventHandler(mnuSupport_Click);

			/// Eventhandler für Hilfemenu
			frmSyrevik.mnuHelpAboutNFPArbeitsheft.Click += new EventHandler(mnuHelpAboutNFPArbeitsheft_Click);
			frmSyrevik.mnuHelp1Steps.Click += new EventHandler(mnuHelp1Steps_Click);
			frmSyrevik.mnuHelpWikiSyrevik.Click += new EventHandler(mnuHelpWikiSyrevik_Click);
			frmSyrevik.mnuHelpWiki_iButton.Click += new EventHandler(mnuHelpWiki_iButton_Click);

			// Every rules item shares one handler, which appends the item's Tag to the rules page
			// address.
			frmSyrevik.mnuHelpRulesTempIncrement.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesTempException1.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesTempException2.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesCervixHP.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesCervixEnd.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesCervixException1.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesCervixException2.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesGMH.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesMinus20.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesFertilityStart.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesFertilityLastDay.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRulesFertilityBeginUnfertility.Click += new EventHandler(mnuHelpRules_Click);
			frmSyrevik.mnuHelpRules5Days.Click += new EventHandler(mnuHelpRules_Click);
            frmSyrevik.mnuHelpRulesNFPAnalysis.Click += new EventHandler(mnuHelpRulesNFPAnalysis_Click);
        
			// printing
			frmSyrevik.mnuPrint.Click += new EventHandler(mnuPrint_Click);
			// Every page of printDoc draws the bitmap from the last CaptureScreen.
			frmSyrevik.printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

			// Cyclus Calendar
            frmSyrevik.dgvCyclus.MouseUp += new MouseEventHandler(dgvCyclus_MouseClick);

            frmSyrevik.mnuExcel.Click += new EventHandler(mnuExcel_Click);

			// The status window is not rebuilt by a language switch: its handlers are attached once.
			Presenter.frmStatusTemps.mnuFileExport.Click -= new EventHandler(mnuFileExport_Click);
			Presenter.frmStatusTemps.mnuFileImport.Click -= new EventHandler(mnuFileImport_Click);
			Presenter.frmStatusTemps.mnuFileExport.Click += new EventHandler(mnuFileExport_Click);
			Presenter.frmStatusTemps.mnuFileImport.Click += new EventHandler(mnuFileImport_Click);

			/// Werte für Zyklus
			try
			{
				// A stored value outside the control's range makes the setter throw. The catch
				// then resets the upper limit to 37.5 °C, which is stored as 375 in tenths. A
				// negative value (automatic maximum) shows as its absolute value.
				frmSyrevik.nudTempHigh.Value = (decimal)Math.Abs(Globals.dTmax);
				if (frmSyrevik.nudTempHigh.Value < frmSyrevik.nudTempHigh.Minimum) 
                    throw new Exception();
				if (frmSyrevik.nudTempLow.Value > frmSyrevik.nudTempHigh.Maximum) 
                    throw new Exception();
			}
			catch
			{
				frmSyrevik.nudTempHigh.Value = (decimal)37.5;
				Globals.dTmax = (double)frmSyrevik.nudTempHigh.Value;
				Reg.SetValue("DiagramTempHigh", 375);
			}
			try
			{
				// The registry keeps the limits in tenths of a degree, so the default 360 becomes
				// 36.0. Unlike the upper limit, this one comes from the registry rather than from
				// Globals.dTmin.
				frmSyrevik.nudTempLow.Value = (decimal)Reg.GetValue("DiagramTempLow", 360) / 10;
				if (frmSyrevik.nudTempLow.Value < frmSyrevik.nudTempHigh.Minimum)
                    throw new Exception();
				if (frmSyrevik.nudTempLow.Value > frmSyrevik.nudTempHigh.Maximum)
                    throw new Exception();
			}
			catch
			{
				frmSyrevik.nudTempLow.Value = (decimal)36.0;
				Globals.dTmin = (double)frmSyrevik.nudTempLow.Value;
				Reg.SetValue("DiagramTempLow", 360);
			}

            sHeader = frmSyrevik.Text;

			// Arms CommandDistroy; before the first CommandsInit, a teardown call does nothing.
			bDispose = true;
        }

        /// <summary>
        /// Opens the rules page at the anchor taken as the second piece of the item's text split at
        /// underscores: a text "Wert_3" gives "3". A text without an underscore makes the index
        /// throw.
        /// </summary>
        public static void mnuFruchtbarkeit_Click(object sender, EventArgs e)
        {
            String link = sender.ToString().Split('_')[1];
            Utilities.OpenLink("https://www.vendor.example/WP/nfp-regeln/#" + link);
        }

        /// <summary>
        /// Turns the analysis on only when the user answers Yes; the default button is No. The
        /// answer is stored under NFPAnalysis either way.
        /// </summary>
        static void mnuHelpRulesNFPAnalysis_Click(object sender, EventArgs e)
        {
            Globals.bAnalysis = MessageBox.Show ("Diese Analyse ist noch experimentell: Sie ist für Kennerinnen der Methode Sensiplan gedacht. Für Anfänger nicht geeignet.\n\rEntdeckte Fehler bitte an support@vendor-shop.example.\n\r Soll die Analyse eingeschaltet werden?", "TalvoVik Syrevik", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            Reg.SetValue ("NFPAnalysis", Globals.bAnalysis);
        }

        /// <summary>
        /// Builds a new exporter on each click. The handler serves both the file export item and
        /// the cycle menu item.
        /// </summary>
        private static void mnuCyclusNFP_Click(object sender, EventArgs e)
		{
            ExportNFP exNFP = new ExportNFP();
            exNFP.Kurvenreich ();
		}

		/// <summary>
		/// Closing raises FormClosing, which saves through frmSyrevik_FormClosing.
		/// </summary>
		private static void mnuFileExit_Click(object sender, EventArgs e)
		{
			frmSyrevik.Close();
		}

		/// <summary>
		/// Opens the registration page only when a sensor object exists and its ROM address is not
		/// empty, since the address is passed in the query.
		/// </summary>
		private static void mnuSupportLicenceWebSite_Click(object sender, EventArgs e)
		{
			if (Presenter.miButton != null && Presenter.miButton.ROM_Address != "")
				Utilities.OpenLink("http://basalregister.vendor-shop.example/?Adapter=" + Presenter.miButton.ROM_Address);
			else
				MessageBox.Show(RM.Msg(RM.Text.LicenceIDnotFound));
		}
        
        /// <summary>
        /// Runs the start wizard, then refreshes the tree, the display and the stored data. A null
        /// sender is the automatic call at start-up, which returns unless FirstRun is still set; a
        /// menu click always shows the wizard.
        /// </summary>
        public static void mnuCyclusWizard_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Reg.GetValue("FirstRun", true) && sender == null)
					return;
				FrmStartWizard frmStartWizard = new FrmStartWizard();
				// A negative dTmax marks an automatic maximum, so the wizard gets the absolute
				// value and a checked box. newCycleInstall turns the box back into the sign.
				frmStartWizard.nudHighTemp.Value = (decimal)Math.Abs(Globals.dTmax);
				frmStartWizard.chkAutoMax.Checked = Globals.dTmax < 0;
				frmStartWizard.nudLowTemp.Value = (decimal)Globals.dTmin;
				// Cancel leaves everything unchanged, FirstRun included. Ignore only enables the
				// sensor and starts the server. Yes creates a cycle, enables the sensor and asks
				// to start a measurement. OK only creates a cycle. Any other result goes straight
				// to the refresh.
				switch (frmStartWizard.ShowDialog())
				{
					case DialogResult.Cancel:
						return ;
					case DialogResult.Ignore:
						iButtonInstall();
						break;
					case DialogResult.Yes:
						newCycleInstall(frmStartWizard);
						iButtonInstall();
						cmdStartMesurement(null, null);
						break;
					case DialogResult.OK:
						newCycleInstall(frmStartWizard);
						break;
				}
				// The tree is rebuilt before the cycle node is looked up by iZyklusDisplayed,
				// which newCycleInstall may have changed.
				Presenter.initMasterTree ();
				Presenter.DisplayZyklus(frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes[Globals.iZyklusDisplayed]);
				Data.MasterNodeSort();
				Data.CyclIndexSync();
				// Records an undo step under the cycle ID typed in the wizard, with a whole
				// refresh.
				Data.Do("Zyklus " + frmStartWizard.txtID.Text, (Data.Command.update), Data.Refresh.whole, null); 
				// Cleared only after success. An exception leaves FirstRun true, so the wizard
				// comes back on the next start. The first one also starts the test period.
				if (Reg.GetValue("FirstRun", true))
					Reg.SetValue("RegCommand", DateTime.Now.AddDays(31));
				Reg.SetValue("FirstRun", false);
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.ERROR, "mnuCyclusWizard", ex);
			}
        }

		/// <summary>
		/// Creates the cycle described by the wizard, stores the wizard's settings and makes the
		/// new cycle the displayed one. When an earlier cycle exists, its length becomes the whole
		/// days between its first date and the new cycle's. First dates 28 days apart give the
		/// earlier cycle 28 days.
		/// </summary>
		private static void newCycleInstall(FrmStartWizard frmStartWizard)
		{
			CyclusDetails cdItems = new CyclusDetails();
			// The child box is stored as "+" or "-". The number of days is passed both as the
			// cycle length here and to SetSettings below.
			Presenter.SetCyclusDetails (cdItems, frmStartWizard.txtComment.Text, frmStartWizard.chkChild.Checked ? "+" : "-", frmStartWizard.cboType.Text, (int)frmStartWizard.nudNoOfDays.Value, 0, frmStartWizard.dtpFirstDay.Value, frmStartWizard.txtID.Text);

			SetSettings((double)frmStartWizard.nudHighTemp.Value*(frmStartWizard.chkAutoMax.Checked ? -1 : 1), (double)frmStartWizard.nudLowTemp.Value, frmStartWizard.dtpTimeOfTemp.Value,
				frmStartWizard.dtpZStart.Value, frmStartWizard.dtpZStop.Value, (int)frmStartWizard.nudNoOfDays.Value);
			// CyclUpdate returns the index of the cycle it wrote, which becomes the displayed
			// cycle. Index 0 has no predecessor to adjust.
			Globals.iZyklusDisplayed = Data.CyclUpdate((object[])cdItems.oCyclUpdateItems);
			if (Globals.iZyklusDisplayed > 0)
			{
				// First dates are stored as invariant-culture strings. Only their date parts are
				// compared, so the time of day does not change the count.
				DateTime timeLast = DateTime.Parse(Data.CyclDetailsGet(Globals.iZyklusDisplayed - 1, Data.CyclDetail.firstDate), CultureInfo.InvariantCulture).Date;
				int days = (int)(DateTime.Parse(Data.CyclDetailsGet(Globals.iZyklusDisplayed, Data.CyclDetail.firstDate),CultureInfo.InvariantCulture).Date - timeLast).TotalDays;
				Data.CyclDetailsUpdate(Globals.iZyklusDisplayed - 1, Data.CyclDetail.days, days);
			}
		}

		/// <summary>
		/// Turns on sensor use for this run and for later starts, then starts the server process
		/// with no particular task.
		/// </summary>
		private static void iButtonInstall()
		{
			Globals.OneWireEnabled = true;
			Reg.SetValue("RegOneWireEnabled", true);
			Presenter.startServer(Globals.Processe.Undef);
		}

		/// <summary>
		/// Resets sampling to the defaults: SampleRate 900 and cyclic sampling, with the matching
		/// controls on the form. SampleRate and Cyclic are the pair that UnDoReDoSwitch's part case
		/// reads back into the form.
		/// </summary>
		private static void cmdSettingsDefault_Click(object sender, EventArgs e)
		{
			Reg.SetValue("SampleRate", 900);

			// einmalig zyklische Anzeige
			Reg.SetValue("Cyclic", true);
			frmSyrevik.chkNoStop.Checked = true;
			
			frmSyrevik.rb4Samples.Checked = true;
			frmSyrevik.rbNow.Checked = true;

			frmSyrevik.lblSensiplan.Visible = true;
			frmSyrevik.pbOK.Visible = true;
			Data.Do(RM.Msg(RM.Text.DefaultReset), Data.Command.update, Data.Refresh.part, null);
		}

		/// <summary>
		/// Detaches the handlers listed below and clears the stored title. The flag makes a second
		/// call without a new CommandsInit do nothing. A null form returns after the flag is
		/// already cleared.
		/// </summary>
		public static void CommandDistroy()
		{
		    if (!bDispose)
		        return;
		    bDispose = false;
			sHeader = null;

		    if (frmSyrevik == null)
		        return;
			frmSyrevik.mnuEditUndo.Click -= new EventHandler(mnuEditUndo_Click);
			frmSyrevik.mnuEditRedo.Click -= new EventHandler(mnuEditRedo_Click);
			frmSyrevik.FormClosing -= new FormClosingEventHandler(frmSyrevik_FormClosing);
			frmSyrevik.mnuFileSave.Click -= new EventHandler(Save);
			frmSyrevik.mnuCyclus.Click -= new EventHandler(mnuCyclus_Click);
			frmSyrevik.mnuCyclusSelectInput.SelectedIndexChanged -= new EventHandler(mnuCyclusSelectInput_SelectedIndexChanged);
			frmSyrevik.mnuEdit.DropDownOpening -= new EventHandler(mnuEdit_DropDownOpening);
			frmSyrevik.cmdSetAxisTemp.Click -= new EventHandler(cmdTemp_SetClick);
			frmSyrevik.cmdSettingsStartMesurement.Click -= new EventHandler(cmdStartMesurement);
		}

		/// <summary>
		/// Loads sensor memory from a dump file and passes it through OpenDevice, the IPC insert
		/// and the status display. A null memory map stops with a warning before OpenDevice is
		/// reached; any other failure is only traced.
		/// </summary>
		private static void mnuSupportButtonData_Click(object sender, EventArgs e)
		{
			if (frmSyrevik.dlgOpenDump.ShowDialog() != DialogResult.OK)
				return;

			string path = frmSyrevik.dlgOpenDump.FileName;
			try
			{
				Presenter.miButton.MemoryMap = Tracing.read_ibuttonData(path);
				if (Presenter.miButton.MemoryMap == null)
				{
					MessageBox.Show("Keine iButton-Daten vorhanden", "TalvoVik Syrevik no iButton Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				Presenter.miButton.OpenDevice(true);
				Presenter.IPCDatenEinfügen();
				Presenter.DisplayTempsInStatus(Presenter.miButton);
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.ERROR, "mnuSupportButtonData:", ex);
			}
		}
        
        /// <summary>
        /// Imports a temperature series from a .csv sensor file or from a .txt file as written by
        /// mnuFileExport_Click, and hands the two lists to SetTempsIntoCalendar. Every failure that
        /// ends the import returns before that call, so nothing reaches the calendar.
        /// </summary>
        private static void mnuFileImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlgOpen = Presenter.frmStatusTemps.dlgOpen;
            dlgOpen.InitialDirectory = Reg.GetValue("ImportPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			if (dlgOpen.ShowDialog() != DialogResult.OK)
				return;
            // Cleared so that the finally block below closes only a reader this call opened.
            fileReader = null;
			try
			{
			    const int ANZ_LINE_IN_FILE = 20;
				if (dlgOpen.FileName == "")
					return;
				// Index 0 holds the temperatures and index 1 the times, the layout
				// SetTempsIntoCalendar expects for list input.
				var al = new ArrayList[2];
			    var dtTimeList = new ArrayList();
			    var tempList = new ArrayList();
			    string[] arrayLine;
				string line = null;
				Reg.SetValue("ExportPath", Path.GetDirectoryName(dlgOpen.FileName));
				string ext = Path.GetExtension(dlgOpen.FileName);
				switch (ext)
				{
					case ".csv":
                        // viertelgrad iButton Std.
                        try
					    {
                            fileReader = new StreamReader(dlgOpen.FileName);}
				        catch (IOException ex)
					    {
					        MessageBox.Show(RM.Msg(RM.Text.ErrorRead, ex.Message), "TalvoVik Open Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					        Tracing.Write(TracingLevel.ERROR, "Import txt IO-Error", ex);
					        return;
					    }
					    try
                        {
                            // The header has 20 lines, the same count the .csv branch of
                            // mnuFileExport_Click writes before its rows. The first data line is
                            // read inside the loop below.
                            for (int i = 0; i < ANZ_LINE_IN_FILE; i++)
                                line = fileReader.ReadLine();
                            // A file that ends within the header leaves line null. The first Split
                            // then throws into the catch below, which reports a read error.
                            do
                            {
                                line = fileReader.ReadLine();
                                arrayLine = line.Split(',');
                                // Dots in the time after the date are read as colons, so "7.30"
                                // parses as "7:30"; the date keeps its own dots.
                                int iTime = arrayLine[0].IndexOf(' ');
                                dtTimeList.Add(DateTime.Parse(arrayLine[0].Substring(0, iTime + 1) + arrayLine[0].Substring(iTime + 1).Replace('.', ':')));
                                // Four fields mean the value itself was split at a comma into
                                // whole and fraction parts. The fraction is padded with zeros and
                                // cut to three digits: "36" and "5" give "5000", then "500", and
                                // 36 + 500/1000 = 36.5.
                                if (arrayLine.Length == 4) {
                                    arrayLine[3] += "000";
                                    tempList.Add(double.Parse(arrayLine[2]) + double.Parse(arrayLine[3].Substring(0, 3)) / 1000);
                                }
                                else
                                    tempList.Add(double.Parse(arrayLine[2]));
                            } while (!fileReader.EndOfStream);
                        }
					    catch (Exception ex2)
                        {
                            MessageBox.Show(RM.Msg(RM.Text.ErrorFileRead, ex2.Message), "OneWire File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					        return;
					    }
					    fileReader.Close();
					    al[0] = tempList;
					    al[1] = dtTimeList;
					    SetTempsIntoCalendar(al);
					    break;
					case ".txt":
					    try
					    {
				            // Culture used to parse the data lines when the header names none.
				            string strCurrentUIC = "de-CH";

						    // Stores the folder including its trailing backslash.
						    Reg.SetValue("RegINITOpenPath", dlgOpen.FileName.Substring(0, dlgOpen.FileName.LastIndexOf("\\") + 1));
					        try
					        {
                                fileReader = new StreamReader(dlgOpen.FileName);}
				            catch (IOException ex)
					        {
					            MessageBox.Show(RM.Msg(RM.Text.ErrorRead, ex.Message), "TalvoVik Open Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					            Tracing.Write(TracingLevel.ERROR, "Import txt IO-Error", ex);
					            return;
					        }
					        try
                            {
                                // The first line is the header written by the .txt export: an
                                // empty field, the program title, an empty field and the culture
                                // name, four fields in all.
                                line = fileReader.ReadLine();
                                arrayLine = line.Split('\t');
                                if (arrayLine.Length == 4)
                                {
                                    string[] separators = { "£$" };
                                    // The title field is cut at the first "£$" marker.
                                    var tempLine = arrayLine[1].Split(separators, StringSplitOptions.RemoveEmptyEntries);
                                    arrayLine[1] = tempLine[0];
                                    // A culture name ends in a hyphen and two letters. A hyphen
                                    // third from the end therefore takes the last five characters,
                                    // so a header ending in "de-CH" yields "de-CH".
                                    if (arrayLine[3].LastIndexOf('-') == arrayLine[3].Length - 3)
                                        strCurrentUIC = arrayLine[3].Substring(arrayLine[3].Length - 5);
                                }
                                // Dates and numbers of every data line are parsed with the
                                // header's culture, the one the export used for its {0:G} and
                                // {1:f3} formats.
                                var cultureInfo = new CultureInfo(strCurrentUIC, false);
                                while ((line = fileReader.ReadLine()) != null)
                                {
                                    arrayLine = line.Split('\t');
                                    // A line with fewer than two tab-separated fields aborts the
                                    // whole import with nothing entered.
                                    if (arrayLine.Length < 2)
                                    {
                                        MessageBox.Show(RM.Msg(RM.Text.ErrorImportWrongFormat), "TalvoVik Read Format Error");
                                        return;
                                    }
                                    // The time is parsed first but added only after the
                                    // temperature parses. A failing line therefore adds to neither
                                    // list, and both stay the same length.
                                    try
								    {
								        DateTime dt = DateTime.Parse(arrayLine[0], cultureInfo);
								        tempList.Add(double.Parse(arrayLine[1], cultureInfo.NumberFormat));
								        dtTimeList.Add(dt);
								    } catch (FormatException ex)
								    {
		                                // OK skips the faulty line and goes on; Cancel aborts the
		                                // import.
		                                if (MessageBox.Show (RM.Msg(RM.Text.ErrorImport, line, tempList.Count.ToString()), "Import Error: " + ex.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
									    {
										    return;
									    }
								    }
		                            catch (Exception ex)
								    {
		                                if (MessageBox.Show (RM.Msg(RM.Text.ErrorImportWrongFormat, dtTimeList.Count.ToString(), line), "Import Error: " + ex.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
									    {
										    return;
									    }
								    }

                                }
                            }
					        catch (Exception ex)
                            {
					            MessageBox.Show(RM.Msg(RM.Text.ErrorFileRead, ex.Message), "TalvoVik File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					            return;
					        }
					        fileReader.Close();
					        al[0] = tempList;
					        al[1] = dtTimeList;
					        SetTempsIntoCalendar(al);
					        break;
					    }
					    catch (Exception ex)
					    {
					        Tracing.Write(TracingLevel.ERROR, "dlgOpenImport txt", ex);
					        return;
					    }
					// Any other extension shows a message and imports nothing.
					default:
						MessageBox.Show("only txt and csv are possible");
						break;
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex)
			{
                Tracing.Write(TracingLevel.ERROR, "Import Data", ex);
			}
			finally
			{
				if (fileReader != null)
					fileReader.Close();
			}
        }

        /// <summary>
        /// Writes the connected sensor's decoded temperatures to .csv or .txt. Each sample's time
        /// is the mission start plus its index times the sample rate; sample 3 at rate 900 lies
        /// 2700 seconds after the start.
        /// </summary>
        private static void mnuFileExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlgSave = Presenter.frmStatusTemps.dlgSave;
            dlgSave.InitialDirectory = Reg.GetValue("ExportPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			if (dlgSave.ShowDialog() != DialogResult.OK)
				return;
            fileReader = null;
			try
			{
				if (dlgSave.FileName == "")
					return;
				Reg.SetValue("ExportPath", Path.GetDirectoryName(dlgSave.FileName));
				Container41 Container = Presenter.miButton;
				double[] temps = Container.DecodeTemperature();
				string ext = Path.GetExtension(dlgSave.FileName);
				switch (ext)
				{
					case ".csv":
						fileWriter = new StreamWriter(dlgSave.FileName, false, Encoding.Unicode);
						// These 20 lines form the header that the .csv import skips; the 20th
						// names the three data columns.
						fileWriter.WriteLine("1-Wire/iButton Part Number: DS1922L");
						fileWriter.WriteLine("1-Wire/iButton Registration Number: " + Container.ROM_Address);
						fileWriter.WriteLine("Mission in Progress?  " + Container.MissionInProgress);
						fileWriter.WriteLine("SUTA Mission? " + Container.SUTA);
						fileWriter.WriteLine("Waiting for Temperature Alarm? " + Container.THF);
						fileWriter.WriteLine("Sample Rate:  Every " + Container.SampleRate + " second(s)");
						fileWriter.WriteLine("Mission Start Time: " + Container.MissionTimeStamp);
						fileWriter.WriteLine("Mission Sample Count: " + Container.MissionSampleCounter);
						fileWriter.WriteLine("Roll Over Enabled? " + Container.RolloverEnable);
						fileWriter.WriteLine("First Sample Timestamp: " + Container.DecodeTemperature(0));
						fileWriter.WriteLine("Total Mission Samples: " + Container.MissionSampleCounter);
						fileWriter.WriteLine("Total Device Samples: " + Container.DeviceSampleCounter);
						// TLFS selects which resolution text is written.
						fileWriter.WriteLine("Temperature Logging: " + (Container.TLFS ? "0.0625 C" : "0.5 C"));
						fileWriter.WriteLine("Temperature High Alarm: " + (Container.ETHA ? "enabled" : "disabled"));
						fileWriter.WriteLine("Temperature Low Alarm: " + (Container.ETLA ? "enabled" : "disabled"));
						fileWriter.WriteLine("Data Logging:  disabled");
						fileWriter.WriteLine("Data High Alarm:  disabled");
						fileWriter.WriteLine("Data Low Alarm:  disabled");
						fileWriter.WriteLine(" ");
						fileWriter.WriteLine("Date/Time,Unit,Value");
						for (int i = 0; i < temps.Length; i++)
						{
							try
							{
								// Rows end in a bare carriage return written with Write, which
								// ReadLine still treats as a line end on import.
								string writeline = string.Format("{0:G},C,{1:f3}\r", Container.MissionTimeStamp.AddSeconds(i * Container.SampleRate), temps[i]);
								fileWriter.Write(writeline);
							}
							catch (Exception ex)
							{
								Tracing.Write(TracingLevel.ERROR, "Export OneWireViewer", ex);
							}
						}
						break;
					case ".txt":
						fileWriter = new StreamWriter(dlgSave.FileName, false, Encoding.Unicode);
						// The header carries the current culture name in its fourth tab field,
						// which the .txt import reads back to parse the rows.
						fileWriter.WriteLine("\tTalvoVik Syrevik\t\t" + Thread.CurrentThread.CurrentCulture.Name);
						for (int i = 0; i < temps.Length; i++)
						{
							try
							{
								// Written with the current culture, which is why the import parses
								// with the culture from the header.
								string writeline = string.Format("{0:G}\t{1:f3}", Container.MissionTimeStamp.AddSeconds(i * Container.SampleRate), temps[i]);
								fileWriter.WriteLine(writeline);
							}
							catch (Exception ex)
							{
								Tracing.Write(TracingLevel.ERROR, "Export TalvoVik Med", ex);
							}
						}
						break;
					default:
						MessageBox.Show("only txt and csv are possible");
						break;
				}
				fileWriter.Close();
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex)
			{
                Tracing.Write(TracingLevel.ERROR, "Export Data", ex);
			}
            fileWriter = null;
		}

		/// <summary>
		/// Writes one .csv line per day of the displayed cycle that has a morning time: date,
		/// morning temperature, Y or N for fertile mucus, and morning time. Days from 0 up to the
		/// maximum cycle length are tried, and days without details are skipped.
		/// </summary>
		private static void mnuFileExportDiverse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlgFileSaveExportDiverse = frmSyrevik.dlgFileSaveExportDiverse;
            dlgFileSaveExportDiverse.InitialDirectory = Reg.GetValue("ExportPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			if (dlgFileSaveExportDiverse.ShowDialog() != DialogResult.OK)
				return;
			try
			{
				if (dlgFileSaveExportDiverse.FileName == "")
					return;
				Reg.SetValue("ExportPath", Path.GetDirectoryName(dlgFileSaveExportDiverse.FileName));
				string ext = Path.GetExtension(dlgFileSaveExportDiverse.FileName);
				if (ext == ".csv")
				{
					fileWriter = new StreamWriter(dlgFileSaveExportDiverse.FileName, false, Encoding.Unicode);
					for (int day = 0; day < Globals.maximaleZyklusLaenge; day++)
					{
					    var lineWriter = new StringBuilder();
					    object[] detail = Data.DayDetailsGet(Globals.iZyklusDisplayed, day);
						if (detail != null && detail[(int)Data.DayDetail.MorningTime] != null)
						{
							// Date and temperature use the invariant culture, so the file does not
							// depend on the user's regional settings.
							lineWriter.AppendFormat (CultureInfo.InvariantCulture, "{0:d},", ((DateTime)detail[(int)Data.DayDetail.MorningTime]).Date);
							lineWriter.AppendFormat (CultureInfo.InvariantCulture, "{0},", detail[(int)Data.DayDetail.MorningTemp]);
							// The mucus field may hold a bool or a numeric code. Only true or the
							// Fruchtbar code gives Y, and a missing value gives N, so a line reads
							// like "<date>,36.55,Y,06:30".
							if (detail[(int)Data.DayDetail.HasMuc] == null)
								lineWriter.AppendFormat ("N,");
							else if (detail[(int)Data.DayDetail.HasMuc].GetType() == typeof(bool))
								lineWriter.AppendFormat((bool)detail[(int)Data.DayDetail.HasMuc] ? "Y," : "N,");
							else
								lineWriter.AppendFormat((long)detail[(int)Data.DayDetail.HasMuc] == (long)Globals.MukusTyp.Fruchtbar ? "Y," : "N,");
							lineWriter.AppendFormat (CultureInfo.InvariantCulture, "{0:hh:mm}", detail[(int)Data.DayDetail.MorningTime]);
							fileWriter.WriteLine(lineWriter);
						}
					}
				}
				else
				{
					MessageBox.Show("only txt and csv are possible");
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex)
			{
                Tracing.Write(TracingLevel.ERROR, "Import Data", ex);
			}
			finally
			{
				if(fileWriter != null)
				{
					fileWriter.Close();
				}
			}
		}

		/// <summary>
		/// The window is captured before printing because printDoc_PrintPage only draws that
		/// capture. The page is set to landscape with top and left margins of 20.
		/// </summary>
		private static void mnuPrint_Click(object sender, EventArgs e)
		{
			if (frmSyrevik.dlgPrint.ShowDialog() == DialogResult.Cancel)
				return;

			CaptureScreen(frmSyrevik.printDoc.DefaultPageSettings.PaperSize);
			frmSyrevik.printDoc.PrinterSettings = frmSyrevik.dlgPrint.PrinterSettings;
			frmSyrevik.printDoc.DefaultPageSettings.Margins.Top = 20;
			frmSyrevik.printDoc.DefaultPageSettings.Margins.Left = 20;
			frmSyrevik.printDoc.DefaultPageSettings.Landscape = true;
			frmSyrevik.printDoc.Print();
		}

		/// <summary>
		/// Remembers the chosen folder under EXCEL for the next export, then writes and opens the
		/// workbook.
		/// </summary>
		private static void mnuExcel_Click(object sender, EventArgs e)
		{
			frmSyrevik.dlgSaveExcel.InitialDirectory = Reg.GetValue("EXCEL", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			if (frmSyrevik.dlgSaveExcel.ShowDialog() == DialogResult.Cancel)
				return;
			Reg.SetValue("EXCEL", Path.GetDirectoryName(frmSyrevik.dlgSaveExcel.FileName));
			ExcelXMLExport(frmSyrevik.dlgSaveExcel.FileName);
		}

		#endregion

		#region Private Methods

        private static void mnuSettingsLiftime_Click (object Sender, EventArgs e)
        {
            Presenter.showLifteTime_Tab();
        }

		private static void mnuSettingsSampling_Click(object Sender, EventArgs e)
        {
            Presenter.showMasterSettings(null);
		}
		
		private static void mnuSettingsScaling_Click(object Sender, EventArgs e)
		{
			Presenter.showViewSettings_Tab();
		}

		/// <summary>
		/// Dispatches by the clicked item's Name. Request opens a support mail form. LicenceEmail
		/// opens one created with the adapter ID, but only when a sensor and an adapter ID are
		/// known. LicenceEnter turns the adapter ID into bytes and asks for the password.
		/// </summary>
		private static void mnuSupport_Click(object sender, EventArgs e)
		{
			var item = (ToolStripMenuItem)sender;
			try
			{
			    switch(item.Name)
				{
					case "mnuSupportRequest":
					{
						var frmMail = new FrmMail("Support");
					    frmMail.Show();
					}
					    break;

					case "mnuSupportLicenceEmail":
				        if(Presenter.miButton != null && Globals.sAdapterID != null)
				        {
				            var frmMail = new FrmMail(Globals.sAdapterID);
				            frmMail.Show();
				        }
				        else
					        MessageBox.Show(RM.Msg(RM.Text.ErrorLogin), "TalvoVik Support Licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				        break;

					case "mnuSupportLicenceEnter":
				        if(Globals.sAdapterID != null)
				        {
				            var bytAdapterAddress = new byte[8];
				            for (int i = 0; i < 8; i++)
					            bytAdapterAddress[7 - i] = (byte)Convert.ToInt16(Globals.sAdapterID.Substring(2 * i, 2), 16);
				            var adapterId = new AdapterId(bytAdapterAddress);
				            Presenter.PasswortAbfrage(new SyrevikEventArgs(adapterId.abytAdapterId, Signal.IPC.PASSWORD));
				        }
				        else
					        MessageBox.Show(RM.Msg(RM.Text.ErrorNoAdapter), "Enter Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
				        break;

					case "mnuSupportOrder":
				        // The warning appears only when the sensor or the adapter ID is missing.
				        // OK then opens the order page with the ID in the query, and Cancel
				        // returns.
				        if(Presenter.miButton == null || Globals.sAdapterID == null)
				        {
					        if (MessageBox.Show(RM.Msg(RM.Text.ErrorOrderNoAdapter), "TalvoVik Order", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
						        return;
						    Utilities.OpenLink("http://vendor-shop.example/?AdapterID=" + Globals.sAdapterID);
				        }
				        break;
				}
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.ERROR, String.Format("Support-MenuAusführung mit {0}", item.Tag), ex);
			}
		}

        /// <summary>
        /// Switches the program language and rebuilds the main window. A menu item supplies the
        /// culture in its Tag; any other sender, such as the string passed by mnuFileRestore_Click,
        /// selects the default culture.
        /// </summary>
        private static void mnuSupportLanguage(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof (ToolStripMenuItem))
                    Globals.sCU = (string) ((ToolStripMenuItem) sender).Tag;
                else //first start
                    Globals.sCU = Globals.sCUDefault;
                // When the chosen culture shares its first two letters with the default, the
                // default is used and its region is kept. With a default of de-CH, a tag of de-DE
                // still gives de-CH.
                if (Globals.sCUDefault.Substring(0, 2) == Globals.sCU.Substring(0, 2))
                    Globals.sCU = Globals.sCUDefault;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Globals.sCU);
                // UI resources are selected by the two-letter language only, while formats follow
                // the full culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Globals.sCU.Substring(0, 2));
                // Pending changes are saved before the controls are cleared and rebuilt.
                if (Data.Modified)
                    Save(sender, e);
                // Removes every control. frmSyrevik_Init builds them anew, so their handlers must
                // be attached again by CommandsInit below.
                frmSyrevik.Controls.Clear();
                frmSyrevik.frmSyrevik_Init(Globals.sTitle);
                frmSyrevik.tabSelect.ItemSize = new Size(1, 1);
                // Init hid the cycle page; when it is already the selected tab, SelectTab below does not show it again.
                frmSyrevik.tabSelect.TabPages["tabCyclus"].Show();
                frmSyrevik.LanguageVisibility(Globals.sCU);
                Presenter.ColumnReihenfolge("get");
                CommandsInit();
                Presenter.SetFrmSyrevikHandler();
                Presenter.Data2tvMaster(true);
                // Tells the server process the new culture, then stores it for the next start.
                Ipc.setMsg2Server(new SyrevikEventArgs("Language:" + Globals.sCU, Signal.IPC.MESSAGE));
                Reg.SetValue("RegLanguage", Globals.sCU);
            }
            catch (Exception exception)
            {
                Tracing.Write(TracingLevel.ERROR, "Language-Setting: ", exception);
            }
        }

		/// <summary>
		/// Opens the rules page with the clicked item's Tag appended to the address. Every rules
		/// item except the analysis item uses this handler.
		/// </summary>
		private static void mnuHelpRules_Click(object Sender, EventArgs e)
		{
			var item = (ToolStripDropDownItem)Sender;
			Utilities.OpenLink("http://www.vendor.example/WP/nfp-regeln/" + item.Tag.ToString());
		}

		/// <summary>
		/// Restores data from an XML backup chosen in the data folder and refreshes everything. It
		/// then rebuilds the window through the language handler, whose string sender selects the
		/// default culture.
		/// </summary>
		private static void mnuFileRestore_Click(object sender, EventArgs e)
		{
			frmSyrevik.dlgRestore.InitialDirectory = Globals.sDataDirectory;
			if (frmSyrevik.dlgRestore.ShowDialog() != DialogResult.OK)
				return;
			Data.importXML(frmSyrevik.dlgRestore.FileName);
			Data.Do("Restore", Data.Command.update, Data.Refresh.whole, null);
			mnuSupportLanguage(Globals.sCUDefault, null);
		}

		/// <summary>
		/// Refills the cycle list on every click: first the prompt, then one entry per calendar
		/// node in tree order, which keeps the list index one more than the node index.
		/// </summary>
		private static void mnuCyclus_Click(object sender, EventArgs e)
		{
			ComboBox.ObjectCollection comboitem = frmSyrevik.mnuCyclusSelectInput.Items;
			comboitem.Clear();
			comboitem.Add("Zyklus auswählen");
			foreach (TreeNode tn in frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes)
			{
				comboitem.Add(tn.Text);
			}
		}

		private static void mnuCyclusSelectInput_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Entry 0 is the "Zyklus auswählen" prompt, so the list index is one more than the
			// cycle node index. The prompt, or no entry, selects no cycle.
			int nodeNo = frmSyrevik.mnuCyclusSelectInput.SelectedIndex - 1;
			if (nodeNo < 0)
				return;
			// The cycle is shown by calling the tree's node-click handler with a simulated left
			// single click on the selected node, after the drop-down is closed.
			frmSyrevik.tvMaster.SelectedNode = frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes[nodeNo];
			frmSyrevik.mnuCyclus.HideDropDown();
			Presenter.tvMaster_NodeMouseClick("mnuCyclus", new TreeNodeMouseClickEventArgs(frmSyrevik.tvMaster.SelectedNode, MouseButtons.Left, 1, 0, 0));
		}

		/// <summary>
		/// An empty description disables the item and shows the bare caption; otherwise the caption
		/// is followed by the step's description.
		/// </summary>
		private static void mnuEdit_DropDownOpening(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(Data.UnDoDescription.Description))
			{
				frmSyrevik.mnuEditUndo.Text = "rückgängig";
				frmSyrevik.mnuEditUndo.Enabled = false;
			}
			else
			{
				frmSyrevik.mnuEditUndo.Text = "rückgängig " + Data.UnDoDescription.Description;
				frmSyrevik.mnuEditUndo.Enabled = true;
			}
			if (string.IsNullOrEmpty(Data.ReDoDescription.Description))
			{
				frmSyrevik.mnuEditRedo.Text = "wiederherstellen";
				frmSyrevik.mnuEditRedo.Enabled = false;
			}
			else
			{
				frmSyrevik.mnuEditRedo.Text = "wiederherstellen " + Data.ReDoDescription.Description;
				frmSyrevik.mnuEditRedo.Enabled = true;
			}
		}

		/// <summary>
		/// UnDo returns the refresh kind and cell index, which UnDoReDoSwitch applies to the form.
		/// </summary>
		private static void mnuEditUndo_Click(object sender, EventArgs e)
		{
			UnDoReDoSwitch(Data.UnDo());
		}

		private static void mnuEditRedo_Click(object sender, EventArgs e)
		{
			UnDoReDoSwitch(Data.ReDo());
		}

		// ReSharper disable UnusedParameter.Local
		/// <summary>
        /// Bei einer Windowsstörung versucht das Programm die Daten zu sichern. Es besteht aber das Risiko, dass die Datenbank,
        ///   wenn das der Absturz aus ihr raus gelöst hat - beschädigt wurde. Es besteht also die Chance, dass der Absturz beim Versuch,
        ///   die Daten zu sichern, selbst kommt. Ich muss also eine Exception in diesem Moment in Kauf nehmen.
        /// </summary>
        public static void frmSyrevik_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close. Save returns at once when the sender is the main form and
			// nothing is modified.
			Save(sender, e);
		}
		// ReSharper restore UnusedParameter.Local

		/// <summary>
		/// Display des Contextmenus / VersuchunganKalender
		/// </summary>
		public static void dgvCyclus_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs on mouse release over the cycle grid, using the release position. A click
                // on a data row selects that day, with column 0 as day 1; the header row (index
                // -1) selects no day.
                DataGridView.HitTestInfo hit = frmSyrevik.dgvCyclus.HitTest(e.X, e.Y);
                Globals.htiCell.RowIndex = hit.RowIndex;
                Globals.htiCell.ColumnIndex = hit.ColumnIndex;
                if (Globals.htiCell.RowIndex != -1) 
                    Presenter.DisplayDaySelect(Globals.htiCell.ColumnIndex + 1);
                TreeNode node = frmSyrevik.tvMaster.SelectedNode;
                // With no node selected, the displayed cycle stays as it was.
                Globals.iZyklusDisplayed = node == null ? Globals.iZyklusDisplayed : node.Index;

                // The header and the listed rows go to Presenter.mnuRowClick. Bleeding and sex
                // rows do nothing here and rely on their own context menus, opened below on a
                // right click. Rows not listed do nothing.
                switch (Globals.htiCell.RowIndex)
                {
                    case -1:
                    case (int)Globals.Row.TManual:
                    case (int)Globals.Row.Temp:
                    case (int)Globals.Row.Schleim:
                    case (int)Globals.Row.Wert:
                    case (int)Globals.Row.MuttermundOeffnung:
                    case (int)Globals.Row.Bemerkungen:
                        Presenter.mnuRowClick(sender, e);   
                        break;

                    case (int)Globals.Row.Blutung:
                    case (int)Globals.Row.Sex:
                        break;
                }
                // A row's own menu (mnuRowBlutung, mnuRowGV, ...): Mono's grid does not open it by itself.
                if (e.Button == MouseButtons.Right && hit.RowIndex > -1 && frmSyrevik.dgvCyclus.Rows[hit.RowIndex].ContextMenuStrip != null)
                    frmSyrevik.dgvCyclus.Rows[hit.RowIndex].ContextMenuStrip.Show(frmSyrevik.dgvCyclus, e.Location);
            } 
	        catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "MausClick in dgvCyclus", ex);
            }
        }
		#region Button and NumericUpDownChange
		/// <summary>
		/// Applies the settings page: limits, interpretation times and cycle length go through
		/// SetSettings, then row order and visibility come from the list. The undo entry uses
		/// Refresh.no, the case in UnDoReDoSwitch that reloads these values from the registry.
		/// </summary>
		private static void cmdTemp_SetClick(object sender, EventArgs e)
		{
            try
            {
                SetSettings((double) frmSyrevik.nudTempHigh.Value*(frmSyrevik.chkAutoMax.Checked ? -1 : 1),
                            (double) frmSyrevik.nudTempLow.Value,
                            frmSyrevik.dtpTimeOfTemp.Value,
                            frmSyrevik.dtpZStart.Value,
                            frmSyrevik.dtpZStop.Value,
                            (int) frmSyrevik.nudCyclusLength.Value);
                Globals.rowOrder = new int[frmSyrevik.lvRowsOrder.Items.Count];
                Globals.rowVisible = new bool[frmSyrevik.lvRowsOrder.Items.Count];
                // Each item's Tag is its row number. rowOrder lists row numbers in display order,
                // and rowVisible is indexed by row number: items tagged 2, 0, 1 give rowOrder {2,
                // 0, 1}, and the first item's check goes to rowVisible[2]. A Tag outside 0 to
                // count−1 throws into the catch.
                for (int i = 0; i < frmSyrevik.lvRowsOrder.Items.Count; i++)
                {
                    Globals.rowOrder[i] = (int) frmSyrevik.lvRowsOrder.Items[i].Tag;
                    Globals.rowVisible[(int) frmSyrevik.lvRowsOrder.Items[i].Tag] = frmSyrevik.lvRowsOrder.Items[i].Checked;
                }
                Reg.SetValue("RegOrderRows", Globals.rowOrder);
                Reg.SetValue("RegRowsVisible", Globals.rowVisible);
                Data.Do("Einstellungen Anzeige", Data.Command.update, Data.Refresh.no, null);
                MessageBox.Show("Einstellungen sind geändert", "TalvoVik Syrevik Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "Commands:chdTemp_SetClick", ex);
            }
        }

		/// <summary>
		/// Stores the diagram limits, time of measurement, interpretation window and cycle length
		/// in Globals and in the registry. Any failure is only traced, and values set before it
		/// stay set.
		/// </summary>
		private static void SetSettings (double highTemp, double lowTemp, DateTime Messzeit, DateTime startInterpretation, DateTime stopInterpretation, int lenCycl)
		{
		    try
			{
				Globals.dTmax = highTemp;
				Globals.dTmin = lowTemp;
				Globals.Messzeit = Messzeit;
				// ZWindow is start minus stop, forced negative. On the same date, start 05:00 and
				// stop 08:00 give −3 h. Start 22:00 and stop 06:00 give +16 h, which becomes −8 h.
				// The start is rebuilt later as ZStop plus ZWindow.
				Globals.ZWindow = startInterpretation - stopInterpretation;
				if (Globals.ZWindow.Hours > 0) Globals.ZWindow = Globals.ZWindow.Add(new TimeSpan(-24, 0, 0));
				Globals.ZStop = stopInterpretation;
				// Limits are stored in tenths and truncated: 37.25 becomes 372, and an automatic
				// maximum of −37.5 becomes −375, keeping its sign.
				Reg.SetValue("DiagramTempHigh", (int)(Globals.dTmax * 10));
				Reg.SetValue("DiagramTempLow", (int)(Globals.dTmin * 10));
				Reg.SetValue("RegTimeTemp", Globals.Messzeit);
				Reg.SetValue("RegZWindow", Globals.ZWindow);
				Reg.SetValue("RegZStop", Globals.ZStop);
				// The cycle length is assigned to Globals and stored in one step.
				Reg.SetValue("RegCyclusMaxDays", Globals.maximaleZyklusLaenge = lenCycl);
			}
			catch (Exception ex)
			{
				Tracing.Write(TracingLevel.ERROR, "SetSettings", ex);
			}
		}

		/// <summary>
		/// Asks for confirmation with Cancel as the default, stores the sampling choices, records
		/// an undo step and sends a start message to the server. The start time is now or the
		/// chosen time, both in UTC, and chkNoStop and the sample interval travel with it.
		/// </summary>
		private static void cmdStartMesurement(object sender, EventArgs e)
		{
			// The wizard calls this with null arguments, so the confirmation appears there as
			// well.
			if (MessageBox.Show (RM.Msg(RM.Text.iButtonStart), "TalvoVik Syrevik Restart", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
		    frmSyrevik.Cursor = Cursors.WaitCursor;
			Reg.SetValue("Cyclic", frmSyrevik.chkNoStop.Checked);
			Reg.SetValue("SampleRate", frmSyrevik.SampleInterval);
			Data.Do("Settings Mesurement", Data.Command.update, Data.Refresh.part, null);
			SendMsg Message;
			if (frmSyrevik.rbNow.Checked)
				Message = new SendMsg(DateTime.Now.ToUniversalTime(), frmSyrevik.chkNoStop.Checked, frmSyrevik.SampleInterval);
			else
				Message = new SendMsg(frmSyrevik.timStart.Value.ToUniversalTime(), frmSyrevik.chkNoStop.Checked, frmSyrevik.SampleInterval);
			Syrevik.IPC.Ipc.setMsg2Server(new SyrevikEventArgs(Message, Signal.IPC.START));
		}

		/// <summary>
		/// Sends the stop request only when the connected sensor reports a mission in progress;
		/// otherwise confirming does nothing.
		/// </summary>
		private static void cmdStopSampling_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Stop Sampling?", "TalvoVik Syrevik: Stop Samling", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				if (Presenter.miButton.MissionInProgress)
				{
					Ipc.setMsg2Server(new SyrevikEventArgs("StopMessung", Signal.IPC.STOP));
				}
			}
		}

		/// <summary>
		/// Starts the server with no particular task, then asks it to read the sensor's status.
		/// </summary>
		private static void cmdSettings_Click(object sender, EventArgs e)
		{
			Presenter.startServer (Globals.Processe.Undef);
			Ipc.setMsg2Server(new SyrevikEventArgs ("Status abfrage", Signal.IPC.START_READ));
		}

		/// <summary>
		/// Only records an undo step whose refresh reloads the sampling controls.
		/// </summary>
		private static void chkStopReading_CheckedChanged(object sender, EventArgs e)
		{
			Data.Do("Stop Mission", Data.Command.update, Data.Refresh.part, null);
		}

		#endregion // Button and NumericUpDownChange
		#region Excel-Export

		/// <summary>
		/// Exportiert die aktuellen Daten nach Excel, speichert sie und ruft Excel aus
		/// </summary>
		private static void ExcelXMLExport(string sFileName)
		{
            try
            {
                // DoEvents lets the wait cursor appear before the export runs on the UI thread.
                frmSyrevik.WaitCursor(true);
                Application.DoEvents();
                // Cells with negative row numbers take the cycle comment, the column count, the
                // chart's axis limits and the corner header. Column headers go to row −1, and data
                // cells keep their grid row numbers.
                ExcelXML.FileName = sFileName;
                ExcelXML.InsertIntoCell(1, -23, Data.CyclDetailsGet(Globals.iZyklusDisplayed)[(int)Data.CyclDetail.comment]);
                ExcelXML.InsertIntoCell(0, -23, frmSyrevik.dgvCyclus.Columns.Count);
                ExcelXML.InsertIntoCell(0, -22, frmSyrevik.chtCalendar.ChartAreas[0].AxisY.Maximum);
                ExcelXML.InsertIntoCell(1, -22, frmSyrevik.chtCalendar.ChartAreas[0].AxisY.Minimum);
                ExcelXML.InsertIntoCell(-2, -1, frmSyrevik.dgvCyclus.TopLeftHeaderCell.Value);
                for (int col = 0; col < frmSyrevik.dgvCyclus.Columns.Count; col++)
                {
                    ExcelXML.InsertIntoCell(col, -1, frmSyrevik.dgvCyclus.Columns[col].HeaderCell);
                    for (int row = 0; row < frmSyrevik.dgvCyclus.Rows.Count; row++)
                    {
                        DataGridViewCell dgvCell = frmSyrevik.dgvCyclus.Rows[row].Cells[col];
                        // Only cells carrying a Tag are written, so days without data stay blank.
                        if (dgvCell.Tag != null)
                            ExcelXML.InsertIntoCell(col, row, dgvCell);
                    }
                }
                // The file is saved before it is opened, so the opened copy holds the new data.
                ExcelXML.Save();
                ExcelStart(sFileName, frmSyrevik.dgvCyclus.Columns.Count);
            }
	        catch (ApplicationException aex)
	        {
	            // An ApplicationException is traced at PRG level and other failures at ERROR
	            // level. The cursor is reset in both cases.
	            Tracing.Write(TracingLevel.PRG, "ExcelExport", aex);
	        }
	        catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "ExcelExport", ex);
            }
		    finally {
				frmSyrevik.WaitCursor(false);
		    }
        }

        /// <summary>
        /// Hands the saved file's name to Process.Start, leaving the choice of program to the
        /// system's file association. A start failure is only traced.
        /// </summary>
        private static void ExcelStart(string sFileName, int countCol)
		{
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = sFileName;
            Process process = new Process();
            process.StartInfo = processStartInfo;

            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "Start Excel", ex);
            }
		}
		#endregion // Excel-Export

		private static void ErrReturn()
		{
			MessageBox.Show(RM.Msg(RM.Text.CheckError));
		}

        /// <summary>
		/// Save form layout as image into the bitmap
		/// </summary>
		/// <param name="paperSize"></param>
		private static void CaptureScreen(PaperSize paperSize)
		{
			// Resizes the form to the paper in landscape, copies its client area into memoryImage,
			// then restores the old size. Paper width becomes the form height, and paper height
			// minus 30 becomes the width. Refresh and DoEvents let the form repaint at the new
			// size before the copy.
			Graphics myGraphics = frmSyrevik.CreateGraphics();
			int formHeight = frmSyrevik.Height;
			frmSyrevik.Height = paperSize.Width;
			int formWidth = frmSyrevik.Width;
			frmSyrevik.Width = paperSize.Height - 30;
			frmSyrevik.Refresh();
			Application.DoEvents();
			Size s = frmSyrevik.Size;
			memoryImage = new Bitmap(s.Width, s.Height, myGraphics);
			Graphics memoryGraphics = Graphics.FromImage(memoryImage);
			IntPtr dc1 = myGraphics.GetHdc();
			IntPtr dc2 = memoryGraphics.GetHdc();

            // The copy is taken from the form's DC, which shows what the screen shows there, so
            // any window lying over the form is captured as well.
            NativeMethods.BitBlt(dc2, 0, 0,                 //Ziel-Bitmap
                                 frmSyrevik.ClientRectangle.Width,
                                 frmSyrevik.ClientRectangle.Height,
                                 dc1, //DC 
                                 0, 0,                      //Start-Koordinaten
                                 (int)NativeMethods.TernaryRasterOperations.SRCCOPY);
			// Both device contexts are released before the form is resized back.
			myGraphics.ReleaseHdc(dc1);
			memoryGraphics.ReleaseHdc(dc2);
			frmSyrevik.Height = formHeight;
			frmSyrevik.Width = formWidth;
		}

		/// <summary>
		/// prints the captured window image
		/// </summary>
		/// <param name="sender"> </param>
		/// <param name="e"> </param>
		private static void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Draws the capture at the page origin. HasMorePages stays false, so each print job
			// has one page.
			e.Graphics.DrawImage(memoryImage, 0, 0);
		}

		public static void mnuHelp1Steps_Click(object sender, EventArgs e)
		{
			Utilities.FirstSteps(sender);
		}

		private static void mnuHelpWikiSyrevik_Click(object sender, EventArgs e)
		{
			Utilities.OpenLink ("http://wiki.syrevik.vendor.example/doku.php?id=syrevik:faq_kalender");
		}

		private static void mnuHelpWiki_iButton_Click(object sender, EventArgs e)
		{
			Utilities.OpenLink ("http://wiki.syrevik.vendor.example/doku.php?id=syrevik:faq_ibutton");
		}

		private static void mnuHelpAboutNFPArbeitsheft_Click(object sender, EventArgs e)
		{
			Utilities.OpenLink("http://www.academia.edu/4144810/830434162sichernatuerlich#");
		}

		#region Save
		/// <summary>
		/// speichert den jeweils aktuellen Zyklus
		/// </summary>
		public static void Save(object sender, EventArgs e)
		{
		    // Writes the data to XML and signals the presenter. When the sender is the main form,
		    // as on closing, unchanged data is not written; a menu click always writes.
		    if (sender.GetType().ToString() == "Syrevik.UI.Forms.FrmSyrevik" && !Data.Modified)
                return ;

		    Presenter.Save2XML();
		    Events.OnPresenterRequest("Data", new SyrevikEventArgs((string)null, Signal.DATA.OK, DialogResult.Ignore));
		}
		#endregion

		/// <summary>
		/// Brings the form in line with the store after an undo or redo, according to the refresh
		/// kind returned. The kinds are the whole display, one grid cell, a day's three temperature
		/// rows, the tree, the view settings or the sampling settings.
		/// </summary>
		private static void UnDoReDoSwitch(Data.UNDO dodo)
		{
			object[] dayDetails;
			switch (dodo.refresh)
			{
				case Data.Refresh.whole:
					// Without a cell index, the last cycle in the tree is shown.
					if (dodo.cellIndex != null) Globals.iZyklusDisplayed = dodo.cellIndex.iCycl;
					else Globals.iZyklusDisplayed = frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes.Count - 1;
					Presenter.Data2tvMaster(true);
					Presenter.DisplayZyklus(Data.Node(Data.CyclIndex(Globals.iZyklusDisplayed), false));
					break;
				case Data.Refresh.dgvDayRow:
					int cyclNdx = Globals.iZyklusDisplayed = dodo.cellIndex.iCycl;
					int row = dodo.cellIndex.Row;
					int cyclDay = dodo.cellIndex.Day;
					// Column 0 holds day 1. The cell first gets the day's whole detail array, then
					// only the field its row shows; a day with no details leaves the Tag null.
					DataGridViewCell dgvCell = frmSyrevik.dgvCyclus.Rows[row].Cells[cyclDay - 1];
					object[] day = Data.DayDetailsGet(dodo.cellIndex.iCycl, dodo.cellIndex.Day);
					dgvCell.Tag = day;
					if (day != null)
						dgvCell.Tag = Data.DayDetailsGet(dodo.cellIndex.iCycl, dodo.cellIndex.Day)[(int)Presenter.Wrap_dgvRow_to_DayDetail((Globals.Row)row)];
					DayChanged.CellDayChanged("Commands", new Presenter.DayEventArgs(dodo.cellIndex));
					Presenter.Data2tvMaster(true);
					break;
				case Data.Refresh.dgvDayRowTemps:
					cyclNdx = Globals.iZyklusDisplayed = dodo.cellIndex.iCycl;
					Presenter.Data2tvMaster(false);
					cyclNdx = Globals.iZyklusDisplayed = dodo.cellIndex.iCycl;
					cyclDay = dodo.cellIndex.Day;
					row = 0;
					// Rows 0 to 2 are the day's three temperature rows. Row r reads its
					// temperature at CervixTemp + 2r, its time at CervixTime + 2r and its status
					// at CervixStatus + r, so row 1 uses offsets 2, 2 and 1.
					while (row < 3)  // die drei Tages-Zeilen
					{
						dayDetails = Data.DayDetailsGet(cyclNdx, cyclDay);
						dgvCell = frmSyrevik.dgvCyclus.Rows[row].Cells[cyclDay - 1];
						dgvCell.Tag = dayDetails;
						if (dayDetails != null)
						{
							if ((dgvCell.Tag = dayDetails[row * 2 + (int)Data.DayDetail.CervixTemp]) != null)
							{
								var temp = (float)dgvCell.Tag;
								var time = Globals.DateNull;
								if ((dgvCell.Tag = dayDetails[row * 2 + (int)Data.DayDetail.CervixTime]) != null)
									time = (DateTime)dgvCell.Tag;
								int statusT = 0;
								if (dayDetails[row + (int)Data.DayDetail.CervixStatus] != null)	statusT = Convert.ToInt32(dayDetails[row + (int)Data.DayDetail.CervixStatus]);
								// The cell ends with a Temperatur when a temperature is stored,
								// with DateNull as the time if none is. Without a temperature, the
								// Tag is left null.
								dgvCell.Tag = new Temperatur(temp, time, statusT);
							}
						}
						DayChanged.CellDayChanged("Commands", new Presenter.DayEventArgs(dodo.cellIndex));
						row++;
					}
					Presenter.DisplaySeries(frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes[cyclNdx]);
					break;
				case Data.Refresh.treeView:
					Presenter.Data2tvMaster(true);
					break;
				case Data.Refresh.no:
					// The registry defaults 370 and 365 give limits of 37.0 and 36.5.
					Globals.dTmax = Reg.GetValue ("DiagramTempHigh", 370) / 10.0;
					Globals.dTmin = Reg.GetValue("DiagramTempLow", 365) / 10.0;
					Globals.Messzeit = Reg.GetValue("RegTimeTemp", new DateTime(2000, 1, 1, 5, 0, 0));
					Globals.ZWindow = Reg.GetValue("RegZWindow", new TimeSpan(-5, 0, 0));
					Globals.ZStop = Reg.GetValue("RegZStop", new DateTime(2000, 1, 1, 8, 0, 0));
					// The three flags are raised only while the pickers are assigned below and
					// lowered right after.
					frmSyrevik.bTimeRunning = frmSyrevik.bZStopRunning = frmSyrevik.bZStartRunning = true;
					// ZWindow is negative, so the start lies before the stop: ZStop 08:00 and
					// ZWindow −5 h, the defaults here, give 05:00.
					frmSyrevik.dtpZStart.Value = Globals.ZStop.Add(Globals.ZWindow);
					frmSyrevik.dtpZStop.Value = Globals.ZStop;
					frmSyrevik.dtpTimeOfTemp.Value = Globals.Messzeit;
					frmSyrevik.bTimeRunning = frmSyrevik.bZStopRunning = frmSyrevik.bZStartRunning = false;
					frmSyrevik.nudTempHigh.Value = (decimal)Math.Abs(Globals.dTmax);
					frmSyrevik.nudTempLow.Value = (decimal)Globals.dTmin;
					frmSyrevik.tabSelect.SelectTab("tabViewSettings");
					frmSyrevik.tabSelect.Refresh();
					Presenter.initMasterTree();
					break;
				case Data.Refresh.part:
					// The default of 1 applies only when SampleRate was never stored.
					frmSyrevik.SampleInterval = Reg.GetValue("SampleRate", 1);
					frmSyrevik.chkNoStop.Checked = Reg.GetValue("Cyclic", true);
					break;
			}
		}

	    #region IO-Com Temp read/write with iButton in DB

	    /// <summary>
	    /// Takes either a sensor container or the two import lists (temperatures, times), picks the
	    /// syrevik values and enters each one into the cycle its date falls in. A new cycle is added
	    /// when none fits.
	    /// </summary>
	    public static void SetTempsIntoCalendar(object TempData)
        {
            // Only one of Container and al is set, depending on the input; both paths fill
            // oneWireTemps and dtTimes with equal lengths.
            Container41 Container = null;
            ArrayList[] al = null;
            double[] oneWireTemps = null;
            // An exact type test: only a Container41 takes the sensor path, and any other object
            // is cast to the list pair.
            if (TempData.GetType() == typeof (Container41))
            {
                Container = (Container41) TempData;
                try
                {
                    oneWireTemps = Container.DecodeTemperature();
                    // With no samples yet, the status warns and nothing else changes, LastTime
                    // included.
                    if (oneWireTemps.Length == 0)
                    {
                        Globals.icoStatus = Globals.icons.warn;
                        Globals.sStatusText = RM.Msg(RM.Text.StatusWaitData);
                        return;
                    }
                    double mySampleRate = Container.SampleRate;
                    DateTime timeStartMesurement = Container.MissionTimeStamp;
                    try
                    {
                        // The clock difference in minutes is added to the sample rate, divided by
                        // the seconds since the mission start: a difference of 2 over 86400
                        // seconds adds 2/86400 to a rate of 900. A difference of more than one
                        // minute also shows a warning.
                        double dblAbweichung = Container.ClockDifference.Minutes;
                        var intAbweichung = (int) Math.Abs(dblAbweichung);
                        if (intAbweichung > 1)
                        {
                            MessageBox.Show(RM.Msg(RM.Text.SendStatusWrongClock, intAbweichung), "TalvoVik Syrevik: start new sampling");
                        }
                        mySampleRate += dblAbweichung/(Container.getRTC() - Container.MissionTimeStamp).TotalSeconds;
                    } catch (iButtonException ex)
                    {
                        Globals.sStatusText = RM.Msg(RM.Text.ErrorGetTemp, ex.Message);
                    }
                    // With more than 4095 samples counted, the start moves forward by (count −
                    // 4096) sample periods: 5000 samples at rate 900 move it by 904 × 900 seconds.
                    // Each time is then start plus index times rate.
                    if (Container.MissionSampleCounter > 4095)
                        timeStartMesurement = timeStartMesurement.AddSeconds(mySampleRate*(Container.MissionSampleCounter - 4096));
                    dtTimes = new DateTime[oneWireTemps.Length];
                    for (int i = 0; i < dtTimes.Length; i++)
                        dtTimes[i] = timeStartMesurement.AddSeconds(mySampleRate*i);
                }
                catch (Exception ex)
                {
                    Tracing.Write(TracingLevel.ERROR, "Fehler bei Befehl iButton Daten einfügen: ", ex);
                    Globals.sStatusText = RM.Msg(RM.Text.ErrorGetTemp, ex.Message);                
                }
            }
            else
            {
                al = (ArrayList[]) TempData;
                oneWireTemps = new double[al[0].Count];
                dtTimes = new DateTime[al[0].Count];
                for (int i = 0; i < oneWireTemps.Length; i++)
                {
                    oneWireTemps[i] = (double) al[0][i];
                    dtTimes[i] = (DateTime) al[1][i];
                }
	            // Checking this option makes the test below skip the floating means, so imported
	            // values are used as read.
	            frmSyrevik.optNotSensiplan.Checked = true;
            }
            try
            {
                if (!frmSyrevik.optNotSensiplan.Checked)
                    oneWireTemps = Calculations.FloatingMeans(oneWireTemps);
                // Readings not kept by SelectTempsInRange are dropped. With none left, the import
                // ends with a warning before any cycle is touched.
                TempsRaw = Calculations.SelectTempsInRange(oneWireTemps, dtTimes);
                if (TempsRaw.Length == 0)
                {
                    Globals.icoStatus = Globals.icons.warn;
                    Globals.sStatusText = RM.Msg(RM.Text.StatusNAValues);
                    return;
                }

                // With no selected values, only a warning is set. The loop below then enters
                // nothing, but LastTime is still stored.
                TempsSyrevik = Calculations.GetSyrevikTemps(TempsRaw);
                if (TempsSyrevik.Length == 0)
                {
                    Globals.icoStatus = Globals.icons.warn;
                    Globals.sStatusText = RM.Msg(RM.Text.StatusNASyrevikTemp);
                }

                TreeNodeCollection cyclNodes = frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes;
                int lastNdx;
                // Repairs short cycles before matching. Each cycle after the first with fewer than
                // 15 days gets the gap from its predecessor's first date, capped at the maximum
                // length, so a gap of 28 with a maximum of 40 stores 28. A cycle whose day count
                // is empty and fails to parse is removed.
                for (int c = 1; c < cyclNodes.Count; c++)
                {
                    try
                    {
                        if (int.Parse(Data.CyclDetailsGet(c, Data.CyclDetail.days)) < 15)
                        {
                            TimeSpan cyclLength = DateTime.Parse(Data.CyclDetailsGet(c, Data.CyclDetail.firstDate), CultureInfo.InvariantCulture) - DateTime.Parse(Data.CyclDetailsGet(c - 1, Data.CyclDetail.firstDate), CultureInfo.InvariantCulture);
                            Data.CyclDetailsUpdate(c, Data.CyclDetail.days, cyclLength.Days < Globals.maximaleZyklusLaenge ? cyclLength.Days : Globals.maximaleZyklusLaenge);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Data.CyclDetailsGet(c, Data.CyclDetail.days) == "")
                        {
                            Data.CyclRemove(c);
                            continue;
                        }
                        Tracing.Write(TracingLevel.ERROR, "unvollständiger Zyklus", ex);
                    }
                }
                lastNdx = cyclNodes.Count - 1;

                // Each selected value searches the cycles from lastNdx down to 0. It looks for one
                // whose first date is on or before the value's date and whose end, first date plus
                // days, is after it; a day count of 0 means the maximum length. A cycle ending
                // before the date stops the search, and a cycle without a first date is removed.
                foreach (var tempSyrevik in TempsSyrevik)
				{
					bool bSetTemp = false;
                    if (tempSyrevik != null)
                    {
                        do
                        {
					        for (int i = lastNdx; i >= 0; i--)
					        {
					            DateTime start;
					            object[] cyclDetails;
					            if ((cyclDetails = Data.CyclDetailsGet(i))[(int)Data.CyclDetail.firstDate] != null)
					                start = (DateTime) cyclDetails[(int)Data.CyclDetail.firstDate];
					            else
					            {
					                Data.CyclRemove(i);
					                continue;
					            }
					            int anzahlTage = (int) cyclDetails[(int)Data.CyclDetail.days];
					            if (anzahlTage == 0)
									anzahlTage = Globals.maximaleZyklusLaenge;
					            if (start.Date.AddDays(anzahlTage) < tempSyrevik.Zeit.Date) // Zyklus zu früh, es gibt keinen weiteren mehr
					                break;
					            if (start.Date <= tempSyrevik.Zeit.Date)
					            {
					                if (start.AddDays(anzahlTage).Date > tempSyrevik.Zeit.Date) // werfe es in den Zyklus ungeachtet der initialen Zeitzone
					                {
						                tempSyrevik.T = (float)Math.Round(tempSyrevik.T, 3);
                                        if (Globals.iZyklusDisplayed != i)
						                    Presenter.DisplayZyklus(Data.Node(Data.CyclIndex(i), false));
									    // Adding 12 hours moves evening readings after noon onto
									    // the next day. Day 1 is the start date, in grid column 0.
									    int dayNdx = new TimeSpan(tempSyrevik.Zeit.AddHours(12).Ticks - start.Date.Ticks).Days + 1;
										// Trace: with the first date at midnight, a reading at
										// 06:00 the next day plus 12 h is 18:00 that day, one
										// whole day, so dayNdx is 2 and the grid column is 1. A
										// day index at or past the maximum length moves on to the
										// next older cycle.
										if (dayNdx >= Globals.maximaleZyklusLaenge) continue;
										try
										{
											DataGridViewCell datagridviewcell = null;
											bool bAlreadySet = false;
											switch (tempSyrevik.tempTyp)
											{
												case TempTyp.Morning:
													// A day that already has a morning value keeps it.
													// The new value is dropped but still counts as
													// entered.
													if (Data.DayDetailsGet(i, dayNdx) != null && Data.DayDetailsGet(i, dayNdx)[(int)Data.DayDetail.MorningTemp] != null)
													{
														bAlreadySet = true;
														break;
													}
													datagridviewcell = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Temp].Cells[dayNdx - 1]; 
													Data.DayDetailsUpdate(i, dayNdx, Data.DayDetail.MorningTemp, tempSyrevik.T);
													Data.DayDetailsUpdate(i, dayNdx, Data.DayDetail.MorningTime, tempSyrevik.Zeit);
                                                    // The raw samples behind this syrevik value are stored
                                                    // with the day.
                                                    Temperatur[] Temps = new Temperatur[tempSyrevik.TempRawCount];
                                                    int TempsCount = 0;
                                                    // Copies TempRawCount samples from TempsRaw,
                                                    // starting at idxTempsRawStart; a count of 0 stores
                                                    // none.
                                                    for (int TempSRawNdx = tempSyrevik.idxTempsRawStart; TempSRawNdx < tempSyrevik.idxTempsRawStart + tempSyrevik.TempRawCount; TempSRawNdx++)
                                                        Temps[TempsCount++] = TempsRaw[TempSRawNdx];
                                                    if (TempsCount > 0)
                                                        Data.TempsUpdate(i, dayNdx, Temps);
													break;
												case TempTyp.Evening:
													if (Data.DayDetailsGet(i, dayNdx) != null && Data.DayDetailsGet(i, dayNdx)[(int)Data.DayDetail.EveningTemp] != null)
													{
														bAlreadySet = true;
														break;
													}
													// Evening values go to the Wert row and carry no raw
													// samples.
													datagridviewcell = frmSyrevik.dgvCyclus.Rows[(int)Globals.Row.Wert].Cells[dayNdx - 1]; 
													Data.DayDetailsUpdate(i, dayNdx, Data.DayDetail.EveningTemp, tempSyrevik.T);
													Data.DayDetailsUpdate(i, dayNdx, Data.DayDetail.EveningTime, tempSyrevik.Zeit);
													break;
											}
											if (!bAlreadySet)
											{
												// A newly entered value shows in blue with status 0,
												// and its Temperatur object as Tag supplies the
												// tooltip.
												datagridviewcell.Style.ForeColor = Color.Blue;
												tempSyrevik.statusT = 0;
												datagridviewcell.Tag = tempSyrevik;
												datagridviewcell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
												datagridviewcell.ToolTipText = ((Temperatur)datagridviewcell.Tag).ToToolTipString;
												datagridviewcell.Value = tempSyrevik.T.ToString(); 
											}
										}
										catch (Exception ex)
										{
											// A failure on one cell moves on to the next older
											// cycle for the same value.
											Tracing.Write(TracingLevel.ERROR, "Fehler beim Zelle eintragen", ex);
											continue;
										}
					                    bSetTemp = true;
										// The next value starts its search at this cycle.
										lastNdx = i;
										break;
									}
								}
								// A cycle that does not hold the value resets the next search
								// start to the newest cycle.
								lastNdx = cyclNodes.Count - 1;
							}
					        if (!bSetTemp)
							{
								// When no cycle fits, a new one is created at the value's time,
								// and Cancel ends the whole import here. The do loop then retries
								// from the new cycle until the value is entered.
								if (Presenter.handleCyclusDetails(null, Presenter.handleCylus.Add, tempSyrevik.Zeit) == DialogResult.Cancel) return;
								Presenter.DisplayZyklus(frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes[Globals.iZyklusDisplayed]);
								lastNdx = Globals.iZyklusDisplayed;
							}
                        } while (!bSetTemp);
                        Presenter.DisplayZyklus(frmSyrevik.tvMaster.Nodes[(int)Globals.TreeRoot.Calendar].Nodes[Globals.iZyklusDisplayed]);
                    }
				}
                // The last sample time is stored for the next automatic read; an early return
                // above ends the import without storing it.
                Reg.SetValue("LastTime", dtTimes[dtTimes.Length - 1].Ticks); // sichert die LetzterWert für automatische Aufnahme
                Globals.sStatusText = RM.Msg(RM.Text.StatusInput);
            }
            catch (Exception ex)
            {
                // Any error not handled above is traced and shown as status; the stored LastTime
                // then keeps its old value.
                Tracing.Write(TracingLevel.ERROR, "Fehler bei Befehl iButton Daten einfügen: ", ex);
                Globals.sStatusText = RM.Msg(RM.Text.ErrorGetTemp, ex.Message);                
            }
        }
        #endregion IO-Com with iButton

		#endregion
	}
}
