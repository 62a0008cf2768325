namespace Syrevik.UI.Forms
{
    partial class FrmStatusTemps
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatusTemps));
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.LegendItem legendItem1 = new Dundas.Charting.WinControl.LegendItem();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            this.chtTemps = new Dundas.Charting.WinControl.Chart();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.mnuStatusExports = new System.Windows.Forms.MenuStrip();
            this.mnuStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.chtTemps)).BeginInit();
            this.mnuStatusExports.SuspendLayout();
            this.SuspendLayout();
            // 
            // chtTemps
            // 
            this.chtTemps.BackColor = System.Drawing.Color.RoyalBlue;
            this.chtTemps.BorderSkin.PageColor = System.Drawing.Color.Azure;
            chartArea1.AxisX.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Days;
            chartArea1.AxisX.LabelsAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.FontAngle = -20;
            chartArea1.AxisX.LabelStyle.FontColor = System.Drawing.Color.White;
            chartArea1.AxisX.LabelStyle.Format = "G";
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.RoyalBlue;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.Margin = false;
            chartArea1.AxisX.MinorGrid.Interval = 1D;
            chartArea1.AxisX.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineStyle = Dundas.Charting.WinControl.ChartDashStyle.Dash;
            chartArea1.AxisX.StartFromZero = false;
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisX.TitleColor = System.Drawing.Color.White;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.AxisY.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelStyle.FontColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Interval = 0D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.RoyalBlue;
            chartArea1.AxisY.MajorTickMark.Interval = 0D;
            chartArea1.AxisY.MinorGrid.Disabled = false;
            chartArea1.AxisY.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.StartFromZero = false;
            chartArea1.AxisY.Title = "Temperature [°C]";
            chartArea1.AxisY.TitleColor = System.Drawing.Color.White;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.BackColor = System.Drawing.Color.Azure;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.SteelBlue;
            chartArea1.CursorX.UserEnabled = true;
            chartArea1.CursorX.UserSelection = true;
            chartArea1.CursorY.SelectionColor = System.Drawing.Color.SteelBlue;
            chartArea1.CursorY.UserEnabled = true;
            chartArea1.CursorY.UserSelection = true;
            chartArea1.Name = "Default";
            this.chtTemps.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chtTemps, "chtTemps");
            legendItem1.Color = System.Drawing.Color.Navy;
            legendItem1.Name = "iButton läuft seit";
            legendItem1.Style = Dundas.Charting.WinControl.LegendImageStyle.Marker;
            legend1.CustomItems.Add(legendItem1);
            legend1.DockToChartArea = "Default";
            legend1.Name = "Default";
            this.chtTemps.Legends.Add(legend1);
            this.chtTemps.Name = "chtTemps";
            this.chtTemps.Palette = Dundas.Charting.WinControl.ChartColorPalette.None;
            series1.BorderColor = System.Drawing.Color.Azure;
            series1.ChartType = "Line";
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            series1.MarkerBorderColor = System.Drawing.Color.Navy;
            series1.MarkerColor = System.Drawing.Color.Navy;
            series1.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Circle;
            series1.Name = "Default";
            series1.ShowInLegend = false;
            this.chtTemps.Series.Add(series1);
            title1.Visible = false;
            this.chtTemps.Titles.Add(title1);
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "txt";
            resources.ApplyResources(this.dlgSave, "dlgSave");
            // 
            // mnuStatusExports
            // 
            this.mnuStatusExports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStatus});
            resources.ApplyResources(this.mnuStatusExports, "mnuStatusExports");
            this.mnuStatusExports.Name = "mnuStatusExports";
            // 
            // mnuStatus
            // 
            this.mnuStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExport,
            this.mnuFileImport,
            this.mnuFileClose});
            this.mnuStatus.Name = "mnuStatus";
            resources.ApplyResources(this.mnuStatus, "mnuStatus");
            // 
            // mnuFileExport
            // 
            this.mnuFileExport.Name = "mnuFileExport";
            resources.ApplyResources(this.mnuFileExport, "mnuFileExport");
            // 
            // mnuFileImport
            // 
            this.mnuFileImport.Name = "mnuFileImport";
            resources.ApplyResources(this.mnuFileImport, "mnuFileImport");
            // 
            // mnuFileClose
            // 
            this.mnuFileClose.Name = "mnuFileClose";
            resources.ApplyResources(this.mnuFileClose, "mnuFileClose");
            this.mnuFileClose.Click += new System.EventHandler(this.mnuFileClose_Click);
            // 
            // dlgOpen
            // 
            resources.ApplyResources(this.dlgOpen, "dlgOpen");
            // 
            // FrmStatusTemps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chtTemps);
            this.Controls.Add(this.mnuStatusExports);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MainMenuStrip = this.mnuStatusExports;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStatusTemps";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStatusTemps_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chtTemps)).EndInit();
            this.mnuStatusExports.ResumeLayout(false);
            this.mnuStatusExports.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public Dundas.Charting.WinControl.Chart chtTemps;
        public System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.MenuStrip mnuStatusExports;
        private System.Windows.Forms.ToolStripMenuItem mnuStatus;
        public System.Windows.Forms.ToolStripMenuItem mnuFileExport;
        public System.Windows.Forms.OpenFileDialog dlgOpen;
        public System.Windows.Forms.ToolStripMenuItem mnuFileClose;
        public System.Windows.Forms.ToolStripMenuItem mnuFileImport;
    }
}
