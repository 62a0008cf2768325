namespace Syrevik.UI.Forms
{
    partial class FrmDisplayiButtonData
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

        private void InitializeComponent()
        {
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            this.chtiButton = new Dundas.Charting.WinControl.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chtiButton)).BeginInit();
            this.SuspendLayout();
            // 
            // chtiButton
            // 
            this.chtiButton.BackColor = System.Drawing.Color.AliceBlue;
            chartArea1.AxisX.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisX.LabelStyle.Format = "t";
            chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Days;
            chartArea1.AxisX.MinorGrid.Disabled = false;
            chartArea1.AxisX.MinorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Hours;
            chartArea1.AxisY.MinorGrid.Disabled = false;
            chartArea1.AxisY.MinorGrid.Interval = 0.1;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.StartFromZero = false;
            chartArea1.BackColor = System.Drawing.Color.Azure;
            chartArea1.CursorX.UserEnabled = true;
            chartArea1.CursorX.UserSelection = true;
            chartArea1.CursorY.UserEnabled = true;
            chartArea1.CursorY.UserSelection = true;
            chartArea1.Name = "Default";
            this.chtiButton.ChartAreas.Add(chartArea1);
            this.chtiButton.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Default";
            this.chtiButton.Legends.Add(legend1);
            this.chtiButton.Location = new System.Drawing.Point(0, 0);
            this.chtiButton.Name = "chtiButton";
            series1.ChartType = "Line";
            series1.Name = "Default";
            series1.Palette = Dundas.Charting.WinControl.ChartColorPalette.SeaGreen;
            this.chtiButton.Series.Add(series1);
            this.chtiButton.Size = new System.Drawing.Size(547, 390);
            this.chtiButton.TabIndex = 0;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            title1.Position.Auto = false;
            title1.Position.Height = 5.169504F;
            title1.Position.Width = 94F;
            title1.Position.X = 3F;
            title1.Text = "Gemessene Temperaturen";
            this.chtiButton.Titles.Add(title1);
            // 
            // FrmDisplayiButtonData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 390);
            this.Controls.Add(this.chtiButton);
            this.Name = "FrmDisplayiButtonData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "iButton Daten";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDisplayiButtonData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chtiButton)).EndInit();
            this.ResumeLayout(false);
        }

        private Dundas.Charting.WinControl.Chart chtiButton;
    }
}
