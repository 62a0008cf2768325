namespace Syrevik.Server
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Syrevik.OneWire;
    using Syrevik.Utils;

    /// <summary>the commands queued for the 1-Wire adapter</summary>
    public enum iButton
    {
        ignore,
        GetAdapter,
        FreeAdapter,
        Read,
        StartMission,
        StopMission
    }

    /// <summary>
    /// The reader: AdapterReleased (0) after the user released it, so that attach events do not take
    /// it back; disconnected while it is not plugged in.
    /// </summary>
    public enum USB
    {
        AdapterReleased = 0,
        disconnected,
        connected
    }

    /// <summary>
    /// Runs the queued adapter commands one by one on the 1 s timer (the form's thread), watches
    /// whether an iButton sits on the claimed adapter and asks the calendar for the password after a
    /// read while the adapter is not licensed.
    /// </summary>
    public class OneWireStateMachine
    {
        /// <summary>longest wait of an IPC thread for the queue, e.g. a read of a full logger</summary>
        private const int HandlerTimeOut = 60000;

        private readonly FrmServer frm;
        private readonly OneWireHandler handler;
        private readonly Queue<iButton> commands = new Queue<iButton>();
        private readonly ManualResetEvent idle = new ManualResetEvent(true);
        private iButton running = iButton.ignore;
        private SendMsg msg;

        public OneWireStateMachine(FrmServer frm, OneWireHandler handler)
        {
            this.frm = frm;
            this.handler = handler;
            USBStatus = USB.disconnected;
            frm.timButtonSearch.Start();
        }

        public USB USBStatus { get; set; }

        /// <summary>queues a command for the next tick</summary>
        public iButton handle_iButton
        {
            set
            {
                lock (commands)
                {
                    commands.Enqueue(value);
                    idle.Reset();
                }
            }
        }

        /// <summary>the settings of the next StartMission</summary>
        public SendMsg setMsg
        {
            set { msg = value; }
        }

        /// <summary>a start of a mission is queued or being carried out</summary>
        public bool MissionStarting
        {
            get
            {
                lock (commands)
                    return running == iButton.StartMission || commands.Contains(iButton.StartMission);
            }
        }

        public void trigger(object sender, EventArgs e)
        {
            if (runNext())
                return;
            // with the adapter claimed and nothing queued, look for the iButton
            if (Globals.oneWireStatus < Globals.OneWireStatus.AdapterDetected)
                return;
            bool present = handler.iButtonPresent;
            if (present && Globals.oneWireStatus == Globals.OneWireStatus.AdapterDetected)
            {
                handle_iButton = iButton.Read;
                frm.sendIPC("present", Signal.IPC.P15_TMSendCommand_PressureCuff);
                if (frm.enableStartCalendar)
                    frm.CalendarStart();
            }
            else if (!present && Globals.oneWireStatus >= Globals.OneWireStatus.online)
            {
                Globals.oneWireStatus = Globals.OneWireStatus.AdapterDetected;
                frm.sendIPC("non_present", Signal.IPC.P16_TMSendCommand_NoPressureCuff);
            }
        }

        /// <summary>
        /// Returns when the queue is done. On the form's thread the timer cannot tick while it waits,
        /// so there the queue is run at once.
        /// </summary>
        public void WaitUntilReady()
        {
            if (Thread.CurrentThread == frm.thisThread)
            {
                while (runNext()) ;
                return;
            }
            if (!idle.WaitOne(HandlerTimeOut))
                throw new iButtonException(iButtonError.OneWireHandlerTimeOut, "OneWireHandler TimeOut");
        }

        /// <summary>runs the next queued command; false when there was none</summary>
        private bool runNext()
        {
            iButton cmd;
            lock (commands)
            {
                if (commands.Count == 0)
                    return false;
                running = cmd = commands.Dequeue();
            }
            try
            {
                if (cmd == iButton.FreeAdapter)
                    USBStatus = USB.AdapterReleased;
                handler.handle_iButton(cmd, msg);
                // a logger read while the adapter is not licensed: ask the calendar for the password,
                // silently only when the logger holds this adapter's code
                if (cmd == iButton.Read && Globals.oneWireStatus >= Globals.OneWireStatus.online && !frm.bPasswordOk)
                {
                    if (Container41.AdapterPWTest(frm.miButton.AdapterROM_Id, new[] { frm.miButton.AdapterCode }))
                        frm.sendIPC(frm.miButton.AdapterROM_Id, Signal.IPC.P6b_PW_in_iBtn);
                    else
                        frm.sendIPC(frm.miButton.AdapterROM_Id, Signal.IPC.P6_WrongPressureCuff);
                }
            }
            finally
            {
                lock (commands)
                {
                    running = iButton.ignore;
                    if (commands.Count == 0)
                        idle.Set();
                }
            }
            return true;
        }
    }
}
