using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Syrevik.Utils;

namespace Syrevik.IPC
{
    /// <summary>the two ends of the IPC: the calendar (Presenter) and SyrevikServer</summary>
    public enum Requester
    {
        Main,
        Server
    }

    /// <summary>
    /// Messages between the calendar and the server over TCP on loopback, one connection per message.
    /// Each side listens on its own port: the server on the appSetting "IpcPort" (default
    /// Globals.WIN_MSG_TALVOVIK), the calendar on the port above it. Sending only queues the message;
    /// one thread delivers the queue in order and retries a message for a peer that is not up yet for
    /// a few seconds. Each received message is raised on its own thread, with the sender
    /// "Syrevik.IPC.IPC"; one that comes before its side's handler is attached waits for it as long.
    /// </summary>
    public static class Ipc
    {
        private const string Sender = "Syrevik.IPC.IPC";
        private const int RetrySeconds = 10;
        private const int RetryMilliseconds = 200;

        private class Outgoing
        {
            public int Port;
            public byte[] Data;
        }

        private static readonly TcpListener[] listeners = new TcpListener[2];
        private static readonly Queue<Outgoing> queue = new Queue<Outgoing>();
        private static Thread sender;

        /// <summary>the port the server listens on; the calendar listens on the one above</summary>
        private static int BasePort
        {
            get
            {
                int port;
                if (!Int32.TryParse(ConfigurationManager.AppSettings["IpcPort"], out port))
                    port = Globals.WIN_MSG_TALVOVIK;
                return port;
            }
        }

        private static int PortOf(Requester who)
        {
            return who == Requester.Server ? BasePort : BasePort + 1;
        }

        /// <summary>
        /// Starts listening for the messages to this side. Throws a SocketException when the port is
        /// taken, i.e. another program of the same side runs already.
        /// </summary>
        public static void Init(Requester who)
        {
            TcpListener listener;
            lock (listeners)
            {
                if (listeners[(int)who] != null)
                    return;
                listener = new TcpListener(IPAddress.Loopback, PortOf(who));
                try
                {
                    listener.Start();
                }
                catch (SocketException ex)
                {
                    Tracing.Write(TracingLevel.ERROR, String.Format("IPC {0}: port {1} in use", who, PortOf(who)), ex);
                    throw;
                }
                listeners[(int)who] = listener;
            }
            Thread receiver = new Thread(() => receive(listener, who));
            receiver.IsBackground = true;
            receiver.Name = "IPC " + who;
            receiver.Start();
            Tracing.Write(TracingLevel.INFO, String.Format("IPC {0}: listening on port {1}", who, PortOf(who)));
        }

        /// <summary>whether a program of that side listens on its port</summary>
        public static bool Listening(Requester who)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, PortOf(who));
            try
            {
                probe.Start();
                probe.Stop();
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
        }

        /// <summary>
        /// Stops listening. The calendar first tells the server "PresenterExit" (one attempt: a server
        /// that is not running needs no notice).
        /// </summary>
        public static void Exit(Requester who)
        {
            if (who == Requester.Main)
            {
                try
                {
                    deliver(new Outgoing { Port = PortOf(Requester.Server), Data = serialize(new SyrevikEventArgs("PresenterExit", Signal.IPC.P20_Exit)) });
                }
                catch (SocketException ex)
                {
                    Tracing.Write(TracingLevel.INFO, "IPC: no server for PresenterExit", ex);
                }
            }
            TcpListener listener;
            lock (listeners)
            {
                listener = listeners[(int)who];
                listeners[(int)who] = null;
            }
            if (listener != null)
                listener.Stop();
        }

        public static void setMsg2Server(SyrevikEventArgs e)
        {
            send(Requester.Server, e);
        }

        public static void setMsg2Presenter(SyrevikEventArgs e)
        {
            send(Requester.Main, e);
        }

        /// <summary>
        /// The message is serialised at once, so a memory map changed after the call goes out as it
        /// was; delivery happens on the sender thread.
        /// </summary>
        private static void send(Requester to, SyrevikEventArgs e)
        {
            Outgoing msg = new Outgoing { Port = PortOf(to), Data = serialize(e) };
            lock (queue)
            {
                queue.Enqueue(msg);
                Monitor.Pulse(queue);
                if (sender == null)
                {
                    sender = new Thread(sendLoop);
                    sender.IsBackground = true;
                    sender.Name = "IPC sender";
                    sender.Start();
                }
            }
        }

        private static void sendLoop()
        {
            while (true)
            {
                Outgoing msg;
                lock (queue)
                {
                    while (queue.Count == 0)
                        Monitor.Wait(queue);
                    msg = queue.Dequeue();
                }
                DateTime giveUp = DateTime.Now.AddSeconds(RetrySeconds);
                while (true)
                {
                    try
                    {
                        deliver(msg);
                        break;
                    }
                    catch (SocketException ex)
                    {
                        if (DateTime.Now > giveUp)
                        {
                            Tracing.Write(TracingLevel.ERROR, String.Format("IPC: nobody on port {0}, message dropped", msg.Port), ex);
                            break;
                        }
                        Thread.Sleep(RetryMilliseconds);
                    }
                    catch (IOException ex)
                    {
                        Tracing.Write(TracingLevel.ERROR, String.Format("IPC: sending to port {0} failed", msg.Port), ex);
                        break;
                    }
                }
            }
        }

        private static void deliver(Outgoing msg)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, msg.Port);
                using (NetworkStream stream = client.GetStream())
                    stream.Write(msg.Data, 0, msg.Data.Length);
            }
        }

        private static byte[] serialize(SyrevikEventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, e);
                return ms.ToArray();
            }
        }

        private static void receive(TcpListener listener, Requester who)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Exit stopped the listener
                    return;
                }
                try
                {
                    SyrevikEventArgs e;
                    using (client)
                    using (NetworkStream stream = client.GetStream())
                        e = (SyrevikEventArgs)new BinaryFormatter().Deserialize(stream);
                    ThreadPool.QueueUserWorkItem(state => raise(who, e));
                }
                catch (Exception ex)
                {
                    Tracing.Write(TracingLevel.ERROR, "IPC " + who + ": unreadable message", ex);
                }
            }
        }

        private static void raise(Requester who, SyrevikEventArgs e)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(RetrySeconds);
            while (!Events.Handled(who == Requester.Server) && DateTime.Now < giveUp)
                Thread.Sleep(RetryMilliseconds);
            try
            {
                if (who == Requester.Server)
                    Events.OnServerRequest(Sender, e);
                else
                    Events.OnPresenterRequest(Sender, e);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "IPC " + who + ": handler of " + e.ErrNo + " failed", ex);
            }
        }
    }
}
