using System;
using System.IO;
using Syrevik.Utils;

namespace Syrevik.Tests
{
    /// <summary>Points the data folder (trace files, Calendar.etb) at a fresh folder of the test run.</summary>
    static class TestDirs
    {
        static readonly object once = new object();
        static string dir;

        public static string Use()
        {
            lock (once)
            {
                if (dir == null)
                {
                    dir = Path.Combine(Path.GetTempPath(), "syrevik-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(dir);
                    Globals.sDataDirectory = dir;
                    Globals.sTraceFile = dir + "TalvoVik Syrevik Trace ";
                    Globals.sXMLTreeNodeFileName = dir + "Calendar.etb";
                }
                return dir;
            }
        }
    }
}
