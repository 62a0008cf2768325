/*
 * Fills an Excel macro workbook, copied from a template in the application's start folder, with
 * cell values, fill styles, a data sheet and chart settings. All state is static: one open package
 * plus loaded XML documents for the shared strings, the first sheet and the first chart, which
 * share one namespace manager. InsertIntoCell and Sheet open the workbook lazily, Chart expects it
 * to be open already, and Save writes the three documents back into their parts and closes the
 * package. Setting FileName makes the next Open delete any existing file and copy the template
 * afresh; opens after Save reuse the same file.
 */
using System;
using System.Data;
using System.IO.Packaging;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using Syrevik.Utils;
using Row = Syrevik.Utils.Globals.Row;

namespace Syrevik.Model
{
  public static class ExcelXML
  {
    private const string documentRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
    private const string commentRelationshipType  = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/comments";
    private const string worksheetSchema          = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
    private const string relationSchema            = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    private const string sharedStringSchema        = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
    private const string sharedStringsRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings";
    private const string chartType                = "http://schemas.openxmlformats.org/drawingml/2006/chart";
    /// <summary>
    /// Cache of the template's style indices (the values of the s attribute), one per xlStyles
    /// entry; it is filled on the first InsertIntoCell that gets that far and is never cleared in
    /// this class.
    /// </summary>
    private static string[] styles = new string[16];
    /// <summary>
    /// Order matters: entry i is read from template column i+2 of row 12, so Hellblau comes from
    /// B12 and rotGrau from Q12.
    /// </summary>
    private enum xlStyles
    {
      Hellblau, Tuerkis, Rot0, Rot1, Rot2, Rot3, Grau3, Grau2, Grau1, Grau0, Blau, Grün, BlauScwharz, Gelb, OrangeGrau, rotGrau
    }

    private static string sFileName;
    private static XmlDocument docSheet;
    private static XmlDocument docSharedString;
    private static XmlDocument docChart;
    private static PackagePart sheetPart;
    private static PackagePart sharedStringPart;
    private static PackagePart chartPart;
    private static XmlNamespaceManager nsManager;
    private static Package xlPackage;
    private static Uri documentUri;
    /// <summary>
    /// While false, Open deletes an existing file and copies the template; once the copy succeeds
    /// it is true and Open takes the file as it stands.
    /// </summary>
    private static bool bReopen = false;
    /// <summary>
    /// Number format for the doubles, ints and floats written into cells and axis limits; it is
    /// built from the de-CH culture when Open loads the package.
    /// </summary>
    private static NumberFormatInfo iFormat;

    /// <summary>
    /// Write-only. While a package is still open, InsertIntoCell and Sheet keep writing to it until
    /// Save, because they call Open only when xlPackage is null.
    /// </summary>
    public static string FileName { set { sFileName = value; bReopen = false;} }

