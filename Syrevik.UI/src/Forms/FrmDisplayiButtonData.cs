/*
 * Draws the temperature readings of one Container41 as a line over time in the chart set up by
 * InitializeComponent. It also carries the window's position, size and state between runs through
 * Reg, reading them in the constructor and writing them back on closing.
 */
using System;
using Dundas.Charting.WinControl;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.OneWire;

namespace Syrevik.UI.Forms
{
    public partial class FrmDisplayiButtonData : Form
    {
        public FrmDisplayiButtonData(Container41 iButton)
        {
            InitializeComponent();
            // The stored state is compared as text, and the current state, Normal right after
            // InitializeComponent, is passed as the fallback, so a form with no stored value opens
            // normal.
            if (Reg.GetValue("WINiBUTTONDATASTATE", WindowState.ToString()) != FormWindowState.Normal.ToString())
            {
                WindowState = FormWindowState.Maximized;
            }
            Left = Reg.GetValue("WiniButtonDataLeft", 0);
            Top = Reg.GetValue("WINiBUTTONDATATOP", 0);
            Height = Reg.GetValue("WINiBUTTONDATAHEIGHT", 480);
            Width = Reg.GetValue("WINiBUTTONDATAWIDTH", 680);

            // With a null container the chart stays empty, but the restored layout still applies.
            if (iButton == null)
            {
                return;
            }

            DateTime missionTimeStamp = iButton.MissionTimeStamp;
            var temperatureValues = iButton.DecodeTemperature();
            var xValues = new DateTime[temperatureValues.Length];
            var sampleRate = iButton.SampleRate;
            // Readings are spaced sampleRate seconds apart from the mission time stamp: at a rate
            // of 600, reading 3 falls 1800 seconds after it.
            for (var i = 0; i < temperatureValues.Length; i++)
            {
                xValues[i] = missionTimeStamp.AddSeconds(sampleRate * i);
            }
            chtiButton.Series["Default"].Points.DataBindXY(xValues, new[] { temperatureValues });
        }

        private void FrmDisplayiButtonData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds are saved only in the normal state, so closing while maximized keeps the last
            // normal bounds for the next restore.
            if (WindowState == FormWindowState.Normal)
            {
                Reg.SetValue("WiniButtonDataLeft", Left);
                Reg.SetValue("WINiBUTTONDATATOP", Top);
                Reg.SetValue("WINiBUTTONDATAHEIGHT", Height);
                Reg.SetValue("WINiBUTTONDATAWIDTH", Width);
            }
            Reg.SetValue("WINiBUTTONDATASTATE", WindowState.ToString());
        }
    }
}
