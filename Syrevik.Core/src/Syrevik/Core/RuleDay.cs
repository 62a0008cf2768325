namespace Syrevik.Core
{
    /// <summary>
    /// One rule result for a cycle day: the day index, whether it is fertile, and the direction
    /// flag.
    /// </summary>
    public class RuleDay
    {
        /* string Regelkette: N3 N4 N10 H10 H3 U
         * (N=NFP, H=Hnnnnnnn F=Fertil, U = untersuchen)
         * reset ist nur erfolgreich, wenn cycl deaktiviert, denn
         * nur cycl werden / sind sichtbar
         */
        public int iDay;
        public bool bFertile;
        /// <summary>
        /// The direction is false unless a rule sets it.
        /// </summary>
        public bool bDirection; // true == bottom-up fertil

        public RuleDay()
        {
        }

        public RuleDay(int iDayStart, bool bFertile, bool bDirection)
        {
            iDay = iDayStart;
            this.bFertile = bFertile;
            this.bDirection = bDirection;
        }
    }
}
