/*
 * Main window of the program: the constructor builds the designer controls, restores saved
 * settings and prepares the cycle grid, and SetUpCyclus later redraws that grid for a chosen date.
 * Setup runs in a fixed order: designer controls, the language menu, the tree icons, global
 * registration, the XML import into the tree, window placement from Reg, the eleven grid row
 * templates, and finally the sampling and start settings. The form shares state through Globals
 * and Data. It publishes itself as Globals.frmSyrevik and hands its tree node collection to Data.
 * The rows that SetUpCyclus builds come from the templates in dgvRowsStandard, placed using
 * iColWidth and iPos.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Utils;
using Dundas.Charting.WinControl;

#endregion

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Summary description for frmSyrevik
    /// </summary>
    public partial class FrmSyrevik : Form
    {
        /// <summary>
        /// Template rows for the cycle grid, indexed 0 to 10 and filled in frmSyrevik_Init. They
        /// stay outside the grid; only clones are added to dgvCyclus, because one DataGridViewRow
        /// instance can belong to only one grid.
        /// </summary>
        private DataGridViewRow[] dgvRowsStandard;
        private bool bFrmSyrevik_Is_Closing;
        public bool bZStopRunning = false;
        public bool bTimeRunning;
        public bool bZStartRunning;
        private bool splMasterDetailRunning;
        private int SplitterDistance;
        private IContainer components;
        private MenuStrip mnuMain;
        private System.Diagnostics.EventLog eventLog;
        private ToolStripMenuItem mnufile;
        private ToolStripMenuItem mnSupport;
        public ToolStripStatusLabel stiButton;
        private TabPage tabSettings;
        private TabPage tabLifeTime;
        private TabPage tabCyclus;
        private Label lblTotalSamples;
        private Panel pnlLifeTime;
        private SplitContainer splCyclus;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn day1;
        private DataGridViewTextBoxColumn day2;
        private DataGridViewTextBoxColumn day3;
        private DataGridViewTextBoxColumn day4;
        private DataGridViewTextBoxColumn day5;
        private DataGridViewTextBoxColumn day6;
        private DataGridViewTextBoxColumn zyklusIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notizDataGridViewTextBoxColumn;
        public OpenFileDialog dlgImport;
        public TreeView tvMaster;
        public ToolStripMenuItem mnuCyclus;
        public ContextMenuStrip mnuCyclusTree;
        private ImageList ilMaster;
        public Chart chtCalendar;
        public DataGridView dgvCyclus;
        private DataGridViewTextBoxColumn gVDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn GMHalsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn BSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn blutungDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cervixEmpfindenDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cervixAussehenDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeMesszeitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tempMesszeitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeSyrevikDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tempSyrevikDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeManualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tempManualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tagNrDataGridViewTextBoxColumn;
        public TabControl tabSelect;
        public ContextMenuStrip mnuRowMittelschmerz;
        public ContextMenuStrip mnuRowBS;
        public ContextMenuStrip mnuRowBlutung;
        public ContextMenuStrip mnuRowGV;
        public ToolStripMenuItem mnuRowBlutung_1;
        public ToolStripMenuItem mnuRowBlutung_2;
        public ToolStripMenuItem mnuRowBlutung_3;
        public ToolStripMenuItem mnuRowBlutung_4;
        public ToolStripMenuItem mnuRowBlutung_0;
        public ToolStripMenuItem mnuRowGV_0;
        public ToolStripMenuItem mnuRowGV_1;
        public ToolStripMenuItem mnuRowGV_2;
        public ToolStripMenuItem mnuFileImport;
        public ToolStripMenuItem mnuFileImportNFP;
        public ToolStripMenuItem mnuRowMittelschmerz_0;
        public ToolStripMenuItem mnuRowBS_0;
        public ToolStripMenuItem mnuRowBS_1;
        public ToolStripMenuItem mnuRowMittelschmerz_1;
        public ToolStripMenuItem mnuEditRedo;
        public ToolStripMenuItem mnuEdit;
        public ToolStripMenuItem mnuEditUndo;
        public ToolStripMenuItem mnuFileSave;
        private TabPage tabStatistic;
        public ListView lstCyclusDetails;
        public ColumnHeader col1Day;
        public ColumnHeader col1hM;
        public ColumnHeader colNoOfDays;
        public ColumnHeader colComment;
        public ColumnHeader colChildren;
        public ToolStripComboBox mnuCyclusSelectInput;
        public ToolStripMenuItem mnuCyclusSelect;
        public ToolStripMenuItem mnuCyclusTreeAdd;
        public ToolStripMenuItem mnuCyclusTreeRemove;
        public ToolStripMenuItem mnuCyclusTreeSelect;
        public ToolStripMenuItem mnuCyclusAdd;
        public ToolStripMenuItem mnuCyclusDelete;
        public ColumnHeader colName;
        public ColumnHeader colType;
        private TabPage tabViewSettings;
        public NumericUpDown nudTempLow;
        public NumericUpDown nudTempHigh;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        public GroupBox gbDiagram;
        public Button cmdSetAxisTemp;
        public Panel pnlBar;
        public Label lblLebensDauer;
        public Label lblJustification;
        private Label lbl10000;
        public Panel pnliButtonLifeTime;
        private Label lblTimeOfTempT;
        public DateTimePicker dtpTimeOfTemp;
        private Label lblStopTime;
        private Label lblInterpretationAb;
        public DateTimePicker dtpZStart;
        public DateTimePicker dtpZStop;
        private Label txtVortag;
        private ErrorProvider errTime;
        private GroupBox grpSyrevik;
        public ContextMenuStrip mnuTemps;
        public ToolStripMenuItem mnuTemps_2;
        public ToolStripMenuItem mnuTemps_0;
        public ToolStripMenuItem mnuTemps_1;
        public ContextMenuStrip mnuFruchtbarkeit;
        public ToolStripMenuItem mnuFruchtbarkeit_0;
        public ToolStripMenuItem mnuFruchtbarkeit_2;
        public ToolStripStatusLabel sbWarnings;
        public CheckBox chkAutoMax;
        private GroupBox groupBox1;
        public ToolStripMenuItem mnuFileRestore;
        public ToolStripMenuItem mnuSupportRequest;
        public OpenFileDialog dlgRestore;
        private ToolStripMenuItem mnuSupportLanguages;
        public ToolStripMenuItem mnuSupportLanguageGerman;
        public ToolStripMenuItem mnuSupportLanguageEnglish;
        private ToolStripMenuItem updateToolStripMenuItem;
        public ToolStripMenuItem mnuSupportButtonData;
        public ToolStripMenuItem mnuPrint;
        public PrintDialog dlgPrint;
        public System.Drawing.Printing.PrintDocument printDoc;
        public PrintPreviewDialog dlgPrintPreview;
        public ToolStripMenuItem mnuExcel;
        public SaveFileDialog dlgSaveExcel;
        private GroupBox groupBox2;
        private Label lblCyclusNotLongerThan;
        public NumericUpDown nudCyclusLength;
        public StatusStrip stBar;
        public ToolStripMenuItem mnuFruchtbarkeit_1;
        private ToolStripMenuItem mnuSupportLicence;
        public ToolStripMenuItem mnuSupportLicenceEnter;
        public ToolStripMenuItem mnuSupportLicenceEmail;
        public SplitContainer splMasterDetail;
        private SplitContainer splWindow_StatusBar;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelpAboutNFP;
        public ToolStripMenuItem mnuHelpAboutNFPArbeitsheft;
        public ToolStripMenuItem mnuFruchtbarkeit_3;
        public ToolStripMenuItem mnuHelp1Steps;
        public ToolStripMenuItem mnuFruchtbarkeit_4;
        public ToolStripMenuItem mnuFruchtbarkeit_5;
        private ToolStripMenuItem natürlichUndSicherDasPraxisbuchToolStripMenuItem;
        public OpenFileDialog dlgOpenDump;
        private GroupBox grpDisplayedRows;
        public ListView lvRowsOrder;
        public ColumnHeader hdrRow;
        public ContextMenuStrip mnuRowOrder;
        public ToolStripMenuItem mnuRowOrderUp;
        public ToolStripMenuItem mnuRowOderDown;
        public ToolStripMenuItem mnuCyclusWizard;
        public ToolStripStatusLabel stiButtonPresent;
        public Button cmdSettingsDefault;
        public GroupBox grpStart;
        public DateTimePicker timStart;
        public RadioButton rbTime;
        public RadioButton rbNow;
        public Button cmdSettingsActualReading;
        public Button cmdSettingsStartMesurement;
        private Label lblNoStop1;
        private Label lblOverwriteTime;
        public CheckBox chkNoStop;
        public GroupBox grpSampleRate;
        public RadioButton rb1Sample;
        public RadioButton rb4Samples;
        public RadioButton rb30Samples;
        public RadioButton rbOther;
        public NumericUpDown nudSampleRate;
        private Label lblSelectSeconds;
        public GroupBox grpiButtonSettings;
        public ToolStripMenuItem mnuSupportLicenceWebSite;
        private ToolStripMenuItem mnuHelpRules;
        private ToolStripMenuItem grundregelnToolStripMenuItem;
        public ToolStripMenuItem mnuHelpRules5Days;
        public ToolStripMenuItem mnuHelpRulesMinus20;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuHelpRulesTemp;
        public ToolStripMenuItem mnuHelpRulesTempIncrement;
        public ToolStripMenuItem mnuHelpRulesTempException1;
        public ToolStripMenuItem mnuHelpRulesTempException2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuHelpRulesCervix;
        public ToolStripMenuItem mnuHelpRulesCervixHP;
        public ToolStripMenuItem mnuHelpRulesCervixEnd;
        public ToolStripMenuItem mnuHelpRulesCervixException1;
        public ToolStripMenuItem mnuHelpRulesCervixException2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem gebrärmutterhalsToolStripMenuItem;
        public ToolStripMenuItem mnuHelpRulesGMH;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuHelpRulesFertility;
        public ToolStripMenuItem mnuHelpRulesFertilityBeginUnfertility;
        public ToolStripMenuItem mnuHelpRulesFertilityStart;
        public ToolStripMenuItem mnuHelpRulesFertilityLastDay;
        private ToolStripSeparator toolStripSeparator5;
        public ToolStripMenuItem mnuFileExit;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuHelpInfo;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        public ToolStripMenuItem mnuCyclusNFP;
        public Label lblMessbereich;
        private ImageList ilStatus;
        public ToolStripMenuItem mnuRowBS_2;
        public ToolStripMenuItem mnuRowBS_3;
        private ToolStripMenuItem mnuHelpWiki;
        public ToolStripMenuItem mnuHelpWikiSyrevik;
        public ToolStripMenuItem mnuHelpWiki_iButton;
        public SaveFileDialog dlgFileSaveExportDiverse;
        public ToolStripMenuItem mnuFileExportKurvenreich;
        public ToolStripMenuItem mnuFileExportDiverse;
        private ToolStripMenuItem mnuFileExportNFP;
        public CheckBox optNotSensiplan;
        public PictureBox pbOK;
        public Label lblSensiplan;
        private ToolStripMenuItem mnuSettings;
        public ToolStripMenuItem mnuSettingsSampling;
        public ToolStripMenuItem mnuSettingsLifetime;
        public ToolStripMenuItem mnuSettingsScaling;
        public Button cmdStopSampling;
        public DateTimePicker timStartTime;
        public ToolStripMenuItem mnuSupportOrder;
        private ToolStripSeparator toolStripSeparator9;
        public ToolStripMenuItem mnuHelpRulesNFPAnalysis;
        private ToolStripMenuItem mnuR_5T;
        private ToolStripMenuItem mnuR_20;
        private ToolStripMenuItem mnuR_UB;
        private ToolStripMenuItem mnuR_UZ;
        private ToolStripMenuItem mnuR_UE;
        private ToolStripMenuItem mnuR_ZH;
        private ToolStripMenuItem rZEEndeDerZervixSchleimAuswertungToolStripMenuItem;
        private ToolStripMenuItem mnuR_Z1;
        private ToolStripMenuItem mnuR_Z2;
        private ToolStripMenuItem mnuTA;
        private ToolStripMenuItem mnuR_T1;
        private ToolStripMenuItem mnuR_T2;
        private ToolStripMenuItem rGHGebärmutterhalsToolStripMenuItem;

        public FrmSyrevik(string sTitle)
        {
            // Any exception from initialisation is logged and the constructor still returns
            // normally. The form can therefore exist with only part of its setup done.
            try
            {
                frmSyrevik_Init(sTitle);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "FrmSyrevik init", ex);
            }
        }

        private int iPos = 98; //Positioniere Spalte bei Pos. x 
        private int iColWidth = 27; //Breite einer Spalte
        /// <summary>
        /// A resource manager created for this form type when the instance is built.
        /// frmSyrevik_Init creates a separate one for Globals.resFrmSyrevik.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmSyrevik));
        private int indexSelected = -1;
        private int hScroll = -1;

        public void WaitCursor(bool wait)
        {
            // Setting the form's Cursor changes it for the whole window.
            Cursor = wait ? Cursors.WaitCursor : Cursors.Default;
            // DoEvents processes pending window messages, so the cursor change is drawn before the
            // caller starts long work on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Order matters here: InitializeComponent must run first because every later step reads or
        /// changes its controls. GetRegistryValues runs last, outside the main try, so it still
        /// runs after a failure in the earlier setup.
        /// </summary>
        public void frmSyrevik_Init(string sTitle)
        {
            InitializeComponent();

            // Hides the language menu entry that matches the current thread culture, so only other
            // languages are offered.
            LanguageVisibility(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            // The image list is emptied and refilled in code. The three icons added below get
            // indices 0, 1 and 2 in the order of these calls, so any use of these images by index
            // depends on that order.
            ilMaster.Images.Clear();
            // The 32-bit depth is set before any image is added, so the icons keep their alpha
            // channel.
            ilMaster.ColorDepth = ColorDepth.Depth32Bit;

            Imagelist.AddEmbeddedResource(@"Syrevik.UI.Resources.iButtonTransparent.ico",
                ilMaster);
            Imagelist.AddEmbeddedResource(@"Syrevik.UI.Resources.calendar_view_month.ico",
                ilMaster);
            Imagelist.AddEmbeddedResource(@"Syrevik.UI.Resources.calendar.ico",
                ilMaster);

            #region set what we should in frmSyrevik.

            try
            {
                Text = sTitle;
                // The form registers itself and a second resource manager globally, so that other
                // classes can reach them through Globals.
                Globals.frmSyrevik = this;
                Globals.resFrmSyrevik = new ComponentResourceManager(typeof (FrmSyrevik));

                // Data gets the tree's live node collection, not a copy, since TreeNodeCollection
                // is a reference to the tree's own nodes. It is assigned before importXML runs.
                Data.tvMasterCollection = tvMaster.Nodes;
                Data.importXML(Globals.sXMLTreeNodeFileName);

                // Registry failures in this block are logged and skipped, so the grid setup below
                // still runs after a bad saved value.
                try
                {
                    Globals.OneWireEnabled = Reg.GetValue("RegOneWireEnabled", false);

                    // Layout is suspended while position, size, splitter and tab are applied
                    // together.
                    SuspendLayout();

                    // Each Reg.GetValue call falls back to the default given when nothing is
                    // stored: position 0,0, height 823, width 1024, splitter 311.
                    Left = Reg.GetValue("WinLeft", 0);
                    Top = Reg.GetValue("WinTop", 0);
                    Height = Reg.GetValue("WinHight", 823);
                    Width = Reg.GetValue("WinWidth", 1024);
                    // The state is forced to Normal first. That makes WindowState.ToString() on
                    // the next read equal "Normal", so a missing WinState key keeps the window
                    // normal. Any other stored text, such as "Minimized", maximizes it.
                    WindowState = FormWindowState.Normal;
                    splCyclus.SplitterDistance = Reg.GetValue("SplitterPos", 311);

                    if (Reg.GetValue("WinState", WindowState.ToString()) != "Normal")
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    // With nothing stored, the tab at index 1 is selected.
                    tabSelect.SelectedIndex = Reg.GetValue("TabSelect", 1);

                    ResumeLayout();
                }
                catch (Exception ex)
                {
                    Tracing.Write(TracingLevel.Error, "Windows Registereinstellungen", ex);
                }

                dgvCyclus.SuspendLayout();
                // The grid is rebuilt from scratch with a single column named "T 0" whose header
                // text is "Header".
                dgvCyclus.Columns.Clear();
                dgvCyclus.Columns.Add("T 0", "Header");

                // Eleven template rows, indexed 0 to 10; the index of each is also its Tag, though not the
                // order in which its caption is set below. Code that adds a row type must grow
                // this array and keep the indices matching, or the Tag loop and the grid height
                // will disagree with it.
                dgvRowsStandard = new DataGridViewRow[11];
                for (int ii = 0; ii < dgvRowsStandard.Length; ii++)
                {
                    dgvRowsStandard[ii] = new DataGridViewRow();
                }

                // Captions and tooltips are set out of index order, but each one goes to the
                // template whose index is its Tag. The Mittelschmerz, Blutung, Gewicht, GVMH and
                // Fertility rows also get their own context menus.
                dgvRowsStandard[1].HeaderCell.Value = RM.Msg(RM.Text.Meandering);
                dgvRowsStandard[1].HeaderCell.ToolTipText = RM.Msg(RM.Text.MeanderingTip);
                dgvRowsStandard[0].HeaderCell.Value = RM.Msg(RM.Text.Temperature);
                dgvRowsStandard[0].HeaderCell.ToolTipText = RM.Msg(RM.Text.TemperatureTip);

                dgvRowsStandard[2].HeaderCell.Value = RM.Msg(RM.Text.GMH);
                dgvRowsStandard[2].HeaderCell.ToolTipText = RM.Msg(RM.Text.GMHTip);
                dgvRowsStandard[4].HeaderCell.Value = RM.Msg(RM.Text.Cervix);
                dgvRowsStandard[4].HeaderCell.ToolTipText = RM.Msg(RM.Text.CervixTip);
                dgvRowsStandard[3].HeaderCell.Value = RM.Msg(RM.Text.Mittelschmerz);
                dgvRowsStandard[3].HeaderCell.ToolTipText = RM.Msg(RM.Text.MittelschmerzTip);
                dgvRowsStandard[3].ContextMenuStrip = mnuRowMittelschmerz;

                dgvRowsStandard[5].HeaderCell.Value = RM.Msg(RM.Text.Blutung);
                dgvRowsStandard[5].HeaderCell.ToolTipText = RM.Msg(RM.Text.BlutungTip);
                dgvRowsStandard[5].ContextMenuStrip = mnuRowBlutung;

                dgvRowsStandard[7].HeaderCell.Value = RM.Msg(RM.Text.Gewicht);
                dgvRowsStandard[7].HeaderCell.ToolTipText = RM.Msg(RM.Text.GewichtTip);
                dgvRowsStandard[7].ContextMenuStrip = mnuRowBS;
                dgvRowsStandard[6].HeaderCell.Value = RM.Msg(RM.Text.SigTemp);
                dgvRowsStandard[6].HeaderCell.ToolTipText = RM.Msg(RM.Text.SigTempTip);
                dgvRowsStandard[8].HeaderCell.Value = RM.Msg(RM.Text.GVMH);
                dgvRowsStandard[8].HeaderCell.ToolTipText = RM.Msg(RM.Text.GVMHTip);
                dgvRowsStandard[8].ContextMenuStrip = mnuRowGV;

                dgvRowsStandard[9].HeaderCell.Value = RM.Msg(RM.Text.Diagnose);
                dgvRowsStandard[9].HeaderCell.ToolTipText = RM.Msg(RM.Text.DiagnoseTip);

                dgvRowsStandard[10].HeaderCell.Value = RM.Msg(RM.Text.Fertility);
                dgvRowsStandard[10].HeaderCell.ToolTipText = RM.Msg(RM.Text.FertilityTip);
                dgvRowsStandard[10].ContextMenuStrip = mnuFruchtbarkeit;

                // Only the temperature template, index 0, goes into the grid now, and as a clone,
                // so the template stays free to be cloned again.
                dgvCyclus.Rows.Add((DataGridViewRow)dgvRowsStandard[0].Clone());
                // The grid is sized for all eleven rows even though only one is present. With a
                // row height of 22 pixels it becomes 11*22+1 = 243 pixels high.
                dgvCyclus.Height = 11*dgvCyclus.Rows[0].Height + 1;

                dgvCyclus.ResumeLayout();

                // Tags are set on the templates after the clone above, so they apply to the
                // templates and to clones made from them later.
                for (int ii = 0; ii < dgvRowsStandard.Length; ii++)
                {
                    dgvRowsStandard[ii].Tag = ii;
                }

                // The stored stop time, or the code's default if none is stored, goes into
                // Globals.ZStop. The start picker's minimum is set one day earlier. A stop at
                // 08:00 on some day lets the start go back to 08:00 of the previous day.
                dtpZStart.MinDate = (Globals.ZStop =
                                     Reg.GetValue("RegZStop", new DateTime(2000, 1, 1, 8, 0, 0))).AddDays(-1);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "WinSettings", ex);
            }

            #endregion

            // The cycle tab page is hidden at startup.
            tabCyclus.Hide();
            GetRegistryValues();
        }

        /// <summary>
        /// Each setting is read in its own try, so one failing registry value is logged and the
        /// others are still applied.
        /// </summary>
        private void GetRegistryValues()
        {
            #region get Sample Rate

            try
            {
                // The stored sample rate defaults to 1 when none is saved.
                SampleInterval = Reg.GetValue("SampleRate", 1);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "regSampleRate", ex);
            }

            #endregion

            #region get Start Time

            try
            {
                // The assignment runs right to left: MinDate is set first, then Value takes the
                // same time. The start picker therefore cannot be moved earlier than the stored
                // start, which defaults to the current time.
                timStart.Value = timStart.MinDate = Reg.GetValue("StartMessung", DateTime.Now);
            }
            catch (Exception ex)
            {
                // When reading fails, the current time is used for both the minimum and the value,
                // keeping them equal as in the normal path.
                timStart.Value = timStart.MinDate = DateTime.Now;
                Tracing.Write(TracingLevel.Error, "timStartValue", ex);
            }

            #endregion

            #region get No Stop setting

            try
            {
                // The cyclic setting defaults to false.
                chkNoStop.Checked = Reg.GetValue("Cyclic", false);
                // The handler is called directly because CheckedChanged only fires when the value
                // actually changes. This way its effects are applied even when the restored value
                // matches the designer default.
                chkNoStop_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "NoStop", ex);
            }

            #endregion

            #region get counter value

            try
            {
                // The stored device counter is shown as text, or "0" when nothing is saved.
                lblLebensDauer.Text = Reg.GetValue("DeviceCounter", 0).ToString();
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "lblLebendauer", ex);
            }

            #endregion
        }

        /// <summary>
        /// Only the first two letters of the culture name are compared with the first two letters
        /// of each item's Tag: "de-DE" yields "de", so the item tagged with "de" is hidden and the
        /// rest stay visible. The name and every Tag must be at least two characters long. Every
        /// drop-down item must be a ToolStripMenuItem whose Tag is a string, or the cast or
        /// Substring throws.
        /// </summary>
        public void LanguageVisibility(string sCu)
        {
            string sCulture = sCu.Substring(0, 2);

            foreach (ToolStripMenuItem mnu in mnuSupportLanguages.DropDownItems)
            {
                mnu.Visible = ((string) mnu.Tag).Substring(0, 2) != sCulture;
            }
        }

        private delegate void SetUpCyclusDelegate(DateTime Datum);

        public void SetUpCyclus(DateTime Datum)
        {
            // Calls from other threads are marshalled to the UI thread. Invoke waits until the UI
            // thread has finished, then this call returns without running the body a second time.
            if (InvokeRequired)
            {
                Invoke(new SetUpCyclusDelegate(SetUpCyclus), new object[] {Datum});
                return;
            }

            try
            {
                // The same splitter helper is called before and after the row rebuild, with a
                // different label each time, so SetRows runs between the two calls.
                SetMasterDetailSplitter("SetUpCyclusVorher", null);

                Show();

                // The rows for the given date are built using the column width and the first
                // column position stored in iColWidth and iPos.
                SetRows(Datum, iColWidth, iPos);

                SetMasterDetailSplitter("SetUpCyclusNacher", null);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Error, "SetupCyclus", ex);
            }
        }
    }
}
