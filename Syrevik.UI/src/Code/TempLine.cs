/*
 * Mutable data point pairing a timestamp with a double reading.
 */
using System;

namespace Syrevik.UI.Code
{
    public class TempLine
    {
        public DateTime dtTemp;
        public double dTemp;

        /// <summary>
        /// Leaves dtTemp at DateTime.MinValue and dTemp at 0.
        /// </summary>
        public TempLine()
        {
        }

        public TempLine(DateTime Zeit, double Temperatur)
        {
            dTemp = Temperatur;
            dtTemp = Zeit;
        }
    }
}
