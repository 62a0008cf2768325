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

    /// <summary>Sets the local time zone while it is held: this machine runs in UTC, where local and UTC times look alike.</summary>
    sealed class LocalZone : IDisposable
    {
        readonly string tz = Environment.GetEnvironmentVariable("TZ");

        public LocalZone(string zone) { Set(zone); }

        static void Set(string zone)
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }

        public void Dispose() { Set(tz); }
    }
}
