namespace Syrevik.StartWizard
{
    partial class FrmStartWizard
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStartWizard));
            this.tabWizard = new System.Windows.Forms.TabControl();
            this.tabMesurement = new System.Windows.Forms.TabPage();
            this.lblSelectTherm = new System.Windows.Forms.Label();
            this.tlMesurement = new System.Windows.Forms.TableLayoutPanel();
            this.lblOption = new System.Windows.Forms.Label();
            this.lblChoice = new System.Windows.Forms.Label();
            this.lblThermOral = new System.Windows.Forms.Label();
            this.lblThermVaginal = new System.Windows.Forms.Label();
            this.lblOtherThermHelp = new System.Windows.Forms.Label();
            this.lblThermVaginalDescr = new System.Windows.Forms.Label();
            this.lblThermOralDescr = new System.Windows.Forms.Label();
            this.lblThermRectalDescr = new System.Windows.Forms.Label();
            this.lblMesurementETSyrevik = new System.Windows.Forms.Label();
            this.lblETSyrevikDescr = new System.Windows.Forms.Label();
            this.linkEndoTherm = new System.Windows.Forms.LinkLabel();
            this.lblThermElseDescr = new System.Windows.Forms.Label();
            this.lblThermRectal = new System.Windows.Forms.Label();
            this.lblNoCyclusNow = new System.Windows.Forms.Label();
            this.lblThermElse = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.tabDayCount = new System.Windows.Forms.TabPage();
            this.grpTemperatureBounds = new System.Windows.Forms.GroupBox();
            this.chkAutoMax = new System.Windows.Forms.CheckBox();
            this.nudLowTemp = new System.Windows.Forms.NumericUpDown();
            this.lblTempMax = new System.Windows.Forms.Label();
            this.nudHighTemp = new System.Windows.Forms.NumericUpDown();
            this.lblTempMin = new System.Windows.Forms.Label();
            this.chkChild = new System.Windows.Forms.CheckBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lbl1stDay = new System.Windows.Forms.Label();
            this.dtpFirstDay = new System.Windows.Forms.DateTimePicker();
            this.lblCyclusName = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.nudNoOfDays = new System.Windows.Forms.NumericUpDown();
            this.lblCyclusDayCount = new System.Windows.Forms.Label();
            this.tabSyrevikSettings = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMesszeit = new System.Windows.Forms.Label();
            this.dtpTimeOfTemp = new System.Windows.Forms.DateTimePicker();
            this.lblTimeOfTempT = new System.Windows.Forms.Label();
            this.grpSyrevik = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStartAt = new System.Windows.Forms.Label();
            this.txtVortag = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblInterpretationAb = new System.Windows.Forms.Label();
            this.dtpZStart = new System.Windows.Forms.DateTimePicker();
            this.dtpZStop = new System.Windows.Forms.DateTimePicker();
            this.lblSettingsStart = new System.Windows.Forms.Label();
            this.lstSettings = new System.Windows.Forms.ListBox();
            this.lblSyrevikSettings = new System.Windows.Forms.Label();
            this.cmdPrev = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.errWizard = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmdButtonOnly = new System.Windows.Forms.Button();
            this.cmdFirstSteps = new System.Windows.Forms.Button();
            this.hlpWizard = new System.Windows.Forms.HelpProvider();
            this.tabWizard.SuspendLayout();
            this.tabMesurement.SuspendLayout();
            this.tlMesurement.SuspendLayout();
            this.tabDayCount.SuspendLayout();
            this.grpTemperatureBounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfDays)).BeginInit();
            this.tabSyrevikSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSyrevik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errWizard)).BeginInit();
            this.SuspendLayout();
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.tabMesurement);
            this.tabWizard.Controls.Add(this.tabDayCount);
            this.tabWizard.Controls.Add(this.tabSyrevikSettings);
            resources.ApplyResources(this.tabWizard, "tabWizard");
            this.hlpWizard.SetHelpString(this.tabWizard, resources.GetString("tabWizard.HelpString"));
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SelectedIndex = 0;
            this.hlpWizard.SetShowHelp(this.tabWizard, ((bool)(resources.GetObject("tabWizard.ShowHelp"))));
            this.tabWizard.SelectedIndexChanged += new System.EventHandler(this.tabWizard_SelectedTabChanged);
            // 
            // tabMesurement
            // 
            this.tabMesurement.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabMesurement.Controls.Add(this.lblSelectTherm);
            this.tabMesurement.Controls.Add(this.tlMesurement);
            this.tabMesurement.Controls.Add(this.cboType);
            this.hlpWizard.SetHelpString(this.tabMesurement, resources.GetString("tabMesurement.HelpString"));
            resources.ApplyResources(this.tabMesurement, "tabMesurement");
            this.tabMesurement.Name = "tabMesurement";
            this.hlpWizard.SetShowHelp(this.tabMesurement, ((bool)(resources.GetObject("tabMesurement.ShowHelp"))));
            // 
            // lblSelectTherm
            // 
            resources.ApplyResources(this.lblSelectTherm, "lblSelectTherm");
            this.lblSelectTherm.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.lblSelectTherm.Name = "lblSelectTherm";
            this.hlpWizard.SetShowHelp(this.lblSelectTherm, ((bool)(resources.GetObject("lblSelectTherm.ShowHelp"))));
            // 
            // tlMesurement
            // 
            resources.ApplyResources(this.tlMesurement, "tlMesurement");
            this.tlMesurement.Controls.Add(this.lblOption, 0, 0);
            this.tlMesurement.Controls.Add(this.lblChoice, 1, 0);
            this.tlMesurement.Controls.Add(this.lblThermOral, 0, 5);
            this.tlMesurement.Controls.Add(this.lblThermVaginal, 0, 4);
            this.tlMesurement.Controls.Add(this.lblOtherThermHelp, 0, 3);
            this.tlMesurement.Controls.Add(this.lblThermVaginalDescr, 1, 4);
            this.tlMesurement.Controls.Add(this.lblThermOralDescr, 1, 5);
            this.tlMesurement.Controls.Add(this.lblThermRectalDescr, 1, 6);
            this.tlMesurement.Controls.Add(this.lblMesurementETSyrevik, 0, 1);
            this.tlMesurement.Controls.Add(this.lblETSyrevikDescr, 1, 1);
            this.tlMesurement.Controls.Add(this.linkEndoTherm, 1, 2);
            this.tlMesurement.Controls.Add(this.lblThermElseDescr, 1, 7);
            this.tlMesurement.Controls.Add(this.lblThermRectal, 0, 6);
            this.tlMesurement.Controls.Add(this.lblNoCyclusNow, 0, 8);
            this.tlMesurement.Controls.Add(this.lblThermElse, 0, 7);
            this.tlMesurement.ForeColor = System.Drawing.Color.White;
            this.tlMesurement.Name = "tlMesurement";
            this.hlpWizard.SetShowHelp(this.tlMesurement, ((bool)(resources.GetObject("tlMesurement.ShowHelp"))));
            // 
            // lblOption
            // 
            resources.ApplyResources(this.lblOption, "lblOption");
            this.lblOption.ForeColor = System.Drawing.Color.Khaki;
            this.lblOption.Name = "lblOption";
            this.hlpWizard.SetShowHelp(this.lblOption, ((bool)(resources.GetObject("lblOption.ShowHelp"))));
            // 
            // lblChoice
            // 
            resources.ApplyResources(this.lblChoice, "lblChoice");
            this.lblChoice.ForeColor = System.Drawing.Color.Khaki;
            this.lblChoice.Name = "lblChoice";
            this.hlpWizard.SetShowHelp(this.lblChoice, ((bool)(resources.GetObject("lblChoice.ShowHelp"))));
            // 
            // lblThermOral
            // 
            resources.ApplyResources(this.lblThermOral, "lblThermOral");
            this.lblThermOral.ForeColor = System.Drawing.Color.White;
            this.lblThermOral.Name = "lblThermOral";
            this.hlpWizard.SetShowHelp(this.lblThermOral, ((bool)(resources.GetObject("lblThermOral.ShowHelp"))));
            // 
            // lblThermVaginal
            // 
            resources.ApplyResources(this.lblThermVaginal, "lblThermVaginal");
            this.lblThermVaginal.ForeColor = System.Drawing.Color.White;
            this.lblThermVaginal.Name = "lblThermVaginal";
            this.hlpWizard.SetShowHelp(this.lblThermVaginal, ((bool)(resources.GetObject("lblThermVaginal.ShowHelp"))));
            // 
            // lblOtherThermHelp
            // 
            this.tlMesurement.SetColumnSpan(this.lblOtherThermHelp, 2);
            resources.ApplyResources(this.lblOtherThermHelp, "lblOtherThermHelp");
            this.lblOtherThermHelp.ForeColor = System.Drawing.Color.Khaki;
            this.lblOtherThermHelp.Name = "lblOtherThermHelp";
            this.hlpWizard.SetShowHelp(this.lblOtherThermHelp, ((bool)(resources.GetObject("lblOtherThermHelp.ShowHelp"))));
            // 
            // lblThermVaginalDescr
            // 
            resources.ApplyResources(this.lblThermVaginalDescr, "lblThermVaginalDescr");
            this.lblThermVaginalDescr.ForeColor = System.Drawing.Color.White;
            this.lblThermVaginalDescr.Name = "lblThermVaginalDescr";
            this.hlpWizard.SetShowHelp(this.lblThermVaginalDescr, ((bool)(resources.GetObject("lblThermVaginalDescr.ShowHelp"))));
            // 
            // lblThermOralDescr
            // 
            resources.ApplyResources(this.lblThermOralDescr, "lblThermOralDescr");
            this.lblThermOralDescr.ForeColor = System.Drawing.Color.White;
            this.lblThermOralDescr.Name = "lblThermOralDescr";
            this.hlpWizard.SetShowHelp(this.lblThermOralDescr, ((bool)(resources.GetObject("lblThermOralDescr.ShowHelp"))));
            // 
            // lblThermRectalDescr
            // 
            resources.ApplyResources(this.lblThermRectalDescr, "lblThermRectalDescr");
            this.lblThermRectalDescr.ForeColor = System.Drawing.Color.White;
            this.lblThermRectalDescr.Name = "lblThermRectalDescr";
            this.hlpWizard.SetShowHelp(this.lblThermRectalDescr, ((bool)(resources.GetObject("lblThermRectalDescr.ShowHelp"))));
            // 
            // lblMesurementETSyrevik
            // 
            resources.ApplyResources(this.lblMesurementETSyrevik, "lblMesurementETSyrevik");
            this.lblMesurementETSyrevik.ForeColor = System.Drawing.Color.White;
            this.lblMesurementETSyrevik.Name = "lblMesurementETSyrevik";
            this.hlpWizard.SetShowHelp(this.lblMesurementETSyrevik, ((bool)(resources.GetObject("lblMesurementETSyrevik.ShowHelp"))));
            // 
            // lblETSyrevikDescr
            // 
            resources.ApplyResources(this.lblETSyrevikDescr, "lblETSyrevikDescr");
            this.lblETSyrevikDescr.ForeColor = System.Drawing.Color.White;
            this.lblETSyrevikDescr.Name = "lblETSyrevikDescr";
            this.hlpWizard.SetShowHelp(this.lblETSyrevikDescr, ((bool)(resources.GetObject("lblETSyrevikDescr.ShowHelp"))));
            // 
            // linkEndoTherm
            // 
            resources.ApplyResources(this.linkEndoTherm, "linkEndoTherm");
            this.linkEndoTherm.LinkColor = System.Drawing.Color.LightSteelBlue;
            this.linkEndoTherm.Name = "linkEndoTherm";
            this.hlpWizard.SetShowHelp(this.linkEndoTherm, ((bool)(resources.GetObject("linkEndoTherm.ShowHelp"))));
            this.linkEndoTherm.TabStop = true;
            this.linkEndoTherm.UseCompatibleTextRendering = true;
            // 
            // lblThermElseDescr
            // 
            resources.ApplyResources(this.lblThermElseDescr, "lblThermElseDescr");
            this.lblThermElseDescr.ForeColor = System.Drawing.Color.White;
            this.lblThermElseDescr.Name = "lblThermElseDescr";
            this.hlpWizard.SetShowHelp(this.lblThermElseDescr, ((bool)(resources.GetObject("lblThermElseDescr.ShowHelp"))));
            // 
            // lblThermRectal
            // 
            resources.ApplyResources(this.lblThermRectal, "lblThermRectal");
            this.lblThermRectal.ForeColor = System.Drawing.Color.White;
            this.lblThermRectal.Name = "lblThermRectal";
            this.hlpWizard.SetShowHelp(this.lblThermRectal, ((bool)(resources.GetObject("lblThermRectal.ShowHelp"))));
            // 
            // lblNoCyclusNow
            // 
            this.tlMesurement.SetColumnSpan(this.lblNoCyclusNow, 2);
            resources.ApplyResources(this.lblNoCyclusNow, "lblNoCyclusNow");
            this.lblNoCyclusNow.ForeColor = System.Drawing.Color.Khaki;
            this.lblNoCyclusNow.Name = "lblNoCyclusNow";
            this.hlpWizard.SetShowHelp(this.lblNoCyclusNow, ((bool)(resources.GetObject("lblNoCyclusNow.ShowHelp"))));
            // 
            // lblThermElse
            // 
            resources.ApplyResources(this.lblThermElse, "lblThermElse");
            this.lblThermElse.ForeColor = System.Drawing.Color.White;
            this.lblThermElse.Name = "lblThermElse";
            this.hlpWizard.SetShowHelp(this.lblThermElse, ((bool)(resources.GetObject("lblThermElse.ShowHelp"))));
            // 
            // cboType
            // 
            this.errWizard.SetError(this.cboType, resources.GetString("cboType.Error"));
            this.cboType.FormattingEnabled = true;
            this.hlpWizard.SetHelpKeyword(this.cboType, resources.GetString("cboType.HelpKeyword"));
            this.cboType.Items.AddRange(new object[] {
            resources.GetString("cboType.Items"),
            resources.GetString("cboType.Items1"),
            resources.GetString("cboType.Items2"),
            resources.GetString("cboType.Items3"),
            resources.GetString("cboType.Items4")});
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.Name = "cboType";
            this.hlpWizard.SetShowHelp(this.cboType, ((bool)(resources.GetObject("cboType.ShowHelp"))));
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // tabDayCount
            // 
            this.tabDayCount.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabDayCount.Controls.Add(this.grpTemperatureBounds);
            this.tabDayCount.Controls.Add(this.chkChild);
            this.tabDayCount.Controls.Add(this.lblComment);
            this.tabDayCount.Controls.Add(this.txtComment);
            this.tabDayCount.Controls.Add(this.lbl1stDay);
            this.tabDayCount.Controls.Add(this.dtpFirstDay);
            this.tabDayCount.Controls.Add(this.lblCyclusName);
            this.tabDayCount.Controls.Add(this.txtID);
            this.tabDayCount.Controls.Add(this.nudNoOfDays);
            this.tabDayCount.Controls.Add(this.lblCyclusDayCount);
            this.tabDayCount.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabDayCount, "tabDayCount");
            this.tabDayCount.Name = "tabDayCount";
            this.hlpWizard.SetShowHelp(this.tabDayCount, ((bool)(resources.GetObject("tabDayCount.ShowHelp"))));
            // 
            // grpTemperatureBounds
            // 
            this.grpTemperatureBounds.Controls.Add(this.chkAutoMax);
            this.grpTemperatureBounds.Controls.Add(this.nudLowTemp);
            this.grpTemperatureBounds.Controls.Add(this.lblTempMax);
            this.grpTemperatureBounds.Controls.Add(this.nudHighTemp);
            this.grpTemperatureBounds.Controls.Add(this.lblTempMin);
            this.grpTemperatureBounds.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.grpTemperatureBounds, "grpTemperatureBounds");
            this.grpTemperatureBounds.Name = "grpTemperatureBounds";
            this.hlpWizard.SetShowHelp(this.grpTemperatureBounds, ((bool)(resources.GetObject("grpTemperatureBounds.ShowHelp"))));
            this.grpTemperatureBounds.TabStop = false;
            // 
            // chkAutoMax
            // 
            this.hlpWizard.SetHelpString(this.chkAutoMax, resources.GetString("chkAutoMax.HelpString"));
            resources.ApplyResources(this.chkAutoMax, "chkAutoMax");
            this.chkAutoMax.Name = "chkAutoMax";
            this.hlpWizard.SetShowHelp(this.chkAutoMax, ((bool)(resources.GetObject("chkAutoMax.ShowHelp"))));
            this.chkAutoMax.UseVisualStyleBackColor = true;
            this.chkAutoMax.CheckedChanged += new System.EventHandler(this.chkAutoMax_CheckedChanged);
            // 
            // nudLowTemp
            // 
            this.nudLowTemp.DecimalPlaces = 1;
            this.errWizard.SetError(this.nudLowTemp, resources.GetString("nudLowTemp.Error"));
            this.hlpWizard.SetHelpString(this.nudLowTemp, resources.GetString("nudLowTemp.HelpString"));
            this.nudLowTemp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.nudLowTemp, "nudLowTemp");
            this.nudLowTemp.Name = "nudLowTemp";
            this.hlpWizard.SetShowHelp(this.nudLowTemp, ((bool)(resources.GetObject("nudLowTemp.ShowHelp"))));
            this.nudLowTemp.Value = new decimal(new int[] { 355, 0, 0, 65536 });
            this.nudLowTemp.ValueChanged += new System.EventHandler(this.nudTemp_ValueChanged);
            // 
            // lblTempMax
            // 
            resources.ApplyResources(this.lblTempMax, "lblTempMax");
            this.lblTempMax.Name = "lblTempMax";
            this.hlpWizard.SetShowHelp(this.lblTempMax, ((bool)(resources.GetObject("lblTempMax.ShowHelp"))));
            // 
            // nudHighTemp
            // 
            this.nudHighTemp.DecimalPlaces = 1;
            this.errWizard.SetError(this.nudHighTemp, resources.GetString("nudHighTemp.Error"));
            this.hlpWizard.SetHelpString(this.nudHighTemp, resources.GetString("nudHighTemp.HelpString"));
            this.nudHighTemp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.nudHighTemp, "nudHighTemp");
            this.nudHighTemp.Name = "nudHighTemp";
            this.hlpWizard.SetShowHelp(this.nudHighTemp, ((bool)(resources.GetObject("nudHighTemp.ShowHelp"))));
            this.nudHighTemp.Value = new decimal(new int[] { 370, 0, 0, 65536 });
            this.nudHighTemp.ValueChanged += new System.EventHandler(this.nudTemp_ValueChanged);
            // 
            // lblTempMin
            // 
            resources.ApplyResources(this.lblTempMin, "lblTempMin");
            this.lblTempMin.Name = "lblTempMin";
            this.hlpWizard.SetShowHelp(this.lblTempMin, ((bool)(resources.GetObject("lblTempMin.ShowHelp"))));
            // 
            // chkChild
            // 
            resources.ApplyResources(this.chkChild, "chkChild");
            this.hlpWizard.SetHelpString(this.chkChild, resources.GetString("chkChild.HelpString"));
            this.chkChild.Name = "chkChild";
            this.hlpWizard.SetShowHelp(this.chkChild, ((bool)(resources.GetObject("chkChild.ShowHelp"))));
            this.chkChild.UseVisualStyleBackColor = true;
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            this.hlpWizard.SetShowHelp(this.lblComment, ((bool)(resources.GetObject("lblComment.ShowHelp"))));
            // 
            // txtComment
            // 
            this.hlpWizard.SetHelpString(this.txtComment, resources.GetString("txtComment.HelpString"));
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            this.hlpWizard.SetShowHelp(this.txtComment, ((bool)(resources.GetObject("txtComment.ShowHelp"))));
            // 
            // lbl1stDay
            // 
            resources.ApplyResources(this.lbl1stDay, "lbl1stDay");
            this.lbl1stDay.Name = "lbl1stDay";
            this.hlpWizard.SetShowHelp(this.lbl1stDay, ((bool)(resources.GetObject("lbl1stDay.ShowHelp"))));
            // 
            // dtpFirstDay
            // 
            this.hlpWizard.SetHelpString(this.dtpFirstDay, resources.GetString("dtpFirstDay.HelpString"));
            resources.ApplyResources(this.dtpFirstDay, "dtpFirstDay");
            this.dtpFirstDay.Name = "dtpFirstDay";
            this.hlpWizard.SetShowHelp(this.dtpFirstDay, ((bool)(resources.GetObject("dtpFirstDay.ShowHelp"))));
            // 
            // lblCyclusName
            // 
            resources.ApplyResources(this.lblCyclusName, "lblCyclusName");
            this.lblCyclusName.Name = "lblCyclusName";
            this.hlpWizard.SetShowHelp(this.lblCyclusName, ((bool)(resources.GetObject("lblCyclusName.ShowHelp"))));
            // 
            // txtID
            // 
            this.hlpWizard.SetHelpString(this.txtID, resources.GetString("txtID.HelpString"));
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.Name = "txtID";
            this.hlpWizard.SetShowHelp(this.txtID, ((bool)(resources.GetObject("txtID.ShowHelp"))));
            // 
            // nudNoOfDays
            // 
            this.hlpWizard.SetHelpString(this.nudNoOfDays, resources.GetString("nudNoOfDays.HelpString"));
            resources.ApplyResources(this.nudNoOfDays, "nudNoOfDays");
            this.nudNoOfDays.Name = "nudNoOfDays";
            this.hlpWizard.SetShowHelp(this.nudNoOfDays, ((bool)(resources.GetObject("nudNoOfDays.ShowHelp"))));
            this.nudNoOfDays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblCyclusDayCount
            // 
            resources.ApplyResources(this.lblCyclusDayCount, "lblCyclusDayCount");
            this.lblCyclusDayCount.Name = "lblCyclusDayCount";
            this.hlpWizard.SetShowHelp(this.lblCyclusDayCount, ((bool)(resources.GetObject("lblCyclusDayCount.ShowHelp"))));
            // 
            // tabSyrevikSettings
            // 
            this.tabSyrevikSettings.BackColor = System.Drawing.Color.RoyalBlue;
            this.tabSyrevikSettings.Controls.Add(this.groupBox1);
            this.tabSyrevikSettings.Controls.Add(this.grpSyrevik);
            this.tabSyrevikSettings.Controls.Add(this.lblSettingsStart);
            this.tabSyrevikSettings.Controls.Add(this.lstSettings);
            this.tabSyrevikSettings.Controls.Add(this.lblSyrevikSettings);
            this.tabSyrevikSettings.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabSyrevikSettings, "tabSyrevikSettings");
            this.tabSyrevikSettings.Name = "tabSyrevikSettings";
            this.hlpWizard.SetShowHelp(this.tabSyrevikSettings, ((bool)(resources.GetObject("tabSyrevikSettings.ShowHelp"))));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMesszeit);
            this.groupBox1.Controls.Add(this.dtpTimeOfTemp);
            this.groupBox1.Controls.Add(this.lblTimeOfTempT);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.hlpWizard.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // lblMesszeit
            // 
            resources.ApplyResources(this.lblMesszeit, "lblMesszeit");
            this.lblMesszeit.Name = "lblMesszeit";
            this.hlpWizard.SetShowHelp(this.lblMesszeit, ((bool)(resources.GetObject("lblMesszeit.ShowHelp"))));
            // 
            // dtpTimeOfTemp
            // 
            this.dtpTimeOfTemp.CalendarMonthBackground = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.dtpTimeOfTemp, "dtpTimeOfTemp");
            this.errWizard.SetError(this.dtpTimeOfTemp, resources.GetString("dtpTimeOfTemp.Error"));
            this.dtpTimeOfTemp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.hlpWizard.SetHelpString(this.dtpTimeOfTemp, resources.GetString("dtpTimeOfTemp.HelpString"));
            this.dtpTimeOfTemp.Name = "dtpTimeOfTemp";
            this.hlpWizard.SetShowHelp(this.dtpTimeOfTemp, ((bool)(resources.GetObject("dtpTimeOfTemp.ShowHelp"))));
            this.dtpTimeOfTemp.ShowUpDown = true;
            this.dtpTimeOfTemp.Value = new System.DateTime(2013, 11, 28, 6, 30, 0, 0);
            this.dtpTimeOfTemp.ValueChanged += new System.EventHandler(this.dtpTimeOfTemp_ValueChanged);
            // 
            // lblTimeOfTempT
            // 
            resources.ApplyResources(this.lblTimeOfTempT, "lblTimeOfTempT");
            this.lblTimeOfTempT.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblTimeOfTempT.Name = "lblTimeOfTempT";
            this.hlpWizard.SetShowHelp(this.lblTimeOfTempT, ((bool)(resources.GetObject("lblTimeOfTempT.ShowHelp"))));
            // 
            // grpSyrevik
            // 
            this.grpSyrevik.Controls.Add(this.label1);
            this.grpSyrevik.Controls.Add(this.lblStartAt);
            this.grpSyrevik.Controls.Add(this.txtVortag);
            this.grpSyrevik.Controls.Add(this.label6);
            this.grpSyrevik.Controls.Add(this.lblInterpretationAb);
            this.grpSyrevik.Controls.Add(this.dtpZStart);
            this.grpSyrevik.Controls.Add(this.dtpZStop);
            this.grpSyrevik.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.grpSyrevik, "grpSyrevik");
            this.grpSyrevik.Name = "grpSyrevik";
            this.hlpWizard.SetShowHelp(this.grpSyrevik, ((bool)(resources.GetObject("grpSyrevik.ShowHelp"))));
            this.grpSyrevik.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.hlpWizard.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // lblStartAt
            // 
            resources.ApplyResources(this.lblStartAt, "lblStartAt");
            this.lblStartAt.Name = "lblStartAt";
            this.hlpWizard.SetShowHelp(this.lblStartAt, ((bool)(resources.GetObject("lblStartAt.ShowHelp"))));
            // 
            // txtVortag
            // 
            this.txtVortag.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.txtVortag, "txtVortag");
            this.txtVortag.Name = "txtVortag";
            this.hlpWizard.SetShowHelp(this.txtVortag, ((bool)(resources.GetObject("txtVortag.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label6.Name = "label6";
            this.hlpWizard.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // lblInterpretationAb
            // 
            this.lblInterpretationAb.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.lblInterpretationAb, "lblInterpretationAb");
            this.lblInterpretationAb.Name = "lblInterpretationAb";
            this.hlpWizard.SetShowHelp(this.lblInterpretationAb, ((bool)(resources.GetObject("lblInterpretationAb.ShowHelp"))));
            // 
            // dtpZStart
            // 
            this.dtpZStart.CalendarMonthBackground = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.dtpZStart, "dtpZStart");
            this.dtpZStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.hlpWizard.SetHelpString(this.dtpZStart, resources.GetString("dtpZStart.HelpString"));
            this.dtpZStart.Name = "dtpZStart";
            this.hlpWizard.SetShowHelp(this.dtpZStart, ((bool)(resources.GetObject("dtpZStart.ShowHelp"))));
            this.dtpZStart.ShowUpDown = true;
            this.dtpZStart.Value = new System.DateTime(2013, 11, 28, 23, 0, 0, 0);
            this.dtpZStart.ValueChanged += new System.EventHandler(this.dtpZStart_ValueChanged);
            // 
            // dtpZStop
            // 
            this.dtpZStop.CalendarMonthBackground = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.dtpZStop, "dtpZStop");
            this.errWizard.SetError(this.dtpZStop, resources.GetString("dtpZStop.Error"));
            this.dtpZStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.hlpWizard.SetHelpString(this.dtpZStop, resources.GetString("dtpZStop.HelpString"));
            this.dtpZStop.Name = "dtpZStop";
            this.hlpWizard.SetShowHelp(this.dtpZStop, ((bool)(resources.GetObject("dtpZStop.ShowHelp"))));
            this.dtpZStop.ShowUpDown = true;
            this.dtpZStop.Value = new System.DateTime(2013, 11, 28, 8, 0, 0, 0);
            this.dtpZStop.ValueChanged += new System.EventHandler(this.dtpZStop_ValueChanged);
            // 
            // lblSettingsStart
            // 
            this.lblSettingsStart.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.lblSettingsStart, "lblSettingsStart");
            this.lblSettingsStart.Name = "lblSettingsStart";
            this.hlpWizard.SetShowHelp(this.lblSettingsStart, ((bool)(resources.GetObject("lblSettingsStart.ShowHelp"))));
            // 
            // lstSettings
            // 
            this.lstSettings.BackColor = System.Drawing.Color.RoyalBlue;
            this.lstSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstSettings.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lstSettings.FormattingEnabled = true;
            this.lstSettings.Items.AddRange(new object[] {
            resources.GetString("lstSettings.Items"),
            resources.GetString("lstSettings.Items1"),
            resources.GetString("lstSettings.Items2")});
            resources.ApplyResources(this.lstSettings, "lstSettings");
            this.lstSettings.Name = "lstSettings";
            this.hlpWizard.SetShowHelp(this.lstSettings, ((bool)(resources.GetObject("lstSettings.ShowHelp"))));
            // 
            // lblSyrevikSettings
            // 
            resources.ApplyResources(this.lblSyrevikSettings, "lblSyrevikSettings");
            this.lblSyrevikSettings.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblSyrevikSettings.Name = "lblSyrevikSettings";
            this.hlpWizard.SetShowHelp(this.lblSyrevikSettings, ((bool)(resources.GetObject("lblSyrevikSettings.ShowHelp"))));
            // 
            // cmdPrev
            // 
            this.hlpWizard.SetHelpString(this.cmdPrev, resources.GetString("cmdPrev.HelpString"));
            resources.ApplyResources(this.cmdPrev, "cmdPrev");
            this.cmdPrev.Name = "cmdPrev";
            this.hlpWizard.SetShowHelp(this.cmdPrev, ((bool)(resources.GetObject("cmdPrev.ShowHelp"))));
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdNext
            // 
            this.hlpWizard.SetHelpString(this.cmdNext, resources.GetString("cmdNext.HelpString"));
            resources.ApplyResources(this.cmdNext, "cmdNext");
            this.cmdNext.Name = "cmdNext";
            this.hlpWizard.SetShowHelp(this.cmdNext, ((bool)(resources.GetObject("cmdNext.ShowHelp"))));
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.hlpWizard.SetHelpString(this.cmdCancel, resources.GetString("cmdCancel.HelpString"));
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.hlpWizard.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // errWizard
            // 
            this.errWizard.ContainerControl = this;
            // 
            // cmdButtonOnly
            // 
            this.hlpWizard.SetHelpString(this.cmdButtonOnly, resources.GetString("cmdButtonOnly.HelpString"));
            resources.ApplyResources(this.cmdButtonOnly, "cmdButtonOnly");
            this.cmdButtonOnly.Name = "cmdButtonOnly";
            this.hlpWizard.SetShowHelp(this.cmdButtonOnly, ((bool)(resources.GetObject("cmdButtonOnly.ShowHelp"))));
            this.cmdButtonOnly.Tag = "";
            this.cmdButtonOnly.UseVisualStyleBackColor = true;
            this.cmdButtonOnly.Click += new System.EventHandler(this.cmdButtonOnly_Click);
            // 
            // cmdFirstSteps
            // 
            this.hlpWizard.SetHelpString(this.cmdFirstSteps, resources.GetString("cmdFirstSteps.HelpString"));
            resources.ApplyResources(this.cmdFirstSteps, "cmdFirstSteps");
            this.cmdFirstSteps.Name = "cmdFirstSteps";
            this.hlpWizard.SetShowHelp(this.cmdFirstSteps, ((bool)(resources.GetObject("cmdFirstSteps.ShowHelp"))));
            this.cmdFirstSteps.UseVisualStyleBackColor = true;
            this.cmdFirstSteps.Click += new System.EventHandler(this.cmdFirstSteps_Click);
            // 
            // FrmStartWizard
            // 
            this.AcceptButton = this.cmdNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.cmdFirstSteps);
            this.Controls.Add(this.cmdButtonOnly);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdPrev);
            this.Controls.Add(this.tabWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.hlpWizard.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.hlpWizard.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStartWizard";
            this.hlpWizard.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmStartWizard_Load);
            this.tabWizard.ResumeLayout(false);
            this.tabMesurement.ResumeLayout(false);
            this.tabMesurement.PerformLayout();
            this.tlMesurement.ResumeLayout(false);
            this.tlMesurement.PerformLayout();
            this.tabDayCount.ResumeLayout(false);
            this.tabDayCount.PerformLayout();
            this.grpTemperatureBounds.ResumeLayout(false);
            this.grpTemperatureBounds.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfDays)).EndInit();
            this.tabSyrevikSettings.ResumeLayout(false);
            this.tabSyrevikSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSyrevik.ResumeLayout(false);
            this.grpSyrevik.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errWizard)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabWizard;
        private System.Windows.Forms.TabPage tabMesurement;
        private System.Windows.Forms.TabPage tabDayCount;
        private System.Windows.Forms.Button cmdPrev;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.TableLayoutPanel tlMesurement;
        private System.Windows.Forms.Label lblMesurementETSyrevik;
        private System.Windows.Forms.Label lblThermVaginal;
        private System.Windows.Forms.Label lblThermElse;
        private System.Windows.Forms.Label lblETSyrevikDescr;
        private System.Windows.Forms.Label lblOption;
        private System.Windows.Forms.Label lblChoice;
        private System.Windows.Forms.Label lblThermOral;
        private System.Windows.Forms.Label lblThermRectal;
        private System.Windows.Forms.Label lblOtherThermHelp;
        private System.Windows.Forms.Label lblThermVaginalDescr;
        private System.Windows.Forms.Label lblThermOralDescr;
        private System.Windows.Forms.Label lblThermRectalDescr;
        private System.Windows.Forms.LinkLabel linkEndoTherm;
        private System.Windows.Forms.Label lblThermElseDescr;
        private System.Windows.Forms.Label lblSelectTherm;
        private System.Windows.Forms.Label lblCyclusName;
        private System.Windows.Forms.Label lblCyclusDayCount;
        private System.Windows.Forms.Label lblTempMax;
        private System.Windows.Forms.Label lblTempMin;
        private System.Windows.Forms.TabPage tabSyrevikSettings;
        private System.Windows.Forms.Label lblSyrevikSettings;
        private System.Windows.Forms.ListBox lstSettings;
        private System.Windows.Forms.Label lblSettingsStart;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ErrorProvider errWizard;
        private System.Windows.Forms.Label lbl1stDay;
        public System.Windows.Forms.CheckBox chkChild;
        private System.Windows.Forms.Label lblComment;
        public System.Windows.Forms.TextBox txtComment;
        public System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.NumericUpDown nudNoOfDays;
        public System.Windows.Forms.TextBox txtID;
        public System.Windows.Forms.NumericUpDown nudLowTemp;
        public System.Windows.Forms.NumericUpDown nudHighTemp;
        public System.Windows.Forms.DateTimePicker dtpFirstDay;
        private System.Windows.Forms.GroupBox grpSyrevik;
        private System.Windows.Forms.Label txtVortag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblInterpretationAb;
        public System.Windows.Forms.DateTimePicker dtpZStart;
        public System.Windows.Forms.DateTimePicker dtpZStop;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.DateTimePicker dtpTimeOfTemp;
        private System.Windows.Forms.Label lblTimeOfTempT;
        private System.Windows.Forms.Label lblStartAt;
        private System.Windows.Forms.Label lblMesszeit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNoCyclusNow;
        private System.Windows.Forms.Button cmdButtonOnly;
        public System.Windows.Forms.CheckBox chkAutoMax;
        private System.Windows.Forms.GroupBox grpTemperatureBounds;
        private System.Windows.Forms.Button cmdFirstSteps;
        public System.Windows.Forms.HelpProvider hlpWizard;
    }
}
