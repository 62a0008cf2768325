/*
 * Tool window holding a line chart whose Y axis is fixed to the range 36 to 38 in 0.2 steps and
 * whose X axis shows time labels every 2 hours. Its controls are public so other classes can fill
 * the chart and use the context menu with its three selection items.
 */
using System.Windows.Forms;

using Syrevik.Utils;
using Syrevik.Model;

namespace Syrevik.UI.Forms
{
	/// <summary>
	/// Summary description for FrmNightTemps.
	/// </summary>
	public class FrmNightTemps : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;

        public Dundas.Charting.WinControl.Chart chtNightTemps;
        public System.Windows.Forms.ContextMenuStrip mnuTempSelect;
        public System.Windows.Forms.ToolStripComboBox cboTempSelect;
        private System.Windows.Forms.ToolStripMenuItem mnuDescription;
        private System.Windows.Forms.ToolStripSeparator mnuLinie;
        public System.Windows.Forms.ToolStripMenuItem mnuSelectTempManual;
        public System.Windows.Forms.ToolStripMenuItem mnuSelectTempSyrevik;
        public System.Windows.Forms.ToolStripMenuItem mnuSelectTempMesszeit;

        public FrmNightTemps()
		{
			InitializeComponent();
		}

    /// <summary>
    /// Runs on every opening, so a change to Globals.rowVisible takes effect the next time the menu
    /// opens; each item reads the entry whose index is the ChartRow value cast to int.
    /// </summary>
    private void mnuTempSelect_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
            mnuSelectTempManual.Visible = Globals.rowVisible[(int)ChartRow.Manual];
            mnuSelectTempSyrevik.Visible = Globals.rowVisible[(int)ChartRow.Syrevik];
            mnuSelectTempMesszeit.Visible = Globals.rowVisible[(int)ChartRow.Messzeit];
    }
    #region Vom Designer generierter Code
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNightTemps));
      Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
      Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
      Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
      this.chtNightTemps = new Dundas.Charting.WinControl.Chart();
      this.mnuTempSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuDescription = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLinie = new System.Windows.Forms.ToolStripSeparator();
      this.mnuSelectTempManual = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSelectTempMesszeit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSelectTempSyrevik = new System.Windows.Forms.ToolStripMenuItem();
      this.cboTempSelect = new System.Windows.Forms.ToolStripComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.chtNightTemps)).BeginInit();
      this.mnuTempSelect.SuspendLayout();
      this.SuspendLayout();
      // 
      // chtNightTemps
      // 
      resources.ApplyResources(this.chtNightTemps, "chtNightTemps");
      this.chtNightTemps.BackColor = System.Drawing.Color.RoyalBlue;
      this.chtNightTemps.BorderSkin.PageColor = System.Drawing.Color.Azure;
      chartArea1.AxisX.Interval = 2;
      chartArea1.AxisX.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
      chartArea1.AxisX.LabelsAutoFit = false;
      chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      chartArea1.AxisX.LabelStyle.FontColor = System.Drawing.Color.White;
      chartArea1.AxisX.LabelStyle.Format = "t";
      chartArea1.AxisX.LineColor = System.Drawing.Color.White;
      chartArea1.AxisX.MajorGrid.Interval = 2;
      chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
      chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.RoyalBlue;
      chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
      chartArea1.AxisX.Margin = false;
      chartArea1.AxisX.MinorGrid.Interval = 1;
      chartArea1.AxisX.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
      chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea1.AxisX.MinorGrid.LineStyle = Dundas.Charting.WinControl.ChartDashStyle.Dash;
      chartArea1.AxisX.StartFromZero = false;
      chartArea1.AxisY.Interval = 0.2;
      chartArea1.AxisY.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
      chartArea1.AxisY.LabelStyle.FontColor = System.Drawing.Color.White;
      chartArea1.AxisY.MajorGrid.Interval = 0.2;
      chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.RoyalBlue;
      chartArea1.AxisY.MajorTickMark.Interval = 0.1;
      chartArea1.AxisY.Maximum = 38D;
      chartArea1.AxisY.Minimum = 36D;
      chartArea1.AxisY.MinorGrid.Disabled = false;
      chartArea1.AxisY.MinorGrid.Interval = 0.1;
      chartArea1.AxisY.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Number;
      chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
      chartArea1.BackColor = System.Drawing.Color.Azure;
      chartArea1.Name = "Default";
      this.chtNightTemps.ChartAreas.Add(chartArea1);
      legend1.DockToChartArea = "Default";
      legend1.Enabled = false;
      legend1.Name = "Default";
      this.chtNightTemps.Legends.Add(legend1);
      this.chtNightTemps.Name = "chtNightTemps";
      this.chtNightTemps.Palette = Dundas.Charting.WinControl.ChartColorPalette.None;
      series1.BorderColor = System.Drawing.Color.Azure;
      series1.ChartType = "Line";
      series1.Color = System.Drawing.Color.FromArgb(0, 192, 0);
      series1.MarkerColor = System.Drawing.Color.FromArgb(0, 192, 0);
      series1.MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Circle;
      series1.Name = "Default";
      this.chtNightTemps.Series.Add(series1);
      // 
      // mnuTempSelect
      // 
      resources.ApplyResources(this.mnuTempSelect, "mnuTempSelect");
      this.mnuTempSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDescription,
            this.mnuLinie,
            this.mnuSelectTempManual,
            this.mnuSelectTempMesszeit,
            this.mnuSelectTempSyrevik});
      this.mnuTempSelect.Name = "mnuTempSelect";
      this.mnuTempSelect.Opening += new System.ComponentModel.CancelEventHandler(this.mnuTempSelect_Opening);
      // 
      // mnuDescription
      // 
      resources.ApplyResources(this.mnuDescription, "mnuDescription");
      this.mnuDescription.Name = "mnuDescription";
      // 
      // mnuLinie
      // 
      resources.ApplyResources(this.mnuLinie, "mnuLinie");
      this.mnuLinie.Name = "mnuLinie";
      // 
      // mnuSelectTempManual
      // 
      resources.ApplyResources(this.mnuSelectTempManual, "mnuSelectTempManual");
      this.mnuSelectTempManual.Name = "mnuSelectTempManual";
      this.mnuSelectTempManual.Tag = "Manual";
      // 
      // mnuSelectTempMesszeit
      // 
      resources.ApplyResources(this.mnuSelectTempMesszeit, "mnuSelectTempMesszeit");
      this.mnuSelectTempMesszeit.Name = "mnuSelectTempMesszeit";
      this.mnuSelectTempMesszeit.Tag = "Messzeit";
      // 
      // mnuSelectTempSyrevik
      // 
      resources.ApplyResources(this.mnuSelectTempSyrevik, "mnuSelectTempSyrevik");
      this.mnuSelectTempSyrevik.Name = "mnuSelectTempSyrevik";
      this.mnuSelectTempSyrevik.Tag = "Syrevik";
      // 
      // cboTempSelect
      // 
      resources.ApplyResources(this.cboTempSelect, "cboTempSelect");
      this.cboTempSelect.Items.AddRange(new object[] {
            resources.GetString("cboTempSelect.Items"),
            resources.GetString("cboTempSelect.Items1"),
            resources.GetString("cboTempSelect.Items2"),
            resources.GetString("cboTempSelect.Items3")});
      this.cboTempSelect.Name = "cboTempSelect";
      // 
      // FrmNightTemps
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.chtNightTemps);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmNightTemps";
      ((System.ComponentModel.ISupportInitialize)(this.chtNightTemps)).EndInit();
      this.mnuTempSelect.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
