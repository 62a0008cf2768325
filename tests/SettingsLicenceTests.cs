/*
 * Drives the main window through its tree, menus and settings pages on the thread App.Do uses,
 * then checks what reaches Reg, the window and the IPC server events. Modal is the shared harness:
 * a timer started before a blocking step finds each newly visible modal form and passes it to an
 * answer callback, so a step waiting in ShowDialog still gets its dialog filled or closed, and the
 * titles it returns show which dialogs appeared and in what order. OneCycle and SetView prepare
 * the state several tests need: a cycle under the second root node, and the view settings page
 * reached by clicks as a user makes them. Tests that change stored settings or the language put
 * them back in finally blocks, because this class shares the "Data" collection with other classes
 * that use the same window and store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syrevik.IPC;
using Syrevik.Model;
using Syrevik.Presenter;
using Syrevik.UI.Forms;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>Settings, language, help, the licence dialog and the calendar's IPC handler.</summary>
    [Collection("Data")]
    public class SettingsLicenceTests
    {
        /// <summary>
        /// Runs a step on the calendar's thread; each modal dialog it opens is handed to answer
        /// (from a timer inside the dialog's loop). Gives the titles of the dialogs in order.
        /// </summary>
        static List<string> Modal(Action step, Action<Form> answer)
        {
            // Filled only from the timer's Tick, which runs on the thread that created the timer,
            // so the list needs no lock.
            var seen = new List<string>();
            App.Do(() =>
            {
                // a dialog is answered once each time it shows (Mono shows a file dialog's form again)
                var done = new HashSet<Form>();
                // A WinForms timer ticks through the message loop, including the nested loop a
                // modal dialog runs, which is how answer reaches a dialog opened by a blocking
                // step; disposing it after step returns means dialogs shown later are not
                // answered.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // A copy is taken because answer may close a form, which changes OpenForms
                        // while it would still be enumerated.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f.Modal && f.Visible && done.Add(f))
                            {
                                // Once the form hides it leaves done, so if it shows again it is
                                // answered again rather than skipped.
                                f.VisibleChanged += (o, a) => done.Remove(f);
                                // The title is taken before answer runs, since answering may close
                                // or change the form.
                                seen.Add(f.Text);
                                answer(f);
                            }
                    };
                    // Started before step, because step may block in ShowDialog until the timer
                    // has answered the dialog.
                    timer.Start();
                    step();
                }
            });
            // Empty when the step opened no modal dialog.
            return seen;
        }

        static void Click(TreeNode node)
        {
            // Calls the presenter's tree handler directly with a single left click, so selection
            // and tab switching take the same path as a user's click.
            Presenter.Presenter.tvMaster_NodeMouseClick(App.Form.tvMaster, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        [Fact]
        public void SettingsTreeNodes_ShowTheirTabs()
        {
            App.Do(() =>
            {
                // The first root node and its first two children each select their own tab page,
                // compared by the page's Name.
                TreeNode settings = App.Form.tvMaster.Nodes[0];
                Click(settings);
                Assert.Equal("tabSettings", App.Form.tabSelect.SelectedTab.Name);
                Click(settings.Nodes[0]);
                Assert.Equal("tabLifeTime", App.Form.tabSelect.SelectedTab.Name);
                Click(settings.Nodes[1]);
                Assert.Equal("tabViewSettings", App.Form.tabSelect.SelectedTab.Name);
            });
        }

        /// <summary>a cycle to show, added through Zyklus > hinzufügen (FrmCyclusDetails) when there is none</summary>
        static void OneCycle()
        {
            bool none = false;
            // The check runs first, so a cycle is added only when the second root node has no
            // children; otherwise nothing is opened.
            App.Do(() => none = App.Form.tvMaster.Nodes[1].Nodes.Count == 0);
            if (none)
                Modal(() => App.Form.mnuCyclusAdd.PerformClick(), f =>
                {
                    // The only dialog expected is the cycle dialog; any other form fails the cast.
                    FrmCyclusDetails cd = (FrmCyclusDetails)f;
                    cd.txtName.Text = "Zyklus S";
                    cd.dat1stDay.Value = new DateTime(2026, 3, 1);
                    cd.btnOk.PerformClick();
                });
        }

        /// <summary>Einstellungen > Ansicht: the given entries, then "Setzen" (its confirmation box closed)</summary>
        static void SetView(Action entries)
        {
            // A cycle is made to exist first because the settings page is reached by clicking from
            // a cycle node.
            OneCycle();
            var seen = Modal(() =>
            {
                // from the cycle shown to the settings page, as a user goes
                Click(App.Form.tvMaster.Nodes[1].Nodes[0]);
                Click(App.Form.tvMaster.Nodes[0].Nodes[1]);
                entries();
                // Setting the values shows one confirmation box, which the answer closes.
                App.Form.cmdSetAxisTemp.PerformClick();
            }, f => f.Close());
            // Exactly one dialog, the settings confirmation, must have shown.
            Assert.Equal(new[] { "TalvoVik Syrevik Einstellungen" }, seen);
        }

        [Fact]
        public void AxisCycleLengthAndRows_LandInRegAndTheCalendar_AndUndoTakesThemBack()
        {
            int lowBefore = 0, lengthBefore = 0;
            // Both values are read before the change, for the undo check and for the finally
            // block.
            App.Do(() => { lowBefore = Reg.GetValue("DiagramTempLow", -1); lengthBefore = Globals.maximaleZyklusLaenge; });
            try
            {
                SetView(() =>
                {
                    // Stored in tenths: 35.8 is read back as 358.
                    App.Form.nudTempLow.Value = 35.8m;
                    // The automatic maximum is stored as a negative DiagramTempHigh and shows as
                    // an axis maximum of NaN.
                    App.Form.chkAutoMax.Checked = true;
                    App.Form.nudCyclusLength.Value = 45;
                    // Blutung (row 5) one up, and not shown
                    App.Form.lvRowsOrder.Items[5].Selected = true;
                    // Moving item 5 up swaps it with item 4, so the stored order becomes 0, 1, 2,
                    // 3, 5, 4, 6 and on, and the Blutung entry now sits at list index 4.
                    App.Form.mnuRowOrderUp.PerformClick();
                    // Unchecking list index 4 therefore hides Blutung, whose visibility is stored
                    // under its own row index 5.
                    App.Form.lvRowsOrder.Items[4].Checked = false;
                });
                App.Do(() =>
                {
                    Assert.Equal(358, Reg.GetValue("DiagramTempLow", 0));
                    Assert.True(Reg.GetValue("DiagramTempHigh", 0) < 0);
                    Assert.Equal(45, Reg.GetValue("RegCyclusMaxDays", 0));
                    Assert.Equal(new[] { 0, 1, 2, 3, 5, 4, 6, 7, 8, 9, 10 }, Reg.GetValue("RegOrderRows", new int[0]));
                    Assert.False(Reg.GetValue("RegRowsVisible", new bool[0])[5]);

                    // Clicking the cycle again rebuilds the grid from the new settings: the grid
                    // keeps rows by their own index, so row 5 still holds Blutung and is the
                    // hidden one.
                    Click(App.Form.tvMaster.Nodes[1].Nodes[0]);
                    Assert.Equal(45, App.Form.dgvCyclus.Columns.Count);
                    Assert.Equal(35.8, App.Form.chtCalendar.ChartAreas[0].AxisY.Minimum, 3);
                    Assert.True(double.IsNaN(App.Form.chtCalendar.ChartAreas[0].AxisY.Maximum));
                    Assert.Equal(RM.Msg(RM.Text.Blutung), App.Form.dgvCyclus.Rows[5].HeaderCell.Value);
                    Assert.False(App.Form.dgvCyclus.Rows[5].Visible);
                    Assert.True(App.Form.dgvCyclus.Rows[4].Visible);

                    // Bearbeiten > rückgängig "Einstellungen Anzeige"
                    App.Form.mnuEditUndo.PerformClick();
                    // Undo brings back the low bound read before the change and switches to the
                    // view settings tab.
                    Assert.Equal(lowBefore, Reg.GetValue("DiagramTempLow", -1));
                    Assert.Equal("tabViewSettings", App.Form.tabSelect.SelectedTab.Name);
                });
            }
            finally
            {
                App.Do(() =>
                {
                    // Runs whether or not an assertion failed: the default order of eleven rows,
                    // all visible, and the old cycle length are written back, since later tests
                    // share the store and the window.
                    Reg.SetValue("RegOrderRows", new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
                    Reg.SetValue("RegRowsVisible", Enumerable.Repeat(true, 11).ToArray());
                    // The assignment sets the global length and passes the same value to Reg.
                    Reg.SetValue("RegCyclusMaxDays", Globals.maximaleZyklusLaenge = lengthBefore);
                    App.Form.nudCyclusLength.Value = lengthBefore;
                });
            }
        }

        [Fact]
        public void LanguageSwitch_RebuildsTheWindowWithItsHandlersAndSettings()
        {
            App.Do(() =>
            {
                // as Main sets them
                if (Globals.sCUDefault == null) Globals.sCU = Globals.sCUDefault = System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
            });
            // The automatic maximum is switched on before the language switch, so the rebuild can
            // be shown to keep it.
            SetView(() => App.Form.chkAutoMax.Checked = true);
            // the server's side of the IPC, to see the switch reach it (an earlier switch's message may still be under way)
            SyrevikEventArgs toServer = null;
            // The server handler may run on another thread, so the test waits on this event
            // instead of checking at once.
            System.Threading.ManualResetEvent sent = new System.Threading.ManualResetEvent(false);
            // Only the English switch message counts; a message left from an earlier switch passes
            // by.
            EventHandler<SyrevikEventArgs> server = (s, e) => { if (e.Message == "Language:en-US") { toServer = e; sent.Set(); } };
            Events.OnServerRequestEvent += server;
            // Starts the server side so the switch's message has a receiver; the finally block
            // stops it and removes the handler.
            Ipc.Init(Requester.Server);
            try
            {
                string ui = null, message = null;
                // Culture and message are read inside the same call because the switch changes the
                // calendar thread's culture, which is per thread and not seen by the test thread.
                App.Do(() => { App.Form.mnuSupportLanguageEnglish.PerformClick(); ui = System.Threading.Thread.CurrentThread.CurrentUICulture.Name; message = RM.Msg(RM.Text.Blutung); });
                // The UI culture is the neutral "en", while Reg keeps the full "en-US".
                Assert.Equal("en", ui);
                Assert.Equal("Bleeding", message);
                // Waits at most ten seconds for the server to see the message.
                Assert.True(sent.WaitOne(10000));
                // ErrNo carries the signal as a number, cast back to compare.
                Assert.Equal(Signal.IPC.P17_SendCommand, (Signal.IPC)toServer.ErrNo);
                App.Do(() =>
                {
                    Assert.Equal("en-US", Reg.GetValue("RegLanguage", ""));
                    // the window speaks English
                    Assert.Equal("Sampling interval", App.Form.mnuSettingsSampling.Text);
                    // Only the other language's menu item is offered.
                    Assert.False(App.Form.mnuSupportLanguageEnglish.Available);
                    Assert.True(App.Form.mnuSupportLanguageGerman.Available);
                    Assert.Equal(2, App.Form.tvMaster.Nodes.Count);
                    // the automatic maximum survives the rebuild
                    Assert.True(App.Form.chkAutoMax.Checked);
                    Assert.True(Reg.GetValue("DiagramTempHigh", 0) < 0);
                    // a menu of the rebuilt window still runs its job
                    App.Form.mnuSettingsLifetime.PerformClick();
                    Assert.Equal("tabLifeTime", App.Form.tabSelect.SelectedTab.Name);
                    App.Form.mnuSettingsSampling.PerformClick();
                    Assert.Equal("tabSettings", App.Form.tabSelect.SelectedTab.Name);
                    // the window itself, not rebuilt, saves once on closing
                    object closing = typeof(Form).GetField("FormClosingEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App.Form, null);
                    Assert.Single(events[closing].GetInvocationList(), d => d.Method.Name == "frmSyrevik_FormClosing");
                    // and tells the server once that it has closed
                    object closed = typeof(Form).GetField("FormClosedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // Same check for FormClosed and PresenterDistroy.
                    Assert.Single(events[closed].GetInvocationList(), d => d.Method.Name == "PresenterDistroy");
                });
                // the status window, not rebuilt, keeps one handler per menu
                var seen = Modal(() => Presenter.Presenter.frmStatusTemps.mnuFileExport.PerformClick(),
                    f => All(f).OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
                Assert.Single(seen);
            }
            finally
            {
                // Switches back to German whether or not an assertion failed; the stored "de-DE"
                // is checked after the server has stopped.
                App.Do(() => App.Form.mnuSupportLanguageGerman.PerformClick());
                Ipc.Exit(Requester.Server);
                Events.OnServerRequestEvent -= server;
            }
            App.Do(() => Assert.Equal("de-DE", Reg.GetValue("RegLanguage", "")));
        }

        /// <summary>
        /// Depth first: each child is yielded before its own descendants, and c itself is never
        /// yielded.
        /// </summary>
        static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; } }

        static ToolStripItem Menu(string name)
        {
            // Reads a non-public instance field of the main window by name; an unknown name makes
            // GetField give null and the call throw.
            return (ToolStripItem)typeof(FrmSyrevik).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(App.Form);
        }

        [Fact]
        public void HelpInfo_ListsTheSyrevikAssemblies_AndLinksDoNotThrow()
        {
            string text = null;
            // The info text is taken from the dialog's non-public msgbox_text field before the
            // dialog is closed.
            Modal(() => Menu("mnuHelpInfo").PerformClick(),
                f => { text = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f); f.Close(); });
            // Each assembly stands on a line of its own, after a tab; the test framework's
            // assemblies must not be listed.
            Assert.Contains("\tSyrevik.UI\n", text);
            Assert.Contains("\tSyrevik.Model\n", text);
            Assert.DoesNotContain("xunit", text);

            // no browser here: OpenLink traces instead of throwing, once a click
            App.Do(() =>
            {
                // Any exception from this click fails the test.
                App.Form.mnuHelpWikiSyrevik.PerformClick();
                // Counted before and after the click, so lines left by earlier runs or tests do
                // not matter: each click adds exactly one line.
                int before = Opened("nfp-regeln/#UZ");
                App.Form.mnuHelpRulesFertilityStart.PerformClick();
                Assert.Equal(before + 1, Opened("nfp-regeln/#UZ"));
            });
        }

        static int Opened(string link)
        {
            string trace = System.IO.File.ReadAllText(Tracing.sTraceFileName);
            // Counts trace lines holding both "OpenLink" and the link; reading throws if the trace
            // file does not exist yet.
            return trace.Split('\n').Count(l => l.Contains("OpenLink") && l.Contains(link));
        }

        [Fact]
        public void Sampling_OpensWithTheIButton_AndDefaultIsFourAnHour()
        {
            OneCycle();
            App.Do(() =>
            {
                Click(App.Form.tvMaster.Nodes[0]);
                // A "present" request with iPCButtonDataOn enables the sensor settings;
                // "non_present" with iPCButtonDataOff disables them again.
                Presenter.Presenter.onRequest("Syrevik.IPC.IPC", new SyrevikEventArgs("present", Signal.IPC.iPCButtonDataOn));
                Assert.True(App.Form.grpiButtonSettings.Enabled);

                App.Form.rb1Sample.Checked = true;
                // One sample a day gives an interval of 86400 seconds, and the label stays hidden.
                Assert.Equal(86400, App.Form.SampleInterval);
                Assert.False(App.Form.lblSensiplan.Visible);
                App.Form.rbOther.Checked = true;
                Assert.True(App.Form.nudSampleRate.Enabled);
                // The default is 900 seconds, four samples an hour; it is stored, taken as the
                // interval, and shows the label.
                App.Form.cmdSettingsDefault.PerformClick();
                Assert.Equal(900, Reg.GetValue("SampleRate", 0));
                Assert.Equal(900, App.Form.SampleInterval);
                Assert.True(App.Form.lblSensiplan.Visible);

                Presenter.Presenter.onRequest("Syrevik.IPC.IPC", new SyrevikEventArgs("non_present", Signal.IPC.iPCButtonDataOff));
                Assert.False(App.Form.grpiButtonSettings.Enabled);
            });
        }

        static readonly byte[] adapterRom = { 0x09, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77 };

        /// <summary>FrmPassword gets a wrong code, the retry box Cancel</summary>
        static void WrongCode(Form f)
        {
            FrmPassword pw = f as FrmPassword;
            // Any other form, the retry box, is cancelled by setting DialogResult, which closes a
            // modal form.
            if (pw == null) { f.DialogResult = DialogResult.Cancel; return; }
            // The same letters in all three fields form a code the tests expect to be refused.
            pw.txtPW1.Text = "AAAA";
            pw.txtPW2.Text = "AAAA";
            pw.txtPW3.Text = "AAAA";
            pw.cmdOK.PerformClick();
        }

        static List<string> PasswordRequest(Action<Form> answer)
        {
            // The request arrives as an IPC event carrying the byte array and PasswortReq, and the
            // password form opens from there.
            return Modal(() => Presenter.Presenter.onRequest("Syrevik.IPC.IPC", new SyrevikEventArgs(adapterRom, Signal.IPC.PasswortReq)), answer);
        }

        [Fact]
        public void LicenceEnter_NeedsAnAdapterSeen_ThenRefusesCancelAndAWrongCode()
        {
            string codes = null;
            // Clearing the adapter id makes the licence menu show a box instead of the password
            // form; the stored codes are read to compare at the end.
            App.Do(() => { Globals.sAdapterID = null; codes = Reg.GetValue("RegUSBAdapter"); });   // no adapter seen yet
            var seen = Modal(() => App.Form.mnuSupportLicenceEnter.PerformClick(), f => f.Close());
            Assert.Equal(new[] { "Enter Licence" }, seen);

            // the server asks for the code of its adapter; Cancel is refused
            seen = PasswordRequest(f => ((FrmPassword)f).cmdCancel.PerformClick());
            Assert.Equal(new[] { "Freischaltcode" }, seen);
            App.Do(() => Assert.Equal(RM.Msg(RM.Text.AnalyseIButton), App.Form.stiButton.Text));

            // Once a request has come, the menu opens the password form; the wrong code then
            // brings the "Password" box, which WrongCode cancels.
            seen = Modal(() => App.Form.mnuSupportLicenceEnter.PerformClick(), WrongCode);
            Assert.Equal(new[] { "Freischaltcode", "Password" }, seen);
            App.Do(() => Assert.Equal(codes, Reg.GetValue("RegUSBAdapter")));
        }

        [Fact]
        public void PasswordRequest_AWrongCode_IsRefused()
        {
            string codes = null;
            App.Do(() => codes = Reg.GetValue("RegUSBAdapter"));
            // Same wrong code as through the menu, this time answering the server's request
            // directly.
            var seen = PasswordRequest(WrongCode);
            Assert.Equal(new[] { "Freischaltcode", "Password" }, seen);
            App.Do(() =>
            {
                // the answer was "Passwort falsch": the status keeps the request's text, no code is stored
                Assert.Equal(RM.Msg(RM.Text.AnalyseIButton), App.Form.stiButton.Text);
                Assert.Equal(codes, Reg.GetValue("RegUSBAdapter"));
            });
        }

        [Fact]
        public void AMapWithAWrongCrc_IsNotImported()
        {
            App.Do(() =>
            {
                // A map of 12288 zero bytes, the same size as the dump TracingTests writes.
                byte[] map = new byte[1024 * 12];
                int cycles = App.Form.tvMaster.Nodes[1].Nodes.Count;
                string last = Data.UnDoDescription.Description;
                // One is added to the checksum computed over the map, so the checksum sent does
                // not equal the map's own.
                Presenter.Presenter.onRequest("Syrevik.IPC.IPC", new SyrevikEventArgs(map, Signal.IPC.NoToast, (short)(DalSemi.Utils.CRC16.compute(map) + 1)));
                // The map is rejected: error icon and checksum message, no new cycle node, and the
                // undo description unchanged, so nothing entered the undo history.
                Assert.Equal(Globals.icons.Error, Globals.icoStatus);
                Assert.Equal(RM.Msg(RM.Text.IpcCrcErr), App.Form.stiButton.Text);
                Assert.Equal(cycles, App.Form.tvMaster.Nodes[1].Nodes.Count);
                Assert.Equal(last, Data.UnDoDescription.Description);
            });
        }
    }
}
