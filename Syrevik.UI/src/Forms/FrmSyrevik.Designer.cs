using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Dundas.Charting.WinControl;
using System.Drawing.Printing;
using Ionic.Zip;

namespace Syrevik.UI.Forms
{
    #region Class 

    public partial class FrmSyrevik : System.Windows.Forms.Form
    {
        #region Designer 
        /// <summary>
        /// Builds every control of the main window and wires its event handlers. Texts, sizes and
        /// positions come from the form's resources through ApplyResources, so the resource file
        /// for the active UI culture decides what shows. Each container is suspended before its
        /// children are added and resumed only at the end, so layout runs once rather than per
        /// property. The chart area is named "Default", and the legend docks to that name; renaming
        /// one without the other detaches the legend. The primary X axis spans 1 to 30 with
        /// interval 1, one slot per cycle day. The primary Y axis starts at 36 with gridlines every
        /// 0.2. The secondary Y axis is fixed to 0..1 so the "1hM" and "DaySelect" series draw
        /// full-height vertical markers whatever the temperature scale. The hour labels 21h to 10h
        /// sit on the secondary X axis, which is disabled, so they are not shown as configured
        /// here. The increments of nudTempHigh and nudTempLow are encoded as 2 with scale 1 in the
        /// high word (65536), which is 0.2.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSyrevik));
            Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.CustomLabel customLabel1 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel2 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel3 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel4 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel5 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel6 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel7 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel8 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel9 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel10 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel11 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel12 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel13 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel14 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.CustomLabel customLabel15 = new Dundas.Charting.WinControl.CustomLabel();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series4 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series5 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.DataPoint dataPoint1 = new Dundas.Charting.WinControl.DataPoint(3D, 36.7D);
            Dundas.Charting.WinControl.DataPoint dataPoint2 = new Dundas.Charting.WinControl.DataPoint(29D, 36.7D);
            Dundas.Charting.WinControl.DataPoint dataPoint3 = new Dundas.Charting.WinControl.DataPoint(3D, 36.9D);
            Dundas.Charting.WinControl.DataPoint dataPoint4 = new Dundas.Charting.WinControl.DataPoint(29D, 36.9D);
            Dundas.Charting.WinControl.Series series6 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.DataPoint dataPoint5 = new Dundas.Charting.WinControl.DataPoint(0D, 0.8D);
            Dundas.Charting.WinControl.DataPoint dataPoint6 = new Dundas.Charting.WinControl.DataPoint(0D, 1D);
            Dundas.Charting.WinControl.DataPoint dataPoint7 = new Dundas.Charting.WinControl.DataPoint(0D, 0D);
            Dundas.Charting.WinControl.Series series7 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.DataPoint dataPoint8 = new Dundas.Charting.WinControl.DataPoint(0D, 0D);
            Dundas.Charting.WinControl.DataPoint dataPoint9 = new Dundas.Charting.WinControl.DataPoint(0D, 1D);
            Dundas.Charting.WinControl.DataPoint dataPoint10 = new Dundas.Charting.WinControl.DataPoint(1D, 1D);
            Dundas.Charting.WinControl.DataPoint dataPoint11 = new Dundas.Charting.WinControl.DataPoint(1D, 0D);
            Dundas.Charting.WinControl.DataPoint dataPoint12 = new Dundas.Charting.WinControl.DataPoint(0D, 0D);
            Dundas.Charting.WinControl.Series series8 = new Dundas.Charting.WinControl.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splCyclus = new System.Windows.Forms.SplitContainer();
            this.chtCalendar = new Dundas.Charting.WinControl.Chart();
            this.dgvCyclus = new System.Windows.Forms.DataGridView();
            this.splMasterDetail = new System.Windows.Forms.SplitContainer();
            this.tvMaster = new System.Windows.Forms.TreeView();
            this.ilMaster = new System.Windows.Forms.ImageList(this.components);
            this.tabSelect = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grpiButtonSettings = new System.Windows.Forms.GroupBox();
            this.cmdStopSampling = new System.Windows.Forms.Button();
            this.cmdSettingsDefault = new System.Windows.Forms.Button();
            this.grpStart = new System.Windows.Forms.GroupBox();
            this.timStartTime = new System.Windows.Forms.DateTimePicker();
            this.timStart = new System.Windows.Forms.DateTimePicker();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbNow = new System.Windows.Forms.RadioButton();
            this.cmdSettingsActualReading = new System.Windows.Forms.Button();
            this.cmdSettingsStartMesurement = new System.Windows.Forms.Button();
            this.lblNoStop1 = new System.Windows.Forms.Label();
            this.lblOverwriteTime = new System.Windows.Forms.Label();
            this.chkNoStop = new System.Windows.Forms.CheckBox();
            this.grpSampleRate = new System.Windows.Forms.GroupBox();
            this.lblSensiplan = new System.Windows.Forms.Label();
            this.pbOK = new System.Windows.Forms.PictureBox();
            this.nudSampleRate = new System.Windows.Forms.NumericUpDown();
            this.optNotSensiplan = new System.Windows.Forms.CheckBox();
            this.rb1Sample = new System.Windows.Forms.RadioButton();
            this.rb4Samples = new System.Windows.Forms.RadioButton();
            this.rb30Samples = new System.Windows.Forms.RadioButton();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.lblSelectSeconds = new System.Windows.Forms.Label();
            this.tabLifeTime = new System.Windows.Forms.TabPage();
            this.pnliButtonLifeTime = new System.Windows.Forms.Panel();
            this.lbl10000 = new System.Windows.Forms.Label();
            this.lblJustification = new System.Windows.Forms.Label();
            this.lblLebensDauer = new System.Windows.Forms.Label();
            this.lblTotalSamples = new System.Windows.Forms.Label();
            this.lblMessbereich = new System.Windows.Forms.Label();
            this.pnlLifeTime = new System.Windows.Forms.Panel();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.tabCyclus = new System.Windows.Forms.TabPage();
            this.tabStatistic = new System.Windows.Forms.TabPage();
            this.lstCyclusDetails = new System.Windows.Forms.ListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col1Day = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col1hM = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colNoOfDays = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colChildren = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colComment = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabViewSettings = new System.Windows.Forms.TabPage();
            this.grpDisplayedRows = new System.Windows.Forms.GroupBox();
            this.lvRowsOrder = new System.Windows.Forms.ListView();
            this.hdrRow = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mnuRowOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRowOrderUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowOderDown = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCyclusNotLongerThan = new System.Windows.Forms.Label();
            this.nudCyclusLength = new System.Windows.Forms.NumericUpDown();
            this.grpSyrevik = new System.Windows.Forms.GroupBox();
            this.txtVortag = new System.Windows.Forms.Label();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.lblInterpretationAb = new System.Windows.Forms.Label();
            this.dtpZStart = new System.Windows.Forms.DateTimePicker();
            this.dtpZStop = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpTimeOfTemp = new System.Windows.Forms.DateTimePicker();
            this.lblTimeOfTempT = new System.Windows.Forms.Label();
            this.gbDiagram = new System.Windows.Forms.GroupBox();
            this.chkAutoMax = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudTempHigh = new System.Windows.Forms.NumericUpDown();
            this.nudTempLow = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSetAxisTemp = new System.Windows.Forms.Button();
            this.splWindow_StatusBar = new System.Windows.Forms.SplitContainer();
            this.stBar = new System.Windows.Forms.StatusStrip();
            this.stiButtonPresent = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbWarnings = new System.Windows.Forms.ToolStripStatusLabel();
            this.stiButton = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnufile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExportNFP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExportKurvenreich = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExportDiverse = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileImportNFP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusSelectInput = new System.Windows.Forms.ToolStripComboBox();
            this.mnuCyclusDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsSampling = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsLifetime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsScaling = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLanguageGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLicence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLicenceWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLicenceEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportLicenceEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportButtonData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp1Steps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWiki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWikiSyrevik = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWiki_iButton = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAboutNFP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAboutNFPArbeitsheft = new System.Windows.Forms.ToolStripMenuItem();
            this.natürlichUndSicherDasPraxisbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRules = new System.Windows.Forms.ToolStripMenuItem();
            this.grundregelnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRules5Days = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesMinus20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpRulesTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesTempIncrement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesTempException1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesTempException2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpRulesCervix = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesCervixHP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesCervixEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesCervixException1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesCervixException2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.gebrärmutterhalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesGMH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpRulesFertility = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesFertilityBeginUnfertility = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesFertilityStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpRulesFertilityLastDay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpRulesNFPAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.eventLog = new System.Diagnostics.EventLog();
            this.dlgImport = new System.Windows.Forms.OpenFileDialog();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zyklusIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notizDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuCyclusTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCyclusTreeAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusTreeSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusTreeRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCyclusNFP = new System.Windows.Forms.ToolStripMenuItem();
            this.gVDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMHalsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.blutungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cervixEmpfindenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cervixAussehenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeMesszeitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tempMesszeitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeSyrevikDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tempSyrevikDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeManualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tempManualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagNrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuRowMittelschmerz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRowMittelschmerz_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowMittelschmerz_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRowBS_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBS_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBS_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBS_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBlutung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRowBlutung_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBlutung_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBlutung_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBlutung_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowBlutung_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowGV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRowGV_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowGV_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRowGV_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.errTime = new System.Windows.Forms.ErrorProvider(this.components);
            this.mnuTemps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTemps_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTemps_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTemps_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFruchtbarkeit_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_5T = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_UB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_UZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_UE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_ZH = new System.Windows.Forms.ToolStripMenuItem();
            this.rZEEndeDerZervixSchleimAuswertungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_Z1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_Z2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_T1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR_T2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rGHGebärmutterhalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFruchtbarkeit_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgRestore = new System.Windows.Forms.OpenFileDialog();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.dlgSaveExcel = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenDump = new System.Windows.Forms.OpenFileDialog();
            this.ilStatus = new System.Windows.Forms.ImageList(this.components);
            this.dlgFileSaveExportDiverse = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splCyclus)).BeginInit();
            this.splCyclus.Panel1.SuspendLayout();
            this.splCyclus.Panel2.SuspendLayout();
            this.splCyclus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCyclus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splMasterDetail)).BeginInit();
            this.splMasterDetail.Panel1.SuspendLayout();
            this.splMasterDetail.Panel2.SuspendLayout();
            this.splMasterDetail.SuspendLayout();
            this.tabSelect.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpiButtonSettings.SuspendLayout();
            this.grpStart.SuspendLayout();
            this.grpSampleRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).BeginInit();
            this.tabLifeTime.SuspendLayout();
            this.pnliButtonLifeTime.SuspendLayout();
            this.pnlLifeTime.SuspendLayout();
            this.tabCyclus.SuspendLayout();
            this.tabStatistic.SuspendLayout();
            this.tabViewSettings.SuspendLayout();
            this.grpDisplayedRows.SuspendLayout();
            this.mnuRowOrder.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCyclusLength)).BeginInit();
            this.grpSyrevik.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDiagram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splWindow_StatusBar)).BeginInit();
            this.splWindow_StatusBar.Panel1.SuspendLayout();
            this.splWindow_StatusBar.Panel2.SuspendLayout();
            this.splWindow_StatusBar.SuspendLayout();
            this.stBar.SuspendLayout();
            this.mnuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            this.mnuCyclusTree.SuspendLayout();
            this.mnuRowMittelschmerz.SuspendLayout();
            this.mnuRowBS.SuspendLayout();
            this.mnuRowBlutung.SuspendLayout();
            this.mnuRowGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errTime)).BeginInit();
            this.mnuTemps.SuspendLayout();
            this.mnuFruchtbarkeit.SuspendLayout();
            this.SuspendLayout();
            // 
            // splCyclus
            // 
            resources.ApplyResources(this.splCyclus, "splCyclus");
            this.errTime.SetError(this.splCyclus, resources.GetString("splCyclus.Error"));
            this.errTime.SetIconAlignment(this.splCyclus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splCyclus.IconAlignment"))));
            this.errTime.SetIconPadding(this.splCyclus, ((int)(resources.GetObject("splCyclus.IconPadding"))));
            this.splCyclus.Name = "splCyclus";
            // 
            // splCyclus.Panel1
            // 
            resources.ApplyResources(this.splCyclus.Panel1, "splCyclus.Panel1");
            this.splCyclus.Panel1.Controls.Add(this.chtCalendar);
            this.errTime.SetError(this.splCyclus.Panel1, resources.GetString("splCyclus.Panel1.Error"));
            this.errTime.SetIconAlignment(this.splCyclus.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splCyclus.Panel1.IconAlignment"))));
            this.errTime.SetIconPadding(this.splCyclus.Panel1, ((int)(resources.GetObject("splCyclus.Panel1.IconPadding"))));

            // splCyclus.Panel2
            resources.ApplyResources(this.splCyclus.Panel2, "splCyclus.Panel2");
            this.splCyclus.Panel2.Controls.Add(this.dgvCyclus);
            this.errTime.SetError(this.splCyclus.Panel2, resources.GetString("splCyclus.Panel2.Error"));
            this.errTime.SetIconAlignment(this.splCyclus.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splCyclus.Panel2.IconAlignment"))));
            this.errTime.SetIconPadding(this.splCyclus.Panel2, ((int)(resources.GetObject("splCyclus.Panel2.IconPadding"))));
            this.splCyclus.Tag = "Dummy";
            // 
            // chtCalendar
            // 
            resources.ApplyResources(this.chtCalendar, "chtCalendar");
            this.chtCalendar.BackColor = System.Drawing.Color.RoyalBlue;
            this.chtCalendar.BackImageAlign = Dundas.Charting.WinControl.ChartImageAlign.Top;
            chartArea2.AlignOrientation = Dundas.Charting.WinControl.AreaAlignOrientation.All;
            chartArea2.AxisX.Crossing = -1.7976931348623157E+308D;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisX.LabelsAutoFit = false;
            chartArea2.AxisX.LabelsAutoFitStyle = Dundas.Charting.WinControl.LabelsAutoFitStyle.WordWrap;
            chartArea2.AxisX.LabelStyle.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            chartArea2.AxisX.LabelStyle.Interval = 1D;
            chartArea2.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisX.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.MajorGrid.Interval = 1D;
            chartArea2.AxisX.MajorGrid.IntervalOffset = 1D;
            chartArea2.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Interval = 1D;
            chartArea2.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea2.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.Margin = false;
            chartArea2.AxisX.Maximum = 30D;
            chartArea2.AxisX.Minimum = 1D;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.MinorTickMark.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.StartFromZero = false;
            chartArea2.AxisX.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel1.From = 0.5D;
            customLabel1.Text = "21h";
            customLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel1.To = 1.5D;
            customLabel2.From = 1.5D;
            customLabel2.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel2.Text = "22h";
            customLabel2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel2.To = 2.5D;
            customLabel3.From = 2.5D;
            customLabel3.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel3.Text = "23h";
            customLabel3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel3.To = 3.5D;
            customLabel4.From = 3.5D;
            customLabel4.GridTick = Dundas.Charting.WinControl.GridTick.TickMark;
            customLabel4.LabelMark = Dundas.Charting.WinControl.LabelMark.SideMark;
            customLabel4.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel4.Text = "24h";
            customLabel4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel4.To = 4.5D;
            customLabel5.From = 4.5D;
            customLabel5.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel5.Text = "1h";
            customLabel5.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel5.To = 5.5D;
            customLabel6.From = 5.5D;
            customLabel6.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel6.Text = "2h";
            customLabel6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel6.To = 6.5D;
            customLabel7.From = 6.5D;
            customLabel7.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel7.Text = "3h";
            customLabel7.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel7.To = 7.5D;
            customLabel8.From = 7.5D;
            customLabel8.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel8.Text = "4h";
            customLabel8.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel8.To = 8.5D;
            customLabel9.From = 8.6D;
            customLabel9.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel9.Text = "5h";
            customLabel9.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel9.To = 9.5D;
            customLabel10.From = 9.5D;
            customLabel10.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel10.Text = "6h";
            customLabel10.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel10.To = 10.5D;
            customLabel11.From = 10.5D;
            customLabel11.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel11.Text = "7h";
            customLabel11.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel11.To = 11.5D;
            customLabel12.From = 11.5D;
            customLabel12.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel12.Text = "8h";
            customLabel12.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel12.To = 12.5D;
            customLabel13.From = 12.5D;
            customLabel13.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel13.Text = "9h";
            customLabel13.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(128)))));
            customLabel13.To = 13.5D;
            customLabel14.From = 13.5D;
            customLabel14.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel14.Text = "10h";
            customLabel14.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel14.To = 14.5D;
            customLabel15.From = 14.5D;
            customLabel15.Text = "Uhrzeit";
            customLabel15.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            customLabel15.To = 17.5D;
            chartArea2.AxisX2.CustomLabels.Add(customLabel1);
            chartArea2.AxisX2.CustomLabels.Add(customLabel2);
            chartArea2.AxisX2.CustomLabels.Add(customLabel3);
            chartArea2.AxisX2.CustomLabels.Add(customLabel4);
            chartArea2.AxisX2.CustomLabels.Add(customLabel5);
            chartArea2.AxisX2.CustomLabels.Add(customLabel6);
            chartArea2.AxisX2.CustomLabels.Add(customLabel7);
            chartArea2.AxisX2.CustomLabels.Add(customLabel8);
            chartArea2.AxisX2.CustomLabels.Add(customLabel9);
            chartArea2.AxisX2.CustomLabels.Add(customLabel10);
            chartArea2.AxisX2.CustomLabels.Add(customLabel11);
            chartArea2.AxisX2.CustomLabels.Add(customLabel12);
            chartArea2.AxisX2.CustomLabels.Add(customLabel13);
            chartArea2.AxisX2.CustomLabels.Add(customLabel14);
            chartArea2.AxisX2.CustomLabels.Add(customLabel15);
            chartArea2.AxisX2.Enabled = Dundas.Charting.WinControl.AxisEnabled.False;
            chartArea2.AxisX2.Interval = 1D;
            chartArea2.AxisX2.IntervalOffset = 1D;
            chartArea2.AxisX2.LabelsAutoFit = false;
            chartArea2.AxisX2.LabelStyle.Interval = 0D;
            chartArea2.AxisX2.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisX2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX2.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX2.MajorGrid.Interval = 24D;
            chartArea2.AxisX2.MajorGrid.IntervalOffset = 240D;
            chartArea2.AxisX2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea2.AxisX2.MajorTickMark.Interval = 0D;
            chartArea2.AxisX2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisX2.Maximum = 30D;
            chartArea2.AxisX2.Minimum = 1D;
            chartArea2.AxisX2.MinorGrid.Interval = 1D;
            chartArea2.AxisX2.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea2.AxisX2.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            chartArea2.AxisY.Interval = 0.1D;
            chartArea2.AxisY.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.LabelsAutoFitStyle = Dundas.Charting.WinControl.LabelsAutoFitStyle.WordWrap | Dundas.Charting.WinControl.LabelsAutoFitStyle.OffsetLabels;
            chartArea2.AxisY.LabelStyle.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            chartArea2.AxisY.LabelStyle.Interval = 0.2D;
            chartArea2.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.LabelStyle.OffsetLabels = true;
            chartArea2.AxisY.LabelStyle.TruncatedLabels = true;
            chartArea2.AxisY.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisY.MajorGrid.Interval = 0.2D;
            chartArea2.AxisY.MajorGrid.IntervalOffset = 0.1D;
            chartArea2.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisY.MajorTickMark.Interval = 0.1D;
            chartArea2.AxisY.MajorTickMark.IntervalOffset = 0D;
            chartArea2.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisY.Minimum = 36D;
            chartArea2.AxisY.MinorGrid.Disabled = false;
            chartArea2.AxisY.MinorGrid.Interval = 0.1D;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.StartFromZero = false;
            chartArea2.AxisY.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chartArea2.AxisY2.Enabled = Dundas.Charting.WinControl.AxisEnabled.True;
            chartArea2.AxisY2.Interval = 1D;
            chartArea2.AxisY2.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea2.AxisY2.LabelsAutoFit = false;
            chartArea2.AxisY2.LabelStyle.Enabled = false;
            chartArea2.AxisY2.LabelStyle.Interval = 0D;
            chartArea2.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisY2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.LineWidth = 0;
            chartArea2.AxisY2.MajorGrid.Interval = 0D;
            chartArea2.AxisY2.MajorGrid.IntervalOffset = 0D;
            chartArea2.AxisY2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.MajorTickMark.Interval = 0D;
            chartArea2.AxisY2.MajorTickMark.IntervalOffset = 0D;
            chartArea2.AxisY2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea2.AxisY2.Maximum = 1D;
            chartArea2.AxisY2.Minimum = 0D;
            chartArea2.BackColor = System.Drawing.Color.Azure;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 90F;
            chartArea2.InnerPlotPosition.Width = 89F;
            chartArea2.InnerPlotPosition.X = 11F;
            chartArea2.InnerPlotPosition.Y = 1F;
            chartArea2.Name = "Default";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 98F;
            chartArea2.Position.Width = 100F;
            chartArea2.Position.Y = 1F;
            this.chtCalendar.ChartAreas.Add(chartArea2);
            this.errTime.SetError(this.chtCalendar, resources.GetString("chtCalendar.Error"));
            this.errTime.SetIconAlignment(this.chtCalendar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chtCalendar.IconAlignment"))));
            this.errTime.SetIconPadding(this.chtCalendar, ((int)(resources.GetObject("chtCalendar.IconPadding"))));
            legend1.AutoFitText = false;
            legend1.BackColor = System.Drawing.Color.Azure;
            legend1.BorderColor = System.Drawing.Color.Blue;
            legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Left;
            legend1.DockToChartArea = "Default";
            legend1.LegendStyle = Dundas.Charting.WinControl.LegendStyle.Row;
            legend1.Name = "Default";
            this.chtCalendar.Legends.Add(legend1);
            this.chtCalendar.Name = "chtCalendar";
            this.chtCalendar.Palette = Dundas.Charting.WinControl.ChartColorPalette.Excel;
            series1.BorderColor = System.Drawing.Color.Azure;
            series1.ChartType = "Line";
            series1.CustomAttributes = "LabelStyle=TopRight";
            series1.LegendToolTip = "Tiefste Nachttemperatur\\n(innerhalb des Messfensters - Siehe Einstellungen)";
            series1.MarkerBorderColor = System.Drawing.Color.Black;
            series1.MarkerSize = 6;
            series1.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Diamond;
            series1.Name = "Syrevik";
            series2.BorderColor = System.Drawing.Color.Azure;
            series2.ChartType = "Line";
            series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            series2.LegendToolTip = "Temperaturen, die zur eingestellten (Morgen-)Zeit gemessen wurden. (Siehe unter Einstellungen)";
            series2.MarkerBorderColor = System.Drawing.Color.Black;
            series2.MarkerSize = 6;
            series2.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Circle;
            series2.Name = "Messzeit";
            series3.BorderColor = System.Drawing.Color.Azure;
            series3.ChartType = "Line";
            series3.LegendToolTip = "Temperaturen die von Hand in den Kalender eingetragen wurden";
            series3.MarkerBorderColor = System.Drawing.Color.Black;
            series3.MarkerSize = 6;
            series3.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Square;
            series3.Name = "Manual";
            series3.Palette = Dundas.Charting.WinControl.ChartColorPalette.SeaGreen;
            series4.BorderColor = System.Drawing.Color.Azure;
            series4.ChartType = "Line";
            series4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series4.Enabled = false;
            series4.LegendText = "Nachtverlauf";
            series4.LegendToolTip = "Temperaturen die innerhalb der in Einstellungen angebenenen Start (abends) und St" +
                "op (morgens) Zeiten verlaufen.\\nAnzeigen: In der Tabelle auf gewünschten Tag klick" +
                "en.";
            series4.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series4.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Circle;
            series4.Name = "NightTemps";
            series5.BorderColor = System.Drawing.Color.Azure;
            series5.ChartType = "Line";
            series5.Color = System.Drawing.Color.Green;
            series5.CustomAttributes = "LabelStyle=Left";
            series5.MarkerBorderColor = System.Drawing.Color.Blue;
            series5.MarkerColor = System.Drawing.Color.Green;
            series5.MarkerSize = 7;
            series5.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Diamond;
            series5.Name = "Messlinien";
            dataPoint1.CustomAttributes = "LabelStyle=TopRight";
            dataPoint1.FontAngle = -90;
            dataPoint1.FontColor = System.Drawing.Color.Green;
            dataPoint1.Label = "";
            dataPoint1.LabelToolTip = "Diese Linie auf die Temperatur vor dem Eispung verschieben";
            dataPoint1.MarkerBorderColor = System.Drawing.Color.Blue;
            dataPoint1.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            dataPoint1.MarkerSize = 12;
            dataPoint1.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Diamond;
            dataPoint1.ShowInLegend = false;
            dataPoint1.ToolTip = "Diese Linie auf die Temperatur vor dem Eispung verschieben";
            dataPoint2.Color = System.Drawing.Color.Green;
            dataPoint2.CustomAttributes = "LabelStyle=Left";
            dataPoint2.FontAngle = 0;
            dataPoint2.FontColor = System.Drawing.Color.Green;
            dataPoint2.Label = "";
            dataPoint2.LabelToolTip = "Diese Linie auf die Temperatur vor dem Eispung verschieben";
            dataPoint2.MarkerSize = 12;
            dataPoint2.ToolTip = "Diese Linie auf die Temperatur vor dem Eispung verschieben";
            dataPoint3.Color = System.Drawing.Color.Transparent;
            dataPoint3.CustomAttributes = "LabelStyle=Left";
            dataPoint3.FontAngle = -90;
            dataPoint3.FontColor = System.Drawing.Color.Green;
            dataPoint3.Label = "Messline    .\\nmit Maus ziehen\\n\\n0.225°C  .";
            dataPoint3.MarkerSize = 5;
            dataPoint4.Color = System.Drawing.Color.Green;
            dataPoint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataPoint4.FontAngle = 0;
            dataPoint4.FontColor = System.Drawing.Color.Green;
            dataPoint4.Label = "";
            dataPoint4.LabelToolTip = "Messline    .\\nmit Maus ziehen\\n\\n0.225°C  .";
            dataPoint4.LegendText = "Messline    .\\nmit Maus ziehen\\n\\n0.225°C  .";
            dataPoint4.MarkerSize = 5;
            series5.Points.Add(dataPoint1);
            series5.Points.Add(dataPoint2);
            series5.Points.Add(dataPoint3);
            series5.Points.Add(dataPoint4);
            series5.ShowInLegend = false;
            series6.BorderColor = System.Drawing.Color.Black;
            series6.BorderWidth = 2;
            series6.ChartType = "Line";
            series6.Color = System.Drawing.Color.SaddleBrown;
            series6.CustomAttributes = "LabelStyle=Center";
            series6.FontAngle = -90;
            series6.FontColor = System.Drawing.Color.Red;
            series6.LabelToolTip = "1. höhere Messung";
            series6.Name = "1hM";
            dataPoint5.CustomAttributes = "LabelStyle=Left";
            dataPoint5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataPoint5.FontAngle = -90;
            dataPoint5.FontColor = System.Drawing.Color.SaddleBrown;
            dataPoint5.Label = ".\\n1.hM";
            dataPoint5.LabelBorderColor = System.Drawing.Color.SaddleBrown;
            dataPoint5.LabelBorderWidth = 0;
            dataPoint5.LegendText = "1.hM";
            dataPoint5.LegendToolTip = "1. höhere Messung";
            dataPoint5.ToolTip = "1. höhere Messung";
            dataPoint6.CustomAttributes = "LabelStyle=TopRight";
            dataPoint6.FontAngle = -90;
            dataPoint6.FontColor = System.Drawing.Color.DarkOrange;
            series6.Points.Add(dataPoint5);
            series6.Points.Add(dataPoint6);
            series6.Points.Add(dataPoint7);
            series6.ShowInLegend = false;
            series6.YAxisType = Dundas.Charting.WinControl.AxisType.Secondary;
            series6.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int;
            series7.ChartType = "Line";
            series7.Color = System.Drawing.Color.Blue;
            series7.Name = "DaySelect";
            series7.Points.Add(dataPoint8);
            series7.Points.Add(dataPoint9);
            series7.Points.Add(dataPoint10);
            series7.Points.Add(dataPoint11);
            series7.Points.Add(dataPoint12);
            series7.ShowInLegend = false;
            series7.YAxisType = Dundas.Charting.WinControl.AxisType.Secondary;
            series8.ChartType = "Line";
            series8.Color = System.Drawing.Color.Transparent;
            series8.Name = "Title";
            this.chtCalendar.Series.Add(series1);
            this.chtCalendar.Series.Add(series2);
            this.chtCalendar.Series.Add(series3);
            this.chtCalendar.Series.Add(series4);
            this.chtCalendar.Series.Add(series5);
            this.chtCalendar.Series.Add(series6);
            this.chtCalendar.Series.Add(series7);
            this.chtCalendar.Series.Add(series8);
            this.chtCalendar.TabStop = false;

            // dgvCyclus

            resources.ApplyResources(this.dgvCyclus, "dgvCyclus");
            this.dgvCyclus.AllowUserToAddRows = false;
            this.dgvCyclus.AllowUserToDeleteRows = false;
            this.dgvCyclus.AllowUserToResizeColumns = false;
            this.dgvCyclus.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCyclus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCyclus.BackgroundColor = System.Drawing.Color.RoyalBlue;
            this.dgvCyclus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCyclus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCyclus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCyclus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCyclus.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCyclus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCyclus.EnableHeadersVisualStyles = false;
            this.errTime.SetError(this.dgvCyclus, resources.GetString("dgvCyclus.Error"));
            this.dgvCyclus.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.errTime.SetIconAlignment(this.dgvCyclus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvCyclus.IconAlignment"))));
            this.errTime.SetIconPadding(this.dgvCyclus, ((int)(resources.GetObject("dgvCyclus.IconPadding"))));
            this.dgvCyclus.MultiSelect = false;
            this.dgvCyclus.Name = "dgvCyclus";
            this.dgvCyclus.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCyclus.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            this.dgvCyclus.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCyclus.RowTemplate.ErrorText = "Das geht nicht";
            this.dgvCyclus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCyclus.ShowCellErrors = false;
            this.dgvCyclus.ShowEditingIcon = false;
            this.dgvCyclus.ShowRowErrors = false;

            // Description
            this.Description.Frozen = true;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;

            // day1
            this.day1.Frozen = true;
            resources.ApplyResources(this.day1, "day1");
            this.day1.Name = "day1";

            // day2
            this.day2.Frozen = true;
            resources.ApplyResources(this.day2, "day2");
            this.day2.Name = "day2";

            // day3
            this.day3.Frozen = true;
            resources.ApplyResources(this.day3, "day3");
            this.day3.Name = "day3";

            // day4
            this.day4.Frozen = true;
            resources.ApplyResources(this.day4, "day4");
            this.day4.Name = "day4";

            // day5
            this.day5.Frozen = true;
            resources.ApplyResources(this.day5, "day5");
            this.day5.Name = "day5";

            // day6
            this.day6.Frozen = true;
            resources.ApplyResources(this.day6, "day6");
            this.day6.Name = "day6";

            // zyklusIdDataGridViewTextBoxColumn
            this.zyklusIdDataGridViewTextBoxColumn.DataPropertyName = "ZyklusId";
            resources.ApplyResources(this.zyklusIdDataGridViewTextBoxColumn, "zyklusIdDataGridViewTextBoxColumn");
            this.zyklusIdDataGridViewTextBoxColumn.Name = "zyklusIdDataGridViewTextBoxColumn";

            // notizDataGridViewTextBoxColumn
            this.notizDataGridViewTextBoxColumn.DataPropertyName = "Notiz";
            resources.ApplyResources(this.notizDataGridViewTextBoxColumn, "notizDataGridViewTextBoxColumn");
            this.notizDataGridViewTextBoxColumn.Name = "notizDataGridViewTextBoxColumn";


            // splMasterDetail
            resources.ApplyResources(this.splMasterDetail, "splMasterDetail");
            this.splMasterDetail.BackColor = System.Drawing.Color.RoyalBlue;
            this.splMasterDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errTime.SetError(this.splMasterDetail, resources.GetString("splMasterDetail.Error"));
            this.errTime.SetIconAlignment(this.splMasterDetail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splMasterDetail.IconAlignment"))));
            this.errTime.SetIconPadding(this.splMasterDetail, ((int)(resources.GetObject("splMasterDetail.IconPadding"))));
            this.splMasterDetail.Name = "splMasterDetail";
            // 
            // splMasterDetail.Panel1
            // 
            resources.ApplyResources(this.splMasterDetail.Panel1, "splMasterDetail.Panel1");
            this.splMasterDetail.Panel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.splMasterDetail.Panel1.Controls.Add(this.tvMaster);
            this.errTime.SetError(this.splMasterDetail.Panel1, resources.GetString("splMasterDetail.Panel1.Error"));
            this.errTime.SetIconAlignment(this.splMasterDetail.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splMasterDetail.Panel1.IconAlignment"))));
            this.errTime.SetIconPadding(this.splMasterDetail.Panel1, ((int)(resources.GetObject("splMasterDetail.Panel1.IconPadding"))));
            // 
            // splMasterDetail.Panel2
            // 
            resources.ApplyResources(this.splMasterDetail.Panel2, "splMasterDetail.Panel2");
            this.splMasterDetail.Panel2.BackColor = System.Drawing.Color.RoyalBlue;
            this.splMasterDetail.Panel2.Controls.Add(this.tabSelect);
            this.errTime.SetError(this.splMasterDetail.Panel2, resources.GetString("splMasterDetail.Panel2.Error"));
            this.errTime.SetIconAlignment(this.splMasterDetail.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splMasterDetail.Panel2.IconAlignment"))));
            this.errTime.SetIconPadding(this.splMasterDetail.Panel2, ((int)(resources.GetObject("splMasterDetail.Panel2.IconPadding"))));
            this.splMasterDetail.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splMasterDetail_SplitterMoved);

            // tvMaster

            resources.ApplyResources(this.tvMaster, "tvMaster");
            this.tvMaster.BackColor = System.Drawing.Color.RoyalBlue;
            this.errTime.SetError(this.tvMaster, resources.GetString("tvMaster.Error"));
            this.tvMaster.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tvMaster.FullRowSelect = true;
            this.errTime.SetIconAlignment(this.tvMaster, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tvMaster.IconAlignment"))));
            this.errTime.SetIconPadding(this.tvMaster, ((int)(resources.GetObject("tvMaster.IconPadding"))));
            this.tvMaster.ImageList = this.ilMaster;
            this.tvMaster.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tvMaster.Name = "tvMaster";
            this.tvMaster.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMaster.Nodes"))),
                            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvMaster.Nodes1")))});
            this.tvMaster.ShowPlusMinus = false;
            this.tvMaster.ShowRootLines = false;

            // ilMaster

            this.ilMaster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMaster.ImageStream")));
            this.ilMaster.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMaster.Images.SetKeyName(0, "iButtonTransparent.ico");
            this.ilMaster.Images.SetKeyName(1, "calendar_view_month.ico");
            this.ilMaster.Images.SetKeyName(2, "calendar.ico");
            // 
            // tabSelect
            // 

            resources.ApplyResources(this.tabSelect, "tabSelect");
            this.tabSelect.Controls.Add(this.tabSettings);
            this.tabSelect.Controls.Add(this.tabLifeTime);
            this.tabSelect.Controls.Add(this.tabCyclus);
            this.tabSelect.Controls.Add(this.tabStatistic);
            this.tabSelect.Controls.Add(this.tabViewSettings);
            this.errTime.SetError(this.tabSelect, resources.GetString("tabSelect.Error"));
            this.errTime.SetIconAlignment(this.tabSelect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabSelect.IconAlignment"))));
            this.errTime.SetIconPadding(this.tabSelect, ((int)(resources.GetObject("tabSelect.IconPadding"))));
            this.tabSelect.Multiline = true;
            this.tabSelect.Name = "tabSelect";
            this.tabSelect.SelectedIndex = 0;
            this.tabSelect.SelectedIndexChanged += new System.EventHandler(this.tabSelect_SelectedIndexChanged);
            // 
            // tabSettings
            // (the tab pages take no errTime entries: under Mono the error icon cannot be added to a TabControl)
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabSettings.Controls.Add(this.grpiButtonSettings);
            this.tabSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tabSettings.Name = "tabSettings";
            // 
            // grpiButtonSettings
            // 
            resources.ApplyResources(this.grpiButtonSettings, "grpiButtonSettings");
            this.grpiButtonSettings.Controls.Add(this.cmdStopSampling);
            this.grpiButtonSettings.Controls.Add(this.cmdSettingsDefault);
            this.grpiButtonSettings.Controls.Add(this.grpStart);
            this.grpiButtonSettings.Controls.Add(this.cmdSettingsActualReading);
            this.grpiButtonSettings.Controls.Add(this.cmdSettingsStartMesurement);
            this.grpiButtonSettings.Controls.Add(this.lblNoStop1);
            this.grpiButtonSettings.Controls.Add(this.lblOverwriteTime);
            this.grpiButtonSettings.Controls.Add(this.chkNoStop);
            this.grpiButtonSettings.Controls.Add(this.grpSampleRate);
            this.errTime.SetError(this.grpiButtonSettings, resources.GetString("grpiButtonSettings.Error"));
            this.errTime.SetIconAlignment(this.grpiButtonSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpiButtonSettings.IconAlignment"))));
            this.errTime.SetIconPadding(this.grpiButtonSettings, ((int)(resources.GetObject("grpiButtonSettings.IconPadding"))));
            this.grpiButtonSettings.Name = "grpiButtonSettings";
            this.grpiButtonSettings.TabStop = false;
            // 
            // cmdStopSampling
            // 
            resources.ApplyResources(this.cmdStopSampling, "cmdStopSampling");
            this.errTime.SetError(this.cmdStopSampling, resources.GetString("cmdStopSampling.Error"));
            this.cmdStopSampling.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.errTime.SetIconAlignment(this.cmdStopSampling, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdStopSampling.IconAlignment"))));
            this.errTime.SetIconPadding(this.cmdStopSampling, ((int)(resources.GetObject("cmdStopSampling.IconPadding"))));
            this.cmdStopSampling.Name = "cmdStopSampling";
            this.cmdStopSampling.UseVisualStyleBackColor = true;
            // 
            // cmdSettingsDefault
            // 
            resources.ApplyResources(this.cmdSettingsDefault, "cmdSettingsDefault");
            this.cmdSettingsDefault.BackColor = System.Drawing.SystemColors.Control;
            this.errTime.SetError(this.cmdSettingsDefault, resources.GetString("cmdSettingsDefault.Error"));
            this.cmdSettingsDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errTime.SetIconAlignment(this.cmdSettingsDefault, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSettingsDefault.IconAlignment"))));
            this.errTime.SetIconPadding(this.cmdSettingsDefault, ((int)(resources.GetObject("cmdSettingsDefault.IconPadding"))));
            this.cmdSettingsDefault.Name = "cmdSettingsDefault";
            this.cmdSettingsDefault.UseVisualStyleBackColor = true;
            // 
            // grpStart
            // 
            resources.ApplyResources(this.grpStart, "grpStart");
            this.grpStart.BackColor = System.Drawing.Color.RoyalBlue;
            this.grpStart.Controls.Add(this.timStartTime);
            this.grpStart.Controls.Add(this.timStart);
            this.grpStart.Controls.Add(this.rbTime);
            this.grpStart.Controls.Add(this.rbNow);
            this.errTime.SetError(this.grpStart, resources.GetString("grpStart.Error"));
            this.grpStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.grpStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpStart.IconAlignment"))));
            this.errTime.SetIconPadding(this.grpStart, ((int)(resources.GetObject("grpStart.IconPadding"))));
            this.grpStart.Name = "grpStart";
            this.grpStart.TabStop = false;
            // 
            // timStartTime
            // 
            resources.ApplyResources(this.timStartTime, "timStartTime");
            this.timStartTime.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.timStartTime.CalendarMonthBackground = System.Drawing.Color.RoyalBlue;
            this.timStartTime.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.timStartTime.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.timStartTime, resources.GetString("timStartTime.Error"));
            this.timStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.errTime.SetIconAlignment(this.timStartTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("timStartTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.timStartTime, ((int)(resources.GetObject("timStartTime.IconPadding"))));
            this.timStartTime.Name = "timStartTime";
            this.timStartTime.ShowUpDown = true;
            this.timStartTime.ValueChanged += new System.EventHandler(this.timStartTime_ValueChanged);

            // timStart
            //
            resources.ApplyResources(this.timStart, "timStart");
            this.timStart.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.timStart.CalendarMonthBackground = System.Drawing.Color.RoyalBlue;
            this.timStart.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.timStart.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.timStart, resources.GetString("timStart.Error"));
            this.timStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.errTime.SetIconAlignment(this.timStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("timStart.IconAlignment"))));
            this.errTime.SetIconPadding(this.timStart, ((int)(resources.GetObject("timStart.IconPadding"))));
            this.timStart.Name = "timStart";
            this.timStart.ShowUpDown = true;
            // 
            // rbTime
            // 
            resources.ApplyResources(this.rbTime, "rbTime");
            this.errTime.SetError(this.rbTime, resources.GetString("rbTime.Error"));
            this.rbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rbTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.rbTime, ((int)(resources.GetObject("rbTime.IconPadding"))));
            this.rbTime.Name = "rbTime";
            this.rbTime.UseVisualStyleBackColor = true;
            this.rbTime.CheckedChanged += new System.EventHandler(this.rbTime_CheckedChanged);
            // 
            // rbNow
            // 
            resources.ApplyResources(this.rbNow, "rbNow");
            this.rbNow.Checked = true;
            this.errTime.SetError(this.rbNow, resources.GetString("rbNow.Error"));
            this.rbNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rbNow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbNow.IconAlignment"))));
            this.errTime.SetIconPadding(this.rbNow, ((int)(resources.GetObject("rbNow.IconPadding"))));
            this.rbNow.Name = "rbNow";
            this.rbNow.TabStop = true;
            this.rbNow.UseVisualStyleBackColor = true;
            // 
            // cmdSettingsActualReading
            // 
            resources.ApplyResources(this.cmdSettingsActualReading, "cmdSettingsActualReading");
            this.cmdSettingsActualReading.BackColor = System.Drawing.SystemColors.Control;
            this.errTime.SetError(this.cmdSettingsActualReading, resources.GetString("cmdSettingsActualReading.Error"));
            this.cmdSettingsActualReading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errTime.SetIconAlignment(this.cmdSettingsActualReading, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSettingsActualReading.IconAlignment"))));
            this.errTime.SetIconPadding(this.cmdSettingsActualReading, ((int)(resources.GetObject("cmdSettingsActualReading.IconPadding"))));
            this.cmdSettingsActualReading.Name = "cmdSettingsActualReading";
            this.cmdSettingsActualReading.UseVisualStyleBackColor = true;
            // 
            // cmdSettingsStartMesurement
            // 
            resources.ApplyResources(this.cmdSettingsStartMesurement, "cmdSettingsStartMesurement");
            this.cmdSettingsStartMesurement.BackColor = System.Drawing.SystemColors.Control;
            this.errTime.SetError(this.cmdSettingsStartMesurement, resources.GetString("cmdSettingsStartMesurement.Error"));
            this.cmdSettingsStartMesurement.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errTime.SetIconAlignment(this.cmdSettingsStartMesurement, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSettingsStartMesurement.IconAlignment"))));
            this.errTime.SetIconPadding(this.cmdSettingsStartMesurement, ((int)(resources.GetObject("cmdSettingsStartMesurement.IconPadding"))));
            this.cmdSettingsStartMesurement.Name = "cmdSettingsStartMesurement";
            this.cmdSettingsStartMesurement.UseVisualStyleBackColor = true;
            // 
            // lblNoStop1
            // 
            resources.ApplyResources(this.lblNoStop1, "lblNoStop1");
            this.lblNoStop1.BackColor = System.Drawing.Color.RoyalBlue;
            this.errTime.SetError(this.lblNoStop1, resources.GetString("lblNoStop1.Error"));
            this.lblNoStop1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(191)))));
            this.errTime.SetIconAlignment(this.lblNoStop1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNoStop1.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblNoStop1, ((int)(resources.GetObject("lblNoStop1.IconPadding"))));
            this.lblNoStop1.Name = "lblNoStop1";
            // 
            // lblOverwriteTime
            // 
            resources.ApplyResources(this.lblOverwriteTime, "lblOverwriteTime");
            this.lblOverwriteTime.BackColor = System.Drawing.Color.RoyalBlue;
            this.errTime.SetError(this.lblOverwriteTime, resources.GetString("lblOverwriteTime.Error"));
            this.lblOverwriteTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblOverwriteTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOverwriteTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblOverwriteTime, ((int)(resources.GetObject("lblOverwriteTime.IconPadding"))));
            this.lblOverwriteTime.Name = "lblOverwriteTime";
            // 
            // chkNoStop
            // 
            resources.ApplyResources(this.chkNoStop, "chkNoStop");
            this.chkNoStop.BackColor = System.Drawing.Color.RoyalBlue;
            this.chkNoStop.Checked = true;
            this.chkNoStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errTime.SetError(this.chkNoStop, resources.GetString("chkNoStop.Error"));
            this.chkNoStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.chkNoStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNoStop.IconAlignment"))));
            this.errTime.SetIconPadding(this.chkNoStop, ((int)(resources.GetObject("chkNoStop.IconPadding"))));
            this.chkNoStop.Name = "chkNoStop";
            this.chkNoStop.UseVisualStyleBackColor = false;
            // 
            // grpSampleRate
            // 

            resources.ApplyResources(this.grpSampleRate, "grpSampleRate");
            this.grpSampleRate.BackColor = System.Drawing.Color.RoyalBlue;
            this.grpSampleRate.Controls.Add(this.lblSensiplan);
            this.grpSampleRate.Controls.Add(this.pbOK);
            this.grpSampleRate.Controls.Add(this.nudSampleRate);
            this.grpSampleRate.Controls.Add(this.optNotSensiplan);
            this.grpSampleRate.Controls.Add(this.rb1Sample);
            this.grpSampleRate.Controls.Add(this.rb4Samples);
            this.grpSampleRate.Controls.Add(this.rb30Samples);
            this.grpSampleRate.Controls.Add(this.rbOther);
            this.grpSampleRate.Controls.Add(this.lblSelectSeconds);
            this.errTime.SetError(this.grpSampleRate, resources.GetString("grpSampleRate.Error"));
            this.grpSampleRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(128)))));
            this.errTime.SetIconAlignment(this.grpSampleRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSampleRate.IconAlignment"))));
            this.errTime.SetIconPadding(this.grpSampleRate, ((int)(resources.GetObject("grpSampleRate.IconPadding"))));
            this.grpSampleRate.Name = "grpSampleRate";
            this.grpSampleRate.TabStop = false;
            // 
            // lblSensiplan
            // 
            resources.ApplyResources(this.lblSensiplan, "lblSensiplan");
            this.errTime.SetError(this.lblSensiplan, resources.GetString("lblSensiplan.Error"));
            this.lblSensiplan.ForeColor = System.Drawing.Color.PaleGreen;
            this.errTime.SetIconAlignment(this.lblSensiplan, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSensiplan.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblSensiplan, ((int)(resources.GetObject("lblSensiplan.IconPadding"))));
            this.lblSensiplan.Name = "lblSensiplan";
            this.lblSensiplan.VisibleChanged += new System.EventHandler(this.lblSensiplan_VisibleChanged);
            // 
            // pbOK
            // 
            resources.ApplyResources(this.pbOK, "pbOK");
            this.errTime.SetError(this.pbOK, resources.GetString("pbOK.Error"));
            this.errTime.SetIconAlignment(this.pbOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pbOK.IconAlignment"))));
            this.errTime.SetIconPadding(this.pbOK, ((int)(resources.GetObject("pbOK.IconPadding"))));
            this.pbOK.Image = global::Syrevik.UI.Properties.Resources.OK;
            this.pbOK.Name = "pbOK";
            this.pbOK.TabStop = false;
            // 
            // nudSampleRate
            // 
            resources.ApplyResources(this.nudSampleRate, "nudSampleRate");
            this.nudSampleRate.BackColor = System.Drawing.Color.RoyalBlue;
            this.errTime.SetError(this.nudSampleRate, resources.GetString("nudSampleRate.Error"));
            this.nudSampleRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.nudSampleRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudSampleRate.IconAlignment"))));
            this.errTime.SetIconPadding(this.nudSampleRate, ((int)(resources.GetObject("nudSampleRate.IconPadding"))));
            this.nudSampleRate.Maximum = new decimal(new int[] {
                            32467,
                            0,
                            0,
                            0});
            this.nudSampleRate.Minimum = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0});
            this.nudSampleRate.Name = "nudSampleRate";
            this.nudSampleRate.Value = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0});
            this.nudSampleRate.Click += new System.EventHandler(this.SetSensiplan);
            // 
            // optNotSensiplan
            // 
            resources.ApplyResources(this.optNotSensiplan, "optNotSensiplan");
            this.errTime.SetError(this.optNotSensiplan, resources.GetString("optNotSensiplan.Error"));
            this.optNotSensiplan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.optNotSensiplan, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("optNotSensiplan.IconAlignment"))));
            this.errTime.SetIconPadding(this.optNotSensiplan, ((int)(resources.GetObject("optNotSensiplan.IconPadding"))));
            this.optNotSensiplan.Name = "optNotSensiplan";
            this.optNotSensiplan.UseVisualStyleBackColor = true;
            this.optNotSensiplan.CheckedChanged += new System.EventHandler(this.SetSensiplan);
            // 
            // rb1Sample
            // 
            resources.ApplyResources(this.rb1Sample, "rb1Sample");
            this.rb1Sample.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.rb1Sample, resources.GetString("rb1Sample.Error"));
            this.rb1Sample.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rb1Sample, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rb1Sample.IconAlignment"))));
            this.errTime.SetIconPadding(this.rb1Sample, ((int)(resources.GetObject("rb1Sample.IconPadding"))));
            this.rb1Sample.Name = "rb1Sample";
            this.rb1Sample.UseVisualStyleBackColor = false;
            this.rb1Sample.CheckedChanged += new System.EventHandler(this.SetSensiplan);
            // 
            // rb4Samples
            // 
            resources.ApplyResources(this.rb4Samples, "rb4Samples");
            this.rb4Samples.BackColor = System.Drawing.Color.Transparent;
            this.rb4Samples.Checked = true;
            this.errTime.SetError(this.rb4Samples, resources.GetString("rb4Samples.Error"));
            this.rb4Samples.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rb4Samples, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rb4Samples.IconAlignment"))));
            this.errTime.SetIconPadding(this.rb4Samples, ((int)(resources.GetObject("rb4Samples.IconPadding"))));
            this.rb4Samples.Name = "rb4Samples";
            this.rb4Samples.TabStop = true;
            this.rb4Samples.UseVisualStyleBackColor = false;
            this.rb4Samples.CheckedChanged += new System.EventHandler(this.SetSensiplan);
            // 
            // rb30Samples
            // 
            resources.ApplyResources(this.rb30Samples, "rb30Samples");
            this.rb30Samples.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.rb30Samples, resources.GetString("rb30Samples.Error"));
            this.rb30Samples.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rb30Samples, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rb30Samples.IconAlignment"))));
            this.errTime.SetIconPadding(this.rb30Samples, ((int)(resources.GetObject("rb30Samples.IconPadding"))));
            this.rb30Samples.Name = "rb30Samples";
            this.rb30Samples.UseVisualStyleBackColor = false;
            this.rb30Samples.CheckedChanged += new System.EventHandler(this.SetSensiplan);
            // 
            // rbOther
            // 
            resources.ApplyResources(this.rbOther, "rbOther");
            this.rbOther.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.rbOther, resources.GetString("rbOther.Error"));
            this.rbOther.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.rbOther, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbOther.IconAlignment"))));
            this.errTime.SetIconPadding(this.rbOther, ((int)(resources.GetObject("rbOther.IconPadding"))));
            this.rbOther.Name = "rbOther";
            this.rbOther.UseVisualStyleBackColor = false;
            this.rbOther.CheckedChanged += new System.EventHandler(this.rbOther_CheckedChanged);
            // 
            // lblSelectSeconds
            // 
            resources.ApplyResources(this.lblSelectSeconds, "lblSelectSeconds");
            this.lblSelectSeconds.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lblSelectSeconds, resources.GetString("lblSelectSeconds.Error"));
            this.lblSelectSeconds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblSelectSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSelectSeconds.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblSelectSeconds, ((int)(resources.GetObject("lblSelectSeconds.IconPadding"))));
            this.lblSelectSeconds.Name = "lblSelectSeconds";
            this.lblSelectSeconds.Click += new System.EventHandler(this.SetSensiplan);
            // 
            // tabLifeTime
            // 
            resources.ApplyResources(this.tabLifeTime, "tabLifeTime");
            this.tabLifeTime.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabLifeTime.Controls.Add(this.pnliButtonLifeTime);
            this.tabLifeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tabLifeTime.Name = "tabLifeTime";

            // pnliButtonLifeTime
            resources.ApplyResources(this.pnliButtonLifeTime, "pnliButtonLifeTime");
            this.pnliButtonLifeTime.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnliButtonLifeTime.Controls.Add(this.lbl10000);
            this.pnliButtonLifeTime.Controls.Add(this.lblJustification);
            this.pnliButtonLifeTime.Controls.Add(this.lblLebensDauer);
            this.pnliButtonLifeTime.Controls.Add(this.lblTotalSamples);
            this.pnliButtonLifeTime.Controls.Add(this.lblMessbereich);
            this.pnliButtonLifeTime.Controls.Add(this.pnlLifeTime);
            this.errTime.SetError(this.pnliButtonLifeTime, resources.GetString("pnliButtonLifeTime.Error"));
            this.errTime.SetIconAlignment(this.pnliButtonLifeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnliButtonLifeTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.pnliButtonLifeTime, ((int)(resources.GetObject("pnliButtonLifeTime.IconPadding"))));
            this.pnliButtonLifeTime.Name = "pnliButtonLifeTime";

            // lbl10000
            resources.ApplyResources(this.lbl10000, "lbl10000");
            this.lbl10000.AutoEllipsis = true;
            this.lbl10000.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lbl10000, resources.GetString("lbl10000.Error"));
            this.errTime.SetIconAlignment(this.lbl10000, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lbl10000.IconAlignment"))));
            this.errTime.SetIconPadding(this.lbl10000, ((int)(resources.GetObject("lbl10000.IconPadding"))));
            this.lbl10000.Name = "lbl10000";
            // 
            // lblJustification
            // 
            resources.ApplyResources(this.lblJustification, "lblJustification");
            this.lblJustification.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lblJustification, resources.GetString("lblJustification.Error"));
            this.errTime.SetIconAlignment(this.lblJustification, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblJustification.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblJustification, ((int)(resources.GetObject("lblJustification.IconPadding"))));
            this.lblJustification.Name = "lblJustification";
            // 
            // lblLebensDauer
            // 
            resources.ApplyResources(this.lblLebensDauer, "lblLebensDauer");
            this.lblLebensDauer.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lblLebensDauer, resources.GetString("lblLebensDauer.Error"));
            this.errTime.SetIconAlignment(this.lblLebensDauer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLebensDauer.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblLebensDauer, ((int)(resources.GetObject("lblLebensDauer.IconPadding"))));
            this.lblLebensDauer.Name = "lblLebensDauer";
            // 
            // lblTotalSamples
            // 
            resources.ApplyResources(this.lblTotalSamples, "lblTotalSamples");
            this.lblTotalSamples.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lblTotalSamples, resources.GetString("lblTotalSamples.Error"));
            this.errTime.SetIconAlignment(this.lblTotalSamples, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTotalSamples.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblTotalSamples, ((int)(resources.GetObject("lblTotalSamples.IconPadding"))));
            this.lblTotalSamples.Name = "lblTotalSamples";
            // 
            // lblMessbereich
            // 
            resources.ApplyResources(this.lblMessbereich, "lblMessbereich");
            this.lblMessbereich.BackColor = System.Drawing.Color.Transparent;
            this.errTime.SetError(this.lblMessbereich, resources.GetString("lblMessbereich.Error"));
            this.errTime.SetIconAlignment(this.lblMessbereich, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMessbereich.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblMessbereich, ((int)(resources.GetObject("lblMessbereich.IconPadding"))));
            this.lblMessbereich.Name = "lblMessbereich";
            // 
            // pnlLifeTime
            // 


            resources.ApplyResources(this.pnlLifeTime, "pnlLifeTime");
            this.pnlLifeTime.Controls.Add(this.pnlBar);
            this.errTime.SetError(this.pnlLifeTime, resources.GetString("pnlLifeTime.Error"));
            this.errTime.SetIconAlignment(this.pnlLifeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlLifeTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.pnlLifeTime, ((int)(resources.GetObject("pnlLifeTime.IconPadding"))));
            this.pnlLifeTime.Name = "pnlLifeTime";
            // 
            // pnlBar
            // 
            resources.ApplyResources(this.pnlBar, "pnlBar");
            this.pnlBar.BackColor = System.Drawing.SystemColors.Desktop;
            this.errTime.SetError(this.pnlBar, resources.GetString("pnlBar.Error"));
            this.pnlBar.ForeColor = System.Drawing.SystemColors.Desktop;
            this.errTime.SetIconAlignment(this.pnlBar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlBar.IconAlignment"))));
            this.errTime.SetIconPadding(this.pnlBar, ((int)(resources.GetObject("pnlBar.IconPadding"))));
            this.pnlBar.Name = "pnlBar";
            // 
            // tabCyclus
            // 
            resources.ApplyResources(this.tabCyclus, "tabCyclus");
            this.tabCyclus.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabCyclus.Controls.Add(this.splCyclus);
            this.tabCyclus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tabCyclus.Name = "tabCyclus";
            this.tabCyclus.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tabCyclus_Scroll);
            // 
            // tabStatistic
            // 
            resources.ApplyResources(this.tabStatistic, "tabStatistic");
            this.tabStatistic.Controls.Add(this.lstCyclusDetails);
            this.tabStatistic.Name = "tabStatistic";
            this.tabStatistic.UseVisualStyleBackColor = true;
            // 
            // lstCyclusDetails
            // 
            this.lstCyclusDetails.AllowColumnReorder = true;
            this.lstCyclusDetails.BackColor = System.Drawing.Color.RoyalBlue;
            this.lstCyclusDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                            this.colName,
                            this.col1Day,
                            this.col1hM,
                            this.colNoOfDays,
                            this.colType,
                            this.colChildren,
                            this.colComment});
            resources.ApplyResources(this.lstCyclusDetails, "lstCyclusDetails");
            this.errTime.SetError(this.lstCyclusDetails, resources.GetString("lstCyclusDetails.Error"));
            this.lstCyclusDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.lstCyclusDetails.FullRowSelect = true;
            this.lstCyclusDetails.GridLines = true;
            this.errTime.SetIconAlignment(this.lstCyclusDetails, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstCyclusDetails.IconAlignment"))));
            this.errTime.SetIconPadding(this.lstCyclusDetails, ((int)(resources.GetObject("lstCyclusDetails.IconPadding"))));
            this.lstCyclusDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstCyclusDetails.Items"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstCyclusDetails.Items1"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstCyclusDetails.Items2"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstCyclusDetails.Items3"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstCyclusDetails.Items4")))});
            this.lstCyclusDetails.MultiSelect = false;
            this.lstCyclusDetails.Name = "lstCyclusDetails";
            this.lstCyclusDetails.ShowGroups = false;
            this.lstCyclusDetails.ShowItemToolTips = true;
            this.lstCyclusDetails.SmallImageList = this.ilMaster;
            this.lstCyclusDetails.StateImageList = this.ilMaster;
            this.lstCyclusDetails.UseCompatibleStateImageBehavior = false;
            this.lstCyclusDetails.View = System.Windows.Forms.View.Details;
            this.lstCyclusDetails.VirtualListSize = 5;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // col1Day
            // 
            resources.ApplyResources(this.col1Day, "col1Day");
            // 
            // col1hM
            // 
            resources.ApplyResources(this.col1hM, "col1hM");
            // 
            // colNoOfDays
            // 
            resources.ApplyResources(this.colNoOfDays, "colNoOfDays");
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            // 
            // colChildren
            // 
            resources.ApplyResources(this.colChildren, "colChildren");
            // 
            // colComment
            // 
            resources.ApplyResources(this.colComment, "colComment");
            // 
            // tabViewSettings
            // 
            resources.ApplyResources(this.tabViewSettings, "tabViewSettings");
            this.tabViewSettings.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabViewSettings.Controls.Add(this.grpDisplayedRows);
            this.tabViewSettings.Controls.Add(this.groupBox2);
            this.tabViewSettings.Controls.Add(this.grpSyrevik);
            this.tabViewSettings.Controls.Add(this.groupBox1);
            this.tabViewSettings.Controls.Add(this.gbDiagram);
            this.tabViewSettings.Controls.Add(this.cmdSetAxisTemp);
            this.tabViewSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.tabViewSettings.Name = "tabViewSettings";
            // 
            // grpDisplayedRows
            // 
            resources.ApplyResources(this.grpDisplayedRows, "grpDisplayedRows");
            this.grpDisplayedRows.Controls.Add(this.lvRowsOrder);
            this.errTime.SetError(this.grpDisplayedRows, resources.GetString("grpDisplayedRows.Error"));
            this.grpDisplayedRows.ForeColor = System.Drawing.Color.White;
            this.errTime.SetIconAlignment(this.grpDisplayedRows, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpDisplayedRows.IconAlignment"))));
            this.errTime.SetIconPadding(this.grpDisplayedRows, ((int)(resources.GetObject("grpDisplayedRows.IconPadding"))));
            this.grpDisplayedRows.Name = "grpDisplayedRows";
            this.grpDisplayedRows.TabStop = false;
            // 
            // lvRowsOrder
            // 
            this.lvRowsOrder.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvRowsOrder.AllowColumnReorder = true;
            this.lvRowsOrder.AllowDrop = true;
            this.lvRowsOrder.BackColor = System.Drawing.Color.RoyalBlue;
            this.lvRowsOrder.CheckBoxes = true;
            this.lvRowsOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                            this.hdrRow});
            this.lvRowsOrder.ContextMenuStrip = this.mnuRowOrder;
            resources.ApplyResources(this.lvRowsOrder, "lvRowsOrder");
            this.errTime.SetError(this.lvRowsOrder, resources.GetString("lvRowsOrder.Error"));
            this.lvRowsOrder.ForeColor = System.Drawing.Color.White;
            this.lvRowsOrder.FullRowSelect = true;
            this.lvRowsOrder.GridLines = true;
            this.lvRowsOrder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRowsOrder.HideSelection = false;
            this.lvRowsOrder.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items1"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items2"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items3"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items4"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items5"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items6"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items7"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items8"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items9"))),
                            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvRowsOrder.Items10")))});
            this.errTime.SetIconAlignment(this.lvRowsOrder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lvRowsOrder.IconAlignment"))));
            this.errTime.SetIconPadding(this.lvRowsOrder, ((int)(resources.GetObject("lvRowsOrder.IconPadding"))));
            this.lvRowsOrder.Name = "lvRowsOrder";
            this.lvRowsOrder.Scrollable = false;
            this.lvRowsOrder.ShowGroups = false;
            this.lvRowsOrder.ShowItemToolTips = true;
            this.lvRowsOrder.UseCompatibleStateImageBehavior = false;
            this.lvRowsOrder.View = System.Windows.Forms.View.Details;
            this.lvRowsOrder.SelectedIndexChanged += new System.EventHandler(this.lvRowsOrder_SelectedIndexChanged);
            // 
            // hdrRow
            // 
            resources.ApplyResources(this.hdrRow, "hdrRow");
            // 
            // mnuRowOrder
            // 
            resources.ApplyResources(this.mnuRowOrder, "mnuRowOrder");
            this.errTime.SetError(this.mnuRowOrder, resources.GetString("mnuRowOrder.Error"));
            this.errTime.SetIconAlignment(this.mnuRowOrder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuRowOrder.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuRowOrder, ((int)(resources.GetObject("mnuRowOrder.IconPadding"))));
            this.mnuRowOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.mnuRowOrderUp,
                            this.mnuRowOderDown});
            this.mnuRowOrder.Name = "mnuRowOrder";
            // 
            // mnuRowOrderUp
            // 
            resources.ApplyResources(this.mnuRowOrderUp, "mnuRowOrderUp");
            this.mnuRowOrderUp.Name = "mnuRowOrderUp";
            this.mnuRowOrderUp.Tag = "1";
            this.mnuRowOrderUp.Click += new System.EventHandler(this.mnuRowOrder_Click);
            // 
            // mnuRowOderDown
            // 
            resources.ApplyResources(this.mnuRowOderDown, "mnuRowOderDown");
            this.mnuRowOderDown.Name = "mnuRowOderDown";
            this.mnuRowOderDown.Tag = "-1";
            this.mnuRowOderDown.Click += new System.EventHandler(this.mnuRowOrder_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lblCyclusNotLongerThan);
            this.groupBox2.Controls.Add(this.nudCyclusLength);
            this.errTime.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errTime.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblCyclusNotLongerThan
            // 
            resources.ApplyResources(this.lblCyclusNotLongerThan, "lblCyclusNotLongerThan");
            this.errTime.SetError(this.lblCyclusNotLongerThan, resources.GetString("lblCyclusNotLongerThan.Error"));
            this.lblCyclusNotLongerThan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblCyclusNotLongerThan, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCyclusNotLongerThan.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblCyclusNotLongerThan, ((int)(resources.GetObject("lblCyclusNotLongerThan.IconPadding"))));
            this.lblCyclusNotLongerThan.Name = "lblCyclusNotLongerThan";
            // 
            // nudCyclusLength
            // 
            resources.ApplyResources(this.nudCyclusLength, "nudCyclusLength");
            this.nudCyclusLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.nudCyclusLength, resources.GetString("nudCyclusLength.Error"));
            this.errTime.SetIconAlignment(this.nudCyclusLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudCyclusLength.IconAlignment"))));
            this.errTime.SetIconPadding(this.nudCyclusLength, ((int)(resources.GetObject("nudCyclusLength.IconPadding"))));
            this.nudCyclusLength.Maximum = new decimal(new int[] {
                            250,
                            0,
                            0,
                            0});
            this.nudCyclusLength.Minimum = new decimal(new int[] {
                            20,
                            0,
                            0,
                            0});
            this.nudCyclusLength.Name = "nudCyclusLength";
            this.nudCyclusLength.Value = new decimal(new int[] {
                            30,
                            0,
                            0,
                            0});
            // 
            // grpSyrevik
            // 
            resources.ApplyResources(this.grpSyrevik, "grpSyrevik");
            this.grpSyrevik.Controls.Add(this.txtVortag);
            this.grpSyrevik.Controls.Add(this.lblStopTime);
            this.grpSyrevik.Controls.Add(this.lblInterpretationAb);
            this.grpSyrevik.Controls.Add(this.dtpZStart);
            this.grpSyrevik.Controls.Add(this.dtpZStop);
            this.errTime.SetError(this.grpSyrevik, resources.GetString("grpSyrevik.Error"));
            this.grpSyrevik.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.grpSyrevik, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSyrevik.IconAlignment"))));
            this.errTime.SetIconPadding(this.grpSyrevik, ((int)(resources.GetObject("grpSyrevik.IconPadding"))));
            this.grpSyrevik.Name = "grpSyrevik";
            this.grpSyrevik.TabStop = false;
            // 
            // txtVortag
            // 
            resources.ApplyResources(this.txtVortag, "txtVortag");
            this.errTime.SetError(this.txtVortag, resources.GetString("txtVortag.Error"));
            this.txtVortag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.txtVortag, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtVortag.IconAlignment"))));
            this.errTime.SetIconPadding(this.txtVortag, ((int)(resources.GetObject("txtVortag.IconPadding"))));
            this.txtVortag.Name = "txtVortag";
            // 
            // lblStopTime
            // 
            resources.ApplyResources(this.lblStopTime, "lblStopTime");
            this.errTime.SetError(this.lblStopTime, resources.GetString("lblStopTime.Error"));
            this.lblStopTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblStopTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStopTime.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblStopTime, ((int)(resources.GetObject("lblStopTime.IconPadding"))));
            this.lblStopTime.Name = "lblStopTime";
            // 
            // lblInterpretationAb
            // 
            resources.ApplyResources(this.lblInterpretationAb, "lblInterpretationAb");
            this.errTime.SetError(this.lblInterpretationAb, resources.GetString("lblInterpretationAb.Error"));
            this.lblInterpretationAb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblInterpretationAb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblInterpretationAb.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblInterpretationAb, ((int)(resources.GetObject("lblInterpretationAb.IconPadding"))));
            this.lblInterpretationAb.Name = "lblInterpretationAb";
            // 
            // dtpZStart
            // 
            resources.ApplyResources(this.dtpZStart, "dtpZStart");
            this.dtpZStart.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.dtpZStart, resources.GetString("dtpZStart.Error"));
            this.dtpZStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.errTime.SetIconAlignment(this.dtpZStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpZStart.IconAlignment"))));
            this.errTime.SetIconPadding(this.dtpZStart, ((int)(resources.GetObject("dtpZStart.IconPadding"))));
            this.dtpZStart.Name = "dtpZStart";
            this.dtpZStart.ShowUpDown = true;
            this.dtpZStart.ValueChanged += new System.EventHandler(this.dtpZStart_ValueChanged);
            // 
            // dtpZStop
            // 
            resources.ApplyResources(this.dtpZStop, "dtpZStop");
            this.dtpZStop.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.dtpZStop, resources.GetString("dtpZStop.Error"));
            this.dtpZStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.errTime.SetIconAlignment(this.dtpZStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpZStop.IconAlignment"))));
            this.errTime.SetIconPadding(this.dtpZStop, ((int)(resources.GetObject("dtpZStop.IconPadding"))));
            this.dtpZStop.Name = "dtpZStop";
            this.dtpZStop.ShowUpDown = true;
            this.dtpZStop.ValueChanged += new System.EventHandler(this.dtpZStop_ValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dtpTimeOfTemp);
            this.groupBox1.Controls.Add(this.lblTimeOfTempT);
            this.errTime.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errTime.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dtpTimeOfTemp
            // 
            resources.ApplyResources(this.dtpTimeOfTemp, "dtpTimeOfTemp");
            this.dtpTimeOfTemp.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetError(this.dtpTimeOfTemp, resources.GetString("dtpTimeOfTemp.Error"));
            this.dtpTimeOfTemp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.errTime.SetIconAlignment(this.dtpTimeOfTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpTimeOfTemp.IconAlignment"))));
            this.errTime.SetIconPadding(this.dtpTimeOfTemp, ((int)(resources.GetObject("dtpTimeOfTemp.IconPadding"))));
            this.dtpTimeOfTemp.Name = "dtpTimeOfTemp";
            this.dtpTimeOfTemp.ShowUpDown = true;
            this.dtpTimeOfTemp.ValueChanged += new System.EventHandler(this.dtpTimeOfTemp_ValueChanged);
            // 
            // lblTimeOfTempT
            // 
            resources.ApplyResources(this.lblTimeOfTempT, "lblTimeOfTempT");
            this.errTime.SetError(this.lblTimeOfTempT, resources.GetString("lblTimeOfTempT.Error"));
            this.lblTimeOfTempT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.lblTimeOfTempT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTimeOfTempT.IconAlignment"))));
            this.errTime.SetIconPadding(this.lblTimeOfTempT, ((int)(resources.GetObject("lblTimeOfTempT.IconPadding"))));
            this.lblTimeOfTempT.Name = "lblTimeOfTempT";
            // 
            // gbDiagram
            // 
            resources.ApplyResources(this.gbDiagram, "gbDiagram");
            this.gbDiagram.Controls.Add(this.chkAutoMax);
            this.gbDiagram.Controls.Add(this.label2);
            this.gbDiagram.Controls.Add(this.label1);
            this.gbDiagram.Controls.Add(this.nudTempHigh);
            this.gbDiagram.Controls.Add(this.nudTempLow);
            this.gbDiagram.Controls.Add(this.label4);
            this.gbDiagram.Controls.Add(this.label3);
            this.errTime.SetError(this.gbDiagram, resources.GetString("gbDiagram.Error"));
            this.gbDiagram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.gbDiagram, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbDiagram.IconAlignment"))));
            this.errTime.SetIconPadding(this.gbDiagram, ((int)(resources.GetObject("gbDiagram.IconPadding"))));
            this.gbDiagram.Name = "gbDiagram";
            this.gbDiagram.TabStop = false;
            // 
            // chkAutoMax
            // 
            resources.ApplyResources(this.chkAutoMax, "chkAutoMax");
            this.errTime.SetError(this.chkAutoMax, resources.GetString("chkAutoMax.Error"));
            this.errTime.SetIconAlignment(this.chkAutoMax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkAutoMax.IconAlignment"))));
            this.errTime.SetIconPadding(this.chkAutoMax, ((int)(resources.GetObject("chkAutoMax.IconPadding"))));
            this.chkAutoMax.Name = "chkAutoMax";
            this.chkAutoMax.UseVisualStyleBackColor = true;
            this.chkAutoMax.CheckedChanged += new System.EventHandler(this.chkAutoMax_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errTime.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errTime.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errTime.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errTime.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // nudTempHigh
            // 
            resources.ApplyResources(this.nudTempHigh, "nudTempHigh");
            this.nudTempHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.nudTempHigh.DecimalPlaces = 1;
            this.errTime.SetError(this.nudTempHigh, resources.GetString("nudTempHigh.Error"));
            this.errTime.SetIconAlignment(this.nudTempHigh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudTempHigh.IconAlignment"))));
            this.errTime.SetIconPadding(this.nudTempHigh, ((int)(resources.GetObject("nudTempHigh.IconPadding"))));
            this.nudTempHigh.Increment = new decimal(new int[] {
                            2,
                            0,
                            0,
                            65536});
            this.nudTempHigh.Maximum = new decimal(new int[] {
                            42,
                            0,
                            0,
                            0});
            this.nudTempHigh.Minimum = new decimal(new int[] {
                            30,
                            0,
                            0,
                            0});
            this.nudTempHigh.Name = "nudTempHigh";
            this.nudTempHigh.Value = new decimal(new int[] {
                            39,
                            0,
                            0,
                            0});
            // 
            // nudTempLow
            // 
            resources.ApplyResources(this.nudTempLow, "nudTempLow");
            this.nudTempLow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.nudTempLow.DecimalPlaces = 1;
            this.errTime.SetError(this.nudTempLow, resources.GetString("nudTempLow.Error"));
            this.errTime.SetIconAlignment(this.nudTempLow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudTempLow.IconAlignment"))));
            this.errTime.SetIconPadding(this.nudTempLow, ((int)(resources.GetObject("nudTempLow.IconPadding"))));
            this.nudTempLow.Increment = new decimal(new int[] {
                            2,
                            0,
                            0,
                            65536});
            this.nudTempLow.Maximum = new decimal(new int[] {
                            42,
                            0,
                            0,
                            0});
            this.nudTempLow.Minimum = new decimal(new int[] {
                            30,
                            0,
                            0,
                            0});
            this.nudTempLow.Name = "nudTempLow";
            this.nudTempLow.Value = new decimal(new int[] {
                            35,
                            0,
                            0,
                            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.errTime.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errTime.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errTime.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(0xff)))), ((int)(((byte)(192)))));
            this.errTime.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errTime.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // cmdSetAxisTemp
            // 
            resources.ApplyResources(this.cmdSetAxisTemp, "cmdSetAxisTemp");
            this.cmdSetAxisTemp.BackColor = System.Drawing.SystemColors.Control;
            this.errTime.SetError(this.cmdSetAxisTemp, resources.GetString("cmdSetAxisTemp.Error"));
            this.cmdSetAxisTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errTime.SetIconAlignment(this.cmdSetAxisTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSetAxisTemp.IconAlignment"))));
            this.errTime.SetIconPadding(this.cmdSetAxisTemp, ((int)(resources.GetObject("cmdSetAxisTemp.IconPadding"))));
            this.cmdSetAxisTemp.Name = "cmdSetAxisTemp";
            this.cmdSetAxisTemp.UseVisualStyleBackColor = true;
            // 
            // splWindow_StatusBar
            // 
            resources.ApplyResources(this.splWindow_StatusBar, "splWindow_StatusBar");
            this.errTime.SetError(this.splWindow_StatusBar, resources.GetString("splWindow_StatusBar.Error"));
            this.splWindow_StatusBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.errTime.SetIconAlignment(this.splWindow_StatusBar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splWindow_StatusBar.IconAlignment"))));
            this.errTime.SetIconPadding(this.splWindow_StatusBar, ((int)(resources.GetObject("splWindow_StatusBar.IconPadding"))));
            this.splWindow_StatusBar.Name = "splWindow_StatusBar";
            // 
            // splWindow_StatusBar.Panel1
            // 
            resources.ApplyResources(this.splWindow_StatusBar.Panel1, "splWindow_StatusBar.Panel1");
            this.splWindow_StatusBar.Panel1.Controls.Add(this.splMasterDetail);
            this.errTime.SetError(this.splWindow_StatusBar.Panel1, resources.GetString("splWindow_StatusBar.Panel1.Error"));
            this.errTime.SetIconAlignment(this.splWindow_StatusBar.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splWindow_StatusBar.Panel1.IconAlignment"))));
            this.errTime.SetIconPadding(this.splWindow_StatusBar.Panel1, ((int)(resources.GetObject("splWindow_StatusBar.Panel1.IconPadding"))));
            // 
            // splWindow_StatusBar.Panel2
            // 
            resources.ApplyResources(this.splWindow_StatusBar.Panel2, "splWindow_StatusBar.Panel2");
            this.splWindow_StatusBar.Panel2.Controls.Add(this.stBar);
            this.errTime.SetError(this.splWindow_StatusBar.Panel2, resources.GetString("splWindow_StatusBar.Panel2.Error"));
            this.errTime.SetIconAlignment(this.splWindow_StatusBar.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splWindow_StatusBar.Panel2.IconAlignment"))));
            this.errTime.SetIconPadding(this.splWindow_StatusBar.Panel2, ((int)(resources.GetObject("splWindow_StatusBar.Panel2.IconPadding"))));
            // 
            // stBar
            // 
            resources.ApplyResources(this.stBar, "stBar");
            this.stBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.errTime.SetError(this.stBar, resources.GetString("stBar.Error"));
            this.errTime.SetIconAlignment(this.stBar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stBar.IconAlignment"))));
            this.errTime.SetIconPadding(this.stBar, ((int)(resources.GetObject("stBar.IconPadding"))));
            this.stBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.stiButtonPresent,
                            this.sbWarnings,
                            this.stiButton});
            this.stBar.Name = "stBar";
            this.stBar.ShowItemToolTips = true;
            this.stBar.SizingGrip = false;
            this.stBar.Stretch = false;
            // 
            // stiButtonPresent
            // 
            resources.ApplyResources(this.stiButtonPresent, "stiButtonPresent");
            this.stiButtonPresent.Image = global::Syrevik.UI.Properties.Resources.iButtonTransparent;
            this.stiButtonPresent.Name = "stiButtonPresent";
            // 
            // sbWarnings
            // 
            resources.ApplyResources(this.sbWarnings, "sbWarnings");
            this.sbWarnings.AutoToolTip = true;
            this.sbWarnings.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sbWarnings.ForeColor = System.Drawing.Color.Black;
            this.sbWarnings.Name = "sbWarnings";
            // 
            // stiButton
            // 
            resources.ApplyResources(this.stiButton, "stiButton");
            this.stiButton.Name = "stiButton";
            // 
            // mnuMain
            // 
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.errTime.SetError(this.mnuMain, resources.GetString("mnuMain.Error"));
            this.errTime.SetIconAlignment(this.mnuMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuMain.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuMain, ((int)(resources.GetObject("mnuMain.IconPadding"))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.mnufile,
                            this.mnuEdit,
                            this.mnuCyclus,
                            this.mnuSettings,
                            this.mnSupport,
                            this.mnuPrint,
                            this.mnuExcel,
                            this.mnuHelp});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnufile
            // 
            resources.ApplyResources(this.mnufile, "mnufile");
            this.mnufile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileSave,
            this.mnuFileRestore,
            this.toolStripSeparator7,
            this.mnuFileExportNFP,
            this.mnuFileImport,
            this.mnuFileImportNFP,
            this.toolStripSeparator8,
            this.mnuFileExit});
            this.mnufile.Name = "mnufile";
            // 
            // mnuFileSave
            // 
            resources.ApplyResources(this.mnuFileSave, "mnuFileSave");
            this.mnuFileSave.Name = "mnuFileSave";
            // 
            // mnuFileRestore
            // 
            resources.ApplyResources(this.mnuFileRestore, "mnuFileRestore");
            this.mnuFileRestore.Name = "mnuFileRestore";
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // mnuFileExportNFP
            // 
            resources.ApplyResources(this.mnuFileExportNFP, "mnuFileExportNFP");
            this.mnuFileExportNFP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExportKurvenreich,
            this.mnuFileExportDiverse});
            this.mnuFileExportNFP.Name = "mnuFileExportNFP";
            // 
            // mnuFileExportKurvenreich
            // 
            resources.ApplyResources(this.mnuFileExportKurvenreich, "mnuFileExportKurvenreich");
            this.mnuFileExportKurvenreich.Name = "mnuFileExportKurvenreich";
            // 
            // mnuFileExportDiverse
            // 
            resources.ApplyResources(this.mnuFileExportDiverse, "mnuFileExportDiverse");
            this.mnuFileExportDiverse.Name = "mnuFileExportDiverse";
            // 
            // mnuFileImport
            // 
            resources.ApplyResources(this.mnuFileImport, "mnuFileImport");
            this.mnuFileImport.Name = "mnuFileImport";
            // 
            // mnuFileImportNFP
            // 
            resources.ApplyResources(this.mnuFileImportNFP, "mnuFileImportNFP");
            this.mnuFileImportNFP.Name = "mnuFileImportNFP";
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // mnuFileExit
            // 
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            this.mnuFileExit.Name = "mnuFileExit";
            // 
            // mnuEdit
            // 
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditUndo,
            this.mnuEditRedo});
            this.mnuEdit.Name = "mnuEdit";
            // 
            // mnuEditUndo
            // 
            resources.ApplyResources(this.mnuEditUndo, "mnuEditUndo");
            this.mnuEditUndo.Name = "mnuEditUndo";
            // 
            // mnuEditRedo
            // 
            resources.ApplyResources(this.mnuEditRedo, "mnuEditRedo");
            this.mnuEditRedo.Name = "mnuEditRedo";
            // 
            // mnuCyclus
            // 
            resources.ApplyResources(this.mnuCyclus, "mnuCyclus");
            this.mnuCyclus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCyclusWizard,
            this.mnuCyclusAdd,
            this.mnuCyclusSelect,
            this.mnuCyclusDelete});
            this.mnuCyclus.Name = "mnuCyclus";
            // 
            // mnuCyclusWizard
            // 
            resources.ApplyResources(this.mnuCyclusWizard, "mnuCyclusWizard");
            this.mnuCyclusWizard.Name = "mnuCyclusWizard";
            // 
            // mnuCyclusAdd
            // 
            resources.ApplyResources(this.mnuCyclusAdd, "mnuCyclusAdd");
            this.mnuCyclusAdd.Name = "mnuCyclusAdd";
            // 
            // mnuCyclusSelect
            // 
            resources.ApplyResources(this.mnuCyclusSelect, "mnuCyclusSelect");
            this.mnuCyclusSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCyclusSelectInput});
            this.mnuCyclusSelect.Name = "mnuCyclusSelect";
            // 
            // mnuCyclusSelectInput
            // 
            resources.ApplyResources(this.mnuCyclusSelectInput, "mnuCyclusSelectInput");
            this.mnuCyclusSelectInput.Name = "mnuCyclusSelectInput";
            // 
            // mnuCyclusDelete
            // 
            resources.ApplyResources(this.mnuCyclusDelete, "mnuCyclusDelete");
            this.mnuCyclusDelete.Name = "mnuCyclusDelete";
            // 
            // mnuSettings
            // 
            resources.ApplyResources(this.mnuSettings, "mnuSettings");
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettingsSampling,
            this.mnuSettingsLifetime,
            this.mnuSettingsScaling});
            this.mnuSettings.Name = "mnuSettings";
            // 
            // mnuSettingsSampling
            // 
            resources.ApplyResources(this.mnuSettingsSampling, "mnuSettingsSampling");
            this.mnuSettingsSampling.Name = "mnuSettingsSampling";
            // 
            // mnuSettingsLifetime
            // 
            resources.ApplyResources(this.mnuSettingsLifetime, "mnuSettingsLifetime");
            this.mnuSettingsLifetime.Name = "mnuSettingsLifetime";
            // 
            // mnuSettingsScaling
            // 
            resources.ApplyResources(this.mnuSettingsScaling, "mnuSettingsScaling");
            this.mnuSettingsScaling.Name = "mnuSettingsScaling";
            // 
            // mnSupport
            // 
            resources.ApplyResources(this.mnSupport, "mnSupport");
            this.mnSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSupportLanguages,
            this.updateToolStripMenuItem,
            this.mnuSupportOrder,
            this.mnuSupportRequest,
            this.mnuSupportLicence,
            this.mnuSupportButtonData});
            this.mnSupport.Name = "mnSupport";
            // 
            // mnuSupportLanguages
            // 
            resources.ApplyResources(this.mnuSupportLanguages, "mnuSupportLanguages");
            this.mnuSupportLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSupportLanguageGerman,
            this.mnuSupportLanguageEnglish});
            this.mnuSupportLanguages.Name = "mnuSupportLanguages";
            // 
            // mnuSupportLanguageGerman
            // 
            resources.ApplyResources(this.mnuSupportLanguageGerman, "mnuSupportLanguageGerman");
            this.mnuSupportLanguageGerman.Name = "mnuSupportLanguageGerman";
            this.mnuSupportLanguageGerman.Tag = "de-DE";
            // 
            // mnuSupportLanguageEnglish
            // 
            resources.ApplyResources(this.mnuSupportLanguageEnglish, "mnuSupportLanguageEnglish");
            this.mnuSupportLanguageEnglish.Name = "mnuSupportLanguageEnglish";
            this.mnuSupportLanguageEnglish.Tag = "en-US";
            // 
            // updateToolStripMenuItem
            // 
            resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // mnuSupportOrder
            // 
            resources.ApplyResources(this.mnuSupportOrder, "mnuSupportOrder");
            this.mnuSupportOrder.Name = "mnuSupportOrder";
            // 
            // mnuSupportRequest
            // 
            resources.ApplyResources(this.mnuSupportRequest, "mnuSupportRequest");
            this.mnuSupportRequest.Name = "mnuSupportRequest";
            // 
            // mnuSupportLicence
            // 
            resources.ApplyResources(this.mnuSupportLicence, "mnuSupportLicence");
            this.mnuSupportLicence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSupportLicenceWebSite,
            this.mnuSupportLicenceEmail,
            this.mnuSupportLicenceEnter});
            this.mnuSupportLicence.Name = "mnuSupportLicence";
            // 
            // mnuSupportLicenceWebSite
            // 
            resources.ApplyResources(this.mnuSupportLicenceWebSite, "mnuSupportLicenceWebSite");
            this.mnuSupportLicenceWebSite.Name = "mnuSupportLicenceWebSite";
            // 
            // mnuSupportLicenceEmail
            // 
            resources.ApplyResources(this.mnuSupportLicenceEmail, "mnuSupportLicenceEmail");
            this.mnuSupportLicenceEmail.Name = "mnuSupportLicenceEmail";
            // 
            // mnuSupportLicenceEnter
            // 
            resources.ApplyResources(this.mnuSupportLicenceEnter, "mnuSupportLicenceEnter");
            this.mnuSupportLicenceEnter.Name = "mnuSupportLicenceEnter";
            // 
            // mnuSupportButtonData
            // 
            resources.ApplyResources(this.mnuSupportButtonData, "mnuSupportButtonData");
            this.mnuSupportButtonData.Name = "mnuSupportButtonData";
            // 
            // mnuPrint
            // 
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            this.mnuPrint.AutoToolTip = true;
            this.mnuPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuPrint.Name = "mnuPrint";
            // 
            // mnuExcel
            // 
            resources.ApplyResources(this.mnuExcel, "mnuExcel");
            this.mnuExcel.AutoToolTip = true;
            this.mnuExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuExcel.Name = "mnuExcel";
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp1Steps,
            this.mnuHelpWiki,
            this.mnuHelpAboutNFP,
            this.mnuHelpRules,
            this.toolStripSeparator6,
            this.mnuHelpInfo});
            this.mnuHelp.Name = "mnuHelp";
            // 
            // mnuHelp1Steps
            // 
            resources.ApplyResources(this.mnuHelp1Steps, "mnuHelp1Steps");
            this.mnuHelp1Steps.Name = "mnuHelp1Steps";
            // 
            // mnuHelpWiki
            // 
            resources.ApplyResources(this.mnuHelpWiki, "mnuHelpWiki");
            this.mnuHelpWiki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpWikiSyrevik,
            this.mnuHelpWiki_iButton});
            this.mnuHelpWiki.Name = "mnuHelpWiki";
            // 
            // mnuHelpWikiSyrevik
            // 
            resources.ApplyResources(this.mnuHelpWikiSyrevik, "mnuHelpWikiSyrevik");
            this.mnuHelpWikiSyrevik.Name = "mnuHelpWikiSyrevik";
            // 
            // mnuHelpWiki_iButton
            // 
            resources.ApplyResources(this.mnuHelpWiki_iButton, "mnuHelpWiki_iButton");
            this.mnuHelpWiki_iButton.Name = "mnuHelpWiki_iButton";
            // 
            // mnuHelpAboutNFP
            // 
            resources.ApplyResources(this.mnuHelpAboutNFP, "mnuHelpAboutNFP");
            this.mnuHelpAboutNFP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAboutNFPArbeitsheft,
            this.natürlichUndSicherDasPraxisbuchToolStripMenuItem});
            this.mnuHelpAboutNFP.Name = "mnuHelpAboutNFP";
            // 
            // mnuHelpAboutNFPArbeitsheft
            // 
            resources.ApplyResources(this.mnuHelpAboutNFPArbeitsheft, "mnuHelpAboutNFPArbeitsheft");
            this.mnuHelpAboutNFPArbeitsheft.Name = "mnuHelpAboutNFPArbeitsheft";
            // 
            // natürlichUndSicherDasPraxisbuchToolStripMenuItem
            // 
            resources.ApplyResources(this.natürlichUndSicherDasPraxisbuchToolStripMenuItem, "natürlichUndSicherDasPraxisbuchToolStripMenuItem");
            this.natürlichUndSicherDasPraxisbuchToolStripMenuItem.Name = "natürlichUndSicherDasPraxisbuchToolStripMenuItem";
            // 
            // mnuHelpRules
            // 
            resources.ApplyResources(this.mnuHelpRules, "mnuHelpRules");
            this.mnuHelpRules.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grundregelnToolStripMenuItem,
            this.mnuHelpRules5Days,
            this.mnuHelpRulesMinus20,
            this.toolStripSeparator1,
            this.mnuHelpRulesTemp,
            this.mnuHelpRulesTempIncrement,
            this.mnuHelpRulesTempException1,
            this.mnuHelpRulesTempException2,
            this.toolStripSeparator2,
            this.mnuHelpRulesCervix,
            this.mnuHelpRulesCervixHP,
            this.mnuHelpRulesCervixEnd,
            this.mnuHelpRulesCervixException1,
            this.mnuHelpRulesCervixException2,
            this.toolStripSeparator3,
            this.gebrärmutterhalsToolStripMenuItem,
            this.mnuHelpRulesGMH,
            this.toolStripSeparator4,
            this.mnuHelpRulesFertility,
            this.mnuHelpRulesFertilityBeginUnfertility,
            this.mnuHelpRulesFertilityStart,
            this.mnuHelpRulesFertilityLastDay,
            this.toolStripSeparator5,
            this.toolStripSeparator9,
            this.mnuHelpRulesNFPAnalysis});
            this.mnuHelpRules.Name = "mnuHelpRules";
            // 
            // grundregelnToolStripMenuItem
            // 
            resources.ApplyResources(this.grundregelnToolStripMenuItem, "grundregelnToolStripMenuItem");
            this.grundregelnToolStripMenuItem.Name = "grundregelnToolStripMenuItem";
            // 
            // mnuHelpRules5Days
            // 
            resources.ApplyResources(this.mnuHelpRules5Days, "mnuHelpRules5Days");
            this.mnuHelpRules5Days.Name = "mnuHelpRules5Days";
            this.mnuHelpRules5Days.Tag = "#5T";
            // 
            // mnuHelpRulesMinus20
            // 
            resources.ApplyResources(this.mnuHelpRulesMinus20, "mnuHelpRulesMinus20");
            this.mnuHelpRulesMinus20.Name = "mnuHelpRulesMinus20";
            this.mnuHelpRulesMinus20.Tag = "#20";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuHelpRulesTemp
            // 
            resources.ApplyResources(this.mnuHelpRulesTemp, "mnuHelpRulesTemp");
            this.mnuHelpRulesTemp.Name = "mnuHelpRulesTemp";
            // 
            // mnuHelpRulesTempIncrement
            // 
            resources.ApplyResources(this.mnuHelpRulesTempIncrement, "mnuHelpRulesTempIncrement");
            this.mnuHelpRulesTempIncrement.Name = "mnuHelpRulesTempIncrement";
            this.mnuHelpRulesTempIncrement.Tag = "#TA";
            // 
            // mnuHelpRulesTempException1
            // 
            resources.ApplyResources(this.mnuHelpRulesTempException1, "mnuHelpRulesTempException1");
            this.mnuHelpRulesTempException1.Name = "mnuHelpRulesTempException1";
            this.mnuHelpRulesTempException1.Tag = "#T1";
            // 
            // mnuHelpRulesTempException2
            // 
            resources.ApplyResources(this.mnuHelpRulesTempException2, "mnuHelpRulesTempException2");
            this.mnuHelpRulesTempException2.Name = "mnuHelpRulesTempException2";
            this.mnuHelpRulesTempException2.Tag = "#T2";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuHelpRulesCervix
            // 
            resources.ApplyResources(this.mnuHelpRulesCervix, "mnuHelpRulesCervix");
            this.mnuHelpRulesCervix.Name = "mnuHelpRulesCervix";
            // 
            // mnuHelpRulesCervixHP
            // 
            resources.ApplyResources(this.mnuHelpRulesCervixHP, "mnuHelpRulesCervixHP");
            this.mnuHelpRulesCervixHP.Name = "mnuHelpRulesCervixHP";
            this.mnuHelpRulesCervixHP.Tag = "#ZH";
            // 
            // mnuHelpRulesCervixEnd
            // 
            resources.ApplyResources(this.mnuHelpRulesCervixEnd, "mnuHelpRulesCervixEnd");
            this.mnuHelpRulesCervixEnd.Name = "mnuHelpRulesCervixEnd";
            this.mnuHelpRulesCervixEnd.Tag = "#ZE";
            // 
            // mnuHelpRulesCervixException1
            // 
            resources.ApplyResources(this.mnuHelpRulesCervixException1, "mnuHelpRulesCervixException1");
            this.mnuHelpRulesCervixException1.Name = "mnuHelpRulesCervixException1";
            this.mnuHelpRulesCervixException1.Tag = "#Z1";
            // 
            // mnuHelpRulesCervixException2
            // 
            resources.ApplyResources(this.mnuHelpRulesCervixException2, "mnuHelpRulesCervixException2");
            this.mnuHelpRulesCervixException2.Name = "mnuHelpRulesCervixException2";
            this.mnuHelpRulesCervixException2.Tag = "#Z2";
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // gebrärmutterhalsToolStripMenuItem
            // 
            resources.ApplyResources(this.gebrärmutterhalsToolStripMenuItem, "gebrärmutterhalsToolStripMenuItem");
            this.gebrärmutterhalsToolStripMenuItem.Name = "gebrärmutterhalsToolStripMenuItem";
            // 
            // mnuHelpRulesGMH
            // 
            resources.ApplyResources(this.mnuHelpRulesGMH, "mnuHelpRulesGMH");
            this.mnuHelpRulesGMH.Name = "mnuHelpRulesGMH";
            this.mnuHelpRulesGMH.Tag = "#GH";
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuHelpRulesFertility
            // 
            resources.ApplyResources(this.mnuHelpRulesFertility, "mnuHelpRulesFertility");
            this.mnuHelpRulesFertility.Name = "mnuHelpRulesFertility";
            // 
            // mnuHelpRulesFertilityBeginUnfertility
            // 
            resources.ApplyResources(this.mnuHelpRulesFertilityBeginUnfertility, "mnuHelpRulesFertilityBeginUnfertility");
            this.mnuHelpRulesFertilityBeginUnfertility.Name = "mnuHelpRulesFertilityBeginUnfertility";
            this.mnuHelpRulesFertilityBeginUnfertility.Tag = "#UB";
            // 
            // mnuHelpRulesFertilityStart
            // 
            resources.ApplyResources(this.mnuHelpRulesFertilityStart, "mnuHelpRulesFertilityStart");
            this.mnuHelpRulesFertilityStart.Name = "mnuHelpRulesFertilityStart";
            this.mnuHelpRulesFertilityStart.Tag = "#UZ";
            // 
            // mnuHelpRulesFertilityLastDay
            // 
            resources.ApplyResources(this.mnuHelpRulesFertilityLastDay, "mnuHelpRulesFertilityLastDay");
            this.mnuHelpRulesFertilityLastDay.Name = "mnuHelpRulesFertilityLastDay";
            this.mnuHelpRulesFertilityLastDay.Tag = "#UE";
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // mnuHelpRulesNFPAnalysis
            // 
            resources.ApplyResources(this.mnuHelpRulesNFPAnalysis, "mnuHelpRulesNFPAnalysis");
            this.mnuHelpRulesNFPAnalysis.ForeColor = System.Drawing.Color.Brown;
            this.mnuHelpRulesNFPAnalysis.Name = "mnuHelpRulesNFPAnalysis";
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // mnuHelpInfo
            // 
            resources.ApplyResources(this.mnuHelpInfo, "mnuHelpInfo");
            this.mnuHelpInfo.Name = "mnuHelpInfo";
            this.mnuHelpInfo.Click += new System.EventHandler(this.mnuHelpInfo_Click);
            // 
            // eventLog
            // 

            this.eventLog.Log = "Application";
            this.eventLog.Source = "TalvoVik Syrevik";
            this.eventLog.SynchronizingObject = this;
            // 
            // dlgImport
            // 
            this.dlgImport.DefaultExt = "*.csv";
            resources.ApplyResources(this.dlgImport, "dlgImport");
            this.dlgImport.Multiselect = true;
            // 
            // mnuCyclusTree
            // 
            resources.ApplyResources(this.mnuCyclusTree, "mnuCyclusTree");
            this.errTime.SetError(this.mnuCyclusTree, resources.GetString("mnuCyclusTree.Error"));
            this.errTime.SetIconAlignment(this.mnuCyclusTree, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuCyclusTree.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuCyclusTree, ((int)(resources.GetObject("mnuCyclusTree.IconPadding"))));
            this.mnuCyclusTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCyclusTreeAdd,
            this.mnuCyclusTreeSelect,
            this.mnuCyclusTreeRemove,
            this.mnuCyclusNFP});
            this.mnuCyclusTree.Name = "mnuMaster";
            // 
            // mnuCyclusTreeAdd
            // 
            resources.ApplyResources(this.mnuCyclusTreeAdd, "mnuCyclusTreeAdd");
            this.mnuCyclusTreeAdd.Name = "mnuCyclusTreeAdd";
            // 
            // mnuCyclusTreeSelect
            // 
            resources.ApplyResources(this.mnuCyclusTreeSelect, "mnuCyclusTreeSelect");
            this.mnuCyclusTreeSelect.Name = "mnuCyclusTreeSelect";
            // 
            // mnuCyclusTreeRemove
            // 
            resources.ApplyResources(this.mnuCyclusTreeRemove, "mnuCyclusTreeRemove");
            this.mnuCyclusTreeRemove.Name = "mnuCyclusTreeRemove";
            // 
            // mnuCyclusNFP
            // 
            resources.ApplyResources(this.mnuCyclusNFP, "mnuCyclusNFP");
            this.mnuCyclusNFP.Name = "mnuCyclusNFP";
            // gVDataGridViewTextBoxColumn
            // 
            this.gVDataGridViewTextBoxColumn.DataPropertyName = "GV";
            resources.ApplyResources(this.gVDataGridViewTextBoxColumn, "gVDataGridViewTextBoxColumn");
            this.gVDataGridViewTextBoxColumn.Name = "gVDataGridViewTextBoxColumn";
            // 
            // GMHalsDataGridViewTextBoxColumn
            // 
            this.GMHalsDataGridViewTextBoxColumn.DataPropertyName = "GMHals";
            resources.ApplyResources(this.GMHalsDataGridViewTextBoxColumn, "GMHalsDataGridViewTextBoxColumn");
            this.GMHalsDataGridViewTextBoxColumn.Name = "GMHalsDataGridViewTextBoxColumn";
            // 
            // BSDataGridViewTextBoxColumn
            // 
            this.BSDataGridViewTextBoxColumn.DataPropertyName = "BS";
            resources.ApplyResources(this.BSDataGridViewTextBoxColumn, "BSDataGridViewTextBoxColumn");
            this.BSDataGridViewTextBoxColumn.Name = "BSDataGridViewTextBoxColumn";
            // 
            // blutungDataGridViewTextBoxColumn
            // 
            this.blutungDataGridViewTextBoxColumn.DataPropertyName = "Blutung";
            resources.ApplyResources(this.blutungDataGridViewTextBoxColumn, "blutungDataGridViewTextBoxColumn");
            this.blutungDataGridViewTextBoxColumn.Name = "blutungDataGridViewTextBoxColumn";
            // 
            // cervixEmpfindenDataGridViewTextBoxColumn
            // 
            this.cervixEmpfindenDataGridViewTextBoxColumn.DataPropertyName = "CervixEmpfinden";
            resources.ApplyResources(this.cervixEmpfindenDataGridViewTextBoxColumn, "cervixEmpfindenDataGridViewTextBoxColumn");
            this.cervixEmpfindenDataGridViewTextBoxColumn.Name = "cervixEmpfindenDataGridViewTextBoxColumn";
            // 
            // cervixAussehenDataGridViewTextBoxColumn
            // 
            this.cervixAussehenDataGridViewTextBoxColumn.DataPropertyName = "CervixAussehen";
            resources.ApplyResources(this.cervixAussehenDataGridViewTextBoxColumn, "cervixAussehenDataGridViewTextBoxColumn");
            this.cervixAussehenDataGridViewTextBoxColumn.Name = "cervixAussehenDataGridViewTextBoxColumn";
            // 
            // timeMesszeitDataGridViewTextBoxColumn
            // 
            this.timeMesszeitDataGridViewTextBoxColumn.DataPropertyName = "TimeMesszeit";
            resources.ApplyResources(this.timeMesszeitDataGridViewTextBoxColumn, "timeMesszeitDataGridViewTextBoxColumn");
            this.timeMesszeitDataGridViewTextBoxColumn.Name = "timeMesszeitDataGridViewTextBoxColumn";
            // 
            // tempMesszeitDataGridViewTextBoxColumn
            // 
            this.tempMesszeitDataGridViewTextBoxColumn.DataPropertyName = "TempMesszeit";
            resources.ApplyResources(this.tempMesszeitDataGridViewTextBoxColumn, "tempMesszeitDataGridViewTextBoxColumn");
            this.tempMesszeitDataGridViewTextBoxColumn.Name = "tempMesszeitDataGridViewTextBoxColumn";
            // 
            // timeSyrevikDataGridViewTextBoxColumn
            // 
            this.timeSyrevikDataGridViewTextBoxColumn.DataPropertyName = "TimeSyrevik";
            resources.ApplyResources(this.timeSyrevikDataGridViewTextBoxColumn, "timeSyrevikDataGridViewTextBoxColumn");
            this.timeSyrevikDataGridViewTextBoxColumn.Name = "timeSyrevikDataGridViewTextBoxColumn";
            // 
            // tempSyrevikDataGridViewTextBoxColumn
            // 
            this.tempSyrevikDataGridViewTextBoxColumn.DataPropertyName = "TempSyrevik";
            resources.ApplyResources(this.tempSyrevikDataGridViewTextBoxColumn, "tempSyrevikDataGridViewTextBoxColumn");
            this.tempSyrevikDataGridViewTextBoxColumn.Name = "tempSyrevikDataGridViewTextBoxColumn";
            // 
            // timeManualDataGridViewTextBoxColumn
            // 
            this.timeManualDataGridViewTextBoxColumn.DataPropertyName = "TimeManual";
            resources.ApplyResources(this.timeManualDataGridViewTextBoxColumn, "timeManualDataGridViewTextBoxColumn");
            this.timeManualDataGridViewTextBoxColumn.Name = "timeManualDataGridViewTextBoxColumn";
            // 
            // tempManualDataGridViewTextBoxColumn
            // 
            this.tempManualDataGridViewTextBoxColumn.DataPropertyName = "TempManual";
            resources.ApplyResources(this.tempManualDataGridViewTextBoxColumn, "tempManualDataGridViewTextBoxColumn");
            this.tempManualDataGridViewTextBoxColumn.Name = "tempManualDataGridViewTextBoxColumn";
            // 
            // tagNrDataGridViewTextBoxColumn
            // 
            this.tagNrDataGridViewTextBoxColumn.DataPropertyName = "TagNr";
            resources.ApplyResources(this.tagNrDataGridViewTextBoxColumn, "tagNrDataGridViewTextBoxColumn");
            this.tagNrDataGridViewTextBoxColumn.Name = "tagNrDataGridViewTextBoxColumn";
            // 
            // mnuRowMittelschmerz
            // 
            resources.ApplyResources(this.mnuRowMittelschmerz, "mnuRowMittelschmerz");
            this.errTime.SetError(this.mnuRowMittelschmerz, resources.GetString("mnuRowMittelschmerz.Error"));
            this.errTime.SetIconAlignment(this.mnuRowMittelschmerz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuRowMittelschmerz.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuRowMittelschmerz, ((int)(resources.GetObject("mnuRowMittelschmerz.IconPadding"))));
            this.mnuRowMittelschmerz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRowMittelschmerz_0,
            this.mnuRowMittelschmerz_1});
            this.mnuRowMittelschmerz.Name = "mnuRow0";
            // 
            // mnuRowMittelschmerz_0
            // 
            resources.ApplyResources(this.mnuRowMittelschmerz_0, "mnuRowMittelschmerz_0");
            this.mnuRowMittelschmerz_0.Name = "mnuRowMittelschmerz_0";
            // 
            // mnuRowMittelschmerz_1
            // 
            resources.ApplyResources(this.mnuRowMittelschmerz_1, "mnuRowMittelschmerz_1");
            this.mnuRowMittelschmerz_1.BackColor = System.Drawing.Color.LightCoral;
            this.mnuRowMittelschmerz_1.Name = "mnuRowMittelschmerz_1";
            // 
            // mnuRowBS
            // 
            resources.ApplyResources(this.mnuRowBS, "mnuRowBS");
            this.errTime.SetError(this.mnuRowBS, resources.GetString("mnuRowBS.Error"));
            this.errTime.SetIconAlignment(this.mnuRowBS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuRowBS.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuRowBS, ((int)(resources.GetObject("mnuRowBS.IconPadding"))));
            this.mnuRowBS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.mnuRowBS_0,
                            this.mnuRowBS_1,
                            this.mnuRowBS_2,
                            this.mnuRowBS_3});
            this.mnuRowBS.Name = "mnuRow0";
            // 
            // mnuRowBS_0
            // 
            resources.ApplyResources(this.mnuRowBS_0, "mnuRowBS_0");
            this.mnuRowBS_0.Name = "mnuRowBS_0";
            // 
            // mnuRowBS_1
            // 
            resources.ApplyResources(this.mnuRowBS_1, "mnuRowBS_1");
            this.mnuRowBS_1.BackColor = System.Drawing.Color.LightCoral;
            this.mnuRowBS_1.Name = "mnuRowBS_1";
            // 
            // mnuRowBS_2
            // 
            resources.ApplyResources(this.mnuRowBS_2, "mnuRowBS_2");
            this.mnuRowBS_2.BackColor = System.Drawing.Color.LightCoral;
            this.mnuRowBS_2.Name = "mnuRowBS_2";
            // 
            // mnuRowBS_3
            // 
            resources.ApplyResources(this.mnuRowBS_3, "mnuRowBS_3");
            this.mnuRowBS_3.BackColor = System.Drawing.Color.LightCoral;
            this.mnuRowBS_3.Name = "mnuRowBS_3";
            // 
            // mnuRowBlutung
            // 
            resources.ApplyResources(this.mnuRowBlutung, "mnuRowBlutung");
            this.errTime.SetError(this.mnuRowBlutung, resources.GetString("mnuRowBlutung.Error"));
            this.errTime.SetIconAlignment(this.mnuRowBlutung, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuRowBlutung.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuRowBlutung, ((int)(resources.GetObject("mnuRowBlutung.IconPadding"))));
            this.mnuRowBlutung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.mnuRowBlutung_0,
                            this.mnuRowBlutung_1,
                            this.mnuRowBlutung_2,
                            this.mnuRowBlutung_3,
                            this.mnuRowBlutung_4});
            this.mnuRowBlutung.Name = "mnuRow0";
            // 
            // mnuRowBlutung_0
            // 
            resources.ApplyResources(this.mnuRowBlutung_0, "mnuRowBlutung_0");
            this.mnuRowBlutung_0.BackColor = System.Drawing.Color.White;
            this.mnuRowBlutung_0.Name = "mnuRowBlutung_0";
            this.mnuRowBlutung_0.Tag = "0";
            // 
            // mnuRowBlutung_1
            // 
            resources.ApplyResources(this.mnuRowBlutung_1, "mnuRowBlutung_1");
            this.mnuRowBlutung_1.BackColor = System.Drawing.Color.MistyRose;
            this.mnuRowBlutung_1.Name = "mnuRowBlutung_1";
            this.mnuRowBlutung_1.Tag = "1";
            // 
            // mnuRowBlutung_2
            // 
            resources.ApplyResources(this.mnuRowBlutung_2, "mnuRowBlutung_2");
            this.mnuRowBlutung_2.BackColor = System.Drawing.Color.LightSalmon;
            this.mnuRowBlutung_2.Name = "mnuRowBlutung_2";
            this.mnuRowBlutung_2.Tag = "2";
            // 
            // mnuRowBlutung_3
            // 
            resources.ApplyResources(this.mnuRowBlutung_3, "mnuRowBlutung_3");
            this.mnuRowBlutung_3.BackColor = System.Drawing.Color.Tomato;
            this.mnuRowBlutung_3.Name = "mnuRowBlutung_3";
            this.mnuRowBlutung_3.Tag = "3";
            // 
            // mnuRowBlutung_4
            // 
            resources.ApplyResources(this.mnuRowBlutung_4, "mnuRowBlutung_4");
            this.mnuRowBlutung_4.BackColor = System.Drawing.Color.Red;
            this.mnuRowBlutung_4.Name = "mnuRowBlutung_4";
            this.mnuRowBlutung_4.Tag = "4";
            // 
            // mnuRowGV
            // 
            resources.ApplyResources(this.mnuRowGV, "mnuRowGV");
            this.errTime.SetError(this.mnuRowGV, resources.GetString("mnuRowGV.Error"));
            this.errTime.SetIconAlignment(this.mnuRowGV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuRowGV.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuRowGV, ((int)(resources.GetObject("mnuRowGV.IconPadding"))));
            this.mnuRowGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRowGV_0,
            this.mnuRowGV_1,
            this.mnuRowGV_2});
            this.mnuRowGV.Name = "mnuRow0";
            // 
            // mnuRowGV_0
            // 
            resources.ApplyResources(this.mnuRowGV_0, "mnuRowGV_0");
            this.mnuRowGV_0.BackColor = System.Drawing.Color.White;
            this.mnuRowGV_0.Name = "mnuRowGV_0";
            // 
            // mnuRowGV_1
            // 
            resources.ApplyResources(this.mnuRowGV_1, "mnuRowGV_1");
            this.mnuRowGV_1.BackColor = System.Drawing.Color.DarkGray;
            this.mnuRowGV_1.ForeColor = System.Drawing.Color.White;
            this.mnuRowGV_1.Name = "mnuRowGV_1";
            // 
            // mnuRowGV_2
            // 
            resources.ApplyResources(this.mnuRowGV_2, "mnuRowGV_2");
            this.mnuRowGV_2.BackColor = System.Drawing.Color.RoyalBlue;
            this.mnuRowGV_2.ForeColor = System.Drawing.Color.White;
            this.mnuRowGV_2.Name = "mnuRowGV_2";
            // 
            // errTime
            // 
            this.errTime.ContainerControl = this;
            resources.ApplyResources(this.errTime, "errTime");
            // 
            // mnuTemps
            // 
            resources.ApplyResources(this.mnuTemps, "mnuTemps");
            this.errTime.SetError(this.mnuTemps, resources.GetString("mnuTemps.Error"));
            this.errTime.SetIconAlignment(this.mnuTemps, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuTemps.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuTemps, ((int)(resources.GetObject("mnuTemps.IconPadding"))));
            this.mnuTemps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.mnuTemps_2,
                            this.mnuTemps_0,
                            this.mnuTemps_1});
            this.mnuTemps.Name = "mnuTemps";
            this.mnuTemps.ShowImageMargin = false;
            // 
            // mnuTemps_2
            // 
            resources.ApplyResources(this.mnuTemps_2, "mnuTemps_2");
            this.mnuTemps_2.Name = "mnuTemps_2";
            // 
            // mnuTemps_0
            // 
            resources.ApplyResources(this.mnuTemps_0, "mnuTemps_0");
            this.mnuTemps_0.AutoToolTip = true;
            this.mnuTemps_0.Name = "mnuTemps_0";
            // 
            // mnuTemps_1
            // 
            resources.ApplyResources(this.mnuTemps_1, "mnuTemps_1");
            this.mnuTemps_1.Name = "mnuTemps_1";
            // 
            // mnuFruchtbarkeit
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit, "mnuFruchtbarkeit");
            this.errTime.SetError(this.mnuFruchtbarkeit, resources.GetString("mnuFruchtbarkeit.Error"));
            this.errTime.SetIconAlignment(this.mnuFruchtbarkeit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mnuFruchtbarkeit.IconAlignment"))));
            this.errTime.SetIconPadding(this.mnuFruchtbarkeit, ((int)(resources.GetObject("mnuFruchtbarkeit.IconPadding"))));
            this.mnuFruchtbarkeit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFruchtbarkeit_0,
            this.mnuFruchtbarkeit_1,
            this.mnuFruchtbarkeit_2,
            this.mnuFruchtbarkeit_3,
            this.mnuFruchtbarkeit_4,
            this.mnuFruchtbarkeit_5});
            this.mnuFruchtbarkeit.Name = "mnuTemps";
            this.mnuFruchtbarkeit.ShowImageMargin = false;
            // 
            // mnuFruchtbarkeit_0
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_0, "mnuFruchtbarkeit_0");
            this.mnuFruchtbarkeit_0.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuR_5T,
            this.mnuR_20,
            this.mnuR_UB,
            this.mnuR_UZ,
            this.mnuR_UE,
            this.mnuR_ZH,
            this.rZEEndeDerZervixSchleimAuswertungToolStripMenuItem,
            this.mnuR_Z1,
            this.mnuR_Z2,
            this.mnuTA,
            this.mnuR_T1,
            this.mnuR_T2,
            this.rGHGebärmutterhalsToolStripMenuItem});
            this.mnuFruchtbarkeit_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mnuFruchtbarkeit_0.Name = "mnuFruchtbarkeit_0";
            // 
            // mnuR_5T
            // 
            resources.ApplyResources(this.mnuR_5T, "mnuR_5T");
            this.mnuR_5T.Name = "mnuR_5T";
            // 
            // mnuR_20
            // 
            resources.ApplyResources(this.mnuR_20, "mnuR_20");
            this.mnuR_20.Name = "mnuR_20";
            // 
            // mnuR_UB
            // 
            resources.ApplyResources(this.mnuR_UB, "mnuR_UB");
            this.mnuR_UB.Name = "mnuR_UB";
            // 
            // mnuR_UZ
            // 
            resources.ApplyResources(this.mnuR_UZ, "mnuR_UZ");
            this.mnuR_UZ.Name = "mnuR_UZ";
            // 
            // mnuR_UE
            // 
            resources.ApplyResources(this.mnuR_UE, "mnuR_UE");
            this.mnuR_UE.Name = "mnuR_UE";
            // 
            // mnuR_ZH
            // 
            resources.ApplyResources(this.mnuR_ZH, "mnuR_ZH");
            this.mnuR_ZH.Name = "mnuR_ZH";
            // 
            // rZEEndeDerZervixSchleimAuswertungToolStripMenuItem
            // 
            resources.ApplyResources(this.rZEEndeDerZervixSchleimAuswertungToolStripMenuItem, "rZEEndeDerZervixSchleimAuswertungToolStripMenuItem");
            this.rZEEndeDerZervixSchleimAuswertungToolStripMenuItem.Name = "rZEEndeDerZervixSchleimAuswertungToolStripMenuItem";
            // 
            // mnuR_Z1
            // 
            resources.ApplyResources(this.mnuR_Z1, "mnuR_Z1");
            this.mnuR_Z1.Name = "mnuR_Z1";
            // 
            // mnuR_Z2
            // 
            resources.ApplyResources(this.mnuR_Z2, "mnuR_Z2");
            this.mnuR_Z2.Name = "mnuR_Z2";
            // 
            // mnuTA
            // 
            resources.ApplyResources(this.mnuTA, "mnuTA");
            this.mnuTA.Name = "mnuTA";
            // 
            // mnuR_T1
            // 
            resources.ApplyResources(this.mnuR_T1, "mnuR_T1");
            this.mnuR_T1.Name = "mnuR_T1";
            // 
            // mnuR_T2
            // 
            resources.ApplyResources(this.mnuR_T2, "mnuR_T2");
            this.mnuR_T2.Name = "mnuR_T2";
            // 
            // rGHGebärmutterhalsToolStripMenuItem
            // 
            resources.ApplyResources(this.rGHGebärmutterhalsToolStripMenuItem, "rGHGebärmutterhalsToolStripMenuItem");
            this.rGHGebärmutterhalsToolStripMenuItem.Name = "rGHGebärmutterhalsToolStripMenuItem";
            // 
            // mnuFruchtbarkeit_1
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_1, "mnuFruchtbarkeit_1");
            this.mnuFruchtbarkeit_1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mnuFruchtbarkeit_1.Name = "mnuFruchtbarkeit_1";
            // 
            // mnuFruchtbarkeit_2
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_2, "mnuFruchtbarkeit_2");
            this.mnuFruchtbarkeit_2.AutoToolTip = true;
            this.mnuFruchtbarkeit_2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mnuFruchtbarkeit_2.Name = "mnuFruchtbarkeit_2";
            // 
            // mnuFruchtbarkeit_3
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_3, "mnuFruchtbarkeit_3");
            this.mnuFruchtbarkeit_3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mnuFruchtbarkeit_3.Name = "mnuFruchtbarkeit_3";
            // 
            // mnuFruchtbarkeit_4
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_4, "mnuFruchtbarkeit_4");
            this.mnuFruchtbarkeit_4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mnuFruchtbarkeit_4.Name = "mnuFruchtbarkeit_4";
            // 
            // mnuFruchtbarkeit_5
            // 
            resources.ApplyResources(this.mnuFruchtbarkeit_5, "mnuFruchtbarkeit_5");
            this.mnuFruchtbarkeit_5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mnuFruchtbarkeit_5.Name = "mnuFruchtbarkeit_5";
            // 
            // dlgRestore
            // 
            this.dlgRestore.DefaultExt = "*.etb";
            resources.ApplyResources(this.dlgRestore, "dlgRestore");
            // 
            // dlgPrint
            // 
            this.dlgPrint.AllowCurrentPage = true;
            this.dlgPrint.UseEXDialog = true;
            // 
            // printDoc
            // 
            this.printDoc.OriginAtMargins = true;
            // 
            // dlgPrintPreview
            // 
            resources.ApplyResources(this.dlgPrintPreview, "dlgPrintPreview");
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            this.dlgPrintPreview.UseAntiAlias = true;
            // 
            // dlgSaveExcel
            // 
            this.dlgSaveExcel.DefaultExt = "xlsx";
            resources.ApplyResources(this.dlgSaveExcel, "dlgSaveExcel");
            this.dlgSaveExcel.SupportMultiDottedExtensions = true;
            // 
            // dlgOpenDump
            // 
            this.dlgOpenDump.DefaultExt = "dmp";
            this.dlgOpenDump.FileName = "TalvoVik Syrevik Trace iButtonData.dmp";
            resources.ApplyResources(this.dlgOpenDump, "dlgOpenDump");
            // 
            // ilStatus
            // 
            this.ilStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStatus.ImageStream")));
            this.ilStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStatus.Images.SetKeyName(0, "iButtonTransparent.ico");
            this.ilStatus.Images.SetKeyName(1, "Kyo-Tux-Delikate-Info.ico");
            //
            // dlgFileSaveExportDiverse
            //
            this.dlgFileSaveExportDiverse.DefaultExt = "*.csv";
            resources.ApplyResources(this.dlgFileSaveExportDiverse, "dlgFileSaveExportDiverse");
            // 
            // FrmSyrevik
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.Controls.Add(this.splWindow_StatusBar);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FrmSyrevik";
            this.Tag = "";
            this.Activated += new System.EventHandler(this.FrmSyrevik_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSyrevik_FormClosing);
            this.Resize += new System.EventHandler(this.FrmSyrevik_Resize);

            this.splCyclus.Panel1.ResumeLayout(false);
            this.splCyclus.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splCyclus)).EndInit();
            this.splCyclus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCyclus)).EndInit();
            this.splMasterDetail.Panel1.ResumeLayout(false);
            this.splMasterDetail.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMasterDetail)).EndInit();
            this.splMasterDetail.ResumeLayout(false);
            this.tabSelect.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.grpiButtonSettings.ResumeLayout(false);
            this.grpiButtonSettings.PerformLayout();
            this.grpStart.ResumeLayout(false);
            this.grpStart.PerformLayout();
            this.grpSampleRate.ResumeLayout(false);
            this.grpSampleRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).EndInit();
            this.tabLifeTime.ResumeLayout(false);
            this.pnliButtonLifeTime.ResumeLayout(false);
            this.pnlLifeTime.ResumeLayout(false);
            this.tabCyclus.ResumeLayout(false);
            this.tabStatistic.ResumeLayout(false);
            this.tabViewSettings.ResumeLayout(false);
            this.grpDisplayedRows.ResumeLayout(false);
            this.mnuRowOrder.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCyclusLength)).EndInit();
            this.grpSyrevik.ResumeLayout(false);
            this.grpSyrevik.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDiagram.ResumeLayout(false);
            this.gbDiagram.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempLow)).EndInit();
            this.splWindow_StatusBar.Panel1.ResumeLayout(false);
            this.splWindow_StatusBar.Panel2.ResumeLayout(false);
            this.splWindow_StatusBar.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splWindow_StatusBar)).EndInit();
            this.splWindow_StatusBar.ResumeLayout(false);
            this.stBar.ResumeLayout(false);
            this.stBar.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
            this.mnuCyclusTree.ResumeLayout(false);
            this.mnuRowMittelschmerz.ResumeLayout(false);
            this.mnuRowBS.ResumeLayout(false);
            this.mnuRowBlutung.ResumeLayout(false);
            this.mnuRowGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errTime)).EndInit();
            this.mnuTemps.ResumeLayout(false);
            this.mnuFruchtbarkeit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
    #endregion

}
