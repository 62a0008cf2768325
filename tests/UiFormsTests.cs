/*
 * Builds forms directly on the test thread, without the main window, and drives them by setting
 * controls and clicking buttons. The wizard tests walk its pages with the Next button and read
 * each control's error text from its non-public error provider; one test also sets the non-public
 * nudTempRunning flag so a value is taken without the field check. Expected error texts come from
 * the wizard's own resources through Text, so they match whatever language those resources hold.
 * FrmTemperatur is checked by the child order its values are read in, and the remaining forms only
 * by opening with a title.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Syrevik.StartWizard;
using Syrevik.UI.Forms;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>The new-cycle wizard's checks, FrmTemperatur's entries, and the secondary forms opening with their resources.</summary>
    public class UiFormsTests
    {
        public UiFormsTests()
        {
            TestDirs.Use(); // the forms trace and read settings
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            // Searches all descendants; indexing throws if no control has the name.
            return (T)f.Controls.Find(name, true)[0];
        }

        static string Error(FrmStartWizard w, Control c)
        {
            var err = (ErrorProvider)typeof(FrmStartWizard).GetField("errWizard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
            return err.GetError(c);
        }

        static string Text(string key)
        {
            return new ComponentResourceManager(typeof(FrmStartWizard)).GetString(key);
        }

        [Fact]
        public void Wizard_NoCycleType_SetsItsErrorAndNextStays_ThenTheFirstTypePassesAndOffersButtonOnly()
        {
            using (var w = new FrmStartWizard())
            {
                w.Show();
                var next = Ctl<Button>(w, "cmdNext");
                var tab = Ctl<TabControl>(w, "tabWizard");

                // Next without a cycle type stays on the first page and puts the resource error on
                // the type box.
                next.PerformClick();
                Assert.Equal(Text("cboType.Error"), Error(w, w.cboType));
                Assert.Equal(0, tab.SelectedIndex);

                w.cboType.SelectedIndex = 0;
                next.PerformClick();
                // A cleared error reads as an empty string, not null.
                Assert.Equal("", Error(w, w.cboType));
                Assert.Equal(1, tab.SelectedIndex);

                // the first type keeps "Nur iButton" on offer, which sets up the sensor alone
                var buttonOnly = Ctl<Button>(w, "cmdButtonOnly");
                Assert.True(buttonOnly.Visible);
                buttonOnly.PerformClick();
                // "Nur iButton" ends the wizard with Ignore.
                Assert.Equal(DialogResult.Ignore, w.DialogResult);
            }
        }

        [Fact]
        public void Wizard_LowTemperatureAboveHigh_SetsErrorsAndNextStays_ThenGoodBoundsPass()
        {
            using (var w = new FrmStartWizard())
            {
                w.Show();
                var next = Ctl<Button>(w, "cmdNext");
                var tab = Ctl<TabControl>(w, "tabWizard");
                w.cboType.SelectedIndex = 0;
                next.PerformClick();

                // the field check: the changed bound gets the error and is set back to the other one
                w.nudLowTemp.Value = w.nudHighTemp.Value + 0.5m;
                Assert.Equal(Text("nudLowTemp.Error"), Error(w, w.nudLowTemp));
                Assert.Equal(w.nudHighTemp.Value, w.nudLowTemp.Value);

                // Next's check: low above high (the field check held off, as while it sets a value itself)
                var running = typeof(FrmStartWizard).GetField("nudTempRunning", BindingFlags.NonPublic | BindingFlags.Instance);
                // With the flag set, the field check does nothing, so low stays above high until
                // Next checks it; the flag is cleared again before clicking.
                running.SetValue(w, true);
                w.nudLowTemp.Value = w.nudHighTemp.Value + 0.5m;
                running.SetValue(w, false);
                next.PerformClick();
                // Next stays on the second page and marks both bounds.
                Assert.Equal(1, tab.SelectedIndex);
                Assert.Equal(Text("nudHighTemp.Error"), Error(w, w.nudHighTemp));
                Assert.Equal(Text("nudLowTemp.Error"), Error(w, w.nudLowTemp));

                // With 35.5 the field check passes and clears the low bound's error, so Next goes
                // on to the third page.
                w.nudLowTemp.Value = 35.5m;
                Assert.Equal("", Error(w, w.nudLowTemp));
                next.PerformClick();
                Assert.Equal(2, tab.SelectedIndex);
            }
        }

        [Fact]
        public void Wizard_StopBeforeStart_SetsErrorAndIsRaisedToTheStart_ThenStartPasses()
        {
            using (var w = new FrmStartWizard())
            {
                w.Show();
                var next = Ctl<Button>(w, "cmdNext");
                w.cboType.SelectedIndex = 0;
                next.PerformClick();
                // Two clicks reach the last page, where Next reads "Start".
                next.PerformClick();
                Assert.Equal("Start", next.Text);

                // A stop one hour before the start gets the error and is raised to the start.
                w.dtpZStop.Value = w.dtpZStart.Value.AddHours(-1);
                Assert.Equal(Text("dtpZStop.Error"), Error(w, w.dtpZStop));
                Assert.Equal(w.dtpZStart.Value, w.dtpZStop.Value);

                next.PerformClick();
                // Starting ends the wizard with Yes.
                Assert.Equal(DialogResult.Yes, w.DialogResult);
            }
        }

        [Fact]
        public void Wizard_OtherThanTheFirstType_FinishesOnTheSecondPageWithOk()
        {
            using (var w = new FrmStartWizard())
            {
                w.Show();
                var next = Ctl<Button>(w, "cmdNext");
                // With the third type, the second page is already the last, so Next reads "Ok" and
                // ends with OK and the form hidden.
                w.cboType.SelectedIndex = 2;
                next.PerformClick();
                Assert.Equal("Ok", next.Text);
                next.PerformClick();
                Assert.Equal(DialogResult.OK, w.DialogResult);
                Assert.False(w.Visible);
            }
        }

        [Fact]
        public void Temperatur_GivesBackWhatWasEntered_InTheOrderThePresenterReadsIt()
        {
            using (var f = new FrmTemperatur(true, true, true))
            {
                f.txtTempManual.Text = "36,40"; // set before showing, as the Presenter does: no edit
                f.Show();
                // Text set before Show does not count as an edit.
                Assert.False(f.dirty);

                f.txtTempSyrevik.Text = "36,55";
                f.txtZeitSyrevik.Text = "05:10";
                f.chkhMSyrevik.Checked = true;
                f.chkManual.Checked = true;
                // Changes after Show mark the form dirty.
                Assert.True(f.dirty);
                f.btnOK.PerformClick();

                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.False(f.Visible);
                // Presenter.Temperature2dgvCyclus: Controls[0] time, [1] temperature, [2] hM, [3] not valid
                Assert.Equal("05:10", ((TextBox)f.grpSyrevik.Controls[0]).Text);
                Assert.Equal("36,55", ((TextBox)f.grpSyrevik.Controls[1]).Text);
                Assert.True(((CheckBox)f.grpSyrevik.Controls[2]).Checked);
                // The not-valid box, never touched, stays unchecked.
                Assert.False(((CheckBox)f.grpSyrevik.Controls[3]).Checked);
                Assert.Equal("36,40", ((TextBox)f.grpManual.Controls[1]).Text);
                // chkManual is the manual group's fourth child.
                Assert.True(((CheckBox)f.grpManual.Controls[3]).Checked);
            }
        }

        [Fact]
        public void SecondaryForms_OpenWithTheirResources()
        {
            // Factories, so each form is made, shown, checked and disposed in turn.
            var forms = new Func<Form>[]
            {
                () => new FrmNightTemps(), () => new FrmStatusTemps(), () => new FrmTemperatur(true, true, true),
                () => new FrmRowCervix(), () => new FrmRowGMHals(), () => new FrmNotiz(), () => new FrmPassword("0123456789AB"),
                () => new FrmMail("Support"), () => new FrmSplashScreen(), () => new MsgBox(), () => new FrmStartWizard(),
            };
            foreach (var make in forms)
            {
                using (var f = make())
                {
                    f.Show();
                    // Lets the form's load and show events run before its title is checked; the
                    // form's name is the failure message.
                    Application.DoEvents();
                    Assert.False(string.IsNullOrEmpty(f.Text), f.Name);
                    f.Hide();
                }
            }
            // what the Presenter takes from the resources: the cervix tooltips after ':' and the test days in {0}
            using (var f = new FrmRowCervix())
                for (int i = 0; i < 33; i++)
                    Assert.NotEqual("", ((CheckBox)f.Controls[i]).Text.Split(':')[1]);
            // Formatting with 30 must put 30 into the text, so the resource holds a {0}.
            Assert.Contains("30", String.Format(new ComponentResourceManager(typeof(FrmPassword)).GetString("cmdTestCode.Text"), 30));
        }
    }
}
