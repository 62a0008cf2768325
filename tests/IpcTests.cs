using System;
using System.Threading;
using DalSemi.Utils;
using Syrevik.IPC;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    /// <summary>Syrevik.IPC between the server side and the calendar side, both in this process (ports from tests/App.config).</summary>
    public class IpcTests : IDisposable
    {
        public IpcTests() { TestDirs.Use(); }

        public void Dispose()
        {
            Ipc.Exit(Requester.Server);
            Ipc.Exit(Requester.Main);
        }

        [Fact]
        public void AMapWithItsCrcReachesTheCalendarIntactWhenItStartsLater()
        {
            byte[] map = new byte[1024 * 12];
            new Random(8).NextBytes(map);
            byte[] sent = (byte[])map.Clone();
            short crc = (short)CRC16.compute(map);
            object sender = null;
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { sender = s; got = e; arrived.Set(); };
            Events.OnPresenterRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                Ipc.setMsg2Presenter(new SyrevikEventArgs(map, Signal.IPC.P8_ReturnMemoryMap, crc));
                map[0] ^= 0xFF;   // the server's map changes after the send
                Thread.Sleep(1500);
                Assert.False(arrived.WaitOne(0));

                Ipc.Init(Requester.Main);

                Assert.True(arrived.WaitOne(10000));
                Assert.Equal("Syrevik.IPC.IPC", sender.ToString());
                Assert.Equal(Signal.IPC.NoToast, (Signal.IPC)got.ErrNo);
                Assert.Equal(sent, (byte[])got.Tag);
                Assert.Equal(crc, got.CRC);
                Assert.Equal(got.CRC, (short)CRC16.compute((byte[])got.Tag));
            }
            finally
            {
                Events.OnPresenterRequestEvent -= handler;
            }
        }

        [Fact]
        public void AServerHandlerWaitingForTheNextMessageGetsIt()
        {
            ManualResetEvent second = new ManualResetEvent(false);
            ManualResetEvent firstDone = new ManualResetEvent(false);
            bool sawSecond = false;
            EventHandler<SyrevikEventArgs> handler = (s, e) =>
            {
                if ((Signal.IPC)e.ErrNo == Signal.IPC.PasswortOk)
                {
                    // like FrmServer's P7: waits in Wait4Presenter for the calendar's next message
                    sawSecond = second.WaitOne(5000);
                    firstDone.Set();
                }
                else
                    second.Set();
            };
            Events.OnServerRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                Ipc.setMsg2Server(new SyrevikEventArgs("Passwort Ok", Signal.IPC.PasswortOk));
                Ipc.setMsg2Server(new SyrevikEventArgs("ready", Signal.IPC.Ready4next));

                Assert.True(firstDone.WaitOne(10000));
                Assert.True(sawSecond);
            }
            finally
            {
                Events.OnServerRequestEvent -= handler;
            }
        }

        [Fact]
        public void ClosingTheCalendarSendsPresenterExit()
        {
            SyrevikEventArgs got = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            EventHandler<SyrevikEventArgs> handler = (s, e) => { got = e; arrived.Set(); };
            Events.OnServerRequestEvent += handler;
            try
            {
                Ipc.Init(Requester.Server);
                Ipc.Init(Requester.Main);

                Ipc.Exit(Requester.Main);

                Assert.True(arrived.WaitOne(5000));
                Assert.Equal(Signal.IPC.P20_Request_PresenterSetOrGetData, (Signal.IPC)got.ErrNo);
                Assert.Equal("PresenterExit", got.Message);
            }
            finally
            {
                Events.OnServerRequestEvent -= handler;
            }
        }
    }
}