    /// <summary>
    /// Returns false when there is no file name or the user cancels on a locked file, and throws
    /// ApplicationException when the template is missing and the user cancels. Errors while loading
    /// the parts are traced, not thrown, and true is returned.
    /// </summary>
    private static bool Open()
    {
      if (sFileName == null) return false;
      // This loop repeats while deleting fails with an IOException and the user picks Retry.
      if (System.IO.File.Exists(sFileName)) while(true)
        try
        {
          if (!bReopen) System.IO.File.Delete(sFileName);
          break;
        }
        catch (System.IO.IOException)
        {
          if (MessageBox.Show(RM.Msg(RM.Text.NoFile), "EndoTherm Excel Export", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            return false;
        }
      // bReopen is set only after a successful copy, so an attempt that fails is copied again on
      // the next Open.
      if (!bReopen) while (true)
        try
        {
          System.IO.File.Copy(Application.StartupPath + "\\EndoThermSyrevik.xlsm", sFileName);
          bReopen = true;
          break;
        }
        catch (System.IO.FileNotFoundException)
        {
          if (MessageBox.Show(RM.Msg(RM.Text.Templ), "EndoTherm Excel Export", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            throw new ApplicationException("Template missing");
        }

      // The parts are loaded once per package; Save sets xlPackage back to null, so the next call
      // reloads all three.
      if(xlPackage == null)
      {
        try
        {
          xlPackage = Package.Open(sFileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
          // Fixed part names: the template must contain these three parts, or GetPart throws and
          // the error is traced.
          documentUri = new Uri("/xl/sharedStrings.xml", UriKind.Relative);
          docSharedString = new XmlDocument();
          docSharedString.Load((sharedStringPart = xlPackage.GetPart(documentUri)).GetStream());
          documentUri = new Uri("/xl/worksheets/sheet1.xml", UriKind.Relative);
          docSheet = new XmlDocument();
          docSheet.Load((sheetPart = xlPackage.GetPart(documentUri)).GetStream());
          documentUri = new Uri("/xl/charts/chart1.xml", UriKind.Relative);
          docChart = new XmlDocument();
          docChart.Load((chartPart = xlPackage.GetPart(documentUri)).GetStream());
          // The prefixes must match the XPath queries used below: d for sheet and shared-string
          // elements, c and a for the chart.
          nsManager = new XmlNamespaceManager(docSheet.NameTable);
          nsManager.AddNamespace("d",docSheet.DocumentElement.NamespaceURI);
          nsManager.AddNamespace("s", docSharedString.DocumentElement.NamespaceURI);
          nsManager.AddNamespace("c", docChart.DocumentElement.NamespaceURI);
          nsManager.AddNamespace("a", docChart.DocumentElement.NamespaceURI);
          nsManager.AddNamespace("r", relationSchema);
          iFormat=(new CultureInfo("de-CH")).NumberFormat;
          iFormat.NumberDecimalDigits = 3;
        }
        catch(Exception ex){Tracing.Write(TracingLevel.ERR, "ExelXML:Open: ", ex);}
      }
      return true;
    }

    /// <summary>
    /// Must follow Open. Each part stream is opened with FileMode.Create, so the document replaces
    /// the part's old content, and closing the package writes the file. Because bReopen stays true,
    /// the next InsertIntoCell or Sheet reopens this same file. Any failure, including a call with
    /// nothing open, is only traced.
    /// </summary>
    public static void Save()
    {
      try
      {
        docSharedString.Save(sharedStringPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
        docSheet.Save(sheetPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
        docChart.Save(chartPart.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write));
        docSheet = null;
        docSharedString = null;
        sheetPart = null;
        nsManager = null;
        xlPackage.Close();
        xlPackage = null;
      }
      catch(Exception ex) {Tracing.Write(TracingLevel.ERR, "ExelXML:Save: ", ex);}
    }

    /// <summary>
    /// Maps a zero-based column index to letters starting at B and a row offset to a row number
    /// (iZeile + 24). 'Z'-'A' is 25, so 0 gives B, 24 gives Z, 25 gives AA and 26 gives AB; for
    /// example (3, 5) gives E29 and (0, -12) gives B12.
    /// </summary>
    private static string ExcelAdress(int iSpalte, int iZeile)
    {
      return ((iSpalte > 24) ?((char)(byte)(iSpalte / ('Z'-'A') + 'B' -2)).ToString() +((char)(byte)(iSpalte % ('Z'-'A') + 'B' -1)).ToString() :((char)(byte)(iSpalte % ('Z'-'A') + 'B')).ToString()) + (iZeile + 24).ToString();
    }

    /// <summary>
    /// Writes one value into an existing template cell. A grid cell also gives its ToolTip, and its
    /// Tag or colours select the fill style. Returns false for null or empty input, or when the
    /// cell does not exist in the sheet. Throws ApplicationException when the workbook cannot be
    /// opened (no file name, or the user cancelled), which ends the export.
    /// </summary>
    public static bool InsertIntoCell(int iSpalte, int iZeile, object oVal)
    {
      DataGridViewTextBoxCell dCell = null;
      string sTool = "";
      object oWert = oVal;
      if (oVal == null || (oVal.GetType() == typeof(string) && (string)oVal == "")) return false;
      bool bToolTip = false;
      // For a grid text cell the cell's Value is written and its ToolTipText is appended to string
      // values below; bToolTip also enables the style switch.
      if (bToolTip = (oVal.GetType() == typeof(DataGridViewTextBoxCell)))
      {
        oWert = (dCell = (DataGridViewTextBoxCell)oVal).Value;
        sTool = dCell.ToolTipText;
      }
      else
        oWert = oVal;
      // A grid cell whose Value is null writes nothing.
      if (oWert == null) return false;
      // Open returns false only for a missing file name or a cancelled delete, and both end the
      // export through this exception.
      if (xlPackage == null && !Open()) throw new ApplicationException("Excel file not opened");
      int iSharedStringId = -1;
      try
      {
        // Each xlStyles value i reads the s attribute of template cell (i, -12), B12 to Q12. A
        // missing cell throws inside the loop; the error is traced and the remaining entries stay
        // null.
        if (styles[0] == null)
          for (int i = (int)xlStyles.Hellblau; i <= (int)xlStyles.rotGrau; i++)
          {
            string sAdresse = ExcelAdress(i, -12);
            XmlNode style = docSheet.SelectSingleNode(String.Format("//d:sheetData/d:row/d:c[@r='{0}']", sAdresse), nsManager);
            styles[i] = style.Attributes.GetNamedItem("s").Value;
          }
      }
      catch (Exception ex)
      {
        Tracing.Write(TracingLevel.ERR, "Styles-Einstellung", ex);
      }

      string sExcelAdress = ExcelAdress(iSpalte, iZeile);
      // Only existing template cells are written; no cell is created, so a value for an address
      // that is not in the sheet is dropped with false.
      XmlNode node = docSheet.SelectSingleNode(String.Format("//d:sheetData/d:row/d:c[@r='{0}']", sExcelAdress), nsManager);
      if (node == null) return false;

      try
      {
        XmlNode vNode = node.SelectSingleNode("d:v", nsManager);
        XmlNode siNode = null;
        XmlNode sTNode = null;
        // Null when the template cell has no style attribute; the grid-cell styling below checks
        // for that.
        XmlNode attSNode = node.Attributes.GetNamedItem("s");
        // A column header writes its text parsed as an integer instead of its own value; a
        // non-numeric header throws, the catch below only traces it, and the cell is left
        // unchanged. Red and Brown text pick the rotGrau and OrangeGrau styles, and other colours
        // keep the template style.
        if (oVal.GetType() == typeof(DataGridViewColumnHeaderCell))
        {
          oWert = Int32.Parse(((DataGridViewColumnHeaderCell)oVal).Value.ToString());
          switch (((DataGridViewColumnHeaderCell)oVal).Style.ForeColor.Name)
          {
            case "Red": attSNode.Value = styles[(int)xlStyles.rotGrau]; break;
            case "Brown": attSNode.Value = styles[(int)xlStyles.OrangeGrau]; break;
          }
        }

        # region bStil
        // iZeile doubles as the Row kind, so the fill depends on which grid row the value came
        // from; rows not listed keep the template's style.
        if (bToolTip && attSNode != null)
        {
          byte bStatus;
          switch ((Row)iZeile)
          {
            case Row.TManual: case Row.TSyrevik: case Row.TMesszeit:
              if (dCell.Tag == null) break;
              // statusT 1 selects Grün and 2 selects Rot0; 0 and any other value keep the template
              // style.
              switch (((Temperatur)dCell.Tag).statusT)
              {
                case 0: break;
                case 1: attSNode.Value = styles[(int)xlStyles.Grün]; break;
                case 2: attSNode.Value = styles[(int)xlStyles.Rot0]; break;
              }
              break;
            case Row.Menstruation:
              // The tag is either an Int64, of which only the first byte from BitConverter is
              // used, or an Int32 taken whole.
              int iMens = (dCell.Tag.GetType() == typeof(System.Int64)) ? BitConverter.GetBytes((System.Int64)dCell.Tag)[0] : (Int32)dCell.Tag;
              switch (iMens)
              {
                case (byte)Globals.Mens.Stark: attSNode.Value = styles[(int)xlStyles.Rot0]; break;
                case (byte)Globals.Mens.Mittel: attSNode.Value = styles[(int)xlStyles.Rot1]; break;
                case (byte)Globals.Mens.Schwach: attSNode.Value = styles[(int)xlStyles.Rot2]; break;
                case (byte)Globals.Mens.Tropfen: attSNode.Value = styles[(int)xlStyles.Rot3]; break;
              }
              break;
            case Row.Muttermund: case Row.BS:
              attSNode.Value = styles[(int)xlStyles.Rot1];
              break;
            case Row.Schleim:
              // A string tag carries the status as the number before '§', so "3§x" gives Int64 3
              // and status byte 3; a string without '§' leaves status 0.
              bStatus = 0;
              if (dCell.Tag.GetType() == typeof(String))
              {
                if (((String)dCell.Tag).Contains("§"))
                  bStatus = BitConverter.GetBytes(Int64.Parse(((String)dCell.Tag).Split('§')[0]))[0];
              }
              else bStatus = BitConverter.GetBytes((System.Int64)dCell.Tag)[0];
              switch (bStatus)
              {
                case (byte)Globals.SymSchleim.trocken: attSNode.Value = styles[(int)xlStyles.Grau3]; break;
                case (byte)Globals.SymSchleim.feucht: attSNode.Value = styles[(int)xlStyles.Grau2]; break;
                case (byte)Globals.SymSchleim.flussig: attSNode.Value = styles[(int)xlStyles.Grau1]; break;
                case (byte)Globals.SymSchleim.spinnbar: attSNode.Value = styles[(int)xlStyles.Grau0]; break;
              }
              break;
            case Row.PunkteAnzeigen:
              // Only a Green background selects Grün; every other background colour selects Rot2.
              switch (dCell.Style.BackColor.Name)
              {
                case "Green": attSNode.Value = styles[(int)xlStyles.Grün]; break;
                default: attSNode.Value = styles[(int)xlStyles.Rot2]; break;
              }
              break;

            case Row.Koitus:
              // The tag must be an Int64, and only the Rot and Gelb values change the style.
              switch (((Int64)dCell.Tag))
              {
                case (Int64)Globals.Kreuz.Rot:attSNode.Value = styles[(int)xlStyles.Grau2]; break;
                case (Int64)Globals.Kreuz.Gelb: attSNode.Value = styles[(int)xlStyles.Blau]; break;
              }
              break;

            case Row.Notizen:
              switch (dCell.Style.BackColor.Name)
              {
                case "Red": attSNode.Value = styles[(int)xlStyles.Rot1]; break;
                case "Green": attSNode.Value = styles[(int)xlStyles.Grün]; break;
                case "Yellow": attSNode.Value = styles[(int)xlStyles.Gelb]; break;
              }
              break;
          }
        }
        #endregion

        // The sheet cell needs a <v> child for numbers and for the index of a string.
        if(vNode==null)
        {
          vNode = docSheet.CreateElement("v", worksheetSchema);
          node.AppendChild(vNode);
        }

        switch (oWert.GetType().ToString())
        {
          case "System.String":
            // XPath 1.0 literals cannot escape quotes, so each ' in the text is split out: "it's"
            // becomes concat('it',"'",'s',''), and the trailing '' gives concat at least two
            // arguments when the text has no quote.
            if (node.SelectSingleNode(String.Format("//d:si[d:t=concat('{0}','')]", ((string)oWert).Replace("'", "',\"'\",'")),nsManager) == null)
            {
              siNode = docSharedString.CreateElement("si", worksheetSchema);
              sTNode = docSharedString.CreateElement("t", worksheetSchema);
              // The stored text gets the trimmed tooltip in brackets, so value "abc" with tooltip
              // " note " is stored as "abc (note)".
              sTNode.InnerText = sTool != "" ? (string)oWert +" ("+ sTool.Trim() +")" :(string)oWert;
              siNode.AppendChild(sTNode);
              docSharedString.DocumentElement.AppendChild(siNode);
            }
            // The cell holds the zero-based position of the entry in the shared-string table; the
            // new entry was appended last, so that equals the number of si elements before it.
            iSharedStringId = siNode.SelectNodes("preceding-sibling::d:si", nsManager).Count;
            vNode.InnerText = iSharedStringId.ToString();
            ((XmlElement)node).SetAttribute("t", "s");
            break;
          // Dates are stored as OLE Automation serial days with '.' as the decimal point; noon
          // adds 0.5 to the day's number.
          case "System.DateTime": vNode.InnerText = ((DateTime)oWert).ToOADate().ToString(CultureInfo.InvariantCulture); break;
          case "System.Double": vNode.InnerText = ((double)oWert).ToString(iFormat); break;
          case "System.Int32": vNode.InnerText = ((int)oWert).ToString(iFormat); break;
          case "System.Single": vNode.InnerText = ((float)oWert).ToString(iFormat); break;
          // Any other type leaves <v> as it was after the message, or empty if it was just
          // created.
          default: MessageBox.Show(String.Format("ExcelXML: Type {0} landet bei default!", oWert.GetType())); break;
        }
      }
      catch (Exception ex) { Tracing.Write(TracingLevel.ERR, "ExelXML:InsertIntoCell: ", ex); }
      // True means the target cell existed; a failure while writing is only traced.
      return true;
    }

    /// <summary>
    /// Writes the chart title, both axis ranges and a data label for each point that has an event
    /// into the chart document already loaded by Open, which this method does not call. All errors
    /// are traced and the result is always true.
    /// </summary>
    public static bool Chart(double dXmin, double dXmax, double dYmin, double dYmax, string sTitle, int intSelVon, int intSelBis, string[] sEvents, DateTime[] times)
    {
      try
      {
        XmlNode chartT = docChart.SelectSingleNode("//c:title/c:tx/c:rich", nsManager);
        // Fixed child positions: the paragraph is the third child of c:rich, the run is the
        // paragraph's second child and the text element is the run's second child, as laid out in
        // the template's title.
        chartT.ChildNodes[2].ChildNodes[1].ChildNodes[1].InnerText = sTitle;

        // In document order the first c:min and c:max belong to the x axis and the second ones to
        // the y axis; attribute 0 is taken as the value.
        XmlNodeList xmlNodeList = docChart.SelectNodes("//c:min", nsManager);
        xmlNodeList[0].Attributes[0].Value = dXmin.ToString(iFormat);
        xmlNodeList[1].Attributes[0].Value = dYmin.ToString(iFormat);
        xmlNodeList = docChart.SelectNodes("//c:max", nsManager);
        xmlNodeList[0].Attributes[0].Value = dXmax.ToString(iFormat);
        xmlNodeList[1].Attributes[0].Value = dYmax.ToString(iFormat);

        // The label index counts every point from intSelVon, whether or not it has an event, so
        // idx = i - intSelVon + 1; with intSelVon 10, an event at i 12 gets idx 3. sEvents and
        // times must reach intSelBis.
        int ind = 1;
        string xmlstr = "";
        for (int i = intSelVon; i <= intSelBis; i++)
        {
          if (sEvents[i] != null)
          {
            // '&' becomes '+' and '"' becomes a single quote before Escape handles the remaining
            // XML characters, so the text can be spliced into InnerXml.
            string e = (string.Format("{0} {1:t}", sEvents[i], times[i])).Replace('&','+');
            xmlstr += innerXML(ind, -1, System.Security.SecurityElement.Escape(e.Replace('"', '\'')));
          }
          ind++;
        }
        XmlNode xmlLabels = docChart.SelectSingleNode("//c:dLbls", nsManager);
        // With no events all existing labels are removed.
        if (xmlstr == "")
        {
          xmlLabels.InnerXml = xmlstr;
          return true;
        }
        // After the per-point labels come the series-wide settings: delete val 1 switches off the
        // default labels, rot -5400000 is -90 degrees in 60000ths of a degree, the text colour is
        // C00000 and the labels sit on top.
        xmlLabels.InnerXml = xmlstr + @"<c:delete val=""1""/><c:txPr><a:bodyPr rot=""-5400000"" vert=""horz""/><a:lstStyle/><a:p><a:pPr><a:defRPr baseline=""0""><a:solidFill><a:srgbClr val=""C00000""/></a:solidFill></a:defRPr></a:pPr><a:endParaRPr lang=""" + CultureInfo.CurrentCulture.Name + @"""/></a:p></c:txPr><c:dLblPos val=""t""/>";
      }
      catch (Exception ex) { Tracing.Write(TracingLevel.ERR, "ExelXML:Chart: ", ex); }
      return true;
    }

    /// <summary>
    /// Replaces the whole sheetData of the loaded sheet with a fixed header row and one row per
    /// index from iStartIndex to iStopIndex, so no template cell that InsertIntoCell looks up
    /// survives. A null dCol2 gives three columns, otherwise four. Returns false only when the
    /// workbook could not be opened.
    /// </summary>
    public static bool Sheet(int iStartIndex, int iStopIndex, DateTime[] dTimes, double[] dCol1, double[] dCol2)
    {
      try
      {
        if (xlPackage == null && !Open()) return false;
        string sContent = "";
        for (int i = iStartIndex; i <= iStopIndex; i++)
        {
          if (dCol2!=null)
            sContent += innerXMLRow(iStartIndex, i+2, dTimes[i].ToOADate(), dCol1[i], dCol2[i]);
          else
            sContent += innerXMLRow(iStartIndex, i + 2, dTimes[i].ToOADate(), dCol1[i],double.NaN);
        }
        // Header row 1 uses shared-string indices 6, 7 and 0 from the template's table and has no
        // cell in column D.
        string startXML = "<row r=\"1\" spans=\"1:4\"><c r=\"A1\" s=\"7\"  t=\"s\"><v>6</v></c><c r=\"B1\" s=\"7\"  t=\"s\"><v>7</v></c><c r=\"C1\" s=\"12\" t=\"s\"><v>0</v></c></row>";
        XmlNode xmlSheetData = docSheet.SelectSingleNode("//d:sheetData", nsManager);
        xmlSheetData.InnerXml = startXML + sContent;
      }
      catch (Exception ex) { Tracing.Write(TracingLevel.ERR, "ExelXML:Chart: ", ex); }
      return true;
    }

    /// <summary>
    /// Builds one c:dLbl element with its own namespace declarations so it parses as a fragment.
    /// idx is the point index and y the manual vertical offset written with '.' as the decimal
    /// point. sEvent is inserted as it is, so the caller must escape it.
    /// </summary>
    private static string innerXML(int idx, double y, string sEvent)
    {
      string innerXml = "";

      innerXml += @"<c:dLbl xmlns:c="""+ chartType+@""" xmlns:a=""http://schemas.openxmlformats.org/drawingml/2006/main"" xmlns:r=""http://schemas.openxmlformats.org/officeDocument/2006/relationships""><c:idx val=""";
      innerXml += idx.ToString();
      innerXml += @"""/>";
      innerXml += @"<c:layout><c:manualLayout><c:x val=""-1.5413276465441819E-2""/><c:y val=""";
      innerXml += y.ToString(CultureInfo.InvariantCulture);
      innerXml += @"""/></c:manualLayout></c:layout>";
      innerXml += @"<c:tx><c:rich><a:bodyPr/><a:lstStyle/><a:p><a:r><a:rPr lang=""";
      innerXml += CultureInfo.CurrentCulture.Name;
      innerXml += @"""/><a:t>";
      innerXml += sEvent;
      innerXml += @"</a:t></a:r></a:p></c:rich></c:tx>";
      innerXml += @"<c:dLblPos val=""r""/><c:showVal val=""1""/>";
      innerXml += @"</c:dLbl>";
      return innerXml;
    }

    /// <summary>
    /// Builds one row element: {0} is the row number idx - iStartIndex, {1} the OA date in column
    /// A, and {2} and {3} the values in B and D; column C always holds shared string 1, and a NaN
    /// dcol2 means there is no D cell.
    /// </summary>
    private static string innerXMLRow(int iStartIndex,int idx, double dTimes, double dCol1, double dcol2)
    {
      string innerXml = "";
      int ind = idx - iStartIndex;
      string c0 = @"<c r=""A{0}"" s=""1""><v>{1}</v></c>";
      string c1 = @"<c r=""B{0}"" s=""9""><v>{2}</v></c>";
      string c2 = @"<c r=""C{0}"" s=""14"" t=""s""><v>1</v></c>";
      if (double.IsNaN(dcol2))
      {
        innerXml = string.Format(@"<row r=""{0}"" spans=""1:4"">"+c0+c1+c2+"</row>", ind, dTimes.ToString(CultureInfo.InvariantCulture), dCol1.ToString(iFormat));
        return innerXml;
      }
      string c3 = @"<c r=""D{0}"" s=""9""><v>{3}</v></c>";
      innerXml = string.Format(@"<row r=""{0}"" spans=""1:4"">"+c0+c1+c2+c3+"</row>",ind, dTimes.ToString(CultureInfo.InvariantCulture), dCol1.ToString(iFormat), dcol2.ToString(iFormat));
      return innerXml;
    }
  }
}
