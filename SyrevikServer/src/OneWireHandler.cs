namespace Syrevik.Server
{
    using System;
    using System.Text;
    using Syrevik.OneWire;
    using Syrevik.Utils;

    /// <summary>
    /// Carries out one adapter command on the server's Container41 and keeps Globals.oneWireStatus:
    /// offline (adapter not claimed), AdapterDetected (claimed, no iButton), online (iButton read, no
    /// mission), waitForStart (mission programmed or running).
    /// </summary>
    public class OneWireHandler
    {
        private readonly FrmServer frm;

        public OneWireHandler(FrmServer frm)
        {
            this.frm = frm;
        }

        /// <summary>
        /// The logger's read and write password: the first 8 bytes of Container41.PW_SYREVIK, taken
        /// as they stand.
        /// </summary>
        private static byte[] Password
        {
            get
            {
                byte[] pw = new byte[8];
                byte[] bytes = Encoding.ASCII.GetBytes(Container41.PW_SYREVIK);
                Array.Copy(bytes, pw, Math.Min(bytes.Length, pw.Length));
                return pw;
            }
        }

        /// <summary>whether an iButton sits on the claimed adapter</summary>
        public bool iButtonPresent
        {
            get
            {
                try
                {
                    return frm.miButton.GetDevice();
                }
                catch (Exception ex)
                {
                    Tracing.Write(TracingLevel.error, "GetDevice", ex);
                    return false;
                }
            }
        }

        public void handle_iButton(iButton cmd, object arg)
        {
            try
            {
                switch (cmd)
                {
                    case iButton.GetAdapter:
                        frm.AdapterId = frm.miButton.GetAdapter();
                        frm.sAdapterID = frm.AdapterId.sAdapterId;
                        frm.countPortInUse = 0;
                        Globals.oneWireStatus = Globals.OneWireStatus.AdapterDetected;
                        break;
                    case iButton.FreeAdapter:
                        frm.miButton.FreeAdapter();
                        Globals.oneWireStatus = Globals.OneWireStatus.offline;
                        break;
                    case iButton.Read:
                        frm.miButton.OpenDevice(Password, Password);
                        Globals.oneWireStatus = frm.miButton.MissionInProgress ? Globals.OneWireStatus.waitForStart : Globals.OneWireStatus.online;
                        break;
                    case iButton.StartMission:
                        StartMission((SendMsg)arg);
                        break;
                    case iButton.StopMission:
                        frm.miButton.StopMission();
                        Globals.oneWireStatus = Globals.OneWireStatus.online;
                        break;
                }
                Tracing.Write(TracingLevel.info, string.Format("OneWireHandler {0}: {1}", cmd, Globals.oneWireStatus));
            }
            catch (iButtonException ex)
            {
                Tracing.Write(TracingLevel.error, string.Format("OneWireHandler {0}: {1}", cmd, ex.ErrCode), ex);
                switch (ex.ErrCode)
                {
                    case iButtonError.AdapterDriverNotFound:
                        frm.InstallOneWireDriver();
                        break;
                    case iButtonError.Port_in_use:
                        frm.countPortInUse++;
                        break;
                    case iButtonError.AdapterNotFound:
                        Globals.oneWireStatus = Globals.OneWireStatus.offline;
                        frm.TrayMsg(RM.Msg(RM.Text.NOAdapter));
                        break;
                    case iButtonError.no_ibutton:
                        Globals.oneWireStatus = Globals.OneWireStatus.AdapterDetected;
                        break;
                    default:
                        frm.TrayMsg(RM.Msg(RM.Text.ErrorInOneWire) + ex.Message);
                        break;
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.error, string.Format("OneWireHandler {0}", cmd), ex);
                frm.TrayMsg(RM.Msg(RM.Text.ErrorInOneWire) + ex.Message);
            }
        }

        /// <summary>
        /// Programs the mission: stops a running one if the calendar allows it, rollover from the
        /// cyclic flag, the title the calendar accepts, the start delay in minutes and the rate in the
        /// logger's units (minutes, or seconds with EHSS when the rate is no whole minute).
        /// </summary>
        private void StartMission(SendMsg msg)
        {
            Container41 button = frm.miButton;
            if (button.MissionInProgress && frm.stopMission)
                button.StopMission();
            button.RolloverEnable = msg.Cyclic;
            button.SampleTitle = Globals.iButtonHeader;
            int rate = msg.SampleRateSeconds;
            bool seconds = rate % 60 != 0;
            button.EHSS = seconds;
            if (!seconds)
                rate /= 60;
            double delay = Math.Max(0, Math.Round((msg.StartUtc - DateTime.UtcNow).TotalMinutes));
            button.StartMission((UInt16)Math.Min(delay, UInt16.MaxValue), rate, true);
            Globals.oneWireStatus = Globals.OneWireStatus.waitForStart;
            frm.TrayMsg(button.StatusMsg);
        }
    }
}
