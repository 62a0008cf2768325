/*
 * Checks that Tracing appends level, text and exception to its trace file, and that a button dump
 * written to disk reads back byte for byte; the constructor first points the data folder at the
 * run's temporary folder.
 */
using System;
using System.IO;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    public class TracingTests
    {
        public TracingTests() { TestDirs.Use(); }

        [Fact]
        public void WriteAppendsTextAndExceptionToTheTraceFile()
        {
            Tracing.Write(TracingLevel.INFO, "first line of this test");
            Tracing.Write(TracingLevel.ERROR, "second line", new InvalidOperationException("the reason"));
            string log = File.ReadAllText(Tracing.sTraceFileName);
            Assert.Contains("INFO first line of this test", log);
            Assert.Contains("ERROR second line", log);
            Assert.Contains("InvalidOperationException: the reason", log);
        }

        [Fact]
        public void ButtonDumpReadsBackTheSameBytes()
        {
            byte[] map = new byte[12288];
            // A fixed seed gives the same bytes on every run.
            new Random(4).NextBytes(map);
            Tracing.write_iButtonData(map);
            Assert.Equal(map, Tracing.read_ibuttonData(Tracing.sButtonDataFileName));
            // A file that does not exist reads back as null.
            Assert.Null(Tracing.read_ibuttonData(Tracing.sButtonDataFileName + ".none"));
        }
    }
}
