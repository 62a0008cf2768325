using System;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>RM.Msg: the embedded texts of Syrevik.Utils, RM's formatting branches and the texts other code parses.</summary>
    public class RmTests
    {
        static readonly string NL = Environment.NewLine;

        public RmTests()
        {
            TestDirs.Use(); // RM traces its mismatches
        }

        [Fact]
        public void NoArgument_GivesTheTextWithItsLineBreaks()
        {
            Assert.Equal("Kein Adapter erkannt." + NL + "Mit OK wird die Bestellseite geöffnet.",
                RM.Msg(RM.Text.ErrorOrderNoAdapter));
        }

        [Fact]
        public void OneArgument_IsPutInPlace()
        {
            Assert.Equal("Die Datei kann nicht geöffnet werden:" + NL + "Zugriff verweigert",
                RM.Msg(RM.Text.ErrorRead, "Zugriff verweigert"));
        }

        [Fact]
        public void TwoArguments_NightPointTooltipEndsWithTheTimeThatPickingReads()
        {
            string tip = RM.Msg(RM.Text.TmpTooltip1, 36.55f, new DateTime(2026, 3, 4, 5, 7, 0));
            Assert.Equal(36.55f.ToString("0.00") + " °C um 05:07", tip);
            // Presenter.mnuChartClick: the text after the last space is the time "HH:mm"
            string sZ = tip.Substring(tip.LastIndexOf(" "));
            Assert.Equal(new TimeSpan(5, 7, 0), DateTime.Parse("04.03.2026 " + sZ + ":00", new System.Globalization.CultureInfo("de-DE")).TimeOfDay);
        }

        [Fact]
        public void ThreeArguments_NightLabelGivesTheCycleDayAfterTheParenthesis()
        {
            string label = RM.Msg(RM.Text.TmpTooltip5, 2, 3, 5);
            Assert.Equal("Nacht 2./3. (5. Zyklustag)", label);
            // Presenter.mnuChartClick: two characters after the last '(', a one-digit day falls back to its digit
            string sX = label.Substring(label.LastIndexOf("(") + 1, 2);
            int iDay;
            if (!int.TryParse(sX, out iDay)) iDay = int.Parse(sX.Substring(0, 1));
            Assert.Equal(5, iDay);
        }

        [Fact]
        public void TextsFormattedAgainByTheirCallers_KeepNoBraces()
        {
            var dat = new DateTime(2026, 3, 4, 5, 7, 0);
            Assert.Equal("Zyklus vom 04.03.2026: Mein Zyklus",
                String.Format(RM.Msg(RM.Text.DiagTitle, dat, "Mein Zyklus")));
            Assert.DoesNotContain("{", String.Format(RM.Msg(RM.Text.MRTodo, dat, new TimeSpan(0, 1, 0))));
        }

        [Fact]
        public void TextWithoutThePlaceholder_ComesBackPlain()
        {
            // one argument, no '{' in the text
            Assert.Equal("Die E-Mail konnte nicht gesendet werden.", RM.Msg(RM.Text.Mail_Send, "x"));
            // two arguments, no "{1" in the text (Commands' txt import calls it so)
            Assert.Equal("Falsches Dateiformat: Jede Zeile braucht Datum und Temperatur, durch Tabulator getrennt.",
                RM.Msg(RM.Text.ErrorImportWrongFormat, "3", "a;b"));
        }

        [Fact]
        public void KeyWithoutText_GivesTheErrorText()
        {
            Assert.StartsWith("Error decoding Message:", RM.Msg(RM.Text.PortOpenFailed));
        }
    }
}
