/*
 * Imports cycle data from CSV files into the application's data store. For each file the first
 * three lines are read into one reused row, so only the third line's fields name the cycle and
 * give its first day; each later line becomes one day record keyed by its day number. Parse errors
 * and days that are already stored are put to the presenter through Test, and a Cancel ends the
 * whole import at once, skipping the final steps. After all files, one undoable Import command is
 * recorded and the presenter is told the import is done.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Syrevik.Utils;

namespace Syrevik.Model
{
  public class Import
  {
    /// <summary>
    /// Column positions in a day line; GV is read only when the line has more than 9 fields.
    /// </summary>
    public enum Spalte { Tag = 0, Datum = 1, Messzeit = 2, Temp = 3, Mens = 4, Schleim = 5, MuMu = 6, MS = 7, BS = 8, GV = 9};
    /// <summary>
    /// These hold the last cycle record, day record, CSV row and cycle number, and stay filled
    /// after the constructor returns.
    /// </summary>
    public object[] zyklus;
    public object[] tage;
    public CsvRow row;
    public int iCyclNr;

    #region constructor
    public Import(string[] sFileNames)
    {
      foreach (string sFile in sFileNames)
      {
        using (CsvFileReader csvreader = new CsvFileReader(sFile))
        {
          int iColumns;
          // Temperatures use a comma as the decimal separator, so "36,55" parses to 36.55.
          CultureInfo deDE = new CultureInfo("de-DE");
          // Never set to false here, so every day that already exists asks the user.
          bool bReplaceAll = true;
          //ersten 3 Zeilen: Dummy, Zyklusnr, Zykladatum
          row = new CsvRow();
          csvreader.ReadRow(row);
          csvreader.ReadRow(row);
          csvreader.ReadRow(row);
          zyklus = new object[8];
          // The third line must have at least three fields, or the indexer throws; the name is
          // field 1 and field 2 joined by ": ".
          zyklus[(int)Data.CyclDetail.Name] = row[1] + ": " + row[2];
          DateTime dtAngelegt;
          // When the date is rejected and the user goes on, TryParse has left DateTime.MinValue,
          // which is then stored as the first day.
          if (!DateTime.TryParse(row[2], out dtAngelegt))
            if (Test(Signal.IMPORT.ZyklusDatumFalsch) == DialogResult.Cancel) return;
          zyklus[(int)Data.CyclDetail.DatFirstDay] = dtAngelegt;
          // The returned cycle number keys every day of this file.
          iCyclNr = Data.CyclUpdate(zyklus);
          while ((iColumns = csvreader.ReadRow(row)) != -1)
          {
            // ignoriere alle tage 50 ff wenn keine Messung; a blank line (no fields) is skipped too
            if (iColumns == 0 || row.LineText.IndexOf(",,,,,,,,,") > 0) continue;
            // A new array for each line, because each one is handed to Data.DayUpdate.
            tage = new object[19];
            tage[(int)Data.DayDetail.Zyklus] = iCyclNr;
            int iTag;
            // If the user goes on after a bad day number, iTag is 0 and the line is filed under
            // day 0.
            if (!Int32.TryParse(row[(int)Spalte.Tag], out iTag))
              if (Test(Signal.IMPORT.TagFalsch) == DialogResult.Cancel) return;
            tage[(int)Data.DayDetail.DateText] = iTag;
            TimeSpan tsMessZeit;
            // An empty time leaves WakeTime unset.
            if (row[(int)Spalte.Messzeit] != "")
            {
              if (!TimeSpan.TryParse(row[(int)Spalte.Messzeit], out tsMessZeit))
                if (Test(Signal.IMPORT.MessZeitFalsch) == DialogResult.Cancel) return;
              tage[(int)Data.DayDetail.WakeTime] = tsMessZeit;
            }
            float fTemp;
            if (!float.TryParse(row[(int)Spalte.Temp], NumberStyles.Number, deDE, out fTemp))
              if (Test(Signal.IMPORT.TempFalsch) == DialogResult.Cancel) return;
            // A temperature of 0, including one that failed to parse, is not stored.
            if (fTemp != 0) tage[(int)Data.DayDetail.WakeTemp] = fTemp;
            byte bMens;
            if (!Byte.TryParse(row[(int)Spalte.Mens], out bMens))
              if (Test(Signal.IMPORT.MensFalsch) == DialogResult.Cancel) return;
            tage[(int)Data.DayDetail.Menstruation] = bMens;
            // An unknown code shows a message and leaves Cervix unset; the line is still imported.
            if (row[(int)Spalte.Schleim] != "")
              switch (row[(int)Spalte.Schleim])
              {
                case "o": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.trocken; break;
                case "t": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.feucht; break;
                case "f": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.flussig; break;
                case "s": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.spinnbar; break;
                case "sp": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.schmerz; break;
                case "(sp)": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.flSchmerz; break;
                case "(s)": tage[(int)Data.DayDetail.Cervix] = (int)Globals.SymSchleim.flSpinnbar; break;
                default: MessageBox.Show("default erreicht mit " + row[(int)Spalte.Schleim],"Import"); break;
              }
            tage[(int)Data.DayDetail.CervixPosition] = 0;
            // These three fields fall back to 0 without asking; iTag can be reused because the day
            // number is already stored.
            Int32.TryParse(row[(int)Spalte.MuMu], out iTag);
            tage[(int)Data.DayDetail.CervixPosition] = iTag;
            Int32.TryParse(row[(int)Spalte.MS], out iTag);
            tage[(int)Data.DayDetail.Mittelschmerz] = iTag;
            Int32.TryParse(row[(int)Spalte.BS], out iTag);
            tage[(int)Data.DayDetail.Schmierblutung] = iTag;
            // A non-numeric or empty value in column 9 is skipped.
            if (iColumns > (int)Spalte.GV && Int32.TryParse(row[(int)Spalte.GV], out iTag)) tage[(int)Data.DayDetail.Sex] = iTag;
            // noch vorhanden
            if (Data.DayDetailsGet(iCyclNr, (int)tage[(int)Data.DayDetail.DateText]) != null)
              if (bReplaceAll)
              {
                // No skips this line, Cancel ends the import, and any other answer overwrites the
                // stored day.
                DialogResult dlg = Test(Signal.IMPORT.ExistiertBereits);
                if (dlg == DialogResult.Cancel) return;
                if(dlg == DialogResult.No) continue;
              }
            Data.DayUpdate(iCyclNr, (int)tage[(int)Data.DayDetail.DateText], tage);
            // The cycle's day count is refreshed after every stored day.
            Data.CyclDetailsUpdate(iCyclNr, Data.CyclDetail.Days, Data.DayCount(iCyclNr));
            Events.OnPresenterRequest(this, new SyrevikEventArgs(String.Format("Analysiere Zyklus {0} Tag {1}", zyklus[(int)Data.CyclDetail.Name], tage[(int)Data.DayDetail.DateText]), Syrevik.Utils.Signal.IMPORT.ProgressVal));
          }
        }
      }
      // This uses the last file's cycle and day (day 0 if no day line was read).
      Data.Do("Import", Data.Command.UnDo_possible, Data.Refresh.Cyclus, new CellIndex(iCyclNr, tage == null ? 0 : (int)tage[(int)Data.DayDetail.DateText], -1));
      Events.OnPresenterRequest("MessageBox", new SyrevikEventArgs("Import ok", Signal.IMPORT.MsgImp, DialogResult.Ignore));
      Events.OnPresenterRequest(this.GetType().ToString(), new SyrevikEventArgs("Import ready", Syrevik.Utils.Signal.IMPORT.Complete, DialogResult.Ignore));
    }
#endregion

    /// <summary>
    /// Sends the error code to the presenter and returns the answer the handlers leave in the same
    /// event args.
    /// </summary>
    private DialogResult Test(Syrevik.Utils.Signal.IMPORT ErrNo)
    {
      SyrevikEventArgs e;
      e = new SyrevikEventArgs(null, ErrNo, DialogResult.None);
      Events.OnPresenterRequest(this, e);
      return e.dlgResult;
    }

    /// <summary>
    /// Thread entry point; the work happens in the constructor, so the instance is discarded.
    /// </summary>
    public static void ThreadImport()
    {
      new Import(Globals.sFileNames);
    }
  }
}
