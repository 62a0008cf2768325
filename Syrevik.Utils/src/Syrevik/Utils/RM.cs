/*
 * Looks up message texts by enum member name in the resources embedded in this assembly, turns the
 * literal two-character sequence backslash-n into line breaks, and fills in up to three format
 * arguments. The shared ResourceManager is created on first use by any Msg overload, or earlier by
 * calling init. When a text lacks the placeholder for an overload's last argument, that overload
 * traces a note and falls back to Msg(iD), which returns the text unformatted. Any exception, such
 * as a missing key or a format mismatch, is traced, and a fixed support message is returned
 * instead of being thrown.
 */
using System;

using System.Text;
using System.Resources;
using System.Reflection;


namespace Syrevik.Utils
{
    public static class RM
    {
        /// <summary>
        /// Null until init or the first Msg call; all overloads share this one instance.
        /// </summary>
        private static System.Resources.ResourceManager rm;
        public static void init()
        {
            // The base name must match the embedded name of Properties/Resources.resx in the
            // assembly that holds RM. GetString is later called without a culture, so lookups use
            // the current UI culture.
            rm = new System.Resources.ResourceManager("Syrevik.Utils.Properties.Resources", Assembly.GetAssembly(typeof(RM)));
        }
        /// <summary>
        /// Accepts any Enum, not only Text: the member's name is the resource key. Renaming a
        /// member therefore needs the same rename in the resx, or callers get the support text.
        /// </summary>
        public static string Msg(Enum iD)
        {
            try
            {
                if (rm == null)
                    init();

                // A key missing from the resources makes GetString return null, so Replace throws
                // a NullReferenceException and the catch returns the support text. Example: a
                // stored "Saved.\nDone" comes back as two lines.
                return rm.GetString(iD.ToString()).Replace("\\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Long, "RM('" + iD.ToString() + "',oOut): ", ex);
                // A fixed English text that needs no resource lookup, so it can still be returned
                // when the lookup itself has failed.
                return "Error decoding Message:" + Environment.NewLine + "Please connect TalvoVik-Support: Help => Support";
            }
        }
        public static string Msg(Enum iD, object oOut1)
        {
            try
            {
                if (rm == null)
                    init();

                // Any '{' counts, so a text with a brace that is not a valid placeholder still
                // goes to String.Format, which throws a FormatException that is caught below.
                // Example: "File {0} missing" with "a.txt" gives "File a.txt missing".
                if (rm.GetString(iD.ToString()).IndexOf('{') > -1)
                {
                    // The newline replacement runs before formatting, so a formatted argument
                    // containing backslash-n is left as it is.
                    return String.Format(rm.GetString(iD.ToString()).Replace("\\n", Environment.NewLine), oOut1);
                }
                else
                {
                    Tracing.Write(TracingLevel.Long, "RM(" + iD.ToString() + ",oOut):no {} arg!");
                    // The argument is dropped here, and Msg(iD) reads the resource a second time.
                    return Msg(iD);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Long, "RM('" + iD.ToString() + "',oOut): ", ex);
                return "Error decoding Message:" + Environment.NewLine + "Please connect TalvoVik-Support: Help => Support";
            }
        }
        public static string Msg(Enum iD, object oOut1, object oOut2)
        {
            try
            {
                if (rm == null)
                    init();

                // Needs "{1" anywhere, including at position 0 (word order differs by language).
                if (rm.GetString(iD.ToString()).IndexOf("{1") > -1)
                {
                    // Placeholders may appear in any order. Example: "{1} of {0}" with 3 and 5
                    // gives "5 of 3".
                    return String.Format(rm.GetString(iD.ToString()).Replace("\\n", Environment.NewLine), oOut1, oOut2);
                }
                else
                {
                    Tracing.Write(TracingLevel.Long, "RM(" + iD.ToString() + ",oOut1,oOut2):no {} arg!");
                    return Msg(iD);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Long, "RM(" + iD.ToString() + ",oOut2): ", ex);
                return "Error decoding Message:" + Environment.NewLine + "Please connect TalvoVik-Support: Help => Support";
            }
        }
        public static string Msg(Enum iD, object oOut1, object oOut2, object oOut3)
        {
            try
            {
                if (rm == null)
                    init();

                // Only "{2" is checked. A text that uses just {0} and {1} takes the fallback and
                // is returned with its placeholders unfilled.
                if (rm.GetString(iD.ToString()).IndexOf("{2") > -1)
                {
                    return String.Format(rm.GetString(iD.ToString()).Replace("\\n", Environment.NewLine), oOut1, oOut2, oOut3);
                }
                else
                {
                    Tracing.Write(TracingLevel.Long, "RM(" + iD.ToString() + ",oOut1,oOut2,oOut3):no {} arg!");
                    // The three arguments are dropped here, and Msg(iD) reads the resource again
                    // without formatting.
                    return Msg(iD);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.Long, "RM(" + iD.ToString() + ",oOut3): ", ex);
                return "Error decoding Message:" + Environment.NewLine + "Please connect TalvoVik-Support: Help => Support";
            }

        }

        /// <summary>
        /// Msg looks up each member's name through iD.ToString(), so member names are resource keys
        /// and their order and values play no part in the lookup. Several names share one member
        /// line only for layout.
        /// </summary>
        public enum Text
        {
            PortOpenFailed,
            AdapterNotFound,
            AdapterOrderMissing,
            SampleRateEq0,
            Cyclic, Running,
            Mesurements,
            FirstMesurement,
            Stopped,
            ReadError,
            FileAlreadyOpen,
            MissingExcelTemplate,
            XMLFileNotFound,
            Fehler_Zusammenstellen_Email,
            FileOpenError,
            lvTmesszeit, lvTmesszeitTTT,
            lvTManual, lvTManualTTT,
            lvTSyrevik, lvTSyrevikTTT,
            lvCervix, lvCervixTTT,
            lvMens, lvMensTTT,
            lvMittelschmerz, lvMittelschmerzTTT,
            lvBS, lvBSTTT,
            lvGMHals, lvGMHalsTTT,
            lvGV, lvGVTTT,
            lvNotizen, lvNotizenTTT,
            lvFruchtbarkeit, lvFruchtbarkeitTTT,
            FileReadError, FormatError,
            FormatError_in_Line, PasswordError,
            InsertAdapter, BigStep, ETWarning,
            NoValueSet,
            NoNewValue, DisplayChip,
            EditCycl,
            ChipLifetime, ShowCalendar,
            LegendText, MouseLine, 
            TempInput, TempAt, And,
            AtTime, StopSyrevikInterpretationAt,
            StartSyrevikInterpretationAt, DayTime,
            TempAtTime, TempLine, TempToolTip,
            MaxCycl, ETMaxDays,
            Save, NoDate, ConfirmDelete,
            CyclDelete, PWRequest, DataReceived,
            DataStatus, NoButtonData, TestRest,
            TempDisplay, TempDelete, Cervix,
            UterineNeck, Notice,
            TempFormatError,
            IPCErrorCRC, NoTempsInRange, TempOutOfRange,
            ErrDataInsert, iButtonDataOK,
            NoObservation, Restart, RestartSampling,
            NewVersion, NoNewVersion, ExcelNotExist,
            AdapterPlugin, MeasurementDefaultSettings,
            CalendarStarted, CalendarNotFound, PresenterNotFound,
            PasswordEnter, ProgrammingError,
            NoButton, NoRunningMesurement, ReadingTemp,
            CalendarClosed, 
            NoDriver, OSNotSupported, InstallingDriver, NoInstall,
            CalendarWaiting, CalendarConnected,
            InstallOWDriver, Sleeping, USBDoNotRemove,
            iButtonNewStart, NoAdapterDetected, iButtonProblem, AdapterOKNoiButton, 
            DriverProblem,NowInstalling, iButtonReadError,
            iButtonException,
            NotSupported,   
            // The keys the callers use (each has its text in Properties/Resources.resx).
            AnalyseIButton, Blutung, BlutungTip, CalendarStart, CantRunPresenter, CervixInPos, CervixTip,
            CheckError, ContextFlussPara, ContextNotiz, ContextTemps, ContextZervixPara, DefaultReset,
            DiagHms, DiagRetryTemp, DiagTimeWake, DiagTitle, Diagnose, DiagnoseTip, ErrorFileRead,
            ErrorGetTemp, ErrorImport, ErrorImportWrongFormat, ErrorInOneWire, ErrorLogin, ErrorNoAdapter,
            ErrorOrderNoAdapter, ErrorRead, Fertility, FertilityTip, GMH, GMHTip, GVMH, GVMHTip, Gewicht,
            GewichtTip, IpcCrcErr, KalenderClosed, KalenderKO, KalenderOk, LicenceIDnotFound, MError1,
            MFinished, MR, MROver, MRTodo, MReadError, MRun, Mail_Send, Meandering, MeanderingTip,
            MissionRunning, Mittelschmerz, MittelschmerzTip, NOAdapter, NeedUpdate, NoFile, OldMissionFound,
            OneWireDriverInstall, OneWireInstall, PresenterChanges, PresenterCodeWarning, PresenterNewCode,
            PresenterRemoveCyc, PresenterTempChanges, PresenterUnChanges, Reading, ReatingButton,
            SendStatusWrongClock, ServerStart, SigTemp, SigTempTip, StatusInput, StatusNASyrevikTemp,
            StatusNAValues, StatusWaitData, StopMission, Temperature, TemperatureTip, Templ, TmpTooltip1,
            TmpTooltip2, TmpTooltip3, TmpTooltip4, TmpTooltip5, TmpTooltip6, TmpTooltipCurrent, TmpTooltipGM,
            TreeCalendar, TreeDiagErrLen, TreeDiagErrTitle, TreeSettings, UnknOS, WrongId, cisDateText,
            cisDeviceTree, cisRemove, cisViewTree, iBtnCntrErrMsg, iBtnCntrErrStatus, iBtnCntrErrTitle,
            iButtonGetTempsErr, iButtonNoMission, iButtonNoToast, iButtonStart, iButtonTemps,


            lastItem
        }
    }
}
