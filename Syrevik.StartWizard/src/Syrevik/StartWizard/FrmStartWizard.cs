/*
 * Runs a three-page setup dialog: the first page picks a measurement type, the second takes cycle
 * data and diagram temperature bounds, and the third takes a start/stop time window and a
 * measurement time. The Next button's caption is set whenever a page is shown, and cmdNext_Click
 * reads it to decide whether to advance or close. The dialog closes with OK after the second page
 * for any type but the first, with Yes from the third page, with Ignore from cmdButtonOnly and
 * with Cancel from cmdCancel. Load fills Globals and the pickers from stored values, and the
 * public controls expose the user's input. Several ValueChanged handlers write back to their own
 * control, so each is protected by a boolean re-entry guard.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Utils;

namespace Syrevik.StartWizard
{
    public partial class FrmStartWizard : Form
    {
        /// <summary>
        /// Re-entry guard for nudTemp_ValueChanged, which can write to the very control that raised
        /// the event.
        /// </summary>
        bool nudTempRunning;
        /// <summary>
        /// bZStopRunning, bTimeRunning and bZStartRunning below guard the three picker handlers in
        /// the same way, and each is cleared when its handler ends.
        /// </summary>
        public bool bZStopRunning;
        public bool bTimeRunning;
        public bool bZStartRunning;
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmStartWizard));
        /// <summary>
        /// Earliest allowed window start: noon on the day before the 2000-01-01 base date the
        /// pickers use. A start on this date makes txtVortag visible.
        /// </summary>
        DateTime dtVortag = new DateTime(1999, 12, 31, 12, 0, 0);
        /// <summary>
        /// Only the date of this value is used, as the target day when the window start is moved
        /// forward across midnight.
        /// </summary>
        DateTime dtMorgen = new DateTime(2000, 01, 01, 11, 0, 0);
        DateTime dt2000 = new DateTime(2000, 1, 1);

        public FrmStartWizard()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this text replaces the first item that was loaded
            // from resources.
            cboType.Items[0] = @"TalvoVik Syrevik";
        }

        private void FrmStartWizard_Load(object sender, EventArgs e)
        {
            dtpFirstDay.Value = DateTime.Now.Date;
            // The default stop time is 08:00 on the 2000-01-01 base date.
            Globals.ZStop = Reg.GetValue("RegZStop", dt2000.AddHours(8.0));
            dtpZStop.Value = dt2000 + Globals.ZStop.TimeOfDay;
            // The window is a negative offset from the stop time, so the default of -7 hours gives
            // a start of 01:00.
            var timespan = Reg.GetValue("RegZWindow", new TimeSpan(-7, 0, 0));
            dtpZStart.Value = (Globals.ZStop + timespan);
            Globals.ZWindow = timespan;
            // When ZStop lies on 2000-01-01, this differs by one tick from the value assigned
            // above, so the picker registers a change with dtpZStart already set.
            dtpZStop.Value = Globals.ZStop.AddTicks(1);
            dtpZStart.Value = Globals.ZStop + Globals.ZWindow;
            Globals.Messzeit = Reg.GetValue("RegTimeTemp", dt2000.AddHours(5.0));
            dtpTimeOfTemp.Value = Globals.Messzeit;
            // Sets the baseline that dtpZStart_ValueChanged compares against to detect a jump
            // across midnight.
            dtpZStart.Tag = dtpZStart.Value;
            // The stored value is in tenths of a degree, and a negative value means an automatic
            // maximum. For example, -376 gives dTmax = -37.6, the box shows 37.6, and chkAutoMax
            // is checked.
            nudHighTemp.Value = (decimal)Math.Abs((Globals.dTmax = Reg.GetValue("DiagramTempHigh", -376)/10d));
            nudLowTemp.Value = (decimal)(Globals.dTmin = Reg.GetValue("DiagramTempLow", 350)/10d);
            chkAutoMax.Checked = Globals.dTmax < 0;
            // Removes the errors set by the designer and by the handlers that fired while the
            // values above were being assigned.
            errWizard.Clear();
        }


        private void tabWizard_SelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                tabWizard.SuspendLayout();
                cmdPrev.Visible = true;
                // The resource caption is restored first so that an "Ok" or "Start" from an
                // earlier page does not carry over, since cmdNext_Click compares against these
                // captions.
                resources.ApplyResources(cmdNext, "cmdNext");
                tabSyrevikSettings.Enabled = true;
                switch (tabWizard.SelectedIndex)
                {
                    case 0:
                        cmdPrev.Visible = false;
                        break;
                    case 1:
                        // Any type other than the first finishes on this page, and the syrevik
                        // settings page is disabled.
                        if (cboType.SelectedIndex > 0)
                        {
                            cmdNext.Text = @"Ok";
                            tabSyrevikSettings.Enabled = false;
                        }
                        break;
                    case 2:
                        cmdNext.Text = @"Start";
                        break;
                }
                tabWizard.ResumeLayout();
            }
            catch (Exception exception)
            {
                Tracing.Write(TracingLevel.Important, "Wizard: tabWizard_Selected", exception);
            }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            errWizard.SetError(cboType, "");
            switch (cboType.SelectedIndex)
            {
                case -1:
                    errWizard.SetError(cboType, resources.GetString("cboType.Error"));
                    break;
                case 0:
                    // Shown here but hidden again only by cmdNext_Click on the first page.
                    lblNoCyclusNow.Visible = cmdButtonOnly.Visible = true;
                    break;
            }
        }

        private void nudTemp_ValueChanged(object sender, EventArgs e)
        {
            if (nudTempRunning) return;
            nudTempRunning = true;
            // Only a strictly higher maximum clears the errors. Otherwise the sender is reset to
            // the other box's value: with low 36.0 and high 37.0, raising low to 37.5 sets it back
            // to 37.0 and flags it. Equal values can remain, and cmdNext_Click accepts them
            // because it rejects only low > high.
            if (nudHighTemp.Value > nudLowTemp.Value)
            {
                errWizard.SetError(nudLowTemp, "");
                errWizard.SetError(nudHighTemp, "");
            }
            else
            {
                var nud = (NumericUpDown) sender;
                errWizard.SetError(nud, resources.GetString(nud.Name + ".Error"));
                nud.Value = nud.Name == @"nudHighTemp" ? nudLowTemp.Value : nudHighTemp.Value;
            }
            nudTempRunning = false;
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is hidden on the first page, so this runs only from the second or
                // third page.
                tabWizard.SelectTab(tabWizard.SelectedIndex - 1);
            }
            catch (Exception exception)
            {
                Tracing.Write(TracingLevel.Important, "Wizard: cmdPrev_Click", exception);
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            try
            {
                switch (tabWizard.SelectedIndex)
                {
                    case 0:
                        lblNoCyclusNow.Visible = cmdButtonOnly.Visible = (cboType.SelectedIndex == 0);
                        if (cboType.SelectedIndex == -1)
                        {
                            errWizard.SetError(cboType, resources.GetString("cboType.Error"));
                            return;
                        }
                        errWizard.Clear();
                        break;
                    case 1:
                        if (nudLowTemp.Value > nudHighTemp.Value)
                        {
                            errWizard.SetError(nudHighTemp, resources.GetString("nudHighTemp.Error"));
                            errWizard.SetError(nudLowTemp, resources.GetString("nudLowTemp.Error"));
                            return;
                        }
                        // The "Ok" caption is set by tabWizard_SelectedTabChanged only when a type
                        // other than the first is chosen.
                        if (((Button) sender).Text == @"Ok")
                        {
                            DialogResult = DialogResult.OK;
                            Hide();
                            return;
                        }
                        break;
                    case 2:
                        if (((Button) sender).Text == @"Start")
                        {
                            DialogResult = DialogResult.Yes;
                            Hide();
                            return;
                        }
                        break;
                }
                tabWizard.SelectTab(tabWizard.SelectedIndex + 1);
            }
            catch (Exception exception)
            {
                Tracing.Write(TracingLevel.Important, "Wizard: cmdNext_Click", exception);
            }
        }

        private void cmdButtonOnly_Click(object sender, EventArgs e)
        {
            Hide();
            DialogResult = DialogResult.Ignore;
        }

        private void cmdFirstSteps_Click(object sender, EventArgs e)
        {
            Utilities.FirstSteps(sender);
        }

        private void chkAutoMax_CheckedChanged(object sender, EventArgs e)
        {
            nudHighTemp.Enabled = lblTempMax.Enabled = !chkAutoMax.Checked;
        }

        private void dtpZStop_ValueChanged(object sender, EventArgs e)
        {
            if (bZStopRunning) return;
            try
            {
                bZStopRunning = true;
                // The stop time is never allowed before the start time. After any change, the
                // measurement time is checked again because its upper bound may have moved.
                if (dtpZStart.Value > dtpZStop.Value)
                {
                    dtpZStop.Value = dtpZStart.Value;
                    errWizard.SetError(dtpZStop, resources.GetString("dtpZStop.Error"));
                }
                else
                {
                    errWizard.SetError(dtpZStop, "");
                }
                // Passes nulls because the called handler does not use its arguments.
                dtpTimeOfTemp_ValueChanged(null, null);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Important, "Stop-ValueFehler in StartWizard", ex);
            }
            finally
            {
                bZStopRunning = false;
            }
        }

        private void dtpTimeOfTemp_ValueChanged(object sender, EventArgs e)
        {
            if (bTimeRunning) return;
            bTimeRunning = true;
            // Compares full DateTime values, dates included. With a start of 01:00, a stop of
            // 08:00 and a measurement time of 09:00, the value snaps back to 08:00.
            if (dtpTimeOfTemp.Value > dtpZStop.Value || dtpTimeOfTemp.Value < dtpZStart.Value)
            {
                errWizard.SetError(dtpTimeOfTemp, resources.GetString("dtpTimeOfTemp.Error"));
                dtpTimeOfTemp.Value = dtpZStop.Value;
            }
            else
            {
                errWizard.SetError(dtpTimeOfTemp, "");
            }
            bTimeRunning = false;
        }

        private void dtpZStart_ValueChanged(object sender, EventArgs e)
        {
            if (bZStartRunning) return;
            bZStartRunning = true;
            try
            {
                if (dtpZStart.Tag == null) dtpZStart.Tag = dtpZStart.Value;
                // A rise of more than two hours over the previous value is treated as a wrap past
                // midnight. For example, going from 00:30 to 23:30 on 2000-01-01 is a 23-hour
                // rise, so the value becomes 23:30 on 1999-12-31.
                if (dtpZStart.Value - (DateTime) dtpZStart.Tag > new TimeSpan(2, 0, 0))
                {
                    dtpZStart.Value = dtVortag.Date.Add(dtpZStart.Value.TimeOfDay);
                }
                // This is the reverse case: going from 23:30 to 00:30 on 1999-12-31 is a 23-hour
                // drop, so the value moves to 00:30 on 2000-01-01.
                if ((DateTime)dtpZStart.Tag - dtpZStart.Value > new TimeSpan(2, 0, 0))
                {
                    dtpZStart.Value = dtMorgen.Date.Add(dtpZStart.Value.TimeOfDay);
                }
                txtVortag.Visible = dtpZStart.Value.Date == dtVortag.Date;

                errWizard.SetError(dtpZStart, "");
                // Clamps the start into the range from dtVortag to the stop time. For example,
                // 10:00 on 1999-12-31 becomes 12:00.
                if (dtpZStart.Value < dtVortag || dtpZStart.Value > dtpZStop.Value)
                {
                    if (dtpZStart.Value < dtVortag) dtpZStart.Value = dtVortag;
                    if (dtpZStart.Value > dtpZStop.Value) dtpZStart.Value = dtpZStop.Value;
                    errWizard.SetError(dtpZStart, resources.GetString("dtpZStart.Error"));
                }
                // Stores the final value as the baseline for the next jump check.
                dtpZStart.Tag = dtpZStart.Value;
            }
            catch (Exception exception)
            {
                Tracing.Write(TracingLevel.Important,
                              "Fehler beim Kontrollieren der TZStarteinstellungen im StartWizard", exception);
            }
            finally
            {
                bZStartRunning = false;
            }
        }
    }
}
