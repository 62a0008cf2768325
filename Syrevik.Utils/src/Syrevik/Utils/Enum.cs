/*
 * Defines the numeric signal codes that the program's parts exchange, along with trace levels and
 * temperature row kinds. Each Signal family is built on its own thousand-block base. IMPORT runs
 * 1000 to 1013, PRESENTER 2000 to 2008, IPC 4000 to 4020, DATA 5001 to 5003 and VERSION 6001 to
 * 6002, so a raw signal number falls in only one family's block. Many members are aliases that
 * share a value, so a switch can list only one name per value, and ToString may return either
 * alias.
 */
using System.ComponentModel;

namespace Syrevik.Utils
{
    public static class Signal
    {
        /// <summary>
        /// A family's members are offsets from its base, so changing a base renumbers every member
        /// built on it.
        /// </summary>
        const int MODUL_IMPORT = 1000;
        const int MODUL_PRESENTER = 2000;
        const int MODUL_UI = 3000;
        const int MODUL_IPC = 4000;
        const int MODUL_MODEL = 5000;
        const int MODUL_UPDATE = 6000;

        public enum IPC
        { 
            /// <summary>
            /// Values 4001 and 4002 are Usb_noent and InitDownload; P3_Svr_OK is pinned to 4003 and P4_Clnt_OK through
            /// P17 count on from it (4004 to 4017).
            /// </summary>
            P0_Ok = MODUL_IPC,
            P3_Svr_OK = MODUL_IPC + 3,
            P4_Clnt_OK,
            P6b_PW_in_iBtn,
            P6a_PW_Req,
            P7_PW_OK,
            P8_iBtnMap,
            P9_DataACK,
            P10_iBtnCMD,
            P11_iBtnStatus,
            P12_iBtnTemps,
            P13_Stop,
            P14_PW_Request_CMD,
            P15_iButtonStatus_On,
            P16_iButtonStatus_Off,
            P17_SendCommandToServer,
            /// <summary>
            /// Pinned to 4020, so 4018 and 4019 have no member, and this value stays fixed if
            /// members are inserted before it.
            /// </summary>
            P20_Exit = 4020,

            // The same messages under the names the calendar (first) and the server (second) use.
            Usb_noent = MODUL_IPC + 1,
            InitDownload = MODUL_IPC + 2,
            /// <summary>
            /// Each alias takes the number of the P-name it points to. For example, Ready2Start and
            /// Server_hello_Is_anyone_there are both 4003, so the two sides' names compare equal.
            /// </summary>
            Ready2Start = P3_Svr_OK, Server_hello_Is_anyone_there = P3_Svr_OK,
            Rdy4StartAck = P4_Clnt_OK, P4_ClientAndServerRUnning = P4_Clnt_OK,
            NewPWsReq = P6b_PW_in_iBtn,
            PasswortReq = P6a_PW_Req, P6_WrongPressureCuff = P6a_PW_Req,
            PasswortOk = P7_PW_OK, P7_TestPressCuff = P7_PW_OK,
            NoToast = P8_iBtnMap, P8_ReturnMemoryMap = P8_iBtnMap,
            Ready4next = P9_DataACK, Kalender = P9_DataACK,
            START = P10_iBtnCMD, P10_MissonStart = P10_iBtnCMD,
            START_READ = P11_iBtnStatus, P11_ReqestResultData = P11_iBtnStatus,
            iPCButtonTemps = P12_iBtnTemps, P12_SendResultData = P12_iBtnTemps,
            STOP = P13_Stop, P13_SendMissionStop = P13_Stop,
            LockAndPasswordReq = P14_PW_Request_CMD, PASSWORD = P14_PW_Request_CMD,
            iPCButtonDataOn = P15_iButtonStatus_On, P15_TMSendCommand_PressureCuff = P15_iButtonStatus_On,
            iPCButtonDataOff = P16_iButtonStatus_Off, P16_TMSendCommand_NoPressureCuff = P16_iButtonStatus_Off,
            MESSAGE = P17_SendCommandToServer, P17_SendCommand = P17_SendCommandToServer,
            Srv_Cancel = P20_Exit, P20_Request_PresenterSetOrGetData = P20_Exit,
            /// <summary>
            /// Value 0, so it is what default(IPC) and an unassigned IPC field hold.
            /// </summary>
            _unknown = 0,
        }


        public enum DATA 
        { 
            Modified = MODUL_MODEL+1,
            notMODIFIED,
            /// <summary>
            /// OK has no initializer, so it counts on from the alias before it: UnModified is 5002,
            /// which makes OK 5003.
            /// </summary>
            UnModified = notMODIFIED, OK
        }

