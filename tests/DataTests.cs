/*
 * Checks the calendar data store on a fresh TreeView for each test. Store.New builds the two root
 * nodes, points Data at them and sets an undo start point. Each test then changes cycles, days or
 * settings through Data and Reg, and checks them after a save to an .etb file and a reload, after
 * undo and redo, or after an import of a generated CSV file. RunImport swaps the presenter's event
 * handler for one that records the Import's signals and answers its questions, so imports run
 * without dialogs. Xlsm reads cells and shared strings straight out of the workbook zip that
 * ExcelXML writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>The store: a TreeView's nodes as FrmSyrevik gives them (two roots), loaded from no file.</summary>
    static class Store
    {
        public static TreeView New()
        {
            // TestDirs.Use gives the folder that file names are built in. The import below reads
            // none.etb from it, and the calendar is empty afterwards: CyclCount is 0 right after
            // Store.New.
            string dir = TestDirs.Use();
            TreeView tv = new TreeView();
            // The Settings root is added first because the settings test looks for Reg values
            // under the first root's second child.
            tv.Nodes.Add("Settings", "Einstellungen");
            tv.Nodes.Add("Calendar", "Kalender");
            // Data works on this node collection itself, so each Store.New points it at a new tree
            // and leaves the previous test's data behind.
            Data.tvMasterCollection = tv.Nodes;
            Data.importXML(Path.Combine(dir, "none.etb"));
            // A Read with no description sets the start of the undo history: in the undo test,
            // once every later change is undone, UnDo returns Refresh.nothing and an empty
            // description.
            Data.Do("", Data.Command.Read, Data.Refresh.All, null);
            return tv;
        }
    }

    /// <summary>The Excel workbook: its template, which the export copies from the program's folder (here the test runner's), and what was written.</summary>
    static class Xlsm
    {
        public static void WithTemplate(Action export)
        {
            // The export takes its template from Application.StartupPath. When none is there, one
            // is copied in from the out folder two levels above the base directory and removed
            // again in finally; a template already present is left in place.
            string template = Path.Combine(Application.StartupPath, "EndoThermSyrevik.xlsm");
            bool copied = !File.Exists(template);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "EndoThermSyrevik.xlsm"), template);
            try { export(); }
            finally { if (copied) File.Delete(template); }
        }

        public static string Part(string file, string name)
        {
            // Reads one entry of the xlsm zip archive whole, as text.
            using (ZipArchive z = ZipFile.OpenRead(file))
                return new StreamReader(z.GetEntry(name).Open()).ReadToEnd();
        }

        /// <summary>the value of a cell of the first sheet, e.g. "C25"</summary>
        public static string Cell(string file, string r)
        {
            // Finds the cell by its r attribute and returns the text of its v element. A cell with
            // no v, or none found, gives an empty string, because the group of a failed match is
            // empty.
            return Regex.Match(Part(file, "xl/worksheets/sheet1.xml"), "<c r=\"" + r + "\"[^>]*>\\s*<v>([^<]*)</v>").Groups[1].Value;
        }

        /// <summary>the shared string of that index</summary>
        public static string SharedString(string file, string index)
        {
            // Shared strings are counted in the order of their t elements, so the cell's value, an
            // index, picks the text. int.Parse throws when the index is empty.
            return Regex.Matches(Part(file, "xl/sharedStrings.xml"), "<t>([^<]*)</t>").Cast<Match>().ElementAt(int.Parse(index)).Groups[1].Value;
        }
    }

    /// <summary>
    /// The Data collection runs these tests one after another, since they all work on the same
    /// static Data and Reg state.
    /// </summary>
    [Collection("Data")]
    public class DataTests
    {
        readonly string dir;
        /// <summary>
        /// Every test starts from a fresh store; dir is where it writes its files.
        /// </summary>
        public DataTests() { Store.New(); dir = TestDirs.Use(); }

        [Fact]
        public void CalendarSavedToEtbAndReadBackGivesTheSameValues()
        {
            // The positions of this array match the fields read back after the reload: first day,
            // first degree temperature day, days, thermometer, children, comment, name. The return
            // value is the index the cycle got.
            Assert.Equal(0, Data.CyclUpdate(new object[] { null, new DateTime(2026, 2, 2), null, null, "TalvoVik Syrevik", "+", "zweiter", "Zyklus 2" }));
            // an earlier first day goes in front
            Assert.Equal(0, Data.CyclUpdate(new object[] { null, new DateTime(2026, 1, 5), 14, 28, "Thermometer Mund", "-", "erster", "Zyklus 1" }));
            // Day 1 is the cycle's first day. SyrevikTime goes in as a ToBinary long and comes
            // back as a DateTime; the int status, cervix position and menstruation come back as
            // longs.
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.SyrevikTemp, 36.45f);
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.SyrevikTime, new DateTime(2026, 1, 5, 5, 30, 0).ToBinary());
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.SyrevikStatus, 1);
            // The double 36.6 comes back as the float 36.6f, and the TimeSpan 6:30 comes back as
            // the first day of the cycle plus 6:30, as the checks after the last update show.
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.WakeTemp, 36.6);
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.WakeTime, new TimeSpan(6, 30, 0));
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.Cervix, "16387§glasig");
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.CervixPosition, 0x112);
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.Menstruation, 3);
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.Notiz, "{\\rtf1 Notiz\n}£red.gif");
            // The second cycle gets only a day 2, so its day 1 has no details and reads as null
            // further down.
            Data.DayDetailsUpdate(1, 2, Data.DayDetail.SyrevikTemp, 36.8f);
            // With an array, TempsUpdate stores a day's readings; called without one, as near the
            // end, it returns them.
            Data.TempsUpdate(0, 1, new Temperatur[] { new Temperatur(36.5f, new DateTime(2026, 1, 5, 5, 0, 0), 0), new Temperatur(36.45f, new DateTime(2026, 1, 5, 5, 30, 0), 0) });
            object[] day1 = Data.DayDetailsGet(0, 1);
            Assert.Equal(36.6f, day1[(int)Data.DayDetail.WakeTemp]);
            Assert.Equal(new DateTime(2026, 1, 5, 6, 30, 0), day1[(int)Data.DayDetail.WakeTime]);
            // Any change sets Modified, and exportXML clears it.
            Assert.True(Data.Modified);

            string file = Path.Combine(dir, "roundtrip.etb");
            Data.exportXML(file);
            Assert.False(Data.Modified);

            // A fresh store has no cycles, so the two counted after importXML come only from the
            // file.
            Store.New();
            Assert.Equal(0, Data.CyclCount);
            Data.importXML(file);
            Assert.Equal(2, Data.CyclCount);
            object[] c0 = Data.CyclDetailsGet(0);
            Assert.Equal("Zyklus 1", c0[(int)Data.CyclDetail.Name]);
            Assert.Equal(new DateTime(2026, 1, 5), c0[(int)Data.CyclDetail.DatFirstDay]);
            Assert.Equal(14, c0[(int)Data.CyclDetail.FirstDegreeTemp]);
            Assert.Equal(28, c0[(int)Data.CyclDetail.Days]);
            Assert.Equal("Thermometer Mund", c0[(int)Data.CyclDetail.MessPerson]);
            Assert.Equal("-", c0[(int)Data.CyclDetail.Children]);
            Assert.Equal("erster", c0[(int)Data.CyclDetail.Comment]);
            // The second cycle was given no length, so Days reads as an empty string. firstDate
            // comes back as text and is parsed with the invariant culture.
            Assert.Equal("", Data.CyclDetailsGet(1, Data.CyclDetail.Days));
            Assert.Equal(new DateTime(2026, 2, 2), DateTime.Parse(Data.CyclDetailsGet(1, Data.CyclDetail.firstDate), System.Globalization.CultureInfo.InvariantCulture));
            // Day 1 read before the export equals day 1 after the reload as a whole array, so the
            // checks on day1 below hold for the reloaded day too.
            Assert.Equal(day1, Data.DayDetailsGet(0, 1));
            Assert.Equal(36.45f, day1[(int)Data.DayDetail.SyrevikTemp]);
            Assert.Equal(new DateTime(2026, 1, 5, 5, 30, 0), day1[(int)Data.DayDetail.SyrevikTime]);
            Assert.Equal(1L, day1[(int)Data.DayDetail.SyrevikStatus]);
            Assert.Equal("16387§glasig", day1[(int)Data.DayDetail.Cervix]);
            Assert.Equal(0x112L, day1[(int)Data.DayDetail.CervixPosition]);
            Assert.Equal(3L, day1[(int)Data.DayDetail.Menstruation]);
            Assert.Equal("{\\rtf1 Notiz\n}£red.gif", day1[(int)Data.DayDetail.Notiz]);
            // A field that was never set stays null.
            Assert.Null(day1[(int)Data.DayDetail.CervixTemp]);
            Assert.Equal(36.8f, Data.DayDetailsGet(1, 2)[(int)Data.DayDetail.SyrevikTemp]);
            Assert.Null(Data.DayDetailsGet(1, 1));
            // Both readings come back, in the order they were given.
            Temperatur[] temps = Data.TempsUpdate(0, 1);
            Assert.Equal(2, temps.Length);
            Assert.Equal(36.45f, temps[1].T);
            Assert.Equal(new DateTime(2026, 1, 5, 5, 30, 0), temps[1].Zeit);
        }

        [Fact]
        public void RegTypedValuesComeBackThroughTheSettingsNodesAndTheFile()
        {
            // Each value must keep its type through the settings nodes and the file: int, bool,
            // DateTime, a negative TimeSpan, and int and bool arrays.
            DateTime dt = new DateTime(2026, 3, 1, 7, 45, 12);
            Reg.SetValue("SampleRate", 10);
            Reg.SetValue("Cyclic", false);
            Reg.SetValue("RegZStop", dt);
            Reg.SetValue("RegZWindow", new TimeSpan(-5, 0, 0));
            Reg.SetValue("RegOrderRows", new int[] { 2, 0, 1 });
            Reg.SetValue("RegRowsVisible", new bool[] { true, false });
            Assert.True(Data.Modified);
            // Reg keeps the value as the text of a node, named by its key, under the Settings
            // root's second child.
            Assert.Equal("10", Data.tvMasterCollection[0].Nodes[1].Nodes["SampleRate"].Text);
            string file = Path.Combine(dir, "reg.etb");
            Data.exportXML(file);

            Store.New();
            // After Store.New the value is gone and GetValue returns the given default, 1, until
            // the file is imported.
            Assert.Equal(1, Reg.GetValue("SampleRate", 1));
            Data.importXML(file);
            Assert.Equal(10, Reg.GetValue("SampleRate", 1));
            Assert.False(Reg.GetValue("Cyclic", true));
            Assert.Equal(dt, Reg.GetValue("RegZStop", DateTime.MinValue));
            Assert.Equal(new TimeSpan(-5, 0, 0), Reg.GetValue("RegZWindow", TimeSpan.Zero));
            Assert.Equal(new int[] { 2, 0, 1 }, Reg.GetValue("RegOrderRows", new int[0]));
            Assert.Equal(new bool[] { true, false }, Reg.GetValue("RegRowsVisible", new bool[0]));
            // A key that was never set returns the default passed in.
            Assert.Equal("gone", Reg.GetValue("NotSet", "gone"));
        }

        [Fact]
        public void ChangeUnDoAndReDoGiveTheValuesAndDescriptions()
        {
            int c = Data.CyclUpdate(new object[] { null, new DateTime(2026, 1, 5), 0, 0, "sonstiges", "-", "", "Zyklus 1" });
            // This Read sets the point that undo goes back to.
            Data.Do("", Data.Command.Read, Data.Refresh.All, null);
            // Each change is made first and then recorded by Do Write with a description, a
            // refresh and the cell. The third CellIndex value is the day, as u.cellIndex.Day
            // shows.
            Data.DayDetailsUpdate(c, 3, Data.DayDetail.SyrevikTemp, 36.5f);
            Data.Do("Temperatur", Data.Command.Write, Data.Refresh.Cells, new CellIndex(c, 1, 3));
            Data.DayDetailsUpdate(c, 3, Data.DayDetail.Menstruation, 2);
            Data.Do("Blutung", Data.Command.Write, Data.Refresh.CyclDays, new CellIndex(c, 5, 3));
            Assert.Equal("Blutung", Data.UnDoDescription.Description);
            Assert.Equal("", Data.ReDoDescription.Description);

            // UnDo returns what must be refreshed. For the Blutung step that is dgvDayRow, not the
            // CyclDays given to Do. Menstruation goes back to null while the earlier temperature
            // stays.
            Data.UNDO u = Data.UnDo();
            Assert.Equal(Data.Refresh.dgvDayRow, u.refresh);
            Assert.Equal(3, u.cellIndex.Day);
            Assert.Null(Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.Menstruation]);
            Assert.Equal(36.5f, Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.SyrevikTemp]);
            Assert.Equal("Temperatur", Data.UnDoDescription.Description);
            Assert.Equal("Blutung", Data.ReDoDescription.Description);

            // ReDo applies the step again and returns it, so its Description is that of the step
            // just undone.
            u = Data.ReDo();
            Assert.Equal("Blutung", u.Description);
            Assert.Equal(2L, Data.DayDetailsGet(c, 3)[(int)Data.DayDetail.Menstruation]);

            Data.UnDo();
            // Undoing the temperature step, which created day 3, leaves no day at all. One more
            // UnDo finds nothing: refresh nothing and an empty description.
            Assert.Equal(Data.Refresh.dgvDayRowTemps, Data.UnDo().refresh);
            Assert.Null(Data.DayDetailsGet(c, 3));
            Assert.Equal(Data.Refresh.nothing, Data.UnDo().refresh);
            Assert.Equal("", Data.UnDoDescription.Description);
        }

        [Fact]
        public void UnDoOfSettingsBringsTheOldValueBack()
        {
            // The Read after 370 makes 370 the state that UnDo restores. The update command
            // records the settings change with Refresh.no, and UnDo returns that.
            Reg.SetValue("DiagramTempHigh", 370);
            Data.Do("", Data.Command.Read, Data.Refresh.All, null);
            Reg.SetValue("DiagramTempHigh", 380);
            Data.Do("Einstellungen Anzeige", Data.Command.update, Data.Refresh.no, null);
            Assert.Equal(Data.Refresh.no, Data.UnDo().refresh);
            Assert.Equal(370, Reg.GetValue("DiagramTempHigh", 0));
        }

        /// <summary>Runs the import, answering each question of the Import as given.</summary>
        static List<Enum> RunImport(string file, Dictionary<Signal.IMPORT, DialogResult> answers)
        {
            // Only Signal.IMPORT signals are kept, in the order they arrive.
            List<Enum> signals = new List<Enum>();
            EventHandler<SyrevikEventArgs> h = (s, e) =>
            {
                if (!(e.ErrNo is Signal.IMPORT)) return;
                signals.Add(e.ErrNo);
                DialogResult dr;
                // An answer is set only for the Import's own questions; a question without an
                // answer keeps the dlgResult it came with.
                if (s is Import && answers.TryGetValue((Signal.IMPORT)e.ErrNo, out dr)) e.dlgResult = dr;
            };
            // once a test has started the calendar (App), its Presenter would show each question as a box
            bool app = Presenter.Presenter.frmSyrevik != null;
            // The Presenter's handler is taken off before this one is added and put back in
            // finally, so a failing import still leaves the app as it was.
            if (app) Events.OnPresenterRequestEvent -= Presenter.Presenter.onRequest;
            Events.OnPresenterRequestEvent += h;
            try { new Import(new string[] { file }); }
            finally
            {
                Events.OnPresenterRequestEvent -= h;
                if (app) Events.OnPresenterRequestEvent += Presenter.Presenter.onRequest;
            }
            return signals;
        }

        string Csv(params string[] days)
        {
            // A new GUID in each name lets one test import several files without overwriting the
            // earlier one.
            string file = Path.Combine(dir, "nfp" + Guid.NewGuid().ToString("N") + ".csv");
            // Three header lines: a title, the column names and the cycle row. The import builds
            // the cycle name from the row's number and first day, joined by a colon, as the name
            // check shows.
            File.WriteAllLines(file, new string[] { "NFP Export", "Zyklus,Nr,Beginn", "Zyklus,7,2026-01-05" });
            File.AppendAllLines(file, days);
            return file;
        }

        [Fact]
        public void ImportOfAnNfpCsvAddsItsCycleAndDaysAndSkipsWhatIsBad()
        {
            // Day rows, as the checks read them: day number, date, time, a quoted temperature with
            // a decimal comma, menstruation, cervix letter, and a tenth column for sex. The x row
            // has no day number and is dropped; the warm row keeps everything but its temperature.
            string file = Csv("1,05.01.2026,06:30,\"36,45\",3,,0,0,0,0",
                              "2,06.01.2026,06:30,\"36,50\",2,o,0,0,0,0",
                              "x,07.01.2026,06:40,\"36,40\",0,t,0,0,0,0",
                              "3,07.01.2026,06:45,\"36,55\",0,s,0,0,0,1",
                              "4,08.01.2026,06:30,warm,0,,0,0,0,0");
            // The questions about a bad day number and a bad temperature are both answered OK, so
            // the import goes on past them.
            List<Enum> signals = RunImport(file, new Dictionary<Signal.IMPORT, DialogResult> { { Signal.IMPORT.TagFalsch, DialogResult.OK }, { Signal.IMPORT.TempFalsch, DialogResult.OK } });

            Assert.Contains((Enum)Signal.IMPORT.WrongTagNr, signals);
            Assert.Contains((Enum)Signal.IMPORT.Finish, signals);
            Assert.Equal(1, Data.CyclCount);
            Assert.Equal("7: 2026-01-05", Data.CyclDetailsGet(0)[(int)Data.CyclDetail.Name]);
            Assert.Equal(new DateTime(2026, 1, 5), Data.CyclDetailsGet(0)[(int)Data.CyclDetail.DatFirstDay]);
            Assert.Equal(4, Data.DayCount(0));
            // its length, the number of its last day, keeps it through the next temperature import
            Assert.Equal("4", Data.CyclDetailsGet(0, Data.CyclDetail.Days));
            // the unreadable temperature is skipped, the rest of its line kept
            Assert.Null(Data.DayDetailsGet(0, 4)[(int)Data.DayDetail.WakeTemp]);
            Assert.NotNull(Data.DayDetailsGet(0, 4)[(int)Data.DayDetail.WakeTime]);
            object[] day1 = Data.DayDetailsGet(0, 1);
            Assert.Equal(36.45f, day1[(int)Data.DayDetail.WakeTemp]);
            Assert.Equal(new DateTime(2026, 1, 5, 6, 30, 0), day1[(int)Data.DayDetail.WakeTime]);
            Assert.Equal(3L, day1[(int)Data.DayDetail.Menstruation]);
            Assert.Null(day1[(int)Data.DayDetail.Cervix]);
            // The o of day 2 is read as CervixDef.NULL, while the empty field of day 1 leaves the
            // cervix null.
            Assert.Equal((long)Data.CervixDef.NULL, Data.DayDetailsGet(0, 2)[(int)Data.DayDetail.Cervix]);
            object[] day3 = Data.DayDetailsGet(0, 3);
            Assert.Equal(new DateTime(2026, 1, 7, 6, 45, 0), day3[(int)Data.DayDetail.WakeTime]);
            Assert.Equal((long)Data.CervixDef.s, day3[(int)Data.DayDetail.Cervix]);
            Assert.Equal((long)Data.GV.ggv, day3[(int)Data.DayDetail.Sex]);
            // The whole import is one undo step named Import.
            Assert.Equal("Import", Data.UnDoDescription.Description);
        }

        [Fact]
        public void ImportAnsweredNoKeepsAnExistingDay()
        {
            string file = Csv("1,05.01.2026,06:30,\"36,45\",0,,0,0,0,0");
            // The first import, with no answers, creates the cycle and day 1. The temperature is
            // then changed so that a second import would overwrite it.
            RunImport(file, new Dictionary<Signal.IMPORT, DialogResult>());
            Data.DayDetailsUpdate(0, 1, Data.DayDetail.WakeTemp, 37f);
            // Answering No to the existing-day question skips that day and reports Ignore_TagNr.
            // The cycle is not added again: CyclCount stays 1.
            List<Enum> signals = RunImport(file, new Dictionary<Signal.IMPORT, DialogResult> { { Signal.IMPORT.ExistiertBereits, DialogResult.No } });
            Assert.Contains((Enum)Signal.IMPORT.Ignore_TagNr, signals);
            Assert.Equal(1, Data.CyclCount);
            Assert.Equal(37f, Data.DayDetailsGet(0, 1)[(int)Data.DayDetail.WakeTemp]);
        }

        [Fact]
        public void ImportOfAFileWithoutDaysAndOfAnUnreadableTenthColumnEndsWithItsMessages()
        {
            // A file with header lines only still creates its cycle and finishes.
            List<Enum> signals = RunImport(Csv(), new Dictionary<Signal.IMPORT, DialogResult>());
            Assert.Contains((Enum)Signal.IMPORT.Finish, signals);
            Assert.Equal(1, Data.CyclCount);
            Assert.Equal(0, Data.DayCount(0));

            // the file ends in a blank line
            signals = RunImport(Csv("1,05.01.2026,06:30,\"36,45\",0,,0,0,0,x", "2,06.01.2026,06:30,\"36,50\",0,,0,0,0,1", ""), new Dictionary<Signal.IMPORT, DialogResult>());
            Assert.Contains((Enum)Signal.IMPORT.Finish, signals);
            // A tenth column of x leaves Sex null, while 1 gives GV.ggv.
            Assert.Null(Data.DayDetailsGet(0, 1)[(int)Data.DayDetail.Sex]);
            Assert.Equal((long)Data.GV.ggv, Data.DayDetailsGet(0, 2)[(int)Data.DayDetail.Sex]);
        }

        [Fact]
        public void CsvRowsComeBackAsWritten_AnEmptyLastFieldAndALineBreakIncluded()
        {
            string file = Path.Combine(dir, "rows.csv");
            // Rows with an empty last field, a line break and quotes inside fields, and a row of
            // only empty fields.
            CsvRow[] rows = { new CsvRow { "1", "36,45", "" }, new CsvRow { "Notiz\nzweite Zeile", "\"x\"" }, new CsvRow { "", "" } };
            using (CsvFileWriter w = new CsvFileWriter(file))
                foreach (CsvRow r in rows) w.WriteRow(r);
            CsvRow row = new CsvRow();
            using (CsvFileReader r = new CsvFileReader(file))
            {
                foreach (CsvRow written in rows)
                {
                    // ReadRow refills the same row on each call and returns its field count, then
                    // -1 after the last row.
                    Assert.Equal(written.Count, r.ReadRow(row));
                    Assert.Equal(written, row);
                }
                Assert.Equal(-1, r.ReadRow(row));
            }
        }

        [Fact]
        public void ExcelCellsAndDataSheetGetNumbersWithAPointAndTexts_NoWorkbookStopsTheExport()
        {
            string cells = Path.Combine(dir, "cells.xlsm"), sheet = Path.Combine(dir, "sheet.xlsm");
            DateTime dt = new DateTime(2026, 1, 5, 6, 0, 0);
            // With no file name set, InsertIntoCell throws ApplicationException.
            ExcelXML.FileName = null;
            Assert.Throws<ApplicationException>(() => ExcelXML.InsertIntoCell(1, -22, "Kommentar"));
            Xlsm.WithTemplate(() =>
            {
                ExcelXML.FileName = cells;
                // B1 and C2 are template cells without a value
                ExcelXML.InsertIntoCell(0, -23, dt);
                ExcelXML.InsertIntoCell(1, -22, "Kommentar's");
                ExcelXML.Save();
                ExcelXML.FileName = sheet;
                // Sheet writes the time and temperature lists, here one pair each, and puts the
                // time in A2.
                ExcelXML.Sheet(0, 0, new[] { dt }, new[] { 36.5 }, null);
                ExcelXML.Save();
            });
            // The time is stored as a serial number with a point, whatever the culture: the whole
            // part counts days, and .25 is 06:00 as a quarter of a day.
            Assert.Equal("46027.25", Xlsm.Cell(cells, "B1"));
            // The text goes into the shared strings, and the cell holds its index and is marked
            // t="s".
            Assert.Equal("Kommentar's", Xlsm.SharedString(cells, Xlsm.Cell(cells, "C2")));
            Assert.Contains("<c r=\"C2\" t=\"s\">", Xlsm.Part(cells, "xl/worksheets/sheet1.xml"));
            Assert.Equal("46027.25", Xlsm.Cell(sheet, "A2"));
        }

        [Fact]
        public void ImportCancelledAtABadTemperatureStops()
        {
            string file = Csv("1,05.01.2026,06:30,\"36,45\",0,,0,0,0,0",
                              "2,06.01.2026,06:30,warm,0,,0,0,0,0",
                              "3,07.01.2026,06:30,\"36,55\",0,,0,0,0,0");
            // Cancel at the bad temperature of day 2 stops the import: day 1 stays, days 2 and 3
            // are not written, and no Finish is signalled.
            List<Enum> signals = RunImport(file, new Dictionary<Signal.IMPORT, DialogResult> { { Signal.IMPORT.TempFalsch, DialogResult.Cancel } });
            Assert.Contains((Enum)Signal.IMPORT.WrongTemp, signals);
            Assert.DoesNotContain((Enum)Signal.IMPORT.Finish, signals);
            Assert.NotNull(Data.DayDetailsGet(0, 1));
            Assert.Null(Data.DayDetailsGet(0, 2));
            Assert.Null(Data.DayDetailsGet(0, 3));
        }
    }
}
