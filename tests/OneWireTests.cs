using System;
using Syrevik.OneWire;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>Container41 on the stand-in of the 1-Wire adapter API: offline decoding, status, alarm flags, clock difference, no adapter, a failed write, the adapter code check.</summary>
    public class OneWireTests
    {
        public OneWireTests() { TestDirs.Use(); }

        /// <summary>a DS1922L map logging 16 bit: (temperature + 41) * 512 per sample, high byte first</summary>
        internal static byte[] MakeMap(int samples, int rateMinutes, DateTime stamp, Func<int, double> temp)
        {
            byte[] map = new byte[1024 * 12];
            for (int i = 0; i < "TalvoVik Syrevik".Length; i++) map[2 * 32 + i] = (byte)"TalvoVik Syrevik"[i];
            map[518] = (byte)(rateMinutes % 256); map[519] = (byte)(rateMinutes / 256);
            map[531] = 0x04;
            map[537] = Bcd(stamp.Second); map[538] = Bcd(stamp.Minute); map[539] = Bcd(stamp.Hour);
            map[540] = Bcd(stamp.Day); map[541] = Bcd(stamp.Month); map[542] = Bcd(stamp.Year - 2000);
            map[544] = (byte)samples; map[545] = (byte)(samples >> 8); map[546] = (byte)(samples >> 16);
            int device = samples + 1000;
            map[547] = (byte)device; map[548] = (byte)(device >> 8); map[549] = (byte)(device >> 16);
            map[550] = 0x40;
            for (int k = 0; k < Math.Min(samples, 4096); k++)
            {
                int raw = (int)Math.Round((temp(k) + 41) * 512);
                map[4096 + 2 * k] = (byte)(raw / 256);
                map[4097 + 2 * k] = (byte)(raw % 256);
            }
            return map;
        }

        static byte Bcd(int v) { return (byte)(v / 10 * 16 + v % 10); }

        [Fact]
        public void AMapHandedOverIsDecodedOffline()
        {
            DateTime stamp = new DateTime(2024, 3, 17, 6, 45, 30);
            Container41 button = new Container41();
            button.MemoryMap = MakeMap(5, 15, stamp, k => 36.5 + k * 0.125);

            Assert.True(button.OpenDevice(true));

            Assert.Equal(5, button.MissionSampleCounter);
            Assert.Equal(1005, button.DeviceSampleCounter);
            Assert.Equal(900, button.SampleRate);
            Assert.Equal(stamp, button.MissionTimeStamp);
            Assert.Equal("TalvoVik Syrevik", button.SampleTitle);
            Assert.Equal(new[] { 36.5, 36.625, 36.75, 36.875, 37.0 }, button.DecodeTemperature());
        }

        [Fact]
        public void AfterARolloverTheOldestSampleComesFirst()
        {
            Container41 button = new Container41();
            button.MemoryMap = MakeMap(4100, 15, new DateTime(2024, 3, 17, 6, 0, 0), k => 30 + (k % 16) / 8.0);
            button.OpenDevice(true);

            double[] temps = button.DecodeTemperature();

            Assert.Equal(4095, temps.Length);
            Assert.Equal(button.DecodeTemperature(4), temps[0]);
            Assert.Equal(button.DecodeTemperature(3), temps[4094]);
        }

        [Fact]
        public void TheStatusOfAMinuteMissionShowsItsInterval()
        {
            byte[] map = MakeMap(5, 15, new DateTime(2024, 3, 17, 6, 45, 30), k => 36.5);
            map[533] = 0x02;   // mission in progress, EHSS off: the rate is in minutes
            Container41 button = new Container41();
            button.MemoryMap = map;
            button.OpenDevice(true);

            Assert.Contains("00:15:00", button.StatusMsg);
        }

        [Fact]
        public void TheAlarmFlagsAreReadFromTheirOwnBits()
        {
            Container41 button = new Container41();
            button.MemoryMap[532] = 0x01;
            Assert.True(button.TLF);
            Assert.False(button.THF);

            button.MemoryMap[532] = 0x02;
            Assert.True(button.THF);
            Assert.False(button.TLF);
        }

        /// <summary>no time server answers here, so the reference is the local clock</summary>
        [Fact]
        public void AClockAnHourOffEitherWayIsCorrectedByThatHour()
        {
            foreach (int hours in new[] { -1, 1 })
            {
                byte[] map = MakeMap(5, 15, DateTime.Now.AddHours(hours), k => 36.5);
                Array.Copy(map, 537, map, 512, 6);   // the clock reads the same as the stamp
                map[530] = 0x01;                     // oscillator on
                Container41 button = new Container41();
                button.MemoryMap = map;
                button.OpenDevice(true);

                Assert.InRange(button.ClockDifference.TotalSeconds, -60, 60);
            }
        }

        [Fact]
        public void ANameThatCannotBeWrittenFailsItsSetter()
        {
            Container41 button = new Container41();
            Assert.Throws<iButtonException>(() => button.SampleName = "Messstelle 1");
        }

        [Fact]
        public void WithoutAnAdapterGetAdapterEndsInAdapterNotFound()
        {
            iButtonException ex = Assert.Throws<iButtonException>(() => new Container41().GetAdapter());
            Assert.Equal(iButtonError.AdapterNotFound, ex.ErrCode);
        }

        [Fact]
        public void AStoredCodeThatIsNotTheAdaptersIsRefused()
        {
            byte[] adapterId = { 0x81, 0x2A, 0x5C, 0x10, 0x00, 0x00, 0x00, 0x9E };
            Assert.False(Container41.AdapterPWTest(adapterId, new[] { "QRSTUVWXY123", "" }));
        }
    }
}
