using Syrevik.Utils;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// The temperature rows of the chart, as indices into Globals.rowVisible (same numbers as
    /// Globals.Row).
    /// </summary>
    public enum ChartRow
    {
        Manual = (int)Globals.Row.TManual,
        Messzeit = (int)Globals.Row.TMesszeit,
        Syrevik = (int)Globals.Row.TSyrevik,
    }
}
