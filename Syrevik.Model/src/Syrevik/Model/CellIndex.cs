namespace Syrevik.Model
{
    /// <summary>
    /// One cell of a cycle's grid: the cycle, the grid row (Globals.Row) and the 1-based day
    /// (grid column + 1). (i, -1, -1) stands for the whole cycle.
    /// </summary>
    public class CellIndex
    {
        public int iCycl { get; private set; }
        public int Row { get; set; }
        public int Day { get; private set; }

        public CellIndex(int iCycl, int row, int day)
        {
            this.iCycl = iCycl;
            Row = row;
            Day = day;
        }
    }
}
