using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NfpForum;
using Syrevik.Model;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>
    /// ExportNFP (File > Export > Kurvenreich) against the forum stand-in, started here on the loopback address
    /// that NfpForumUrl in tests/App.config names. Name and password come the code's own way: saved (KL/KP).
    /// </summary>
    [Collection("Data")]
    public class NfpExportTests : IDisposable
    {
        // Mono: the first System.Web.HttpUtility call (ExportNFP's UrlEncode) puts System.Web's configuration system
        // in place, which in a test domain no longer reads tests/App.config (nor the other tests' settings). That
        // first call is made here, and the client configuration system is put back at once.
        static NfpExportTests()
        {
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object config = configSystem == null ? null : configSystem.GetValue(null);
            System.Web.HttpUtility.UrlEncode("a b");
            if (configSystem != null) configSystem.SetValue(null, config);
        }

        readonly ForumServer forum = new ForumServer();
        readonly float[] temps = { 36.45f, 36.5f, 36.7f };
        int cycl;

        public NfpExportTests()
        {
            string url = ConfigurationManager.AppSettings["NfpForumUrl"];
            Assert.StartsWith("http://127.0.0.1:", url);
            forum.AddUser("anna", "geheim");
            forum.Start(url);

            Store.New();
            cycl = Data.CyclUpdate(new object[] { null, new DateTime(2026, 3, 2), 0, 0, "TalvoVik Syrevik", "-", "Urlaub", "Zyklus 3" });
            for (int day = 1; day <= 3; day++)
            {
                Data.DayDetailsUpdate(cycl, day, Data.DayDetail.SyrevikTemp, temps[day - 1]);
                Data.DayDetailsUpdate(cycl, day, Data.DayDetail.SyrevikTime, new DateTime(2026, 3, 1 + day, 5, 30 + day, 0).ToBinary());
            }
            Data.DayDetailsUpdate(cycl, 1, Data.DayDetail.Menstruation, 3);
            Globals.iZyklusDisplayed = cycl;
        }

        public void Dispose() { forum.Dispose(); }

        static void SaveLogin(string name, string password)
        {
            Reg.SetValue(Reg.RegKurvenreichLogin, Convert.ToBase64String(Encoding.UTF8.GetBytes(name)));
            Reg.SetValue(Reg.RegKurvenreichPassword, Convert.ToBase64String(Encoding.UTF8.GetBytes(password)));
        }

        [Fact]
        public void ExportPostsTheCycleWithItsDays_ASecondExportFindsItByItsZyklusid()
        {
            SaveLogin("anna", "geheim");
            new ExportNFP().Kurvenreich();

            Cycle c = Assert.Single(forum.CyclesOf("anna"));
            Assert.Equal("Zyklus 3", c.Fields["form_zyklusnummer"]);
            Assert.Equal("2026-03-02", c.Fields["datum"]);
            Assert.Equal("Urlaub", c.Fields["form_kommentar"]);
            Assert.Equal(new[] { "2026-03-02", "2026-03-03", "2026-03-04" }, c.Days.Keys);
            for (int day = 1; day <= 3; day++)
            {
                Dictionary<string, string> posted = c.Days[new DateTime(2026, 3, 1 + day).ToString("yyyy-MM-dd")];
                Assert.Equal(temps[day - 1], float.Parse(posted["form_temperatur"], CultureInfo.CurrentCulture));
                Assert.Equal("05:3" + day, posted["form_uhrzeit"]);
                Assert.Equal(c.Id.ToString(), posted["form_zyklusid"]);
            }
            Assert.Equal("normal", c.Days["2026-03-02"]["form_menstruation"]);

            // changed in the calendar and exported again: the same forum cycle gets the new value
            Data.DayDetailsUpdate(cycl, 3, Data.DayDetail.SyrevikTemp, 36.95f);
            new ExportNFP().Kurvenreich();
            Cycle again = Assert.Single(forum.CyclesOf("anna"));
            Assert.Equal(c.Id, again.Id);
            Assert.Equal(36.95f, float.Parse(again.Days["2026-03-04"]["form_temperatur"], CultureInfo.CurrentCulture));
        }

        /// <summary>runs the export; the titles of the boxes it showed</summary>
        static List<string> Export()
        {
            var shown = new List<string>();
            using (var closer = new Timer { Interval = 200 })
            {
                // ExportNFP's error box waits for OK; the test reads its title and closes it
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()).Where(f => f.Modal))
                    {
                        shown.Add(f.Text);
                        f.Close();
                    }
                };
                closer.Start();
                new ExportNFP().Kurvenreich();
            }
            return shown;
        }

        [Fact]
        public void AWrongPasswordGetsTheRefusalAndPostsNothing()
        {
            SaveLogin("anna", "falsch");
            Assert.Equal(new[] { "TalvoVik Syrevik NFP-Input Error" }, Export());
            Assert.Empty(forum.CyclesOf("anna"));
        }

        [Fact]
        public void ACookieThatALaterPageSetsKeepsTheSessionOfTheLogin()
        {
            SaveLogin("anna", "geheim");
            forum.PageCookie = "kurvenreich_ansicht";
            Assert.Empty(Export());
            Assert.Equal(3, Assert.Single(forum.CyclesOf("anna")).Days.Count);
        }
    }
}