        public enum VERSION
        {
            newVersion = MODUL_UPDATE + 1,
            noNewVersion
        }



        public enum PRESENTER 
        { 
            /// <summary>
            /// The Description strings are what the Presenter traces for a signal (Globals.GetDescription);
            /// a member without one is traced by its name.
            /// </summary>
            [Description("SIGNAL_PRESENTER_OK")]
            OK = MODUL_PRESENTER, 
            [Description("SIGNAL_PRESENTER_InputError")]
            InputError, 
            [Description("SIGNAL_PRESENTER_InputErrorReTry")]
            InputErrorReTry, 
            [Description("SIGNAL_PRESENTER_Dirty")]
            Dirty, 
            [Description("SIGNAL_PRESENTER_OpenFrmPassword")]
            OpenFrmPassword, 
            [Description("Signal_Presenter_Memmory_Ok")]
            Memory_Ok, 
            /// <summary>
            /// Error is 2006 and has no Description, so it is traced by its name. Aborted and
            /// DataExists count on from the ExceptionErr alias to 2007 and 2008.
            /// </summary>
            Error,
            // the names of the Presenter's temperature input
            DataChanged = Dirty, ExceptionErr = Error, Aborted, DataExists
        }

        public enum IMPORT
        {
            [Description("ERR_IMPORT_OK")]
            OK = MODUL_IMPORT,
            [Description("ERR_IMPORT_ZyklusID_Bad")]
            ZyklusID_Bad,
            [Description("ERR_IMPORT_FileNotFound")]
            FileNotFound,
            [Description("ERR_IMPORT_ZyklusDoppelt")]
            ZyklusDoppelt,
            [Description("ERR_IMPORT_TagDoppelt")]
            TagDoppelt,
            [Description("ERR_IMPORT_Date_Bad")]
            Date_Bad,
            [Description("ERR_IMOPRT_TagID_Bad")]
            TagID_Bad,
            [Description("ERR_IMOPRT_TimeMesszeit_Bad")]
            TimeMesszeit_Bad,
            [Description("ERR_IMOPRT_TempMesszeit_Bad")]
            TempMesszeit_Bad,
            [Description("ERR_IMOPRT_Blutung_Bad")]
            Blutung_Bad,
            [Description("ERR_IMPORT_Tage_zuviel")]
            Tage_zuviel,
            [Description("ERR_IMPORT_DB_Error")]
            DB_Error,
            [Description("ERR_IMPORT_DB_Ready")]
            DB_Ready,
            [Description("STS_IMOPORT_Status")]
            Status,
            // the names Import (first) and the Presenter (second) use
            ZyklusDatumFalsch = Date_Bad, WrongDate = Date_Bad,
            TagFalsch = TagID_Bad, WrongTagNr = TagID_Bad,
            MessZeitFalsch = TimeMesszeit_Bad, WrongMesszeit = TimeMesszeit_Bad,
            TempFalsch = TempMesszeit_Bad, WrongTemp = TempMesszeit_Bad,
            MensFalsch = Blutung_Bad, WrongBleed = Blutung_Bad,
            ExistiertBereits = TagDoppelt, Ignore_TagNr = TagDoppelt,
            ProgressVal = Status, StatusText = Status,
            Complete = DB_Ready, Finish = DB_Ready,
            /// <summary>
            /// Every name after Status is an alias, so the family still ends at 1013. A new member
            /// added here without an initializer would follow Commit_Err (1011), take 1012 and
            /// collide with DB_Ready.
            /// </summary>
            MsgImp = OK, EquTagNr = ZyklusDoppelt, CycleTooBig = Tage_zuviel, Commit_Err = DB_Error
        }
    }

    public enum TracingLevel
    {
        /// <summary>
        /// Values follow declaration order from Long = 1, so ERROR is 2 and PRG is 17. ERROR, error
        /// and Error are distinct values (2, 5 and 8), not aliases, and inserting a name shifts
        /// every later value.
        /// </summary>
        Short = 0, Long = 1,
        // the levels the parts write with
        ERROR, DEBUG, info, error, PRESENTER, LEVEL_ERROR, Error, INFO, ERR, WARNING, TRACE, Important,
        SOFTERROR, WARN, Except, PRG
    };
    public enum TempTyp{ manual, syrevik, time,
        // the temperature rows of the grid (Globals.Row Manual_C, Syrevik_C, Messzeit_C)
        ManualTemp = 0, SyrevikTemp = 1, MessTemp = 2,
        /// <summary>
        /// Morning shares 1 with syrevik and SyrevikTemp. Evening and Messzeit share 2 with time
        /// and MessTemp.
        /// </summary>
        Morning = SyrevikTemp, Evening = MessTemp, Messzeit = MessTemp };
}
