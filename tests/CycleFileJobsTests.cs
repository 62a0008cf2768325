/*
 * Drives the calendar's cycle and file menu jobs as a user runs them, each test running its steps
 * on the calendar's UI thread through App.Do. A menu click that opens a modal form blocks that
 * thread, so Answer starts a WinForms timer first; the modal loop pumps its ticks, which find the
 * open forms by type name and fill or close them. The using block disposes the timer, stopping it,
 * once the click returns. The store lives on from test to test, so each test seeds cycles with
 * first days of its own through Show and finds them again by that day with Cycl, since indices
 * shift as cycles come and go.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Presenter;
using Syrevik.StartWizard;
using Syrevik.UI.Forms;
using Syrevik.Utils;
using Xunit;
using P = Syrevik.Presenter.Presenter;

namespace Syrevik.Tests
{
    /// <summary>
    /// The cycle jobs (wizard, add, change, delete, select) and the file jobs (save, restore, the
    /// temperature and NFP imports, the Excel and csv exports), each from its menu as the user runs it.
    /// </summary>
    [Collection("Data")]
    public class CycleFileJobsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test fetches this folder afresh; the
        /// files a test writes and reads go under it.
        /// </summary>
        readonly string dir = TestDirs.Use();

        /// <summary>answers every form of the type (by name) that the step opens, from a timer ticking inside its modal loop</summary>
        static Timer Answer(string type, Action<Form> fill)
        {
            // Its ticks run on the thread that created it, the calendar's UI thread, and only
            // while that thread pumps messages, as the modal loop of the form just opened does.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Forms are matched by their type name as a string, which also reaches Mono's own
                // dialog and message box forms. The list is copied first because fill may close a
                // form and so change OpenForms. A form still visible on the next tick is filled
                // again.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == type).ToList())
                    fill(f);
            };
            t.Start();
            // The caller disposes it with using, which stops the ticks once the menu click has
            // returned.
            return t;
        }

        /// <summary>
        /// Presses the Cancel button of any visible dialog form; the cancelled imports and exports
        /// below rely on it.
        /// </summary>
        static Timer CancelDialog() { return Answer("DialogForm", f => ((Button)f.CancelButton).PerformClick()); }

        /// <summary>a file dialog (under Mono a form of its own) given the file as the user types it in</summary>
        static Timer FileDialog(string file)
        {
            return Answer("DialogForm", f =>
            {
                // Only a plain ComboBox in drop-down style is taken, not a subclass of ComboBox;
                // its text is set as if typed, and the dialog's accept button then confirms it.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Finds a cycle by its first day, comparing the boxed stored value with Equals, so the
        /// clock time must match too; gives -1 when no cycle starts then, as the delete test
        /// checks.
        /// </summary>
        static int Cycl(DateTime first)
        {
            for (int i = 0; i < Data.CyclCount; i++)
                if (Equals(Data.CyclDetailsGet(i)[(int)Data.CyclDetail.DatFirstDay], first)) return i;
            return -1;
        }

        /// <summary>a cycle of the test's own, shown as a click in the tree shows it</summary>
        static int Show(DateTime first, string type)
        {
            // Stores a new cycle and returns its index. The "+" comes back as the ticked children
            // box, 28 as the stored days, and the last element as the tree text, e.g. "Z
            // 2025-10-06" for a cycle starting 6 October 2025.
            int c = Data.CyclUpdate(new object[] { null, first, 0, 28, type, "+", "", "Z " + first.ToString("yyyy-MM-dd") });
            P.initMasterTree();
            P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
            Data.Do("", Data.Command.Read, Data.Refresh.All, null);
            return c;
        }

        /// <summary>
        /// The cycle nodes under the calendar root; the tests take Tree[c] as the node of cycle c,
        /// so node order follows cycle order.
        /// </summary>
        static TreeNodeCollection Tree { get { return App.Form.tvMaster.Nodes[(int)Data.Master.Calendar].Nodes; } }

        [Fact]
        public void WizardOkAddsItsCycleToTheTreeAndTheStore()
        {
            App.Do(() =>
            {
                // FirstRun is set so the wizard takes its first-run path, which the last two
                // assertions check.
                Reg.SetValue("FirstRun", true);
                using (Answer("FrmStartWizard", f =>
                {
                    FrmStartWizard w = (FrmStartWizard)f;
                    // Type index 2 is stored as the measuring method "Thermometer Mund", as
                    // asserted below.
                    w.cboType.SelectedIndex = 2;
                    w.txtID.Text = "Assistent";
                    w.dtpFirstDay.Value = new DateTime(2025, 1, 6);
                    w.txtComment.Text = "neu";
                    w.chkAutoMax.Checked = true;
                    Button next = (Button)w.Controls.Find("cmdNext", true)[0];
                    // Both Next clicks run within one tick; the logger type in the next test needs
                    // three.
                    next.PerformClick();
                    next.PerformClick();
                }))
                    App.Form.mnuCyclusWizard.PerformClick();

                int c = Cycl(new DateTime(2025, 1, 6));
                Assert.Equal("Assistent", Tree[c].Text);
                Assert.Equal("Thermometer Mund", Data.CyclDetailsGet(c, Data.CyclDetail.MessPerson));
                Assert.Equal("neu", Data.CyclDetailsGet(c, Data.CyclDetail.Comment));
                Assert.True(Reg.GetValue("DiagramTempHigh", 0) < 0);
                Assert.Equal(c, Globals.iZyklusDisplayed);
                Assert.Equal("Zyklus Assistent", Data.UnDoDescription.Description);
                // the first run starts the test period of 31 days
                Assert.False(Reg.GetValue("FirstRun", true));
                // RegCommand is set 31 days ahead of the moment the wizard ran. By this check a
                // little time has passed, so the difference lies just under 31, e.g. 30.99, hence
                // the range from 30.9 up to 31.
                Assert.InRange((Reg.GetValue("RegCommand", DateTime.MinValue) - DateTime.Now).TotalDays, 30.9, 31);
            });
        }

        [Fact]
        public void WizardStartWithTheLoggerTypeSetsUpTheSensorAndItsCycleDrawsTheLoggersMeasuringLine()
        {
            App.Do(() =>
            {
                try
                {
                    // Type index 0 is the logger type, which takes a third Next click and turns
                    // the one-wire sensor on.
                    using (Answer("FrmStartWizard", f =>
                    {
                        FrmStartWizard w = (FrmStartWizard)f;
                        w.cboType.SelectedIndex = 0;
                        w.txtID.Text = "Logger";
                        w.dtpFirstDay.Value = new DateTime(2025, 1, 20);
                        Button next = (Button)w.Controls.Find("cmdNext", true)[0];
                        next.PerformClick();
                        next.PerformClick();
                        next.PerformClick();
                    }))
                    // the measurement it starts asks first: not now
                    using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.Cancel))
                        App.Form.mnuCyclusWizard.PerformClick();

                    int c = Cycl(new DateTime(2025, 1, 20));
                    Assert.True(Globals.OneWireEnabled);
                    // The label of the third point of the measuring line series carries the line's
                    // height: 0.25 here, as for the TalvoVik cycle of the select test, where the
                    // oral cycle of the delete test gets 0.2.
                    Assert.Equal(RM.Msg(RM.Text.DiagHms) + (0.25).ToString() + "    .", App.Form.chtCalendar.Series[(int)P.Series.Messlinien].Points[2].Label);
                    Assert.Equal(c, Globals.iZyklusDisplayed);
                }
                finally
                {
                    // The sensor flag and its registry value are put back even when an assertion
                    // fails, since the calendar and its registry live on into the next tests.
                    Globals.OneWireEnabled = false;
                    Reg.SetValue("RegOneWireEnabled", false);
                }
            });
        }

        [Fact]
        public void AddThroughTheCycleDialogEndsThePreviousCycleAtTheNewFirstDay()
        {
            App.Do(() =>
            {
                // the cycle before has its first day with the clock time, as the add kept it before
                int prev = Show(new DateTime(2025, 2, 3, 16, 46, 40), "oral");
                // Records whether the name box is visible when the dialog opens for an add.
                bool nameShown = false;
                using (Answer("FrmCyclusDetails", f =>
                {
                    FrmCyclusDetails d = (FrmCyclusDetails)f;
                    nameShown = d.txtName.Visible;
                    d.txtName.Text = "Neu";
                    // a date picked in the afternoon keeps the clock time of the preset
                    d.dat1stDay.Value = new DateTime(2025, 3, 3, 16, 46, 40);
                    d.cboType.Text = "Thermometer After";
                    d.chkChildren.Checked = true;
                    d.txtComment.Text = "dazu";
                    d.btnOk.PerformClick();
                }))
                    App.Form.mnuCyclusAdd.PerformClick();

                int c = Cycl(new DateTime(2025, 3, 3));
                // The new cycle sorts straight after the one before. It is found by its date at
                // midnight, so it was stored without the clock time of the picked date.
                Assert.Equal(prev + 1, c);
                Assert.True(nameShown);
                Assert.Equal("Neu", Tree[c].Text);
                Assert.Equal("Thermometer After", Data.CyclDetailsGet(c, Data.CyclDetail.MessPerson));
                Assert.Equal("+", Data.CyclDetailsGet(c, Data.CyclDetail.Children));
                Assert.Equal("dazu", Data.CyclDetailsGet(c, Data.CyclDetail.Comment));
                // The cycle before now ends at the new first day: 3 February to 3 March 2025 is 28
                // days, as February 2025 has 28.
                Assert.Equal("28", Data.CyclDetailsGet(prev, Data.CyclDetail.Days));
                Assert.Same(Tree[c], App.Form.tvMaster.SelectedNode);
                EntryUndoRedoAndEntry(c);
            });
        }

        /// <summary>an entry on the shown cycle, its undo and redo: the tree keeps that cycle, and the next entry lands in it</summary>
        static void EntryUndoRedoAndEntry(int c)
        {
            // Right-clicks the bleeding row in grid column 2 and picks the value 4 from its menu;
            // the second entry uses column 3 and is read back from day 3 of cycle c.
            DayJobsTests.Grid(Globals.Row.Blutung, 2, MouseButtons.Right);
            App.Form.mnuRowBlutung_4.PerformClick();
            // After undo and after redo, the tree must still select cycle c, so that the entry
            // that follows is written to c and not to another cycle.
            App.Form.mnuEditUndo.PerformClick();
            Assert.Same(Tree[c], App.Form.tvMaster.SelectedNode);
            App.Form.mnuEditRedo.PerformClick();
            Assert.Same(Tree[c], App.Form.tvMaster.SelectedNode);
            DayJobsTests.Grid(Globals.Row.Blutung, 3, MouseButtons.Right);
            App.Form.mnuRowBlutung_4.PerformClick();
            Assert.Equal(4L, Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.Menstruation]);
        }

        [Fact]
        public void ChangeThroughTheCycleDialogShowsTheStoredValuesAndMovesTheDaysWithTheFirstDay()
        {
            App.Do(() =>
            {
                // A vaginal cycle starting 7 April 2025, with an entry on day 1, that is on 7
                // April.
                int c = Show(new DateTime(2025, 4, 7), "vaginal");
                Data.DayDetailsUpdate(c, 1, Data.DayDetail.Menstruation, 3L);
                bool ticked = false;
                using (Answer("FrmCyclusDetails", f =>
                {
                    FrmCyclusDetails d = (FrmCyclusDetails)f;
                    // Reads the children box as the dialog opens; it shows the "+" stored by Show.
                    ticked = d.chkChildren.Checked;
                    // Moving the first day two days earlier, to 5 April, keeps the entries on
                    // their dates: the 7 April entry becomes day 3, and day 1 is left empty.
                    d.dat1stDay.Value = new DateTime(2025, 4, 5);
                    d.txtComment.Text = "früher";
                    d.btnOk.PerformClick();
                }))
                    App.Form.mnuCyclusTreeSelect.PerformClick();

                Assert.True(ticked);
                // The index is looked up again by the new first day.
                c = Cycl(new DateTime(2025, 4, 5));
                Assert.Equal("früher", Data.CyclDetailsGet(c, Data.CyclDetail.Comment));
                Assert.Null(Data.DayDetailsGet(c, 1));
                Assert.Equal(3L, Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.Menstruation]);
                // Sub-item 6 of the cycle's row in the details list shows the comment.
                Assert.Equal("früher", App.Form.lstCyclusDetails.Items[c].SubItems[6].Text);
            });
        }

        [Fact]
        public void DeleteAskedAndAnsweredOkRemovesTheCycleAndShowsTheOneBefore()
        {
            App.Do(() =>
            {
                // Three cycles of this test: 5 May (with a clock time), 2 June (TalvoVik) and 23
                // June 2025. The 2 June cycle is shown last, so the menu deletes that one.
                Show(new DateTime(2025, 6, 23), "oral");
                int before = Show(new DateTime(2025, 5, 5, 16, 46, 40), "oral");
                Show(new DateTime(2025, 6, 2), "TalvoVik Syrevik");
                int count = Data.CyclCount;
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                    App.Form.mnuCyclusDelete.PerformClick();

                // One cycle fewer. The cycle before now spans 5 May to 23 June 2025, 26 days to 31
                // May plus 23, so 49 days; its clock time of 16:46:40 takes no day off.
                Assert.Equal(count - 1, Data.CyclCount);
                Assert.Equal(-1, Cycl(new DateTime(2025, 6, 2)));
                Assert.Equal(RM.Msg(RM.Text.PresenterRemoveCyc), Data.UnDoDescription.Description);
                // the cycle before runs on to the next first day
                Assert.Equal("49", Data.CyclDetailsGet(before, Data.CyclDetail.Days));
                // the cycle before is drawn to its end, its measuring line 0.2 above (not a TalvoVik cycle)
                Assert.Same(Tree[before], App.Form.tvMaster.SelectedNode);
                Assert.Equal(RM.Msg(RM.Text.DiagHms) + (0.2).ToString() + "    .", App.Form.chtCalendar.Series[(int)P.Series.Messlinien].Points[2].Label);
                EntryUndoRedoAndEntry(before);

                // the first cycle: the one that is first now is shown
                Show(new DateTime(2000, 1, 3), "oral");
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                    App.Form.mnuCyclusDelete.PerformClick();
                Assert.Equal(-1, Cycl(new DateTime(2000, 1, 3)));
                Assert.Same(Tree[0], App.Form.tvMaster.SelectedNode);
                // The title series' legend text ends with the name of the cycle that is now first,
                // so the chart was drawn for it.
                Assert.EndsWith(Tree[0].Text, App.Form.chtCalendar.Series[(int)P.Series.Title].LegendText);

                // the last cycle: the one before reaches as far as it did; undo and redo take both back and forth
                int last = Show(new DateTime(2090, 1, 2), "oral");
                // The two 2090 cycles are the last ones, 2 to 30 January being 28 days. Deleting
                // the last one adds its 28 days to the one before, giving 56.
                Show(new DateTime(2090, 1, 30), "oral");
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                    App.Form.mnuCyclusDelete.PerformClick();
                Assert.Equal("56", Data.CyclDetailsGet(last, Data.CyclDetail.Days));
                App.Form.mnuEditUndo.PerformClick();
                Assert.Equal("28", Data.CyclDetailsGet(last, Data.CyclDetail.Days));
                // Undo puts the deleted cycle back right after it, at last + 1.
                Assert.Equal(last + 1, Cycl(new DateTime(2090, 1, 30)));
                App.Form.mnuEditRedo.PerformClick();
                Assert.Equal("56", Data.CyclDetailsGet(last, Data.CyclDetail.Days));
                // The remaining 2090 cycle is removed straight from the store, outside the menu
                // and its undo.
                Data.CyclRemove(last);
            });
        }

        [Fact]
        public void SelectFromTheCycleMenuShowsThatCycleWithItsMeasuringLine()
        {
            App.Do(() =>
            {
                // TalvoVik cycle c and a later oral cycle; the oral one is shown when the menu
                // opens.
                int c = Show(new DateTime(2025, 7, 7), "TalvoVik Syrevik");
                Show(new DateTime(2025, 8, 4), "oral");
                App.Form.mnuCyclus.PerformClick();
                // Entry 0 of the cycle picker is the prompt, so cycle c is entry c + 1.
                App.Form.mnuCyclusSelectInput.SelectedIndex = c + 1;
                // the prompt "Zyklus auswählen" selects no cycle
                App.Form.mnuCyclusSelectInput.SelectedIndex = 0;

                Assert.Equal(c, Globals.iZyklusDisplayed);
                Assert.Same(Tree[c], App.Form.tvMaster.SelectedNode);
                // The choice is also kept in the registry under ZyklusID.
                Assert.Equal(c, Reg.GetValue("ZyklusID", -1));
                Assert.Equal(RM.Msg(RM.Text.DiagHms) + (0.25).ToString() + "    .", App.Form.chtCalendar.Series[(int)P.Series.Messlinien].Points[2].Label);
            });
        }

        /// <summary>the calendar as the next start reads it from Calendar.etb</summary>
        static TreeNodeCollection Restart()
        {
            // The file is read into a new tree with Settings and Calendar roots, so the form's own
            // tree is not touched. Callers must point Data.tvMasterCollection back at the form's
            // nodes afterwards; App.Do also does this at the start of each step.
            TreeView tv = new TreeView();
            tv.Nodes.Add("Settings", "Einstellungen");
            tv.Nodes.Add("Calendar", "Kalender");
            Data.tvMasterCollection = tv.Nodes;
            Data.importXML(Globals.sXMLTreeNodeFileName);
            return tv.Nodes;
        }

        [Fact]
        public void SaveWritesTheDaysThatTheNextStartReadsAndClosingSavesOnlyWhenChanged()
        {
            App.Do(() =>
            {
                int c = Show(new DateTime(2025, 9, 1), "oral");
                Data.DayDetailsUpdate(c, 2, Data.DayDetail.SyrevikTemp, 36.45f);
                App.Form.mnuFileSave.PerformClick();
                // Saving clears the modified flag, on which the closing check below depends.
                Assert.False(Data.Modified);

                Restart();
                Assert.Equal(36.45f, Data.DayDetailsGet(Cycl(new DateTime(2025, 9, 1)), 2)[(int)Data.DayDetail.SyrevikTemp]);
                // The store goes back to the form's tree, so the closing below saves the form's
                // data.
                Data.tvMasterCollection = App.Form.tvMaster.Nodes;

                // closing: unchanged keeps the file as it is, changed saves it
                File.Delete(Globals.sXMLTreeNodeFileName);
                // With the file deleted and nothing changed, closing must not write a new one;
                // after the change on day 3 it must, and the next start then reads 36.6.
                Commands.frmSyrevik_FormClosing(App.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.False(File.Exists(Globals.sXMLTreeNodeFileName));
                Data.DayDetailsUpdate(c, 3, Data.DayDetail.SyrevikTemp, 36.6f);
                Commands.frmSyrevik_FormClosing(App.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Restart();
                Assert.Equal(36.6f, Data.DayDetailsGet(Cycl(new DateTime(2025, 9, 1)), 3)[(int)Data.DayDetail.SyrevikTemp]);
            });
        }

        [Fact]
        public void RestoreBringsBackTheCalendarOfTheChosenFile()
        {
            string backup = Path.Combine(dir, "Calendar backup.etb");
            App.Do(() =>
            {
                // sCU and sCUDefault are set from the UI thread's culture when no default is set
                // yet.
                if (Globals.sCUDefault == null) Globals.sCU = Globals.sCUDefault = System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
                int c = Show(new DateTime(2025, 10, 6), "oral");
                Data.DayDetailsUpdate(c, 4, Data.DayDetail.SyrevikTemp, 36.7f);
                App.Form.mnuFileSave.PerformClick();
                // The backup holds the 6 October cycle with 36.7 on day 4. The cycle is then
                // removed and saved, so only a restore from the backup can bring it back.
                File.Copy(Globals.sXMLTreeNodeFileName, backup, true);
                Data.CyclRemove(c);
                App.Form.mnuFileSave.PerformClick();

                using (FileDialog(backup))
                    App.Form.mnuFileRestore.PerformClick();
            });
            // The restore's result is checked in a second step, a separate Invoke on the UI
            // thread.
            App.Do(() =>
            {
                int c = Cycl(new DateTime(2025, 10, 6));
                Assert.Equal(36.7f, Data.DayDetailsGet(c, 4)[(int)Data.DayDetail.SyrevikTemp]);
                // The tree text shows that the restored cycle keeps the name Show gave it.
                Assert.Equal("Z 2025-10-06", Tree[c].Text);
                Restart();
                Assert.Equal(36.7f, Data.DayDetailsGet(Cycl(new DateTime(2025, 10, 6)), 4)[(int)Data.DayDetail.SyrevikTemp]);
            });
        }

        [Fact]
        public void TemperatureFileImportPutsEachNightsLowestAndMeasuringTimeValueOnItsDay()
        {
            string file = Path.Combine(dir, "temps.txt");
            // a line with a bad temperature, skipped with OK, before the nights
            List<string> lines = new List<string> { "\tTalvoVik Syrevik\t\tde-DE", "02.11.2025 22:30:00\t36,x0" };
            // and the night of the cycle's last day (day 28)
            foreach (int night in new[] { 3, 4, 29 })
                for (DateTime t = new DateTime(2025, 11, night - 1, 23, 0, 0); t <= new DateTime(2025, 11, night, 8, 0, 0); t = t.AddMinutes(30))
                {
                    // Each night runs from 23:00 the evening before to 08:00, in steps of 30
                    // minutes. Night 3 reads 36,33 at 03:30 and night 4 reads 36,34 at 04:30. Hour
                    // 29 never comes, so night 29's lowest is 36,5 at 05:00. Every night reads
                    // 36,5 at 05:00 and 36,6 at all other times.
                    string v = t.Hour == night && t.Minute == 30 ? "36,3" + night : t.Hour == 5 && t.Minute == 0 ? "36,5" : "36,6";
                    lines.Add(t.ToString("dd.MM.yyyy HH:mm:ss") + "\t" + v);
                }
            File.WriteAllLines(file, lines);
            App.Do(() =>
            {
                // The cycle starts 2 November 2025. The night ending 3 November is day 2, the one
                // ending 4 November is day 3, and the one ending 29 November is day 28.
                Show(new DateTime(2025, 11, 2), "vaginal");
                using (FileDialog(file))
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                using (Answer("FrmCyclusDetails", f => f.DialogResult = DialogResult.Cancel))
                    App.Form.mnuFileImport.PerformClick();

                int c = Cycl(new DateTime(2025, 11, 2));
                // Day 28 gets 36.5, the 05:00 value, as nothing lower was read that night.
                Assert.Equal(36.5f, Data.DayDetailsGet(c, 28)[(int)Data.DayDetail.MorningTemp]);

                object[] day2 = Data.DayDetailsGet(c, 2), day3 = Data.DayDetailsGet(c, 3);
                Assert.Equal(36.33f, day2[(int)Data.DayDetail.MorningTemp]);
                Assert.Equal(new DateTime(2025, 11, 3, 3, 30, 0), day2[(int)Data.DayDetail.MorningTime]);
                // Day 2 holds 36.33 at 03:30 as its morning value and the 05:00 value, 36.5, as
                // its evening value.
                Assert.Equal(36.5f, day2[(int)Data.DayDetail.EveningTemp]);
                Assert.Equal(36.34f, day3[(int)Data.DayDetail.MorningTemp]);
                // Day 1 stays empty: the only reading before the first night is the unreadable
                // one.
                Assert.Null(Data.DayDetailsGet(c, 1));
                Assert.Equal(36.34f, ((Temperatur)App.Form.dgvCyclus.Rows[(int)Globals.Row.Syrevik_C].Cells[2].Tag).T);

                // the import again, cancelled: nothing is read
                Data.DayDetailsUpdate(c, 2, Data.DayDetail.MorningTemp, null);
                using (CancelDialog())
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                    App.Form.mnuFileImport.PerformClick();
                Assert.Null(Data.DayDetailsGet(c, 2)[(int)Data.DayDetail.MorningTemp]);
            });
        }

        [Fact]
        public void LoggerMapFromTheServerPutsTheNightsLowestOnItsDayAtTheLoggersClockTime()
        {
            // the logger's clock keeps local time (its mission is started with getNistTime's); a zone off UTC shows a shift
            using (new LocalZone("Europe/Berlin"))
                App.Do(() =>
                {
                    int c = Show(new DateTime(2025, 7, 2), "TalvoVik Syrevik");
                    // Readings every 15 minutes from 23:00 on 3 July. Reading 18 falls 18 × 15 =
                    // 270 minutes later, at 03:30 on 4 July, and is the only one at 36.25.
                    byte[] map = OneWireTests.MakeMap(37, 15, new DateTime(2025, 7, 3, 23, 0, 0), k => k == 18 ? 36.25 : 36.6);
                    App.Form.optNotSensiplan.Checked = true;   // no floating mean: the lowest reading is the one at 03:30
                    using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                        P.onRequest("Syrevik.IPC.IPC", new SyrevikEventArgs(map, Signal.IPC.NoToast, (short)DalSemi.Utils.CRC16.compute(map)));
                    // Day 3 is 4 July; its morning time is the logger's 03:30, unshifted.
                    Assert.Equal(new DateTime(2025, 7, 4, 3, 30, 0), Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.MorningTime]);
                });
        }

        [Fact]
        public void LoggerCsvExportIsReadBackByTheImport_ACancelledExportWritesNothing()
        {
            string file = Path.Combine(dir, "logger.csv"), copy = Path.Combine(dir, "logger copy.csv");
            App.Do(() =>
            {
                int c = Show(new DateTime(2025, 6, 2), "TalvoVik Syrevik");
                // a night every 15 minutes from 23:00, its lowest reading at 03:30
                P.miButton.MemoryMap = OneWireTests.MakeMap(37, 15, new DateTime(2025, 6, 3, 23, 0, 0), k => k == 18 ? 36.25 : 36.6);
                P.miButton.OpenDevice(true);
                using (FileDialog(file))
                    P.frmStatusTemps.mnuFileExport.PerformClick();
                // Moving the export aside leaves no file at its path, so the check after the
                // cancelled export shows that it wrote nothing.
                File.Move(file, copy);
                using (CancelDialog())
                    P.frmStatusTemps.mnuFileExport.PerformClick();
                Assert.False(File.Exists(file));

                // written under a German culture, its dates have dots
                using (FileDialog(copy))
                using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.OK))
                    P.frmStatusTemps.mnuFileImport.PerformClick();
                // Reading 18, at 23:00 plus 18 × 15 minutes, is 03:30 on 4 June. It is the night's
                // lowest and lands on day 3 of the cycle starting 2 June.
                Assert.Equal(36.25f, Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.MorningTemp]);
            });
        }

        [Fact]
        public void NfpCsvImportFromItsOwnMenuAddsTheCycleWithItsDays()
        {
            string file = Path.Combine(dir, "nfp.csv");
            // The cycle line gives number 9 and first day 2025-12-01, which become the tree text
            // "9: 2025-12-01". Each day's temperature is quoted because its decimal comma would
            // otherwise split the field. The two day lines give two days, day 1 with wake
            // temperature 36.45 and menstruation 3.
            File.WriteAllLines(file, new[] { "NFP Export", "Zyklus,Nr,Beginn", "Zyklus,9,2025-12-01",
                                             "1,01.12.2025,06:30,\"36,45\",3,,0,0,0,0",
                                             "2,02.12.2025,06:40,\"36,50\",0,o,0,0,0,0" });
            App.Do(() =>
            {
                using (FileDialog(file))
                using (Answer("MsgBox", f => ((MsgBox)f).btn1.PerformClick()))
                    App.Form.mnuFileImportNFP.PerformClick();

                int c = Cycl(new DateTime(2025, 12, 1));
                Assert.Equal("9: 2025-12-01", Tree[c].Text);
                Assert.Equal(2, Data.DayCount(c));
                Assert.Equal(36.45f, Data.DayDetailsGet(c, 1)[(int)Data.DayDetail.WakeTemp]);
                Assert.Equal(3L, Data.DayDetailsGet(c, 1)[(int)Data.DayDetail.Menstruation]);
                Assert.Equal("Import", Data.UnDoDescription.Description);
            });
        }

        [Fact]
        public void ExcelExportFillsTheTemplateWithTheShownCycle()
        {
            string file = Path.Combine(dir, "zyklus.xlsm");
            // WithTemplate wraps the whole step; the cells are read after it returns.
            Xlsm.WithTemplate(() => App.Do(() =>
            {
                int c = Show(new DateTime(2023, 1, 2), "oral");
                Data.CyclDetailsUpdate(c, Data.CyclDetail.Comment, "für Excel");
                Data.DayDetailsUpdate(c, 2, Data.DayDetail.SyrevikTemp, 36.55f);
                Data.DayDetailsUpdate(c, 2, Data.DayDetail.SyrevikTime, new DateTime(2023, 1, 3, 5, 30, 0));
                // The cycle is shown again after the updates, so the export, which takes the shown
                // cycle, sees them.
                P.DisplayZyklus(Data.Node(Data.CyclIndex(c), false));
                using (FileDialog(file))
                    App.Form.mnuExcel.PerformClick();
            }));

            // Column B is day 1, 2 January 2023, so C is 3 January and F to H are 6 to 8 January,
            // a Friday, Saturday and Sunday.
            Func<string, string> cell = r => Xlsm.Cell(file, r);
            // row 25 is the Syrevik temperature row, column C its second day
            Assert.Equal("36.55", cell("C25"));
            // row 23 the days of the month, Saturday and Sunday with theirs
            Assert.Equal(new[] { "6", "7", "8" }, new[] { "F23", "G23", "H23" }.Select(cell));
            // C1 holds an index into the workbook's shared strings, so the comment text is looked
            // up there.
            Assert.Contains("für Excel", Xlsm.SharedString(file, cell("C1")));
        }

        [Fact]
        public void CsvExportWritesEachMeasuredDayWithItsMucusSign()
        {
            string file = Path.Combine(dir, "diverse.csv");
            App.Do(() =>
            {
                int c = Show(new DateTime(2023, 2, 6), "oral");
                Data.DayDetailsUpdate(c, 1, Data.DayDetail.SyrevikTemp, 36.4f);
                Data.DayDetailsUpdate(c, 1, Data.DayDetail.SyrevikTime, new DateTime(2023, 2, 6, 5, 30, 0));
                Data.DayDetailsUpdate(c, 3, Data.DayDetail.SyrevikTemp, 36.5f);
                Data.DayDetailsUpdate(c, 3, Data.DayDetail.SyrevikTime, new DateTime(2023, 2, 8, 6, 15, 0));
                Data.DayDetailsUpdate(c, 3, Data.DayDetail.Cervix, (long)Globals.MukusTyp.Fruchtbar);
                // Day 4 gets only a bleeding entry and no temperature, so it is left out of the
                // export. Day 1 has no mucus entry (N), day 3 a fertile cervix and day 5 HasMuc
                // (both Y).
                Data.DayDetailsUpdate(c, 4, Data.DayDetail.Menstruation, 1L);
                Data.DayDetailsUpdate(c, 5, Data.DayDetail.SyrevikTemp, 36.6f);
                Data.DayDetailsUpdate(c, 5, Data.DayDetail.SyrevikTime, new DateTime(2023, 2, 10, 6, 0, 0));
                Data.DayDetailsUpdate(c, 5, Data.DayDetail.HasMuc, true);
                using (FileDialog(file))
                    App.Form.mnuFileExportDiverse.PerformClick();
                // the export again, cancelled: the file stays as it was
                Data.DayDetailsUpdate(c, 1, Data.DayDetail.SyrevikTemp, 36.9f);
                // The cancelled export must leave the file with 36.4 for day 1, the value from
                // before this change.
                using (CancelDialog())
                    App.Form.mnuFileExportDiverse.PerformClick();
            });
            // Each line holds the date, month first, the temperature with a decimal point, Y or N,
            // and the measuring time.
            Assert.Equal(new[] { "02/06/2023,36.4,N,05:30", "02/08/2023,36.5,Y,06:15", "02/10/2023,36.6,Y,06:00" }, File.ReadAllLines(file));
        }
    }
}
