/*
 * Runs on the thread App.Do uses: fills the cycle dialog from its Shown event and checks that
 * ShowDialog returns OK with every entry kept, then checks the main window's controls after its
 * constructor and the grid SetUpCyclus builds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syrevik.UI.Forms;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>The main window and the cycle dialog (FrmSyrevik init uses the store, hence the collection).</summary>
    [Collection("Data")]
    public class UiMainTests
    {
        [Fact]
        public void CyclusDetails_GivesBackWhatWasEntered()
        {
            App.Do(() =>
            {
                using (FrmCyclusDetails frm = new FrmCyclusDetails())
                {
                    // The entries are made in Shown because ShowDialog blocks until btnOk closes
                    // the dialog.
                    frm.Shown += (s, e) =>
                    {
                        frm.txtName.Text = "Zyklus 7";
                        frm.dat1stDay.Value = new DateTime(2026, 3, 1);
                        frm.cboType.Text = "TalvoVik Syrevik";
                        frm.chkChildren.Checked = true;
                        frm.txtComment.Text = "Urlaub";
                        frm.nudHL.Value = 15;
                        frm.nudNoOfDays.Value = 28;
                        frm.btnOk.PerformClick();
                    };

                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                    // The controls can still be read after closing, since the dialog is disposed
                    // only when the using block ends.
                    Assert.Equal("Zyklus 7", frm.txtName.Text);
                    Assert.Equal(new DateTime(2026, 3, 1), frm.dat1stDay.Value.Date);
                    Assert.Equal("TalvoVik Syrevik", frm.cboType.Text);
                    Assert.True(frm.chkChildren.Checked);
                    Assert.Equal("Urlaub", frm.txtComment.Text);
                    Assert.Equal(15, frm.nudHL.Value);
                    Assert.Equal(28, frm.nudNoOfDays.Value);
                }
            });
        }

        [Fact]
        public void MainWindow_OpensWithItsControls()
        {
            string dir = TestDirs.Use();
            App.Do(() =>
            {
                FrmSyrevik frm = App.Form;
                // the constructor traces what fails in its init instead of throwing
                string trace = dir + "TalvoVik Syrevik Trace TalvoVik Presenter.log";
                // The trace is checked only if it exists: failures in the constructor's init would
                // leave a line with this text.
                if (File.Exists(trace)) Assert.DoesNotContain("FrmSyrevik init", File.ReadAllText(trace));
                Assert.Equal(2, frm.tvMaster.Nodes.Count);
                Assert.Equal(5, frm.tabSelect.TabPages.Count);
                Assert.Equal(8, frm.chtCalendar.Series.Count);
                Assert.Equal(11, frm.lvRowsOrder.Items.Count);
                Assert.Equal("&Speichern", frm.mnuFileSave.Text);
            });
        }

        [Fact]
        public void MainWindow_SetUpCyclus_ShowsTheDaysFromTheFirstDay()
        {
            App.Do(() =>
            {
                FrmSyrevik frm = App.Form;
                // Starting on the 30th of a month with 31 days, column 0 is headed 30, column 1 31
                // and column 2 the next month's 1; the column count follows the global cycle
                // length.
                frm.SetUpCyclus(new DateTime(2026, 1, 30));

                Assert.Equal(Globals.maximaleZyklusLaenge, frm.dgvCyclus.Columns.Count);
                Assert.Equal("30", frm.dgvCyclus.Columns[0].HeaderCell.Value);
                Assert.Equal("1", frm.dgvCyclus.Columns[2].HeaderCell.Value);
                // 1 February 2026 is a Sunday
                Assert.Equal(System.Drawing.Color.Red, frm.dgvCyclus.Columns[2].HeaderCell.Style.ForeColor);
                Assert.Equal(11, frm.dgvCyclus.Rows.Count);
                Assert.Equal(RM.Msg(RM.Text.Temperature), frm.dgvCyclus.Rows[0].HeaderCell.Value);
                // the first day's cell does not keep the template row it was made from
                Assert.Null(frm.dgvCyclus.Rows[0].Cells[0].Value);
            });
        }
    }
}
