/*
 * Redraws one cell of the cycle grid after a day value changes. CellDayChanged, subscribed by
 * DayChangedInit, reads the row and day from the event and treats the cell's Tag as its source
 * data, setting Value, colours, tooltip and sometimes a context menu from it. Menu-backed rows map
 * a numeric Tag to an item of a form menu through SetMenuData, temperature rows go through
 * DecoTemps, and the fertility row fills neighbouring day cells through SetCell. A static flag
 * blocks nested runs, and SetCell stores its last colour in Globals.oldFertilityColor, which later
 * calls reuse for an empty fertility cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Syrevik.Utils;
using Syrevik.OneWire;
using Syrevik.Model;
using Syrevik.UI.Forms;

namespace Syrevik.Presenter
{
    public static class DayChanged
    {
        #region Zyklustag bearbeiten

        /// <summary>
        /// While set, any further CellDayChanged call returns at once; the finally block clears it,
        /// so an exception never leaves it set.
        /// </summary>
        private static bool DayChangedRunning;

        /// <summary>
        /// One shared small font for all temperature cells, created once when the class is first
        /// used.
        /// </summary>
        private static readonly Font fontTemps = new Font("Arial", 6f);
        
        /// <summary>
        /// Must run before day events are to be handled; each call adds one more subscription, so a
        /// second call would make every event redraw the cell twice.
        /// </summary>
        public static void DayChangedInit()
        {
            Presenter.DayChangedEvent += new Presenter.DayEventHandler(CellDayChanged);
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CellDayChanged(object sender, Presenter.DayEventArgs e)
        {
            FrmSyrevik frmSyrevik = Presenter.frmSyrevik;
            if (DayChangedRunning)
                return;

            DayChangedRunning = true; // gegen Rekursion im Treeview
            int index = e.cellIndex.Day;
            Globals.Row row = (Globals.Row)e.cellIndex.Row;
            DataGridViewCell cell = null;
            try
            {
                if (index > 0) // if == 0 Column == Label
                {
                    // Day n maps to column n-1, so day 3, for example, is column index 2 of the
                    // row given by the enum value.
                    cell = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[index - 1];
                    #region setting 0
                    // For the listed rows an empty Tag becomes 0, so the parse below gives 0
                    // rather than leaving i at -1.
                    if (cell.Tag == null || cell.Tag.ToString() == "")
                    {
                        switch(row)
                        {
                            case Globals.Row.Mittelschmerz:
                            case Globals.Row.Cervix:
                            case Globals.Row.Blutung:
                            case Globals.Row.GM_Hals:
                            case Globals.Row.Verhalten:
                            case Globals.Row.ZG:
                                cell.Tag = 0;
                                break;
                        }
                    }
                    #endregion setting 0
                    cell.Style.ForeColor = Color.Black;
                    // i stays -1 only when Tag is null; int.TryParse sets it to 0 for any
                    // non-numeric Tag, so Tag "2" gives 2 but Tag "x" gives 0.
                    int i = -1;
                    if (cell.Tag != null)
                        int.TryParse(cell.Tag.ToString(), out i);

                    switch(row)
                    {
                        #region Temperatur
                        case Globals.Row.TempRaw:
                        case Globals.Row.TempCor:
                        case Globals.Row.TempCalc:
                            DecoTemps(cell);
                            break;
                        #endregion

                        #region Cervix
                        case Globals.Row.Cervix:
                            // Default parts: when the Tag has no '§', sParts[1] stays empty and
                            // tooltip lines get no extra text.
                            string[] sParts = { "0", "" };
                            Int64 lCervixCode = 0;
                            if (cell.Tag == null)
                            {
                                cell.Style.BackColor = cell.OwningRow.DefaultCellStyle.BackColor;
                            }
                            else
                            {
                                // A string Tag without '§' leaves lCervixCode at 0, so only the base
                                // value 0 is shown.
                                if (cell.Tag.GetType() == typeof(string)) 
                                {
                                    if (((string)cell.Tag).Contains("§"))
                                    {
                                        // A Tag such as "515§text" splits into the numeric code
                                        // 515 and the text appended to each tooltip line.
                                        sParts = ((string)cell.Tag).Split('§');
                                        lCervixCode = long.Parse(sParts[0]);
                                    }
                                }
                                else
                                {
                                    // A non-string Tag must be a boxed Int64 for this unboxing to
                                    // succeed; any other type throws and ends in the catch below.
                                    lCervixCode = (Int64)cell.Tag;
                                }
                                // The low four bits give the base display value; 515 (0x203) gives
                                // 3.
                                i = (int)(lCervixCode & 0x0f);
                                cell.ToolTipText = "";
                                if (lCervixCode !=0)
                                for (int bit = 0; bit < Globals.frmRowCervixTooltips.Length; bit++)
                                {
                                    // Tooltip flag number bit is tested at code bit bit+9 (2L
                                    // shifted by bit+8); for 515 the 0x200 bit matches flag 0 and
                                    // adds its tooltip text. Flags 14, 30 and any above 30 also
                                    // replace the display value, and the last matching one wins.
                                    if ((lCervixCode & 2L << (bit + 8)) != 0)
                                    {
                                        if (bit == 30)
                                            i = (int)Data.CervixDef.sKlammerPlus;
                                        if (bit == 14)
                                            i = (int)Data.CervixDef.sKlammer;
                                        if (bit > 30)
                                            i = (int)Data.CervixDef.sPlusPlus;
                                       
                                        cell.ToolTipText += Globals.frmRowCervixTooltips[bit] + ": " + sParts[1];
                                    }
                                }
                                // The shown text is the description of the enum member for i.
                                cell.Value = Globals.GetDescription((Data.CervixDef)i);
                                // i is capped at lastElement, so values beyond the colour list
                                // share its last colour.
                                i = Math.Min(i, (int)Globals.CervixColor.lastElement);
                                // The CervixColor member's name is read as a known colour name.
                                cell.Style.BackColor = Color.FromName(((Globals.CervixColor)i).ToString());
                                if (cell.ToolTipText == "")
                                    cell.ToolTipText = RM.Msg(RM.Text.CervixInPos);
                              
                            }
                            break;
                        #endregion Cervix

                        #region Blutung
                        case Globals.Row.Blutung:
                            // i indexes the row's menu, so the numeric Tag must be a valid item
                            // position; Tag 2 shows mnuRowBlutung.Items[2].
                            SetMenuData(frmSyrevik.mnuRowBlutung.Items[i], cell);
                            break;
                        #endregion Blutung

                        #region Zuatzspezifika

                        #region ZG
                        case Globals.Row.ZG:
                            SetMenuData(frmSyrevik.mnuRowGV.Items[i], cell);
                            // Set after SetMenuData, which leaves the black fore colour from above
                            // unchanged, so this row's text ends white.
                            cell.Style.ForeColor = Color.White;
                            break;
                        #endregion ZG

                        #region sonst.Ereignisse
                        case Globals.Row.Verhalten:
                            SetMenuData(frmSyrevik.mnuRowBS.Items[i], cell);
                            break;
                        #endregion sonst.Ereignisse

                        #region Mittelschmerz
                        case Globals.Row.Mittelschmerz:
                            SetMenuData(frmSyrevik.mnuRowMittelschmerz.Items[i], cell);
                            break;
                        #endregion Mittelschmerz

                        #region GM-Hals
                        case Globals.Row.GM_Hals:
                            // The tooltip comes from the parsed number i, while the shown text
                            // needs an Int32 or Int64 Tag; a Tag of any other type leaves Value as
                            // it was.
                            cell.ToolTipText = Data.GMHals.getToolTipString(i);
                            if (cell.Tag == null)
                                cell.Value = null;
                            else 
                            switch (cell.Tag.GetType().Name)
                            {
                                case "Int32":
                                    cell.Value = Data.GMHals.getString((int)cell.Tag);
                                    break;
                                case "Int64":
                                    cell.Value = Data.GMHals.getString((int)(Int64)cell.Tag);
                                    break;
                            }
                            break;
                        #endregion GM-Hals

                        #region Kommentar
                        case Globals.Row.Kommentar:
                            if (cell.Tag == null)
                            {
                                cell.Style.BackColor = frmSyrevik.dgvCyclus.Rows[(int)row].DefaultCellStyle.BackColor;
                                cell.Value = null;
                                cell.ToolTipText = null;
                                break;
                            }
                            RichTextBox rText = new RichTextBox();
                            // A comment Tag is RTF text, optionally followed by '£' and an icon
                            // name that picks the background; with any other number of parts, or
                            // an unknown name, the background is left unchanged.
                            string[] values = ((string)cell.Tag).Split(new char[] { '£' });
                            switch (values.Length)
                            {
                                case 2:
                                    switch (values[1])
                                    {
                                        case "red.gif":
                                            cell.Style.BackColor = Color.Red;
                                            break;
                                        case "green.gif":
                                            cell.Style.BackColor = Color.Green;
                                            break;
                                        case "yellow.gif":
                                            cell.Style.BackColor = Color.Yellow;
                                            break;
                                        case "white.gif":
                                            cell.Style.BackColor = frmSyrevik.dgvCyclus.Rows[(int)row].DefaultCellStyle.BackColor;
                                            break;
                                    }
                                    break;
                            }
                            // A temporary RichTextBox turns the RTF into plain text for tooltip
                            // and value and is disposed straight after.
                            rText.Rtf = values[0];
                            cell.ToolTipText = rText.Text;
                            cell.Value = rText.Text;
                            rText.Dispose();
                            break;
                        #endregion Kommentar

                        #region Fruchtbarkeit
                        case Globals.Row.Fruchtbarkeit:
                            if (cell.Tag != null && (string)cell.Tag != "")
                            {
                                // The Tag's last character is dropped, then rules separated by '*'
                                // are read; each rule has three ';' fields, where field 1 equal to
                                // "True" gives '+' cells and field 2 equal to "False" fills
                                // backwards instead of forwards.
                                String[] zyklusInfo = ((string)cell.Tag).Substring(0, ((string)cell.Tag).Length - 1).Split('*');
                                // Slot 0 takes the fixed first menu item and rule j goes into slot
                                // j+1.
                                ToolStripItem[] ruleItems = new ToolStripItem[6];
                                cell.ContextMenuStrip = new ContextMenuStrip();
                                if (zyklusInfo.Length > 0)
                                {
                                    cell.ToolTipText = "Angewandte Regel(n): ";
                                    cell.ContextMenuStrip.Items.Add(frmSyrevik.mnuFruchtbarkeit_0);
                                    cell.ContextMenuStrip.Items.CopyTo(ruleItems, 0);
                                    for (int j = 0; j < zyklusInfo.Length; j++)
                                    {
                                        string sRule = zyklusInfo[j];
                                        if (sRule != "")
                                        {
                                            String[] ruleFields = sRule.Split(';');
                                            cell.ToolTipText += "\n" + ruleFields[0];
                                            ruleItems[j + 1] = cell.ContextMenuStrip.Items.Add(ruleFields[0], null, Commands.mnuFruchtbarkeit_Click);
                                            // The rule name without its first two characters
                                            // becomes the item Tag, which the "UB" check below
                                            // compares.
                                            ruleItems[j + 1].Tag = ruleFields[0].Substring(2);
                                            ruleItems[j + 1].ToolTipText = "Link zur Erklärung von Regel " + ruleItems[j + 1].Tag;
                                            ruleItems[j + 1].Visible = true;
                                            ruleItems[j + 1].ForeColor = SystemColors.HotTrack;
                                            ruleItems[j + 1].Font = frmSyrevik.mnuFruchtbarkeit_1.Font;
                                            if (ruleFields[2] == "False")
                                            {
                                                // Backward fill: walks from the edited day's own
                                                // cell toward day 1 and marks cells until it meets
                                                // one that already has a value, so it stops at once
                                                // if the edited cell is filled.
                                                for (int i1 = index; i1 > 0; i1--)
                                                {
                                                    DataGridViewCell c = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[i1 - 1];
                                                    if (c.Value != null)
                                                        break;
                                                    SetCell(c, ruleFields[1] == "True");
                                                }
                                            }
                                            else
                                            {
                                                // Forward fill: from the edited day's cell up to
                                                // column maximaleZyklusLaenge-2, only empty cells
                                                // get marked and filled ones are skipped.
                                                for (int i1 = index; i1 < Globals.maximaleZyklusLaenge; i1++)
                                                {
                                                    DataGridViewCell c = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[i1 - 1];
                                                    if (c.Value == null)
                                                        SetCell(c, ruleFields[1] == "True");
                                                    // For a UB rule each forward step also fills the gap
                                                    // just behind it with '+' cells back to the nearest
                                                    // filled cell.
                                                    if ((string)ruleItems[j + 1].Tag == "UB")
                                                        for (int i2 = (i1 - 1); i2 > 0; i2--)
                                                        {
                                                            c = frmSyrevik.dgvCyclus.Rows[(int)row].Cells[i2 - 1];
                                                            if (c.Value != null)
                                                                break;
                                                            SetCell(c, true);
                                                        }
                                                }
                                            }
                                        }
                                    }
                                    // Set after the fills, so both walks see this cell as it was
                                    // before.
                                    cell.Value = "R";
                                }
                            }
                            else
                            {
                                // An empty fertility Tag gets the colour SetCell last stored, so
                                // the cell matches the most recent fill.
                                cell.Style.BackColor = Globals.oldFertilityColor;
                            }
                            break;
                        #endregion Fruchtbarkeit

                        #endregion Zuatzspezifika
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are only traced, never rethrown, so one bad Tag does not stop the grid;
                // the message shows Tag and row.
                if (cell == null)
                    Tracing.Write(TracingLevel.WARNING,"cell=null!");
                else
                    Tracing.Write(TracingLevel.WARNING, string.Format("cell[{1}]='{0}'", cell.Tag, row), exc);
            }
            finally
            {
                // The empty catch covers a cell that is still null, as for the label column, so
                // DayChangedRunning is still cleared.
                try
                {
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Invalidating makes the grid repaint the changed cell.
                    frmSyrevik.dgvCyclus.InvalidateCell(cell);
                }
                catch { }
                DayChangedRunning = false;
            }
        }
       


        /// <summary>
        /// Ziffer in Zelle und Hintergrundfarbe setzen
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="plus"></param>
        private static void SetCell(DataGridViewCell cell, bool plus)
        {
            // Besides styling, each call overwrites Globals.oldFertilityColor, which
            // CellDayChanged reuses for empty fertility cells: '+' gives white with black text,
            // '-' gray with white text.
            if (plus)
            {
                cell.Style.BackColor = Globals.oldFertilityColor = Color.White;
                cell.Style.ForeColor = Color.Black;
                cell.Value = "+";
            }
            else
            {
                cell.Style.BackColor = Globals.oldFertilityColor = Color.Gray;
                cell.Style.ForeColor = Color.White;
                cell.Value = "-";
            }
        }

        private static void SetMenuData(ToolStripItem menu, DataGridViewCell cell)
        {
            // Menu text "value:tooltip" is split at ':'; "3:strong" shows 3 with tooltip strong on
            // the item's background. Text with no ':' clears value and tooltip and restores the
            // row's default background; parts after a second ':' are dropped.
            string[] sParts = menu.Text.Split(new char[] { ':' });
            switch (sParts.Length)
            {
                case 1:
                    cell.Value = null;
                    cell.ToolTipText = null;
                    cell.Style.BackColor = cell.OwningRow.DefaultCellStyle.BackColor;
                    break;
                default:
                    cell.Value = sParts[0];
                    cell.ToolTipText = sParts[1];
                    cell.Style.BackColor = menu.BackColor;
                    break;
            }
        }

        private static void DecoTemps(DataGridViewCell cell)
        {
            try
            {
                cell.Style.ForeColor = Color.Blue;
                cell.Style.Font = fontTemps;
                cell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                if (cell.Tag == null)
                {
                    cell.ToolTipText = "";
                    cell.Value = null;
                }
                else
                {
                    // The Tag must be a Temperatur; statusT picks the text colour, and an unlisted
                    // status keeps the blue set above.
                    switch (((Temperatur)cell.Tag).statusT)
                    {
                        case (int)Globals.SensorStatus.ok:
                            cell.Style.ForeColor = Color.Blue;
                            break;
                        case (int)Globals.SensorStatus.korrigiert:
                            cell.Style.ForeColor = Color.Green;
                            break;
                        case (int)Globals.SensorStatus.changed:
                            cell.Style.ForeColor = Color.Red;
                            break;
                        case (int)Globals.SensorStatus.calculated:
                            cell.Style.ForeColor = Color.Black;
                            break;

                    }
                    cell.ToolTipText = ((Temperatur)cell.Tag).ToToolTipString;
                    cell.Value = ((Temperatur)cell.Tag).T;
                }
            }
            catch (Exception exc)
            {
                // A Tag of another type fails the cast and is traced with its type; the cell keeps
                // whatever styles were set before the failure.
                Tracing.Write(TracingLevel.WARNING, string.Format("typeof cell.Tag='{0}'", cell.Tag.GetType()), exc);
                return;
            }
        }
        #endregion Zyklustag bearbeiten
    }
}
