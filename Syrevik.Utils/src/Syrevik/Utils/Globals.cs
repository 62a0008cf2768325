using System;

using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace Syrevik.Utils
{
    /// <summary>
    /// Program-wide state shared by every form and by the server process; all fields are static, so
    /// changes are seen everywhere at once.
    /// </summary>
    public static class Globals
    {
        public const string URLHomePage = "https://www.vendor.example/WP/";
        public const string URLMail = "mailto:support@vendor.example";
        public const string URLTestPW = "http://vendor.example/licencetest?AdapterID=";
        public const string URLUpdate = "http://vendor.example/index.php?id=basalupdate";
        public const string URLVersionsTest = "http://version.syrevik.vendor.example/?Version=";
        public const string URLOrder = "http://vendor.example/?AdapterID=";
        public const string URLRules = @"http://www.vendor.example/WP/nfp-regeln/";
        
        public static string[] args;

        public const int WIN_MSG_TALVOVIK = 39319;

        public static bool Nunit = false;

        public static OneWireStatus oneWireStatus;
        public const double TempDeltaiButton = 0.25;
        public const double TempDelta = 0.2;

        /// <summary>
        /// Both arrays are sized to the eleven Row values TManual to Fruchtbarkeit, indexed by
        /// (int)Row; Row.nothing (11) is out of range here. They start as FrmSyrevik.SetRows'
        /// defaults (standard order, all shown), which the settings page shows before a cycle is.
        /// </summary>
        public static int[] rowOrder = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        public static bool[] rowVisible = { true, true, true, true, true, true, true, true, true, true, true };

        public static string sDataDirectory;
        public static string sXMLTreeNodeFileName="Calendar.etb";
        public static int maximaleZyklusLaenge = 30;

        public static string sOS = Environment.OSVersion.Platform.ToString();
        public static string sTraceFile="TalvoVik Syrevik Trace ";

        public static string[] sFileNames;

        public enum OneWireStatus
        {
            AdapterReleased,    //Vor Erkennung des Adapters
            disconnected,       //Calendar)Adapter Kommunikation abgebrochen
            connected,          //Calendar Adapter connected ok
            AdapterDetected,    //Calendar Adapter connected, iButton fehlt
            iButtonLost,        //Calendar iButton entfernt
            iButtonPresent,     //Calendar iButton aufgesteckt
            iButtonReed,        //Calendar iButton lesen   
            iButtonInUse,       //Calendar iButton wird verwendet
            // the server's states: no iButton, iButton present, mission programmed or running
            offline = disconnected,
            online = iButtonPresent,
            waitForStart = iButtonInUse,
            
        }
        public static class OneWireStatusTCP
        {
            public const string present = "y";
            public const string non_present = "no";
        }
        public enum Processe
        {
            Presenter,
            Server,
            Nunit,
            Undef
        }
        public static string iButtonHeader = "TalvoVik Syrevik";

        public static bool debug = false;

        public static string[] sMonth = new string[] { "Jan/Feb", "Feb/Mär", "Mär/Apr", 
                                                       "Apr/Mai", "Mai/Jun", "Jun/Jul", 
                                                       "Jul/Aug", "Aug/Sep", "Sep/Okt",
                                                       "Okt/Nov", "Nov/Dez", "Dez/Jan" };
        public static string[] sWochenTage = new string[] { "Sonntag", "Montag", "Dienstag", "Mittwoch", 
                                                            "Donnerstag", "Freitag", "Samstag" };
        public static bool bStopPolling = false;

        public static double dTmin = 36.0d;
        public static double dTmax = 37.5d;

        public static DateTime DateNull = DateTime.MinValue;
        public static DateTime Messzeit;

        public static Form frmSyrevik = null;

        public static string sAdapterID = null;
        public static Form frmNightTemps = null;
        public static int iUpdateCount = 0;

        public static TimeSpan ZWindow;
        public static DateTime ZStop;

        /// <summary>
        /// The int values index the grid's rows, rowOrder and rowVisible, so they must stay
        /// contiguous from 0; the other names below share these values.
        /// </summary>
        public enum Row
        {
            [Description("T Manual")]TManual = 0,
            [Description("T Syrevik")]TSyrevik = 1,
            [Description("T Messzeit")]TMesszeit = 2,
            [Description("Mittelschmerz")]Mittelschmerz = 3,
            [Description("Schleim")]Cervix = 4,
            [Description("Blutung")]Blutung = 5,
            [Description("GMHals")]GMHals = 6 ,      
            [Description("BrustSymp")]BS = 7,
            [Description("Geschl.Verk")]GV = 8,
            [Description("Notizen")]Notizen = 9,
            [Description("Fruchtb.Tage")]Fruchtbarkeit = 10,
            nothing = 11,
            // other names the callers use for the same rows; temperature row r holds the day slots
            // 2r+2 (temperature), 2r+3 (time) and r+15 (status), as Commands reads them
            Manual_C = 0, Syrevik_C = 1, Messzeit_C = 2,
            TempRaw = 0, TempCor = 1, TempCalc = 2,
            Temp = 1, Wert = 2,
            Schleim = Cervix, Menstruation = Blutung,
            Fluss = GMHals, GM_Hals = GMHals, MuttermundOeffnung = GMHals, Muttermund = GMHals,
            Schmierblutung = BS, Verhalten = BS,
            Coitus = GV, ZG = GV, Sex = GV, Koitus = GV,
            Kommentar = Notizen, Bemerkungen = Notizen,
            PunkteAnzeigen = Fruchtbarkeit,
            Datum = nothing
        }
        public enum CervixColor
        {
            Gray = 0, 
            DarkGray, 
            Silver, 
            Gainsboro, 
            White, 
            /// <summary>
            /// lastElement shares the value of White, so Enum.GetNames lists it as an extra name;
            /// loops should stop at lastElement rather than count names.
            /// </summary>
            lastElement = White
        }
        /// <summary>the roots of tvMaster: settings and calendar</summary>
        public enum TreeRoot { Settings = 0, Calendar = 1 }
        /// <summary>
        /// mucus symbols of the NFP csv import (o, t, f, s, sp, (s), (sp)), kept in the low byte of the
        /// cervix code; the values are those of Model.Data.CervixDef showing the same symbol
        /// </summary>
        public enum SymSchleim { trocken = 0, feucht = 1, flussig = 2, spinnbar = 3, schmerz = 4, flSpinnbar = 5, flSchmerz = 6 }
        /// <summary>bleeding strength (menu index of mnuRowBlutung)</summary>
        public enum Mens { Tropfen = 1, Schwach = 2, Mittel = 3, Stark = 4 }
        /// <summary>intercourse mark (menu index of mnuRowGV)</summary>
        public enum Kreuz { Gelb = 1, Rot = 2 }
        /// <summary>Temperatur.statusT of a grid cell</summary>
        public enum SensorStatus { ok = 0, korrigiert = 1, changed = 2, calculated = 3 }
        /// <summary>mucus kind of the csv export: the best code (S+) in the mucus slot counts as fertile</summary>
        public enum MukusTyp { Unfruchtbar = 0, Fruchtbar = 4 }
        public static bool diagSampleRateError = false;
        public static string[] frmRowCervixTooltips = new string[33];

        public static bool OneWireEnabled = false;
        public static string sCUDefault = null;
        public static string sCUData = System.Globalization.CultureInfo.InvariantCulture.Name;
        public static string sCU = null;

        public static bool ServerInit = false;
        public static System.Diagnostics.Process pServer = null;
        public static string processVSHostName = null;
        public static ComponentResourceManager resFrmSyrevik;  // Resources damit eine Umkonfiguration durchgeführt werden kann

        public static bool bAnalysis = false;
        public static Color oldFertilityColor = Color.Gray;

        /// <summary>
        /// Maps an index to a member by its place among the names, which Enum.GetNames sorts by
        /// value; this only matches while the enum is numbered 0, 1, 2 with one name each. An index
        /// past the last name throws IndexOutOfRangeException.
        /// </summary>
        public static string GetDescription(Enum enumType, int value)
        {
            Type type = enumType.GetType();
            string name = Enum.GetNames(type)[value];
            return GetDescription((Enum)Enum.Parse(type, name));
        }

        /// <summary>
        /// Returns the Description attribute text, or the member name when there is none (e.g.
        /// Row.nothing gives "nothing"). A value with no named member, such as (Row)12, makes
        /// GetField return null and throws.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length == 0)
                return value.ToString();
            else
                return attributes[0].Description;
        }
        public struct RowColumn
        {
            public int RowIndex;
            public int ColumnIndex;
        }

        public static RowColumn htiCell;
        public static int idxPoint = 0;
        public static int iZyklusDisplayed;

        /// <summary>
        /// Resolves the data folder, creates it, and prefixes the trace and calendar file names
        /// with it. A configured DataDirectory is taken relative to the startup folder unless it is
        /// rooted, since Path.Combine keeps a rooted second path.
        /// </summary>
        public static void setDirectories()
        {
            // Set default
            sDataDirectory = ConfigurationManager.AppSettings["DataDirectory"];

            // Fallback to Data directory if not found in config
            if (String.IsNullOrEmpty(sDataDirectory))
            {
                // Major version below 6 keeps data beside the executable; newer systems use the
                // per-user local application data folder.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    sDataDirectory = Path.Combine(Application.StartupPath, "Data");     // Bei Windows Server
                }
                else
                {
                    sDataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"TalvoVikSyrevik\Data\");
                }
            }
            else
            {
                sDataDirectory = Path.Combine(Application.StartupPath, sDataDirectory);
            }
            // The trailing backslash is required because the file names below are joined by plain
            // concatenation, not Path.Combine.
            if (!sDataDirectory.EndsWith(@"\"))
                sDataDirectory = sDataDirectory + @"\";

            if (!Directory.Exists(sDataDirectory))
                Directory.CreateDirectory(sDataDirectory);

            // The Contains checks keep a second call from prefixing the folder twice; the first
            // call turns "TalvoVik Syrevik Trace " into "<data>\TalvoVik Syrevik Trace ".
            if (!sTraceFile.Contains(sDataDirectory))
                sTraceFile = sDataDirectory + sTraceFile;

            // Close releases the handle File.Create returns, so the file can be reopened for
            // appending at once.
            if (!File.Exists(sTraceFile))
                File.Create(sTraceFile).Close();

            if (!sXMLTreeNodeFileName.Contains(sDataDirectory))
                sXMLTreeNodeFileName = sDataDirectory + sXMLTreeNodeFileName;
            // Gives "TalvoVik Syrevik + V03.1.252" with the current AssemblyStrings.Version.
            sTitle = Globals.TalvoVikSyrevik + " + V" + AssemblyStrings.Version;
        }
        public const string TalvoVikSyrevik = "TalvoVik Syrevik";
        public static string sTitle;
        public static string sStatusText;
        public enum icons
        {
            Message = 0,
            Warning = 1,
            None = 2,
            Ok = Message, Info = Warning, warn = Warning, Error = Warning, APP = None
        };
        public static icons icoStatus;
    }
 }
