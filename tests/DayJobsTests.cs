/*
 * Drives the calendar's main form the way a user would, then checks the store, the grid and the
 * chart after each step. Show creates and displays a cycle of the test's own. Grid raises the
 * grid's protected OnMouseUp over a day's cell. Answer starts a timer that fills in the dialog the
 * following step opens, and Cell and Slot read back what the grid shows and what the store holds.
 * Every test runs its steps inside App.Do and begins with Show, so the days it checks belong to a
 * fresh cycle. The NFP and night-temperature tests put back the shared settings and the shared
 * form they change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Syrevik.Model;
using Syrevik.UI.Forms;
using Syrevik.Utils;
using Xunit;
using P = Syrevik.Presenter.Presenter;

namespace Syrevik.Tests
{
    /// <summary>
    /// A day's observations entered on the grid (its MouseUp, the row dialogs and menus), the night
    /// temperatures of a day, undo and redo, the rules analysis: each lands in the store and shows.
    /// </summary>
    [Collection("Data")]
    public class DayJobsTests
    {
        /// <summary>a cycle of the test's own, shown as the tree shows it; the store starts afresh from it</summary>
        static int Show(int month)
        {
            // Creates a cycle dated the first of the given month of 2024, titled "Zyklus" plus the
            // month, and keeps its id; the first test looks for that title in the chart's legend.
            int c = Data.CyclUpdate(new object[] { null, new DateTime(2024, month, 1), 0, 28, "Thermometer Mund", "-", "", "Zyklus " + month });
            // Displays the new cycle through its tree node; the tests that write the store
            // directly call this again, so the grid is refilled before its cells are read.
            P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
            Data.Do("", Data.Command.Read, Data.Refresh.All, null);
            return c;
        }

        /// <summary>a mouse button let go over a day's cell of a row, as dgvCyclus raises it</summary>
        internal static void Grid(Globals.Row row, int day, MouseButtons button)
        {
            DataGridView g = App.Form.dgvCyclus;
            // Column day-1 and row (int)row pick the cell, so day 1 is the first column; the cell
            // must be on screen to have a displayed rectangle to aim at.
            Rectangle r = g.GetCellDisplayRectangle(day - 1, (int)row, false);
            // OnMouseUp is protected, so it is looked up on Control by reflection and invoked with
            // one click at the cell's centre, where the grid's handler hit-tests it as it would a
            // real release.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
        }

        /// <summary>answers the dialog that the next step opens (the timer ticks inside its modal loop)</summary>
        static Timer Answer<T>(Action<T> fill, string type = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, so it still
            // fires while a modal dialog's loop holds up the test's call; it polls every 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Looks for a visible open form of type T. The type name narrows the match, which
                // Answer<Form> needs because the main form is a visible Form too; it also lets the
                // message box be matched by its class name alone.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (type == null || x.GetType().Name == type));
                // Nothing open yet: polling goes on at the next tick.
                if (f == null) return;
                // Stopped before fill runs, since fill clicks buttons that can open another modal
                // loop in which this timer would tick again and fill the same form twice.
                t.Stop();
                fill(f);
            };
            t.Start();
            // Returned so that the caller's using disposes it after the step, whether or not a
            // dialog came.
            return t;
        }

        /// <summary>
        /// Enters t and a time of day for a day through the temperature dialog that a right click
        /// on the row's cell opens.
        /// </summary>
        static void EnterTemperature(Globals.Row row, int day, float t, string time)
        {
            // The answering timer starts before the right click that opens the dialog, so it is
            // already polling when the dialog shows.
            using (Answer<FrmTemperatur>(f =>
            {
                // Manual_C fills the manual pair of boxes; any other row is treated as the Syrevik
                // pair.
                TextBox[] boxes = row == Globals.Row.Manual_C ? new[] { f.txtTempManual, f.txtZeitManual } : new[] { f.txtTempSyrevik, f.txtZeitSyrevik };
                boxes[0].Text = t.ToString();
                boxes[1].Text = time;
                // The hM box is ticked only for the manual row; the undo test later finds statusT
                // 1 on that cell's Temperatur.
                f.chkhMManual.Checked = row == Globals.Row.Manual_C;
                f.btnOK.PerformClick();
            }))
                Grid(row, day, MouseButtons.Right);
        }

        /// <summary>
        /// Row (int)row and column day-1, the same mapping Grid clicks on.
        /// </summary>
        static DataGridViewCell Cell(Globals.Row row, int day) { return App.Form.dgvCyclus.Rows[(int)row].Cells[day - 1]; }

        /// <summary>
        /// Reads one slot of the day's stored details, an array indexed by DayDetail.
        /// </summary>
        static object Slot(int c, int day, Data.DayDetail slot) { return Data.DayDetailsGet(c, day)[(int)slot]; }

        [Fact]
        public void TemperatureEnteredOnTheGridGoesToTheStoreTheCellAndTheCurve()
        {
            App.Do(() =>
            {
                // Another cycle is shown first, so the test can check that entering a value keeps
                // the chart on cycle 1, the one shown last.
                Show(12);
                int c = Show(1);
                EnterTemperature(Globals.Row.Syrevik_C, 3, 36.55f, "05:30");
                // the chart stays on this cycle
                Assert.Contains("Zyklus 1", App.Form.chtCalendar.Series[(int)P.Series.Title].LegendText);
                Assert.Equal(36.55f, Slot(c, 3, Data.DayDetail.SyrevikTemp));
                // The dialog takes only a time of day; the stored time carries the date of the
                // cycle's day 3 with 05:30.
                Assert.Equal(new DateTime(2024, 1, 3, 5, 30, 0), Slot(c, 3, Data.DayDetail.SyrevikTime));
                // The cell's Tag holds the entered Temperatur.
                Assert.Equal(36.55f, ((Temperatur)Cell(Globals.Row.Syrevik_C, 3).Tag).T);
                DataPoint p = App.Form.chtCalendar.Series[(int)P.Series.Syrevik].Points.Single(x => x.XValue == 3);
                // Chart values are doubles, and 36.55f widens to about 36.5499999, so the
                // comparison is made to two decimal places.
                Assert.Equal(36.55, p.YValues[0], 2);
            });
        }

        [Fact]
        public void TemperatureDialogDeleteClearsTheDayAndItsNightAndBadInputStoresNothing()
        {
            App.Do(() =>
            {
                int c = Show(8);
                // Day 2 gets a day temperature through the dialog and a night reading in the
                // store, so the delete has both to clear.
                EnterTemperature(Globals.Row.Syrevik_C, 2, 36.5f, "05:00");
                Data.TempsUpdate(c, 2, new Temperatur[] { new Temperatur(36.5f, new DateTime(2024, 8, 2, 5, 0, 0), 0) });
                // The FrmTemperatur timer clicks Delete, which opens a confirmation that the
                // MessageBoxForm timer answers with OK; matching by class name keeps that timer
                // from catching the temperature dialog.
                using (Answer<Form>(f => f.DialogResult = DialogResult.OK, "MessageBoxForm"))
                using (Answer<FrmTemperatur>(f => f.cmdDelete.PerformClick()))
                    Grid(Globals.Row.Syrevik_C, 2, MouseButtons.Right);
                Assert.Null(Slot(c, 2, Data.DayDetail.SyrevikTemp));
                // The two-argument TempsUpdate gives null here: the night reading stored above
                // went along with the delete.
                Assert.Null(Data.TempsUpdate(c, 2));
                Assert.Null(Cell(Globals.Row.Syrevik_C, 2).Value);

                // a temperature that is no number: the question names its box, Cancel leaves the day as it was
                string question = null;
                // The message box's text is read from its private field msgbox_text before Cancel
                // is given; the assertion below finds the rejected box's name in it.
                using (Answer<Form>(f => { question = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); f.DialogResult = DialogResult.Cancel; }, "MessageBoxForm"))
                using (Answer<FrmTemperatur>(f => { f.txtTempSyrevik.Text = "warm"; f.btnOK.PerformClick(); }))
                    Grid(Globals.Row.Syrevik_C, 3, MouseButtons.Right);
                Assert.Contains("txtTempSyrevik", question);
                Assert.Null(Slot(c, 3, Data.DayDetail.SyrevikTemp));
                // After Cancel nothing is stored, and the day-3 cell gets no Tag.
                Assert.Null(Cell(Globals.Row.Syrevik_C, 3).Tag);
            });
        }

        [Fact]
        public void UndoTakesTheTemperatureBackRedoPutsItAgainEachWithItsCaption()
        {
            App.Do(() =>
            {
                int c = Show(2);
                // the manual row, with a status (hM) stored beside it
                EnterTemperature(Globals.Row.Manual_C, 4, 36.7f, "06:00");
                // The text that the undo and redo items are expected to show after their prefixes.
                string step = RM.Msg(RM.Text.PresenterTempChanges);
                // The captions are read while the Edit menu is dropped down, and the menu is
                // closed again before the next click.
                App.Form.mnuEdit.ShowDropDown();
                Assert.Equal("rückgängig " + step, App.Form.mnuEditUndo.Text);
                // Nothing has been undone yet, so Redo is disabled.
                Assert.False(App.Form.mnuEditRedo.Enabled);
                App.Form.mnuEdit.HideDropDown();

                App.Form.mnuEditUndo.PerformClick();
                // Undo removes the day's whole entry, since the temperature was the only thing
                // stored for it.
                Assert.Null(Data.DayDetailsGet(c, 4));
                Assert.Null(Cell(Globals.Row.Manual_C, 4).Value);
                App.Form.mnuEdit.ShowDropDown();
                Assert.Equal("wiederherstellen " + step, App.Form.mnuEditRedo.Text);
                App.Form.mnuEdit.HideDropDown();

                App.Form.mnuEditRedo.PerformClick();
                // A value entered on the manual row is stored in the CervixTemp slot.
                Assert.Equal(36.7f, Slot(c, 4, Data.DayDetail.CervixTemp));
                Assert.Equal(36.7f, ((Temperatur)Cell(Globals.Row.Manual_C, 4).Tag).T);
                // Redo also brings back the hM status, as 1 in statusT.
                Assert.Equal(1, ((Temperatur)Cell(Globals.Row.Manual_C, 4).Tag).statusT);
                Assert.Contains(App.Form.chtCalendar.Series[(int)P.Series.Manual].Points, x => x.XValue == 4);
            });
        }

        [Fact]
        public void UndoOfARowEntryClearsItsCellAndRedoShowsItAgain()
        {
            App.Do(() =>
            {
                int c = Show(9);
                Grid(Globals.Row.Blutung, 3, MouseButtons.Right);
                // Item 4 of the bleeding menu stores 4L and shows "XX"; in the next test item 3
                // gives 3L and "X".
                App.Form.mnuRowBlutung_4.PerformClick();
                App.Form.mnuEdit.ShowDropDown();
                // The undo caption names the row's text, RM.Text.Blutung, and not the temperature
                // step.
                Assert.Equal("rückgängig " + RM.Msg(RM.Text.Blutung), App.Form.mnuEditUndo.Text);
                App.Form.mnuEdit.HideDropDown();

                App.Form.mnuEditUndo.PerformClick();
                Assert.Null(Data.DayDetailsGet(c, 3));
                Assert.Null(Cell(Globals.Row.Blutung, 3).Value);
                App.Form.mnuEdit.ShowDropDown();
                // Redo is clicked while the Edit menu is still dropped down.
                App.Form.mnuEditRedo.PerformClick();
                Assert.Equal(4L, Slot(c, 3, Data.DayDetail.Menstruation));
                Assert.Equal("XX", Cell(Globals.Row.Blutung, 3).Value);
            });
        }

        [Fact]
        public void RowMenusStoreTheChosenItemAndTheCellShowsIt()
        {
            App.Do(() =>
            {
                int c = Show(3);
                Grid(Globals.Row.Blutung, 2, MouseButtons.Right);
                Assert.True(App.Form.mnuRowBlutung.Visible);
                App.Form.mnuRowBlutung_3.PerformClick();
                // The chosen item's number is stored as a long: item 3 gives 3L, shown as "X".
                Assert.Equal(3L, Slot(c, 2, Data.DayDetail.Menstruation));
                Assert.Equal("X", Cell(Globals.Row.Blutung, 2).Value);

                // intercourse: a right click opens the row's menu only, its item stores the choice
                Grid(Globals.Row.GV, 5, MouseButtons.Right);
                Assert.True(App.Form.mnuRowGV.Visible);
                App.Form.mnuRowGV_1.PerformClick();
                Assert.Equal(1L, Slot(c, 5, Data.DayDetail.Sex));
                Assert.Equal("GV", Cell(Globals.Row.GV, 5).Value);
                // A second right click reopens the menu; closing it without choosing an item
                // leaves the stored 1 as it was.
                Grid(Globals.Row.GV, 5, MouseButtons.Right);
                App.Form.mnuRowGV.Close();
                Assert.Equal(1L, Slot(c, 5, Data.DayDetail.Sex));

                // pain, breast symptoms, fertility: their menus open alike
                foreach (Globals.Row row in new[] { Globals.Row.Mittelschmerz, Globals.Row.BS, Globals.Row.Fruchtbarkeit })
                {
                    Grid(row, 5, MouseButtons.Right);
                    // Each of these rows carries its own ContextMenuStrip, which the right click
                    // shows.
                    Assert.True(App.Form.dgvCyclus.Rows[(int)row].ContextMenuStrip.Visible);
                    App.Form.dgvCyclus.Rows[(int)row].ContextMenuStrip.Close();
                }
                // the fertility row is the analysis': its items store nothing of their own
                App.Form.mnuFruchtbarkeit_1.PerformClick();
                Assert.Null(Slot(c, 5, Data.DayDetail.Fruchtbarkeit));
                Assert.Null(Cell(Globals.Row.Fruchtbarkeit, 5).Value);
            });
        }

        [Fact]
        public void ADayEventOfTheLabelColumnDrawsNothingAndTheNextDaysStillDraw()
        {
            App.Do(() =>
            {
                int c = Show(10);
                // An event for column 0 comes first; the steps after it check that later events
                // for days still draw.
                Syrevik.Presenter.DayChanged.CellDayChanged("Presenter", new P.DayEventArgs(new CellIndex(c, (int)Globals.Row.Blutung, 0)));
                // The Tag is set by hand to a stored value, 3L, and the event then draws "X", the
                // same text that the menu's item 3 gives.
                Cell(Globals.Row.Blutung, 3).Tag = 3L;
                Syrevik.Presenter.DayChanged.CellDayChanged("Presenter", new P.DayEventArgs(new CellIndex(c, (int)Globals.Row.Blutung, 3)));
                Assert.Equal("X", Cell(Globals.Row.Blutung, 3).Value);
                // a fertility cell without rules keeps no Tag and takes the colour of the last fill
                Cell(Globals.Row.Fruchtbarkeit, 4).Tag = null;
                Syrevik.Presenter.DayChanged.CellDayChanged("Presenter", new P.DayEventArgs(new CellIndex(c, (int)Globals.Row.Fruchtbarkeit, 4)));
                Assert.Null(Cell(Globals.Row.Fruchtbarkeit, 4).Tag);
                Assert.Equal(Globals.oldFertilityColor, Cell(Globals.Row.Fruchtbarkeit, 4).Style.BackColor);
            });
        }

        [Fact]
        public void MucusCervixAndNoteDialogsStoreTheirEntries()
        {
            App.Do(() =>
            {
                int c = Show(4);
                // "S:cremig" is bit 13 of group 3, by its name chk_3_13
                using (Answer<FrmRowCervix>(f => { ((CheckBox)f.Controls["chk_3_13"]).Checked = true; f.txtMemo.Text = "glasig"; f.btnOK.PerformClick(); }))
                    Grid(Globals.Row.Cervix, 6, MouseButtons.Right);
                // The long and the 3 are summed before the memo is joined after §: 4194304 + 3
                // gives "4194307§glasig".
                Assert.Equal((2L << 21) + 3 + "§glasig", Slot(c, 6, Data.DayDetail.Cervix));
                // The cell shows only the finding "S", without the memo.
                Assert.Equal("S", Cell(Globals.Row.Cervix, 6).Value);
                // the finding of bit 30 (1L << 39) is (S+), of bit 31 S++
                Data.DayDetailsUpdate(c, 7, Data.DayDetail.Cervix, 2L << 38);
                Data.DayDetailsUpdate(c, 8, Data.DayDetail.Cervix, 2L << 39);
                // The store was written directly, so the cycle is displayed again before the cells
                // are read.
                P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
                Assert.Equal(new[] { "(S+)", "S++" }, new[] { Cell(Globals.Row.Cervix, 7).Value, Cell(Globals.Row.Cervix, 8).Value });

                // Controls[1], [2] and [3] of the three group boxes are checked before OK.
                using (Answer<FrmRowGMHals>(f => { ((RadioButton)f.gbFest.Controls[1]).Checked = true; ((RadioButton)f.gbLage.Controls[2]).Checked = true; ((RadioButton)f.gbOeffnung.Controls[3]).Checked = true; f.btnOK.PerformClick(); }))
                    Grid(Globals.Row.GMHals, 6, MouseButtons.Right);
                // 1 + (2 << 4) + (3 << 8) = 1 + 32 + 768 = 801, the code that the cell's expected
                // text is looked up with below.
                Assert.Equal(1L + (2 << 4) + (3 << 8), Slot(c, 6, Data.DayDetail.CervixPosition));
                Assert.Equal(Data.GMHals.getString(801), Cell(Globals.Row.GMHals, 6).Value);

                // The note dialog is closed rather than confirmed, and its text is still stored.
                using (Answer<FrmNotiz>(f => { f.rtbNotiz.RichTextBox.Text = "Kopfweh"; f.Close(); }))
                    Grid(Globals.Row.Notizen, 6, MouseButtons.Right);
                // Checked with Contains in the store and after Trim in the cell, so surrounding
                // text or whitespace does not matter.
                Assert.Contains("Kopfweh", (string)Slot(c, 6, Data.DayDetail.Notiz));
                Assert.Equal("Kopfweh", ((string)Cell(Globals.Row.Notizen, 6).Value).Trim());
                App.Form.mnuEdit.ShowDropDown();
                // The last step, the note, is what Undo offers, under the RM.Text.Diagnose
                // caption.
                Assert.Equal("rückgängig " + RM.Msg(RM.Text.Diagnose), App.Form.mnuEditUndo.Text);
                App.Form.mnuEdit.HideDropDown();
            });
        }

        [Fact]
        public void NightTemperaturePickedInItsChartBecomesTheDaysTemperature()
        {
            App.Do(() =>
            {
                int c = Show(5);
                // Two night readings for day 7, at 03:00 and 04:00; the test picks the later one.
                Data.TempsUpdate(c, 7, new Temperatur[] { new Temperatur(36.3f, new DateTime(2024, 5, 7, 3, 0, 0), 0), new Temperatur(36.4f, new DateTime(2024, 5, 7, 4, 0, 0), 0) });
                // A left click on a temperature cell opens the night-temperature form instead of
                // the dialog.
                Grid(Globals.Row.Syrevik_C, 7, MouseButtons.Left);
                FrmNightTemps frm = (FrmNightTemps)Globals.frmNightTemps;
                Assert.True(frm.Visible);
                // Refresh lays out the chart, so that its X axis can turn pixel positions into
                // values.
                frm.chtNightTemps.Refresh();

                // a click on the 04:00 reading, then its menu's Syrevik item
                Axis x = frm.chtNightTemps.ChartAreas[0].AxisX;
                double at = new DateTime(2024, 5, 7, 4, 0, 0).ToOADate();
                // Scans every pixel column of the chart and keeps the one whose axis value lies
                // closest to 04:00 as an OLE date.
                int px = Enumerable.Range(0, frm.chtNightTemps.Width).OrderBy(i => Math.Abs(x.PixelPositionToValue(i) - at)).First();
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm.chtNightTemps, new object[] { new MouseEventArgs(MouseButtons.Left, 1, px, 50, 0) });
                // the menu offers the rows that the grid shows: with the Messzeit row hidden, the Syrevik item stays
                bool shown = Globals.rowVisible[(int)Globals.Row.Messzeit_C];
                Globals.rowVisible[(int)Globals.Row.Messzeit_C] = false;
                try
                {
                    // The private Opening handler is called by reflection while the Messzeit row
                    // is hidden, so that Available shows which items it lets through; the finally
                    // restores the shared row setting for other tests.
                    typeof(FrmNightTemps).GetMethod("mnuTempSelect_Opening", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { frm.mnuTempSelect, new System.ComponentModel.CancelEventArgs() });
                    Assert.True(frm.mnuSelectTempSyrevik.Available);
                    Assert.False(frm.mnuSelectTempMesszeit.Available);
                }
                finally { Globals.rowVisible[(int)Globals.Row.Messzeit_C] = shown; }
                frm.mnuSelectTempSyrevik.PerformClick();

                // 36.4 at 04:00 is the later reading, so the item took the point under the pixel
                // found above.
                Assert.Equal(36.4f, Slot(c, 7, Data.DayDetail.SyrevikTemp));
                Assert.Equal(new DateTime(2024, 5, 7, 4, 0, 0), Slot(c, 7, Data.DayDetail.SyrevikTime));
                Assert.Equal(36.4f, ((Temperatur)Cell(Globals.Row.Syrevik_C, 7).Tag).T);
                ((Form)Globals.frmNightTemps).Hide();
            });
        }

        [Fact]
        public void NfpAnalysisSwitchedOnMarksTheDaysOfTheShownCycle()
        {
            App.Do(() =>
            {
                int c = Show(6);
                // Days 1 to 14 read 36.40 and days 15 to 28 read 36.80, a single step of 0.40 on
                // day 15.
                for (int day = 1; day <= 28; day++)
                    Data.DayDetailsUpdate(c, day, Data.DayDetail.SyrevikTemp, day < 15 ? 36.40f : 36.80f);
                // (2L << 13) + 3 is 16387, stored on day 3 as "16387§glasig".
                Data.DayDetailsUpdate(c, 3, Data.DayDetail.Cervix, ((2L << (5 + 8)) + 3) + "§glasig");
                try
                {
                    // The menu item asks first; answering Yes switches the analysis on and stores
                    // it under NFPAnalysis.
                    using (Answer<Form>(f => f.DialogResult = DialogResult.Yes, "MessageBoxForm"))
                        App.Form.mnuHelpRulesNFPAnalysis.PerformClick();
                    Assert.True(Reg.GetValue("NFPAnalysis", false));
                    // Displayed again so that the analysis runs over the days just stored.
                    P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
                    // The analysis writes its result for each day into the Fruchtbarkeit slot;
                    // this is day 2's text.
                    Assert.Equal("NFP4T;False;False*", Slot(c, 2, Data.DayDetail.Fruchtbarkeit));
                    Assert.Equal(new object[] { "-", "R", "+", "R", "R", "-" },
                        new[] { 1, 2, 10, 16, 19, 20 }.Select(d => Cell(Globals.Row.Fruchtbarkeit, d).Value).ToArray());
                // the rules of a day wait in its cell's menu; none pops up by itself
                Assert.DoesNotContain(App.Form.dgvCyclus.Rows[(int)Globals.Row.Fruchtbarkeit].Cells.Cast<DataGridViewCell>(), x => x.ContextMenuStrip != null && x.ContextMenuStrip.Visible);

                    // a plain rise on day 7 (T2, its last fertile day) and the mucus peak (f S S+ S f t on days 6 to 11):
                    // fertile between the infertile start and the rise, infertile after uright
                    c = Show(11);
                    // Twelve temperatures for days 1 to 12; from 36.28 on day 6 to 36.65 on day 7
                    // is a jump of 0.37.
                    float[] temps = { 36.30f, 36.25f, 36.15f, 36.20f, 36.30f, 36.28f, 36.65f, 36.70f, 36.75f, 36.80f, 36.72f, 36.85f };
                    for (int day = 1; day <= 12; day++)
                        Data.DayDetailsUpdate(c, day, Data.DayDetail.SyrevikTemp, temps[day - 1]);
                    // Days 6 to 11 each take one character of "232321", indexed by day - 6 and
                    // followed by §.
                    for (int day = 6; day <= 11; day++)
                        Data.DayDetailsUpdate(c, day, Data.DayDetail.Cervix, "232321"[day - 6] + "§");
                    P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
                    Assert.Equal(new object[] { "-", "R", "+", "R", "R", "-", "-" },
                        new[] { 4, 5, 6, 7, 11, 12, 20 }.Select(d => Cell(Globals.Row.Fruchtbarkeit, d).Value).ToArray());
                }
                finally { Reg.SetValue("NFPAnalysis", Globals.bAnalysis = false); }
            });
        }

        [Fact]
        public void MeasureLineFollowsTheMouseDraggedOverTheChart()
        {
            App.Do(() =>
            {
                Show(7);
                Chart chart = App.Form.chtCalendar;
                // The mouse handlers are protected, so each one is looked up on Control and
                // invoked on the chart.
                MethodInfo raise(string name) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                // The axis value at pixel 150, where the drag ends, is the height the line is
                // expected at.
                double y = chart.ChartAreas[0].AxisY.PixelPositionToValue(150);
                // Press at y 100, drag to 150 with the button held, release there, then move to 20
                // with no button held.
                raise("OnMouseDown").Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 300, 100, 0) });
                raise("OnMouseMove").Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 300, 150, 0) });
                raise("OnMouseUp").Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0) });
                raise("OnMouseMove").Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, 300, 20, 0) });

                DataPointCollection line = chart.Series[(int)P.Series.Messlinien].Points;
                // The first four points sit at the value under pixel 150 and 0.2 above it; neither
                // the press point nor the later move without a button shifts them.
                Assert.Equal(new[] { y, y, y + .2, y + .2 }, line.Take(4).Select(p => p.YValues[0]).ToArray());
            });
        }
    }
}
