using System;
using System.Windows.Forms;

namespace Syrevik.Utils
{
    /// <summary>
    /// A message between the parts and processes: text or object, its signal, the CRC of a memory map and
    /// the answer of a dialog shown for it.
    /// </summary>
    [Serializable]
    public class SyrevikEventArgs : EventArgs
    {
        public string Message;
        public object Tag;
        public Enum ErrNo;
        public short CRC;
        public DialogResult dlgResult;

        public SyrevikEventArgs(string msg, Enum errNo) { Message = msg; ErrNo = errNo; }
        public SyrevikEventArgs(object tag, Enum errNo) { Tag = tag; ErrNo = errNo; }
        public SyrevikEventArgs(object tag, Enum errNo, short crc) : this(tag, errNo) { CRC = crc; }
        public SyrevikEventArgs(string msg, Enum errNo, DialogResult dlgResult) : this(msg, errNo) { this.dlgResult = dlgResult; }
    }

    /// <summary>the start of a measurement, sent from the calendar to the server</summary>
    [Serializable]
    public class SendMsg
    {
        public DateTime StartUtc;
        public bool Cyclic;
        public int SampleRateSeconds;

        public SendMsg(DateTime startUtc, bool cyclic, int sampleRateSeconds)
        {
            StartUtc = startUtc;
            Cyclic = cyclic;
            SampleRateSeconds = sampleRateSeconds;
        }
    }

    /// <summary>Requests to the calendar and to the server, raised synchronously on the caller's thread.</summary>
    public static class Events
    {
        public static event EventHandler<SyrevikEventArgs> OnPresenterRequestEvent;
        public static event EventHandler OnPresenterFormsRequestEvent;
        public static event EventHandler<SyrevikEventArgs> OnServerRequestEvent;

        /// <summary>whether a handler for the server's requests (or for the calendar's) is attached</summary>
        internal static bool Handled(bool server)
        {
            return (server ? OnServerRequestEvent : OnPresenterRequestEvent) != null;
        }

        public static void OnPresenterRequest(object sender, SyrevikEventArgs e)
        {
            EventHandler<SyrevikEventArgs> handler = OnPresenterRequestEvent;
            if (handler != null) handler(sender, e);
        }

        public static void OnPresenterFormsRequest(object sender, EventArgs e)
        {
            EventHandler handler = OnPresenterFormsRequestEvent;
            if (handler != null) handler(sender, e);
        }

        public static void OnServerRequest(object sender, SyrevikEventArgs e)
        {
            EventHandler<SyrevikEventArgs> handler = OnServerRequestEvent;
            if (handler != null) handler(sender, e);
        }
    }
}
