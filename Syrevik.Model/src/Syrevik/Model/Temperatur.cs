using System;
using Syrevik.Utils;

namespace Syrevik.Model
{
    /// <summary>
    /// One temperature reading. statusT bits: 1 = hM (erste höhere Messung), 2 = ungültig.
    /// TempRawCount and idxTempsRawStart point into the raw readings of the logger that lie behind
    /// a selected day value.
    /// </summary>
    public class Temperatur
    {
        public float T { get; set; }
        public DateTime Zeit { get; set; }
        public int statusT { get; set; }
        public int TempRawCount { get; set; }
        public int idxTempsRawStart { get; set; }
        public TempTyp tempTyp { get; set; }

        public Temperatur(float t, DateTime zeit, int statusT)
        {
            T = t;
            Zeit = zeit;
            this.statusT = statusT;
            tempTyp = TempTyp.Morning;
        }

        public Temperatur(float t, DateTime zeit, int idxTempsRawStart, int tempRawCount)
            : this(t, zeit, 0)
        {
            this.idxTempsRawStart = idxTempsRawStart;
            TempRawCount = tempRawCount;
        }

        public Temperatur(float t, DateTime zeit, int idxTempsRawStart, TempTyp typ)
            : this(t, zeit, 0)
        {
            this.idxTempsRawStart = idxTempsRawStart;
            tempTyp = typ;
        }

        /// <summary>cell tooltip, e.g. "36,55 °C 05:30 hM"</summary>
        public string ToToolTipString
        {
            get
            {
                return String.Format("{0:0.00} °C {1:HH:mm}", T, Zeit)
                    + ((statusT & 1) != 0 ? " hM" : "") + ((statusT & 2) != 0 ? " ungültig" : "");
            }
        }
    }
}
