/*
 * Sets up the day-by-day cycle grid and handles the main form's settings controls. SetRows builds
 * one column per day from a start date, then loads the row order and visibility from the registry
 * into Globals.rowOrder and Globals.rowVisible. The settings tab, the row-order menu and the
 * resize handler read those same arrays. The sampling radio buttons, the numeric rate box and the
 * stop checkbox all refresh lblOverwriteTime and feed the SampleInterval property. Several
 * handlers use bool flags so that they do not run again when they set a control value themselves.
 * Window, tab, sampling and splitter settings are written to the registry when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Syrevik.UI.Forms;
using Syrevik.Model;
using Syrevik.Utils;

using Dundas.Charting.WinControl;

namespace Syrevik.UI.Forms {
    public partial class FrmSyrevik : Form {
        #region setup Screen and Rows

        /// <summary>
        /// Rebuilds dgvCyclus with Globals.maximaleZyklusLaenge day columns starting at Datum, and
        /// one row per entry of dgvRowsStandard in the stored order. Any exception is traced and
        /// leaves the grid partly built.
        /// </summary>
        private void SetRows(DateTime Datum, int iColWidth, int iPos)
        {

            try
            {
                int rowsVisible = 0;
                dgvCyclus.Columns.Clear();
                dgvCyclus.Rows.Clear();
                dgvCyclus.Columns.Add("Header", "Header");
                // The top-left cell shows the month name and year of the start date, and column 0
                // shows its day number.
                dgvCyclus.TopLeftHeaderCell.Value = Globals.sMonth[Datum.Month - 1] + " " + Datum.Year.ToString();
                dgvCyclus.Columns[0].HeaderCell.Value = Datum.Day.ToString();
                dgvCyclus.Columns[0].Width = iColWidth;
                dgvCyclus.Columns[0].HeaderCell.ToolTipText = Globals.sWochenTage[(int)Datum.DayOfWeek] + ", der " + Datum.ToShortDateString();
                dgvCyclus.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Each pass moves Datum one day forward, so column i is i days after the start
                // date. Only columns from 1 onward get a weekday colour; column 0 keeps the
                // default.
                for (int i = 1; i < Globals.maximaleZyklusLaenge; i++)
                {
                    Datum = Datum.AddDays(1);
                    dgvCyclus.Columns.Add("T " + i.ToString(), Datum.Day.ToString());
                    dgvCyclus.Columns[i].Width = iColWidth;
                    dgvCyclus.Columns[i].HeaderCell.ToolTipText = Globals.sWochenTage[(int)Datum.DayOfWeek] + ", der " + Datum.ToShortDateString();
                    dgvCyclus.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    switch (Datum.DayOfWeek)
                    {
                        case DayOfWeek.Sunday: dgvCyclus.Columns[i].HeaderCell.Style.ForeColor = Color.Red; break;
                        case DayOfWeek.Saturday: dgvCyclus.Columns[i].HeaderCell.Style.ForeColor = Color.Brown; break;
                        default: dgvCyclus.Columns[i].HeaderCell.Style.ForeColor = Color.Blue; break;
                    }
                }
                // The defaults are the identity order (0, 1, 2, …) with all rows visible. They are
                // used when the registry holds no value.
                int[] iRow = new int[dgvRowsStandard.Length];
                bool[] bRow = new bool[dgvRowsStandard.Length];
                lvRowsOrder.BeginUpdate();
                for (int i = 0; i < dgvRowsStandard.Length; i++)
                {
                    iRow[i] = i;
                    bRow[i] = true;
                    lvRowsOrder.Items[i].Text = (string)dgvRowsStandard[i].HeaderCell.Value;
                }
                lvRowsOrder.EndUpdate();
                Globals.rowOrder = Reg.GetValue("RegOrderRows", iRow);
                Globals.rowVisible = Reg.GetValue("RegRowsVisible", bRow);
                // If the stored order has a different length from the standard row set, both
                // arrays are replaced by the defaults and saved back, so that the indexing below
                // stays in range.
                if (Globals.rowOrder.Length != dgvRowsStandard.Length)
                {
                    Reg.SetValue("RegRowsVisible", Globals.rowVisible = bRow);
                    Reg.SetValue("RegOrderRows", Globals.rowOrder = iRow);
                }

                dgvCyclus.RowHeadersWidth = iPos;
                dgvCyclus.Rows.Clear();

                for (int i = 0; i < dgvRowsStandard.Length; i++)
                {
                    // The cell gets a clone of the standard row taken at the stored position.
                    // rowOrder[i] picks which standard row fills grid row i.
                    dgvCyclus.Rows.Add(new Object[] { dgvRowsStandard[Globals.rowOrder[i]].Clone() });
                    // When the cell's text matches the ToString of a fresh empty DataGridViewRow,
                    // the cell is cleared so that this text is not displayed.
                    if (dgvCyclus.Rows[i].Cells[0].Value.ToString() == new DataGridViewRow().ToString()) dgvCyclus.Rows[i].Cells[0].Value = null;
                    dgvCyclus.Rows[i].HeaderCell.Value = dgvRowsStandard[i].HeaderCell.Value;
                    dgvCyclus.Rows[i].HeaderCell.ToolTipText = dgvRowsStandard[i].HeaderCell.ToolTipText;
                    dgvCyclus.Rows[i].ContextMenuStrip = dgvRowsStandard[i].ContextMenuStrip;
                    if (dgvCyclus.Rows[i].Visible = Globals.rowVisible[i]) rowsVisible++;
                }
                // The pre-increment adds one extra row height beside the visible rows. For
                // example, 5 visible rows of height 22 on a 400 px splitter give 400 - 6*22 - 5 =
                // 263. The next line then replaces this with the registry value, which defaults to
                // 311.
                splCyclus.SplitterDistance = splCyclus.Height - ++rowsVisible * dgvCyclus.Rows[0].Height - 5;
                splCyclus.SplitterDistance = Reg.GetValue("SplitterPos", 311);
                // For example, 40 columns of 20 px with iPos 100 give a width of 40*20 + 100 + 32
                // = 932.
                splCyclus.Width = Globals.maximaleZyklusLaenge * iColWidth + iPos + 32;
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Except, "CyclusRowsSetup", ex);
            }
        }

        #endregion

        #region Eventhandlers
        /// <summary>
        /// Saves the form state to the registry once. The flag stops a second run, since
        /// Application.Exit raises FormClosing again for open forms.
        /// </summary>
        public void FrmSyrevik_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bFrmSyrevik_Is_Closing) return;
            bFrmSyrevik_Is_Closing = true;
            // Position and size are stored only in the Normal state, so the bounds of a maximised
            // or minimised window are not saved as the restore bounds.
            if (this.WindowState == FormWindowState.Normal)
            {
                Reg.SetValue("WinLeft", Left);
                Reg.SetValue("WinTop", Top);
                Reg.SetValue("WinHight", Height);
                Reg.SetValue("WinWidth", Width);
            }
            Reg.SetValue("WinState", WindowState.ToString());
            Reg.SetValue("TabSelect", tabSelect.SelectedIndex);
            Reg.SetValue("Cyclic", chkNoStop.Checked);
            Reg.SetValue("StartMessung", timStart.Value);
            Reg.SetValue("SampleRate", SampleInterval);
            Reg.SetValue("Cyclic", chkNoStop.Checked);
            Reg.SetValue("SplitterMaster", splMasterDetail.SplitterDistance);
            Reg.SetValue("SplitterPos", splCyclus.SplitterDistance);
            this.DialogResult = DialogResult.Abort;
            Application.Exit();
        }

        /// <summary>
        /// Enables the custom-rate controls only for rbOther. It then shows in lblOverwriteTime the
        /// start time plus a fixed offset chosen by the sender's name, using a substring match on
        /// that name.
        /// </summary>
        private void rbOther_CheckedChanged(object sender, EventArgs e)
        {
            nudSampleRate.Enabled = rbOther.Checked;
            lblSelectSeconds.Enabled = rbOther.Checked;
            RadioButton rb = (RadioButton)sender;
            if (rb.Name.Contains("rb30Samples"))
            {
                lblOverwriteTime.Text = timStart.Value.AddMinutes(8192).ToString();
            }
            else if (rb.Name.Contains("rb4Samples"))
            {
                lblOverwriteTime.Text = timStart.Value.AddMinutes(61440).ToString();
            }
            else if (rb.Name.Contains("rb1Sample"))
            {
                lblOverwriteTime.Text = timStart.Value.AddDays(4096).ToString();
            }
            else if (rb.Name.Contains("rbOther"))
            {
                // For the custom rate, the label is computed from the numeric box instead of a
                // fixed offset.
                nudSampleRate_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// When continuous recording is on, shows the start time (or now, if no start time is
        /// enabled) plus 4096 sampling intervals in seconds, as a long date.
        /// </summary>
        private void chkNoStop_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoStop.Checked)
            {
                lblOverwriteTime.Visible = lblNoStop1.Visible = true;
                DateTime dtmStop = DateTime.Now;
                if (timStart.Enabled) dtmStop = timStart.Value;
                // Only the Seconds component (0 to 59) of the gap to now is added, not the total
                // seconds. For example, a 900 s interval adds 3,686,400 s, which is about 42.7
                // days.
                lblOverwriteTime.Text = dtmStop.AddSeconds(4096 * SampleInterval + (dtmStop - DateTime.Now).Seconds).ToLongDateString();
            }
            else
            {
                lblOverwriteTime.Visible = lblNoStop1.Visible = false;
            }
            // With a custom rate, this call runs last and replaces the text set above with the
            // full date and time from the numeric box.
            if (rbOther.Checked) nudSampleRate_ValueChanged(sender, e);
        }

        /// <summary>
        /// The text is the start time plus rate × 4096 seconds. For example, a rate of 60 adds
        /// 245,760 s, which is 2 days, 20 hours and 16 minutes.
        /// </summary>
        private void nudSampleRate_ValueChanged(object sender, EventArgs e)
        {
            lblOverwriteTime.Text = timStart.Value.AddSeconds((int)nudSampleRate.Value * 4096).ToString();
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke,
        /// and an InvalidAsynchronousStateException from that call is swallowed.
        /// </summary>
        public void stiButtonSetText(string text)
        {
            if (this.InvokeRequired)
            {
                try { this.Invoke(new SetTextCallback(stiButtonSetText), new object[] { text }); } 
                catch (InvalidAsynchronousStateException ex) { } 
            }
            else
            {
                // A null text does not change the button; instead it shows sbWarnings.
                if (text != null)
                {
                    this.stiButton.Text = text;
                    this.stiButton.ForeColor = Color.Black;
                    // The image list index is the numeric value of Globals.icoStatus. The APP
                    // status or an empty list shows no image.
                    if(Globals.icoStatus != Globals.icons.APP && ilStatus.Images.Count>0)
                        this.stiButton.Image = this.ilStatus.Images[(int)Globals.icoStatus];
                    else this.stiButton.Image = null;
                    this.stiButton.Invalidate();
                    // Processes pending messages so that the new text and image are painted even
                    // while the caller keeps the UI thread busy.
                    Application.DoEvents();
                }
                else sbWarnings.Visible = true;

            }
        }

        /// <summary>
        /// Shows the resource error text next to dtpZStop when the start is later than the stop. An
        /// empty string clears it.
        /// </summary>
        private void dtpZStop_ValueChanged(object sender, EventArgs e)
        {
            if (bZStopRunning) return;
            bZStopRunning = true;
            if (dtpZStart.Value > dtpZStop.Value) this.errTime.SetError(dtpZStop, this.resources.GetString("dtpZStop.Error"));
            else this.errTime.SetError(dtpZStop, "");
            bZStopRunning = false;
        }

        /// <summary>
        /// Clamps dtpTimeOfTemp to dtpZStop when it falls outside the start–stop range. The flag
        /// stops the nested ValueChanged that the clamp raises, so the error stays shown after
        /// clamping.
        /// </summary>
        private void dtpTimeOfTemp_ValueChanged(object sender, EventArgs e)
        {
            if (bTimeRunning) return;
            bTimeRunning = true;
            if (dtpTimeOfTemp.Value > dtpZStop.Value || dtpTimeOfTemp.Value < dtpZStart.Value)
            {
                this.errTime.SetError(dtpTimeOfTemp, this.resources.GetString("dtpTimeOfTemp.Error"));              
                dtpTimeOfTemp.Value = dtpZStop.Value;
            }
            else this.errTime.SetError(dtpTimeOfTemp, "");
            bTimeRunning = false;
        }

        /// <summary>
        /// txtVortag is shown only for start hours 13 to 23. A start at 12:30 has Hour 12 and keeps
        /// it hidden.
        /// </summary>
        private void dtpZStart_ValueChanged(object sender, EventArgs e)
        {
            if(bZStartRunning) return;
            bZStartRunning = true;
            txtVortag.Visible = dtpZStart.Value.Hour > 12;
            bZStartRunning = false;
        }

        /// <summary>
        /// Start date, start time and the related label are editable only when starting at a set
        /// time is chosen.
        /// </summary>
        private void rbTime_CheckedChanged(object sender, EventArgs e)
        {
            timStart.Enabled = rbTime.Checked;
            lblNoStop1.Enabled = rbTime.Checked;
            timStartTime.Enabled = rbTime.Checked;
        }
        /// <summary>
        /// The sampling interval in seconds, taken from whichever radio button is checked. It is 0
        /// if none is checked, and the custom value comes from nudSampleRate.
        /// </summary>
        public int SampleInterval
        {
            get
            {
                int iRate = 0;
                if (rb1Sample.Checked) iRate = 86400;
                if (rb4Samples.Checked) iRate = 900;
                if (rb30Samples.Checked) iRate = 120;
                if (rbOther.Checked) iRate = (int)nudSampleRate.Value;
                return iRate;
        }
            // The three preset values check their radio button. Any other value goes into
            // nudSampleRate with rbOther checked; for example, 60 gives rbOther with 60 in the
            // box.
            set
            {
                lblSelectSeconds.Enabled = nudSampleRate.Enabled = rbOther.Checked = false;
                switch (value)
                {
                    case 900: rb4Samples.Checked = true; break;
                    case 120: rb30Samples.Checked = true; break;
                    case 86400: rb1Sample.Checked = true; break;
                    default: nudSampleRate.Value = value;
                        lblSelectSeconds.Enabled = nudSampleRate.Enabled = rbOther.Checked = true; break;
                }
                // The Sensiplan label needs that option not to be excluded and an interval of at
                // most 900. So 900 shows it, while 86400 hides it.
                lblSensiplan.Visible = !optNotSensiplan.Checked & SampleInterval < 901;
            }
        }

        /// <summary>
        /// Recomputes the overwrite label after validation. The null EventArgs is passed on to
        /// nudSampleRate_ValueChanged, which does not use it.
        /// </summary>
        private void rb30Samples_Validated(object sender, EventArgs e)
        {
            this.chkNoStop_CheckedChanged(this, null);
        }

        /// <summary>
        /// The upper temperature limit can be typed in only when automatic maximum is off.
        /// </summary>
        private void chkAutoMax_CheckedChanged(object sender, EventArgs e)
        {
            nudTempHigh.Enabled = !chkAutoMax.Checked;
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.TestNewVersion(sender);
        }

        /// <summary>
        /// Swaps the selected row-order item with its upper or lower neighbour, depending on which
        /// menu item sent the event. Nothing happens at the list edges or when nothing is selected.
        /// </summary>
        private void mnuRowOrder_Click(object sender, EventArgs e)
        {
            bool bUp = ((ToolStripMenuItem)sender).Name == "mnuRowOrderUp";
            ListViewItem[] lvRow = new ListViewItem[lvRowsOrder.Items.Count];
            for (int i = 0; i < lvRow.Length; i++) { lvRow[i] = lvRowsOrder.Items[i]; }
            ListViewItem lvReplace = null;
            if (bUp)
            {
                if (indexSelected < 1) return;
                lvReplace = lvRow[indexSelected - 1];
                lvRow[indexSelected - 1] = lvRow[indexSelected];
            }
            else
            {
                if (indexSelected < 0 || indexSelected == (lvRow.Length - 1)) return;
                lvReplace = lvRow[indexSelected + 1];
                lvRow[indexSelected + 1] = lvRow[indexSelected];
            }
            lvRow[indexSelected] = lvReplace;
            lvRowsOrder.BeginUpdate();
            // The items are copied into an array and the list is cleared before they are re-added,
            // because a ListViewItem that still belongs to a list cannot be added again.
            lvRowsOrder.Items.Clear();
            for (int i = 0; i < lvRow.Length; i++) { lvRowsOrder.Items.Add(lvRow[i]); }
            lvRowsOrder.EndUpdate();
        }

        private void lvRowsOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no selection, and mnuRowOrder_Click checks for it.
            indexSelected =  (lvRowsOrder.SelectedIndices.Count > 0) ?  lvRowsOrder.SelectedIndices[0] : -1;
        }
        private void tabSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Registry values are reloaded on every tab change before the view-settings list is
            // filled.
            this.GetRegistryValues();
            switch (tabSelect.SelectedTab.Name)
            {
                default: break;
                case "tabViewSettings":
                    try
                    {
                        lvRowsOrder.BeginUpdate();
                        for (int i = 0; i < dgvRowsStandard.Length; i++)
                        {
                            // Fills item i from the standard row at the stored position: its
                            // header text, its tag, and its visibility, which is looked up by the
                            // original row index.
                            lvRowsOrder.Items[i].Text = (string)dgvRowsStandard[Globals.rowOrder[i]].HeaderCell.Value;
                            lvRowsOrder.Items[i].Tag = dgvRowsStandard[Globals.rowOrder[i]].Tag;
                            lvRowsOrder.Items[i].Checked = Globals.rowVisible[Globals.rowOrder[i]];
                        }
                        lvRowsOrder.EndUpdate();

                    }
                    catch (Exception ex)
                    {
                        Tracing.Write(TracingLevel.Except, "tabSelect:ViewSettings", ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fits the lower splitter panel to the visible rows plus one extra row height, using the
        /// same formula as SetRows. A distance outside the allowed range throws, and the empty
        /// catch leaves the splitter where it was.
        /// </summary>
        private void FrmSyrevik_Resize(object sender, EventArgs e)
        {
            int rowVisible = 0;
            foreach (bool bVisi in Globals.rowVisible) { if (bVisi) rowVisible++; }
            try
            {
                if (dgvCyclus.Rows.Count > 0)
                    splCyclus.SplitterDistance = splCyclus.Height - ++rowVisible * dgvCyclus.Rows[0].Height - 5;
            }
            catch { }
        }

        private void splMasterDetail_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        /// <summary>
        /// Resizes the right-hand tab and chart when the master/detail splitter moves. The flag
        /// stops re-entry, since changing Dock and Width can raise the event again.
        /// </summary>
        private void SetMasterDetailSplitter(object sender, EventArgs e)
        {
            if (splMasterDetailRunning) return;
            FrmSyrevik_Resize(sender, e);
            // The last handled distance is kept in SplitterDistance, so an unchanged position does
            // no layout work.
            if (SplitterDistance == splMasterDetail.SplitterDistance) return;
            splMasterDetailRunning = true;
            SplitterDistance = splMasterDetail.SplitterDistance;
            try
            { //Tabs und Darstellung der Blasen: Keine Fixierung erlauben
                splMasterDetail.FixedPanel = FixedPanel.None;
                //Fixiren des ganzen ist aber (hier) nicht möglich!
                splMasterDetail.Dock = DockStyle.Left;
                // The width is the left panel plus the full cycle grid width, using the same sum
                // as SetRows.
                splMasterDetail.Width = splMasterDetail.SplitterDistance +
                    Globals.maximaleZyklusLaenge * iColWidth + iPos + 32;
                tabSelect.Width = this.splMasterDetail.Panel2.Width - 2;
                chtCalendar.Width = this.splMasterDetail.Panel2.Width - 2;
                splMasterDetail.Dock = DockStyle.Fill;
                //Substanz: Feste Größe immer gerade da, wo es darauf ankommt
                splMasterDetail.FixedPanel = FixedPanel.Panel2;
                Reg.SetValue("SplitterMaster", splMasterDetail.SplitterDistance);

            }
            catch (Exception ex)
            { Tracing.Write(TracingLevel.Except, "splMasterDetail", ex); }
            finally { splMasterDetailRunning = false; }
        }

        /// <summary>
        /// Restores the horizontal scroll of the cycle tab that tabCyclus_Scroll recorded. -1 means
        /// nothing has been recorded yet.
        /// </summary>
        public void FrmSyrevik_Activated(object sender, EventArgs e)
        {
            if (hScroll > -1) this.tabCyclus.HorizontalScroll.Value = hScroll;
        }
        private void tabCyclus_Scroll(object sender, ScrollEventArgs e)
        {
            hScroll = this.tabCyclus.HorizontalScroll.Value;
        }

        /// <summary>
        /// Lists "version&lt;tab&gt;name" for each loaded assembly whose name starts with Syrevik.
        /// </summary>
        private void mnuHelpInfo_Click(object sender, EventArgs e)
        {
            string msg = "";
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // FullName is "Name, Version=..., ..."; sParts[1] holds the version part.
                string[] sParts = assembly.FullName.Split(',');
                if (sParts[0].StartsWith("Syrevik"))
                {
                    msg += sParts[1] + "\t" + sParts[0] + "\n";
                }
            }
            MessageBox.Show(msg);
        }

        /// <summary>
        /// Shows the Sensiplan label only when that option is not excluded and the interval is 900
        /// s or less, which is the same test the SampleInterval setter uses.
        /// </summary>
        private void SetSensiplan(object sender, EventArgs e)
        {
            if(optNotSensiplan.Checked)
            {
                lblSensiplan.Visible = false;
                return;
            }
            lblSensiplan.Visible = SampleInterval < 901;
        }

        private void lblSensiplan_VisibleChanged(object sender, EventArgs e)
        {
            // The OK picture follows the label's visibility, so every path that shows or hides the
            // label also updates it.
            pbOK.Visible = lblSensiplan.Visible;
        }

        #endregion

        private void timStartTime_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the date part of timStart and replaces its time with the one chosen in
            // timStartTime.
            timStart.Value = timStart.Value.Date.Add(timStartTime.Value.TimeOfDay);
        }

        /// <summary>
        /// Disposes the components container with the form when disposing is true, then lets the
        /// base class release the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
