// Stand-in for DalSemi.Debug of the 1-Wire adapter API (a device driver that cannot be had here):
// only the switch Container41 sets.
namespace DalSemi
{
    public static class Debug
    {
        public static bool Enabled { get; set; }
    }
}
