/*
 * Runs the fertility Rules over cycles built in a fresh Store and checks the marks they write into
 * each day's Fruchtbarkeit field. Each mark is read back as an entry of a name and two flags,
 * separated by ";" and ended by "*". It then checks Calculations on hand-made readings: the
 * floating mean, the night minimum in the time window, and the reading nearest the measuring time.
 */
using System;
using System.Windows.Forms;
using Syrevik.Core;
using Syrevik.Model;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    [Collection("Data")]
    public class RulesTests
    {
        /// <summary>
        /// Store.New gives each test an empty data set, so every cycle a test reads comes from that
        /// test.
        /// </summary>
        public RulesTests() { Store.New(); }

        [Fact]
        public void RulesMarkTheInfertileStartTheTemperatureRiseAndTheInfertileEnd()
        {
            // A 28-day cycle from 2026-01-05; its temperatures rise from 36.40 to 36.80 on day 15.
            int c = Data.CyclUpdate(new object[] { null, new DateTime(2026, 1, 5), 0, 28, "TalvoVik Syrevik", "-", "", "Zyklus 1" });
            for (int day = 1; day <= 28; day++)
                Data.DayDetailsUpdate(c, day, Data.DayDetail.SyrevikTemp, day < 15 ? 36.40f : 36.80f);
            // the first mucus (S, with a memo) on day 3 ends the infertile start after day 2
            Data.DayDetailsUpdate(c, 3, Data.DayDetail.Cervix, ((2L << (5 + 8)) + 3) + "§glasig");

            // Constructing Rules is enough: it writes its marks into the days of cycle c.
            new Rules((TreeNodeCollection)Data.CyclDetailsGet(c)[(int)Data.CyclDetail.Nodes], c);

            Assert.Equal("NFP4T;False;False*", Data.DayDetailsGet(c, 2)[(int)Data.DayDetail.Fruchtbarkeit]);
            Assert.Equal("TA;True;False*T12;True;False*", Data.DayDetailsGet(c, 16)[(int)Data.DayDetail.Fruchtbarkeit]);
            Assert.Equal("uright;False;True*", Data.DayDetailsGet(c, 19)[(int)Data.DayDetail.Fruchtbarkeit]);
            // Day 10, between the infertile start and the rise, gets no mark at all.
            Assert.Null(Data.DayDetailsGet(c, 10)[(int)Data.DayDetail.Fruchtbarkeit]);
        }

        [Fact]
        public void RulesTakeTheMinus8AndMinus20DaysFromTheTwelveCyclesBefore()
        {
            DateTime first = new DateTime(2025, 1, 6);
            for (int k = 0; k < 12; k++)
            {
                // regular cycles; the earliest 1st hM is 11 (minus 8: day 3), the shortest cycle 26 (minus 20: day 6)
                int days = k == 4 ? 26 : 28;
                // The third field is 11 only in cycle 7, and the length is 26 only in cycle 4.
                // first moves on by each length, so the cycles follow without gaps.
                Data.CyclUpdate(new object[] { null, first, k == 7 ? 11 : 14, days, "TalvoVik Syrevik", "-", "", "Zyklus " + k });
                first = first.AddDays(days);
            }
            int c = Data.CyclUpdate(new object[] { null, first, 0, 28, "TalvoVik Syrevik", "-", "", "Zyklus 12" });
            for (int day = 1; day <= 5; day++)
                Data.DayDetailsUpdate(c, day, Data.DayDetail.SyrevikTemp, 36.40f);

            new Rules((TreeNodeCollection)Data.CyclDetailsGet(c)[(int)Data.CyclDetail.Nodes], c);

            // with a 1st hM in the cycle that R_UZ reads, the blurred window runs up to the minus-20 day
            Assert.Equal("NFP4T;False;False*uleft;True;True*", Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.Fruchtbarkeit]);
            // Day 6 is 26 - 20. It gets NFP20, and the first flag of uleft is False here.
            Assert.Equal("NFP20;False;False*uleft;False;True*", Data.DayDetailsGet(c, 6)[(int)Data.DayDetail.Fruchtbarkeit]);
        }

        [Fact]
        public void FloatingMeansAveragesTheGivenValuesAndLeavesThemAlone()
        {
            double[] temps = { 0, 3, 0, 3, 0 };
            // Inner values are means of three neighbours: (0 + 3 + 0) / 3 = 1 and (3 + 0 + 3) / 3
            // = 2. The two ends keep their values.
            Assert.Equal(new double[] { 0, 1, 2, 1, 0 }, Calculations.FloatingMeans(temps));
            // The input array is left unchanged.
            Assert.Equal(new double[] { 0, 3, 0, 3, 0 }, temps);
        }

        [Fact]
        public void HourlyReadingsFindTheReadingAtTheMeasuringTime()
        {
            Globals.ZStop = new DateTime(2000, 1, 1, 8, 0, 0);
            // ZStop at 08:00 with a window of -5 h gives a window from 03:00 to 08:00.
            Globals.ZWindow = new TimeSpan(-5, 0, 0);
            Globals.Messzeit = new DateTime(2000, 1, 1, 6, 40, 0);
            DateTime d1 = new DateTime(2026, 3, 1, 22, 0, 0);
            Temperatur[] raw = new Temperatur[13];
            // newest first, as SelectTempsInRange gives them: 10:00 back to 22:00 the evening before
            for (int i = 0; i < raw.Length; i++)
                raw[i] = new Temperatur(i == 6 ? 36.30f : i == 3 ? 36.55f : 36.70f, d1.AddHours(12 - i), i, 0);

            // In the window, 04:00 (i = 6, 36.30) is the lowest reading. 07:00 (i = 3, 36.55) is
            // picked for Messzeit 06:40, being 20 minutes away against 40 for 06:00.
            Temperatur[] t2 = Calculations.GetSyrevikTemps(raw);

            Assert.Equal(new[] { 36.30f, 36.55f }, Array.ConvertAll(t2, t => t.T));
            Assert.Equal(TempTyp.Messzeit, t2[1].tempTyp);
        }

        [Fact]
        public void ReadingsOldestFirstGiveNoSyrevikTemperatures()
        {
            DateTime d1 = new DateTime(2026, 3, 2, 5, 0, 0);
            // Readings given in rising time order yield no result.
            Assert.Empty(Calculations.GetSyrevikTemps(new[] {
                new Temperatur(36.5f, d1, 0, 0), new Temperatur(36.5f, d1.AddDays(1), 1, 1), new Temperatur(36.5f, d1.AddDays(2), 2, 2) }));
        }

        [Fact]
        public void CalculationsPickTheNightMinimumAndTheReadingAtTheMeasuringTime()
        {
            // dTmin 36.0 makes SelectTempsInRange drop the 30.0 reading, hence n - 1 readings.
            Globals.dTmin = 36.0;
            Globals.ZStop = new DateTime(2000, 1, 1, 8, 0, 0);
            Globals.ZWindow = new TimeSpan(-5, 0, 0);
            Globals.Messzeit = new DateTime(2000, 1, 1, 6, 30, 0);
            DateTime d1 = new DateTime(2026, 3, 1);
            // Two nights of 25 half-hour readings each, from 22:00 to 10:00.
            int n = 2 * 25;
            double[] temps = new double[n];
            DateTime[] times = new DateTime[n];
            for (int i = 0; i < n; i++)
            {
                // two nights, 22:00 to 10:00 every half hour
                times[i] = d1.AddHours(22 + (i / 25) * 24).AddMinutes(30 * (i % 25));
                temps[i] = 36.70;
            }
            // set finds the slot by its exact time, so every time passed below must lie on the
            // half-hour grid.
            Action<DateTime, double> set = (t, v) => temps[Array.IndexOf(times, t)] = v;
            set(d1.AddHours(23), 36.10);                    // lower, but before the window (03:00 to 08:00)
            set(d1.AddDays(1).AddHours(4.5), 36.30);        // night 1 minimum
            set(d1.AddDays(1).AddHours(5.5), 30.0);         // taken off: below Globals.dTmin
            set(d1.AddDays(1).AddHours(6.5), 36.55);        // night 1 at the measuring time
            set(d1.AddDays(2).AddHours(5), 36.45);          // night 2 minimum
            set(d1.AddDays(2).AddHours(6.5), 36.60);        // night 2 at the measuring time

            Temperatur[] raw = Calculations.SelectTempsInRange(temps, times);
            Assert.Equal(n - 1, raw.Length);
            Temperatur[] t2 = Calculations.GetSyrevikTemps(raw);

            Assert.Equal(4, t2.Length);
            Assert.Equal(new[] { 36.30f, 36.55f, 36.45f, 36.60f }, Array.ConvertAll(t2, t => t.T));
            Assert.Equal(new[] { d1.AddDays(1).AddHours(4.5), d1.AddDays(1).AddHours(6.5), d1.AddDays(2).AddHours(5), d1.AddDays(2).AddHours(6.5) },
                Array.ConvertAll(t2, t => t.Zeit));
            Assert.Equal(new[] { TempTyp.Morning, TempTyp.Messzeit, TempTyp.Morning, TempTyp.Messzeit }, Array.ConvertAll(t2, t => t.tempTyp));
            // Night 1 counts 24 raw readings because one was dropped below dTmin; night 2 keeps
            // all 25.
            Assert.Equal(24, t2[0].TempRawCount);
            Assert.Equal(25, t2[2].TempRawCount);
        }
    }
}
