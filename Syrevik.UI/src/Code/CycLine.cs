/*
 * Plain mutable record: three float readings, a DateTime and a string.
 */
using System;

namespace Syrevik.UI.Code
{
    public class CycLine
    {
        public float fTempSyrevik;
        public float fTempTime;
        public float fTempManual;
        public DateTime datPickTemp;

        public string sMedi;
    }
}
