/*
 * Stores application settings as text under named keys. The typed SetValue overloads turn their
 * value into a string and pass it to the string overload. That overload writes the language key to
 * Language.txt in the data directory and sends every other key to Data.RegistrySet. The GetValue
 * overloads work the same way in reverse: they format the default identically, fetch the stored
 * text and parse it, and a parse failure is logged and answered with the default. DumpAllValues
 * traces the language file, the settings tree nodes and the OS version.
 */
namespace Syrevik.Model
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Syrevik.Utils;

    /// <summary>
    /// The constants are the key strings used in storage, so changing a constant's text orphans any
    /// value already saved under the old key.
    /// </summary>
    public static class Reg
    {
        //---------------------Registry rep
        public const string RegFirstRun =          "FirstRun";

        //wini button data
        public const string RegWINiBUTTONDATALEFT =         "WiniButtonDataLeft";
        public const string RegWINiBUTTONDATATOP =          "WINiBUTTONDATATOP";
        public const string RegWINiBUTTONDATAHEIGHT =       "WINiBUTTONDATAHEIGHT";
        public const string RegWINiBUTTONDATAWIDTH =        "WINiBUTTONDATAWIDTH";
        public const string RegWINiBUTTONDATASTATE =        "WINiBUTTONDATASTATE";

        
        public const string RegTABSELECT =              "TabSelect";
        public const string RegSAMPLERATE =             "SampleRate";
        //Zyklus

        public const string RegCYCL =                   "Cyclic";
        /// <summary>
        /// RegCyclusId and RegZyklusIdDisplayed both hold "ZyklusID", so they read and write one
        /// and the same stored value.
        /// </summary>
        public const string RegCyclusId =               "ZyklusID";

        //Window
        public const string RegWINSTATE =               "WinState";
        public const string RegWINTOP =                 "WinTop";
        public const string RegWINLEFT =                "WinLeft";
        public const string RegWINHEIGHT =              "WinHight";
        public const string RegWINWIDTH =               "WinWidth";

        public const string RegOrderRows =              "RegOrderRows";
        public const string RegRowsVisible =            "RegRowsVisible";
        public const string RegSplitterPos =            "SplitterPos";
        public const string RegSplitterMaster =         "SplitterMaster";
        public const string RegSTOPMISSION =            "StopMission";
        public const string RegEXCEL =                  "EXCEL";
        public const string RegZStop =                  "RegZStop";
        public const string RegZWindow =                "RegZWindow";

        public const string RegLebensdauer =            "Lebensdauer";
        public const string RegDeviceCounter =          "DeviceCounter";
        public const string RegOtherChecked =           "OtherChecked";
        public const string RegLastTime =               "LastTime";
        public const string RegTimeTemp =               "RegTimeTemp";


        //Cyklus
        public const string RegTmin =                   "RegTmin";
        public const string RegTestZeit =               "RegCommand";
        public const string RegCyclusDetailsColumnsOrder = "CyclusDetailsColumnsOrder";
        public const string RegCyclusDetailsColumnsWidth = "CyclusDetailsColumnsWidth";
        public const string RegLastZyklusStartDay =     "RegLastZyklusStartDay";
        public const string RegCyclusMaxDays =          "RegCyclusMaxDays";
        public const string RegSTARTMESSUNG =           "StartMessung";


        public const string RegEMAILFROM =              "EMailFrom";
        public const string RegEMAILFROMNAME =          "EMailFromName";
        public const string RegEMAILTO =                "EmailTO";
        public const string RegEMAILTONAME =            "EmailTONAME";

        public const string RegKurvenreichLogin =       "KL";
        public const string RegKurvenreichPassword =    "KP";
        public const string RegExportPath =             "ExportPath";
        public const string RegImportPath =             "ImportPath";
        public const string RegINITOpenPath =           "RegINITOpenPath";
        public const string RegImportNFPPath =          "RegImportNFPOpenPath";
        public const string RegLanguage =               "RegLanguage";
        public const string RegAdapterCodes =           "RegUSBAdapter";
        public const string RegAdapterID =              "AdapterID";

        public const string RegZyklusIdDisplayed =      "ZyklusID";

        public const string RegLastZyklusId =           "lastZyklusID";
        public const string RegOneWireEnabled =         "RegOneWireEnabled";
        public const string RegDiagramTempHigh =        "DiagramTempHigh";
        public const string RegDiagramTempLow =         "DiagramTempLow";
        public const string RegNFPAnalysis =            "NFPAnalysis";

        public static void SetValue(string sKey, TimeSpan tsValue)
        {
            // The TimeSpan is stored as its tick count in invariant digits, so one second becomes
            // "10000000"; GetValue(TimeSpan) reads it back through the long overload.
            SetValue(sKey, tsValue.Ticks.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string sKey, DateTime dtValue)
        {
            // Only the ticks are kept, so the DateTime's Kind is not stored and the value read
            // back by new DateTime(ticks) has Kind Unspecified.
            SetValue(sKey, dtValue.Ticks.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string sKey, int iValue)
        {
            SetValue(sKey, iValue.ToString());
        }

        public static void SetValue(string sKey, long lValue)
        {
            SetValue(sKey, lValue.ToString());
        }

        public static void SetValue(string sKey, bool bValue)
        {
            SetValue(sKey, bValue.ToString());
        }

        public static void SetValue(string sKey, bool[] bValue)
        {
            // Each element is followed by a space, so {true, false} becomes "True False " with a
            // trailing space; the array readers depend on that trailing separator.
            string tempStr = "";
            for (var i = 0; i < bValue.Length; i++)
                tempStr += bValue[i].ToString() + " ";
            SetValue(sKey, tempStr);
        }

        public static void SetValue(string sKey, int[] iValue)
        {
            string tempStr = "";
            for (var i = 0; i < iValue.Length; i++)
                tempStr += iValue[i].ToString() + " ";
            SetValue(sKey, tempStr);
        }

        /// <summary>
        /// Any exception from the file or the store is traced and swallowed, so callers get no sign
        /// that a write failed.
        /// </summary>
        public static void SetValue(string sKey, string sValue)
        {
            try
            {
                // ------ Sonderfall Language
                if (sKey == RegLanguage)
                {
                    // The StreamWriter(path) constructor overwrites Language.txt, so the file only
                    // ever holds the latest value.
                    using (StreamWriter sw = new StreamWriter(Globals.sDataDirectory + "\\Language.txt"))
                    {
                        sw.WriteLine(sValue);
                    }
                    return;
                }

                // ------ Standardfall
                Data.RegistrySet(sKey, sValue);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "Reg:SetValue: " + sKey, ex);
            }

        }

        /// <summary>
        /// The default travels as ticks through the long overload, so a missing or unparsable value
        /// gives back tsDefault unchanged.
        /// </summary>
        public static TimeSpan GetValue(string sKey, TimeSpan tsDefault)
        {
            return new TimeSpan(GetValue(sKey, tsDefault.Ticks));
        }

        public static DateTime GetValue(string sKey, DateTime dtDefault)
        {
            return new DateTime(GetValue(sKey, dtDefault.Ticks));
        }

        public static int GetValue(string sKey, int iDefault)
        {
            try
            {
                // The default is passed down as text, and whatever text comes back is parsed; text
                // that is not a valid int is traced and iDefault is returned.
                return Int32.Parse(GetValue(sKey, iDefault.ToString()), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {iDefault} Fehler: {ex}");
            }
            return iDefault;
        }

        public static int[] GetValue(string sKey, int[] iDefault)
        {
            try
            {
                string tempStr = "";
                for (var i = 0; i < iDefault.Length; i++)
                    tempStr += iDefault[i].ToString() + " ";
                // The default is formatted exactly as SetValue(int[]) formats an array, so the
                // stored value and the fallback have the same layout.
                var strarray = GetValue(sKey, tempStr).Split(' ');
                // The trailing space leaves an empty last token, so the result has one fewer slot:
                // "3 5 " splits into ["3","5",""] and gives {3, 5}, while an empty stored string
                // splits into [""] and gives an empty array.
                var result = new int[strarray.Length - 1];
                for (var i = 0; i < result.Length; i++)
                    result[i] = Int32.Parse(strarray[i], CultureInfo.InvariantCulture);
                return result;
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {iDefault} Fehler: {ex}");
            }
            return iDefault;
        }

        public static bool[] GetValue(string sKey, bool[] bDefault)
        {
            try
            {
                string tempStr = "";
                for (var i = 0; i < bDefault.Length; i++)
                    tempStr += bDefault[i].ToString() + " ";
                var strarray = GetValue(sKey, tempStr).Split(' ');
                // This uses the same length rule as the int array reader: "True False " gives
                // {true, false}.
                var result = new bool[strarray.Length - 1];
                for (var i = 0; i < result.Length; i++)
                    result[i] = Boolean.Parse(strarray[i]);
                return result;
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {bDefault} Fehler: {ex}");
            }
            return bDefault;
        }


        public static long GetValue(string sKey, long lDefault)
        {
            try
            {
                // This parses with the invariant culture, which matches the tick strings written
                // by the TimeSpan and DateTime setters.
                return Int64.Parse(GetValue(sKey, lDefault.ToString()), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {lDefault} Fehler: {ex}");
            }
            return lDefault;
        }

        public static bool GetValue(string sKey, bool bDefault)
        {
            try
            {
                // Boolean.Parse accepts "True" and "False" in any letter case, which matches
                // bool.ToString, so values written by SetValue(bool) read back cleanly.
                return Boolean.Parse(GetValue(sKey, bDefault.ToString()));
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {bDefault} Fehler: {ex}");
            }
            return bDefault;
        }

        /// <summary>
        /// This is the only method that reaches the file or the store directly; every other getter
        /// ends up here.
        /// </summary>
        public static string GetValue(string sKey, string sDefault)
        {
            try
            {
                // ------ Sonderfall Language
                if (sKey == RegLanguage)
                {
                    try
                    {
                        // Only the first line of Language.txt counts; for an empty file ReadLine
                        // returns null, and that null is returned instead of sDefault.
                        using (StreamReader sr = new StreamReader(Globals.sDataDirectory + "\\Language.txt"))
                        {
                            return sr.ReadLine();
                        }
                    }
                    catch (Exception)
                    {
                        // A missing or unreadable language file yields the caller's default.
                        return sDefault;
                    }
                }

                // ------ Standardfall
                return Data.RegistryGet(sKey, sDefault);
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, $"Reg:GetValue: {sKey} mit {sDefault} Fehler: {ex}");
            }
            // If the store itself throws, the result is an empty string, not sDefault; callers
            // such as the int getter then fail to parse it and fall back to their own default.
            return "";
        }

        public static string GetValue(string sKey)
        {
            // This is the string getter with an empty default.
            return GetValue(sKey, "");
        }

        /// <summary>
        /// DumpAllValues
        /// </summary>
        public static void DumpAllValues()
        {
            try
            {
                Tracing.Write(TracingLevel.TRACE, "Registry _____________________________________ Registry");
                // When the language file is absent, the trace shows "DE"; this affects only the
                // log line and not what GetValue returns.
                if (File.Exists(Globals.sDataDirectory + "\\Language.txt"))
                {
                    using (StreamReader sr = new StreamReader(Globals.sDataDirectory + "\\Language.txt"))
                    {
                        Tracing.Write(TracingLevel.TRACE, $"Language = {sr.ReadLine()}");
                    }
                }
                else
                    Tracing.Write(TracingLevel.TRACE, "Language =DE");

                // Logs each child of the second node under the Settings master tree as Name =
                // Text. If the tree is not yet filled, the resulting exception is caught below and
                // traced.
                foreach (TreeNode tn in Data.tvMasterCollection[(int)Data.Master.Settings].Nodes[1].Nodes)
                {
                    Tracing.Write(TracingLevel.TRACE, $"{tn.Name} = {tn.Text}");
                }

                // The OS version is added to the same trace block so that a settings dump also
                // records the platform it came from.
                Tracing.Write(TracingLevel.TRACE, $"OS = {Environment.OSVersion.ToString()}");
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.ERROR, "Fehler in DumpAllValues Registry", ex);
            }
        }
    }
}
