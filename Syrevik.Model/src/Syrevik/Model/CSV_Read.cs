using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Syrevik.Model
{
  /// <summary>
  /// One parsed CSV line. The fields are the list items, and LineText keeps the raw text that was
  /// last read or written.
  /// </summary>
  public class CsvRow: List<string>
  {
    private string m_LineText;
    public string LineText {  get {return m_LineText;}
                    set {m_LineText = value;}}
  }

  public class CsvFileWriter: StreamWriter
  {
    public CsvFileWriter(Stream stream): base(stream)
    {}

    public CsvFileWriter(string filename): base(filename)
    {}

    /// <summary>
    /// Writes a single row to a CSV file.
    /// </summary>
    /// <param name="row">The row to be written</param>
    public void WriteRow(CsvRow row)
    {
      // A field is quoted when it holds a quote, comma or line break.
      StringBuilder builder = new StringBuilder();
      bool firstColumn = true;
      foreach (string value in row)
      {
        // Add separator if this isn't the first value
        if (!firstColumn)
          builder.Append(',');
        // Implement special handling for values that contain a comma, quote or line break
        // Enclose in quotes and double up any double quotes
        if (value.IndexOfAny(new char[] { '"', ',', '\r', '\n' }) != -1)
          builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
        else
          builder.Append(value);
        firstColumn = false;
      }
      // LineText is overwritten with the encoded line, so after writing, the row holds what
      // actually went to the file.
      row.LineText = builder.ToString();
      WriteLine(row.LineText);
    }

  }

  public class CsvFileReader: StreamReader
  {
    public CsvFileReader(Stream stream): base(stream)
    {}

    public CsvFileReader(string filename): base(filename)
    {}

    /// <summary>
    /// Reads a row of data from a CSV file
    /// </summary>
    public int ReadRow(CsvRow row)
    {
      // Returns -1 only at end of stream. An empty line gives 0 fields, because the loop never
      // runs. A line ending in a comma ends in an empty field.
      row.LineText = ReadLine();
      if (row.LineText == null)
        return -1;
  
      int pos = 0;
      int columns = 0;
      bool bComma = false;
  
      while (pos < row.LineText.Length || bComma)
      {
        string value;
  
        // Special handling for quoted field
        if (pos < row.LineText.Length && row.LineText[pos] == '"')
        {
          // Skip initial quote
          pos++;
  
          // Parse quoted value
          int start = pos;
          while (pos < row.LineText.Length)
          {
            // Test for quote character
            if (row.LineText[pos] == '"')
            {
              // Found one
              pos++;
  
              // If two quotes together, keep one
              // Otherwise, indicates end of value
              if (pos >= row.LineText.Length || row.LineText[pos] != '"')
              {
                // Step back onto the closing quote, so the substring below excludes it. The
                // trailing loop then skips to the comma.
                pos--;
                break;
              }
            }
            pos++;
            // A quoted field with a line break goes on in the next line
            if (pos == row.LineText.Length && Peek() != -1)
              row.LineText += Environment.NewLine + ReadLine();
          }
          value = row.LineText.Substring(start, pos - start);
          value = value.Replace("\"\"", "\"");
        }
        else
        {
          // Parse unquoted value
          int start = pos;
          while (pos < row.LineText.Length && row.LineText[pos] != ',')
            pos++;
          value = row.LineText.Substring(start, pos - start);
        }
  
        // Add field to list
        if (columns < row.Count)
          row[columns] = value;
        else
          row.Add(value);
        columns++;
  
        // Eat up to and including next comma
        while (pos < row.LineText.Length && row.LineText[pos] != ',')
          pos++;
        if (bComma = pos < row.LineText.Length)
          pos++;
      }
      // Delete any unused items
      while (row.Count > columns)
        row.RemoveAt(columns);
  
      // Return number of columns read
      return row.Count;
    }
  }
}
