/*
 * Builds DS1922L memory maps and a scripted adapter so Container41 can be driven without hardware.
 * Tests hand a map from MakeMap over as MemoryMap for offline opens, so the device is decoded from
 * that array alone. The Logger class stands in for the adapter. It answers DataBlock commands from
 * its own Memory, so online opens, page reads and scratchpad writes run through the same
 * Container41 code as with a device. OnTheAdapter puts a Logger into a fresh Container41, after
 * clearing a static read flag that an earlier offline open in the same process leaves set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using DalSemi.OneWire.Adapter;
using DalSemi.Utils;
using Syrevik.OneWire;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>Container41 on the stand-in of the 1-Wire adapter API: offline decoding, status, alarm flags, clock difference, no adapter, a failed write, a logger of the test's own on the net (two passwords, page writes, a port in use, a scratchpad read back wrong), the adapter code check.</summary>
    public class OneWireTests
    {
        public OneWireTests() { TestDirs.Use(); }

        /// <summary>a DS1922L map logging 16 bit: (temperature + 41) * 512 per sample, high byte first</summary>
        internal static byte[] MakeMap(int samples, int rateMinutes, DateTime stamp, Func<int, double> temp)
        {
            // The map is 12 KiB and samples start at offset 4096, so at most 4096 two-byte samples
            // fit; that is why the loop below stops at that count.
            byte[] map = new byte[1024 * 12];
            // The title is written at offset 64, where SampleTitle reads it back.
            for (int i = 0; i < "TalvoVik Syrevik".Length; i++) map[2 * 32 + i] = (byte)"TalvoVik Syrevik"[i];
            // The rate is written low byte first. With rateMinutes 15, the test below expects
            // SampleRate 900, the same rate in seconds.
            map[518] = (byte)(rateMinutes % 256); map[519] = (byte)(rateMinutes / 256);
            map[531] = 0x04;
            // The clock fields are BCD: Bcd(45) is 4 * 16 + 5 = 0x45. The year keeps only its last
            // two digits, so 2024 is stored as 0x24.
            map[537] = Bcd(stamp.Second); map[538] = Bcd(stamp.Minute); map[539] = Bcd(stamp.Hour);
            map[540] = Bcd(stamp.Day); map[541] = Bcd(stamp.Month); map[542] = Bcd(stamp.Year - 2000);
            // The mission sample count takes three bytes, low byte first, so 4100 is stored as
            // 0x04, 0x10, 0x00.
            map[544] = (byte)samples; map[545] = (byte)(samples >> 8); map[546] = (byte)(samples >> 16);
            // The device counter is kept 1000 above the mission counter so a test can tell the two
            // apart: 5 gives 1005.
            int device = samples + 1000;
            map[547] = (byte)device; map[548] = (byte)(device >> 8); map[549] = (byte)(device >> 16);
            map[550] = 0x40;
            for (int k = 0; k < Math.Min(samples, 4096); k++)
            {
                // For 36.5 °C, (36.5 + 41) * 512 = 39680, which is stored as 155 and then 0.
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
            // Steps of 0.125 are exact in the 1/512 steps of the encoding, so plain equality of
            // doubles holds.
            Assert.Equal(new[] { 36.5, 36.625, 36.75, 36.875, 37.0 }, button.DecodeTemperature());
        }

        [Fact]
        public void AfterARolloverTheOldestSampleComesFirst()
        {
            Container41 button = new Container41();
            // 4100 samples exceed the 4096 slots, so the buffer has wrapped. k % 16 gives
            // neighbouring slots different values, so decoding from the wrong start would show.
            button.MemoryMap = MakeMap(4100, 15, new DateTime(2024, 3, 17, 6, 0, 0), k => 30 + (k % 16) / 8.0);
            button.OpenDevice(true);

            double[] temps = button.DecodeTemperature();

            // The decoded series has 4095 entries. It starts at slot 4 (4100 mod 4096) and ends at
            // slot 3, just before it.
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

            // A rate of 15 minutes shows as "00:15:00" in StatusMsg.
            Assert.Contains("00:15:00", button.StatusMsg);
        }

        [Fact]
        public void TheAlarmFlagsAreReadFromTheirOwnBits()
        {
            Container41 button = new Container41();
            // A fresh Container41 already has a MemoryMap to write into. Bit 0 of byte 532 sets
            // TLF alone, and bit 1 sets THF alone.
            button.MemoryMap[532] = 0x01;
            Assert.True(button.TLF);
            Assert.False(button.THF);

            button.MemoryMap[532] = 0x02;
            Assert.True(button.THF);
            Assert.False(button.TLF);
        }

        /// <summary>no time server answers here, so the reference is the local clock, in a zone off UTC too</summary>
        [Fact]
        public void AClockAnHourOffEitherWayIsCorrectedByThatHour()
        {
            // The zone applies to both passes of the loop.
            using (new LocalZone("Europe/Berlin"))
            foreach (int hours in new[] { -1, 1 })
            {
                // The stamp is an hour before or after local time. The assertion needs a
                // ClockDifference within a minute either way, so the whole-hour offset must not be
                // counted.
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
            // With no adapter set, the setter throws iButtonException rather than keeping the
            // name.
            Assert.Throws<iButtonException>(() => button.SampleName = "Messstelle 1");
        }

        [Fact]
        public void WithoutAnAdapterGetAdapterEndsInAdapterNotFound()
        {
            iButtonException ex = Assert.Throws<iButtonException>(() => new Container41().GetAdapter());
            Assert.Equal(iButtonError.AdapterNotFound, ex.ErrCode);
        }

        /// <summary>a logger on the adapter's net: memory read with its CRCs, the scratchpad written, read back, and copied with the write password</summary>
        class Logger : PortAdapter
        {
            /// <summary>
            /// Reads are served from Memory, and a scratchpad copy lands in it only when the write
            /// password matches.
            /// </summary>
            public readonly byte[] Memory = new byte[1024 * 12];
            public readonly byte[] WritePassword = new byte[8];
            /// <summary>
            /// One "page N" entry is logged per write-scratchpad command, so tests can count page
            /// writes.
            /// </summary>
            public readonly List<string> Writes = new List<string>();
            public int PortInUse;                // resets still to fail with "Port in use"
            public bool ScratchpadReadsBackWrong;
            readonly byte[] scratchpad = new byte[32];
            /// <summary>
            /// target is the address of the last scratchpad write; next is where the following page
            /// of a read continues.
            /// </summary>
            int target, next;
            byte status;

            /// <summary>
            /// Byte 550 gets the same 0x40 that MakeMap puts there.
            /// </summary>
            public Logger() : base("USB1") { Memory[550] = 0x40; }
            public override IEnumerable PortNames { get { return new[] { "USB1" }; } }
            public override string PortName { get { return "USB1"; } }
            public override void FreePort() { }
            /// <summary>
            /// Byte 0 of the ROM is set to 0x41.
            /// </summary>
            public override bool GetFirstDevice(byte[] rom, int offset) { rom[offset] = 0x41; return true; }

            public override OWResetResult Reset()
            {
                // Each reset while PortInUse is above zero uses up one failure, so PortInUse = 1
                // fails exactly one reset.
                if (PortInUse > 0) { PortInUse--; throw new AdapterException("Port in use"); }
                return OWResetResult.RESET_PRESENCE;
            }

            static void Crc(byte[] over, byte[] to, int at)
            {
                // The CRC16 of the bytes is inverted and stored low byte first at the given
                // offset.
                int crc = CRC16.compute(over) ^ 0xFFFF;
                to[at] = (byte)crc; to[at + 1] = (byte)(crc >> 8);
            }

            public override void DataBlock(byte[] b, int off, int len)
            {
                if (b[0] != 0x55)   // the next page of a read
                {
                    Array.Copy(Memory, next, b, 0, 32);
                    Crc(b.Take(32).ToArray(), b, 32);
                    next += 32;
                    return;
                }
                // The address is little-endian in bytes 10 and 11: 0x60, 0x00 is 96, which is page
                // 3.
                int address = b[10] | b[11] << 8;
                switch (b[9])
                {
                    case 0x69:   // read memory: command, address and page under one CRC
                        Array.Copy(Memory, address, b, 20, 32);
                        Crc(b.Skip(9).Take(3).Concat(b.Skip(20).Take(32)).ToArray(), b, 52);
                        // next points past this page, so the continuation blocks that follow read
                        // on in order.
                        next = address + 32;
                        break;
                    case 0x0F:   // write scratchpad
                        // address / 32 gives the page, so 96 logs "page 3".
                        Writes.Add("page " + address / 32);
                        target = address;
                        Array.Copy(b, 12, scratchpad, 0, 32);
                        status = 0x1F;
                        break;
                    case 0xAA:   // read scratchpad: address, status, data
                        b[10] = (byte)target; b[11] = (byte)(target >> 8); b[12] = status;
                        if (len > 13) Array.Copy(scratchpad, 0, b, 13, 32);
                        // Flipping one bit of the first data byte is enough to make the read-back
                        // comparison fail.
                        if (len > 13 && ScratchpadReadsBackWrong) b[13] ^= 1;
                        break;
                    case 0x99:   // copy scratchpad
                        // The 8 bytes from offset 13 must equal WritePassword; otherwise the copy
                        // is dropped and Memory stays unchanged.
                        if (b.Skip(13).Take(8).SequenceEqual(WritePassword))
                        {
                            Array.Copy(scratchpad, 0, Memory, target, 32);
                            // status gains the 0x80 bit only when the copy took place.
                            status |= 0x80;
                        }
                        break;
                }
            }
        }

        static Container41 OnTheAdapter(Logger logger)
        {
            // an offline open (a map handed over) leaves the read flag set, and these tests share the process
            typeof(Container41).GetField("bRunningReadMemPage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Container41 button = new Container41();
            button.mAdapter = logger;
            return button;
        }

        [Fact]
        public void ALoggerOpenedWithItsTwoPasswordsWritesEachChangedPageOnce()
        {
            Logger logger = new Logger();
            // The read password is all 1s and the write password all 2s; the copy command succeeds
            // only with the 2s.
            for (int i = 0; i < 8; i++) logger.WritePassword[i] = 2;
            Container41 button = OnTheAdapter(logger);
            button.OpenDevice(Enumerable.Repeat((byte)1, 8).ToArray(), logger.WritePassword.ToArray());
            // The open may itself write pages, so clearing the log keeps only the writes made
            // below.
            logger.Writes.Clear();

            button.WriteMemPage(new byte[] { 7 }, 3);
            button.ApplyChanges();
            button.SampleName = "Messstelle";

            // Each page is written once: page 3 for the WriteMemPage change applied by
            // ApplyChanges, and page 0 for the name. A repeated write of either page would fail
            // this equality.
            Assert.Equal(new[] { "page 3", "page 0" }, logger.Writes);
            // The changed Memory shows that each copy passed the write-password check.
            Assert.Equal(7, logger.Memory[3 * 32]);
            Assert.Equal((byte)'M', logger.Memory[0]);
        }

        [Fact]
        public void APortInUseFailsThatReadAloneAndAScratchpadReadBackWrongFailsTheWrite()
        {
            Logger logger = new Logger();
            Container41 button = OnTheAdapter(logger);
            // All-zero passwords match the Logger's all-zero WritePassword, so copies succeed.
            button.OpenDevice(new byte[8], new byte[8]);

            logger.PortInUse = 1;
            // The one failing reset makes this read throw Port_in_use. The next read succeeds
            // because no failures are left.
            Assert.Equal(iButtonError.Port_in_use, Assert.Throws<iButtonException>(() => button.RefreshMemory(true)).ErrCode);
            Assert.True(button.RefreshMemory(true));

            logger.ScratchpadReadsBackWrong = true;
            iButtonException failed = null;
            // The setter runs on a background thread, so a write stuck in retries fails the
            // 20-second Join instead of hanging the run. Its exception is carried out through
            // failed.
            Thread write = new Thread(() => { try { button.SampleNumber = "7"; } catch (iButtonException ex) { failed = ex; } }) { IsBackground = true };
            write.Start();
            Assert.True(write.Join(20000));
            Assert.Equal(iButtonError.Write_ScratchPad_PF1, failed.ErrCode);
        }

        [Fact]
        public void AStoredCodeThatIsNotTheAdaptersIsRefused()
        {
            byte[] adapterId = { 0x81, 0x2A, 0x5C, 0x10, 0x00, 0x00, 0x00, 0x9E };
            // The stored code pair is refused for this adapter ID.
            Assert.False(Container41.AdapterPWTest(adapterId, new[] { "QRSTUVWXY123", "" }));
        }
    }
}
