using Syrevik.Utils;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// The temperature rows of the chart, as indices into Globals.rowVisible: the grid's rows,
    /// Temp. manuell, Temp. Syrevik, Temp. Messzeit (Globals.Row.Manual_C, Syrevik_C, Messzeit_C).
    /// </summary>
    public enum ChartRow
    {
        Manual = (int)Globals.Row.Manual_C,
        Messzeit = (int)Globals.Row.Messzeit_C,
        Syrevik = (int)Globals.Row.Syrevik_C,
    }
}
