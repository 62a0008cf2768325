using System;
using System.Text;
using DalSemi.OneWire;
using DalSemi.OneWire.Adapter;
using DalSemi.Utils;
using Syrevik.Utils;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security;

namespace Syrevik.OneWire
{
	/// <remarks>
	/// Container for the DS2422FS Temperature Logger Chronochip iButton
	/// Derived from DS1922L, DS1922T and DS1923
	/// </remarks>
    [SecuritySafeCritical]
    public class Container41
	{
		#region Member

        public enum DSType
        {
            DS2422,
            DS1923,
            DS1922L,
            DS1922T,
            DS1922E,
            Unknown
        }
		private const byte			MATCH_ROM			    = 0x55;
        private const byte			OVERDRIVE_MATCH_ROM 	= 0x69;
		private const byte			READ_MEM			    = 0x69;
		private const byte			WRITE_SCRATCH_PAD	    = 0x0F;
		private const byte			READ_SCRATCH_PAD	    = 0xAA;
		private const byte			COPY_SCRATCH_PAD	    = 0x99;
		private const byte			MEMORY_CLEAR		    = 0x96;
		private const byte			FORCED_CONVERSION	    = 0x55;
		private const byte			START_MISSION		    = 0xCC;
		private const byte			STOP_MISSION		    = 0x33;
		// Definition of Page-Stuations
		private const byte			SAMPLE_NAME			    = 0;
		private const byte			SAMPLE_NUMBER		    = 1;
		private const byte			SAMPLE_TITLE		    = 2;
        private const byte          EMAIL                   = 4;
        private const byte          MKT_ALARMS              = 6;
        private const byte          ADAPTER_CODE            = 7;
        internal const byte         iButton_ID               = 8;
        private const byte          JUSTIFICATION_RANGE     = 12;
        private const int           JUSTIFICATION_DATE      = 416;
        private const byte          JUSTIFICATION_PAGE      = 14;
        private const byte          REGISTER_PAGE           = 16;
        #region TypCodes

        private const byte			DS2422	                = 0x00;
		private const byte			DS1923	                = 0x20;
		private const byte			DS1922L	                = 0x40;
		private	const byte			DS1922T	                = 0x60;
        private const byte          DS1922E                 = 0x80;

        #endregion

        #region public fields and definitions
        private int                 mSWCorrection           = SWCORRECTION;
        public const byte           SWCORRECTION            = 1;
        public const byte			SWJUSTIFICATION			= 2;
        public const byte			SW_NO_CORRATALL    		= 0;
		public const int			MAX_DAYS_TO_REGISTRATION= 30;
        public const string         PW_SYREVIK                = "<PASSWORD_PLACEHOLDER>";
        public byte[]               AdapterROM_Id = new byte[8];
        #endregion

        private byte[]				ROM_Id			        = new byte[8];
        private Exception           mEx = null;
        public PortAdapter          mAdapter = null;

        private byte[]              mabytMemoryMap          = new byte[1024 * 12];  // 12k
        private byte[]              mabytAdress             = new byte[8];
        private byte[]              mabytPasswordRD         = new byte[8];
        private byte[]              mabytPasswordWR         = new byte[8];
        private byte[]              mabytScratchBuffer      = new byte[640];

        private bool[]              mabPage                 = new bool[20];
        private double[]            mTCorrCoeff                = new double[8];
        private double[]            mTCorrRange               = new[]{ -1000.0, 1000.0 };

        byte                        mbytTypDS1922           = DS2422;
		private string              msEmail                 = "";
		private string			    msSampleName            = "";
		private string			    msSampleNumber          = "";
		private string			    msSampleTitle           = "";
        private string              msAdapterPW             = "";

        private bool                bReadErrors             = false;
        private bool                mbTCorrCoeff            = false;//Justageinformation
        private string              msAdapter               = null;
        private string              msPort                  = null;
        private bool                bOffline                = false;
        private bool                bOldCalib               = false;

        private static bool         bRunningReadMemPage     = false;
        private DateTime            datCalibChange          = new DateTime(2009, 7, 1);

        internal static string      msAdressID              = "";

		#endregion Member

        #region Methods

        public Container41()
        {
        }
        public void OpenDevice(byte[] PasswordRD, byte[] PasswordWR)
        {
            OpenDevice(PasswordRD, PasswordWR, false);
        }
        public bool OpenDevice(bool Offline)
        {
            return OpenDevice(mabytPasswordRD, mabytPasswordWR, Offline);
        }

        /// <summary>
        /// Liest die wichtigsten Parameter  zum Controller
        /// und des <class>Container41</class>-Objectes
        /// </summary>
        /// <param name="PasswordRD">Paßwort zum Lesen</param>
        /// <param name="PasswordWR">Paßwort zum Beschreiben</param>
        /// <returns>true wenn erfolgreich</returns>
        private bool OpenDevice(byte[] PasswordRD, byte[] PasswordWR, bool Offline)
        {
            bOffline = Offline;

            // Debugging ein oder ausschalten
            DalSemi.Debug.Enabled = Globals.debug;
            
            if (!bOffline)
            {
                //AdapterID bestimmen
                msAdressID = GetAdapter().sAdapterId;
                //Auf den Temperaturlogger zugreifen
                if (!GetDevice()) throw new iButtonException(iButtonError.no_ibutton, "no iButton detected");
                ROM_Id.CopyTo(mabytAdress, 0);
                // The length checks run after the ROM ID has already been copied.
                if (ROM_Id.Length < 8) throw new iButtonException(iButtonError.ROM_Id_gt_8Bytes, "ROM_Id.Length<8 bytes");
                if (PasswordRD.Length < 8) throw new iButtonException(iButtonError.ReadPW_lt_8Bytes, "ReadPassword.Length<8 bytes");
                PasswordRD.CopyTo(mabytPasswordRD, 0);
                if (PasswordWR.Length < 8) throw new iButtonException(iButtonError.WritePW_lt_8Bytes, "WritePassword.Length<8 bytes");
                PasswordWR.CopyTo(mabytPasswordWR, 0);
                // The scratch buffer starts as all 0xFF so that BitScratchBuffer can tell bytes
                // that were never filled.
                for (int index = 0; index < mabytScratchBuffer.Length; index++)
                    mabytScratchBuffer[index] = 0xFF;
                RefreshMemory(true);
                // The adapter ID is stored in page 8 of the device. In bOffline mode it is read back
                // from there instead. A failed write is traced and the device opens all the same.
                try { SetWriteBuffer(msAdressID, iButton_ID); } catch (Exception) { }
                RefreshMemory(false);
            }
            else msAdressID = GetString(iButton_ID);

            int SampleCount;

            // The TLFS getter always returns true. This setter always sets bit 2 of register 531,
            // whatever value is assigned.
            TLFS = true;

            // Auslesen der Strings im Memory
            msSampleName = GetString(SAMPLE_NAME);
            msEmail = GetString(EMAIL);
            msSampleNumber = GetString(SAMPLE_NUMBER);
			// The title spans two pages, 64 characters in total, matching the split in the
			// SampleTitle setter.
			msSampleTitle = GetString(SAMPLE_TITLE) + GetString(SAMPLE_TITLE + 1);
            msAdapterPW = GetString(ADAPTER_CODE);

            SampleCount = 0;
            try
            {
                // This sums the low 5 bits of each 2-byte sample in the logged area as a test for
                // 8-bit logging. A count of zero sets TLFS.
                for (int i = 0x1000; i < MissionSampleCounter; i += 2)
                    SampleCount += (mabytMemoryMap[i] & 0x001F);
            }
            catch
            { }
			TLFS = ((SampleCount == 0));
            // Reading the register page again after the string pages ensures the type byte at 550
            // and the flags below are current.
            if (!bOffline)RefreshMemory(true);

            // Der Typ des Chips muß vor StatusMsg ausgelesen werden.
            mbytTypDS1922 = mabytMemoryMap[550];
            // Coefficients are only treated as present when the first coefficient's magnitude lies
            // between 1e-5 and 1e5. Zero gives an infinite log and NaN gives NaN, so both count as
            // absent.
            mbTCorrCoeff = Math.Abs(Math.Log10(Math.Abs(TCorrCoeff[0]))) < 5;
            if (mbTCorrCoeff)
                mSWCorrection=SWJUSTIFICATION;

            // Bit 1 of register 531 is cleared on every open that uses the adapter.
            if (!bOffline)
				WriteMem(BitMatch(531, 1, false), 531);
            
            mTCorrRange = TCorrRange;
            bOldCalib = (TCorrCoeffDate < datCalibChange);
            
            return true;
        }
        /// <summary>
        /// Liest den Typ des chips 0=DS2422 32=DS1923 64=DS1922L 96=DS1922T 128=DS1922E
        /// </summary>
        public DSType Type
        {
            get
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: return DSType.DS1922L;
                    case DS1922T: return DSType.DS1922T;
                    case DS1922E: return DSType.DS1922E;
                    case DS1923: return DSType.DS1923;
                    case DS2422: return DSType.DS2422;
                    default: return DSType.Unknown;
                }
            }
        }
        /// <summary>
        /// Korrektur Koeffizienten zur Justierung laden oder schreiben.<br/>
        /// Überschreibt ggf. die vorgefundenen Justageinformationen
        /// </summary>
         public double[] TCorrCoeff
        {
            get
            {
                // The coefficients occupy 64 bytes starting at 448, covering pages 14 and 15. The
                // read call also covers page 16.
                ReadMemPage(JUSTIFICATION_PAGE,2);
                for (int i = 0; i < 8; i++)
                    mTCorrCoeff[i] = BitConverter.ToDouble(mabytMemoryMap, JUSTIFICATION_PAGE * 32 + i * 8);
                return mTCorrCoeff;
            }
            set
            {
                for (int i = 0; i < 8; i++)
                {
                    try { BitConverter.GetBytes(value[i]).CopyTo(mabytScratchBuffer, JUSTIFICATION_PAGE * 32 + i * 8); }
                    catch { BitConverter.GetBytes(0.0).CopyTo(mabytScratchBuffer, JUSTIFICATION_PAGE * 32 + i * 8); }
                }
                mabPage[JUSTIFICATION_PAGE] = true;
                mabPage[JUSTIFICATION_PAGE+1] = true;
                ApplyChanges(); 
            }
        }

		 public double[] TCorrRange 
		 {
             get
             {
                 double[] buffer = new double[] { 1000, -1000 };
                 buffer[0] = BitConverter.ToDouble(mabytMemoryMap, JUSTIFICATION_RANGE * 32);
                 buffer[1] = BitConverter.ToDouble(mabytMemoryMap, JUSTIFICATION_RANGE * 32 + 8);
                 try
                 {
                     // The stored range is only used if its upper bound is within 140 °C.
                     // Otherwise the previous range is kept; it starts as -1000..1000.
                     if (Math.Abs(buffer[1]) < 140)
                         mTCorrRange = buffer;
                 }
                 catch { }
                 return mTCorrRange;
             }
             set
             {

                 for (int i = 0; i < 2; i++)
                 {
                     try { BitConverter.GetBytes(value[i]).CopyTo(mabytScratchBuffer, JUSTIFICATION_RANGE * 32 + i * 8); }
                     catch { BitConverter.GetBytes(0.0).CopyTo(mabytScratchBuffer, JUSTIFICATION_RANGE * 32 + i * 8); }
                 }
                 mabPage[JUSTIFICATION_RANGE] = true;
                 ApplyChanges();
             }
		 }
		/// <summary>
		/// Auslesen oder setzen der Korrekturoptionen
		/// Werded nur einmal nach dem Auslesen der Justageinformationen gesetzt.
		/// </summary>
		public int SWCorrection
		{
            get { return mSWCorrection; }
            set
            {
                // Justification mode can only be selected when valid coefficients were found at
                // open.
                if (value == SWJUSTIFICATION && !mbTCorrCoeff)
                    throw new iButtonException(iButtonError.NoJustificatonData, "No Justification Data in Chip");
                mSWCorrection = value;
                
            }
        }
        public DateTime TCorrCoeffDate
        {
            get
            {
                DateTime dat = DateTime.MinValue;
                dat = GetTime(JUSTIFICATION_DATE);
                // Dates outside 2000..2030 are treated as missing and returned as MinValue, so
                // bOldCalib is then true.
                if (dat.Year > 2030 || dat.Year < 2000) dat = DateTime.MinValue;
                return dat;

            }
            set
            {
                mabytScratchBuffer[JUSTIFICATION_DATE] = BCD(value.Second);
                mabytScratchBuffer[417] = BCD(value.Minute);
                mabytScratchBuffer[418] = BCD(value.Hour);
                mabytScratchBuffer[419] = BCD(value.Day);
                mabytScratchBuffer[420] = BCD(value.Month);
                mabytScratchBuffer[421] = BCD(value.Year - 2000);
                // Address 416 lies in page 13, so that page is marked for writing.
                mabPage[13] = true;
                ApplyChanges(); 

            }
        }

        /// <summary>
        /// Methode zum Lesen des Registers und der SampleInformationen aus dem iButton-Memory
        /// </summary>
        /// <param name="RegisterOnly"></param>
        /// <returns></returns>
        public bool RefreshMemory(bool RegisterOnly)
		{
            bool bResult = false;
            try
            {
                if (!RegisterOnly)
                {
                    bResult = ReadMemPage(0, 20);
                    // The logged area is read at 16 samples per page in 16-bit mode. The page
                    // count is capped at 255, so at most 256 pages (8 KB) from page 128 are read.
                    int PageCount = (MissionSampleCounter / (TLFS ? 16 : 32));
                    if (PageCount > 255)
                        PageCount = 255;
                    bResult = ReadMemPage(128, PageCount);
                }
                else
                {
                    bResult = ReadMemPage(REGISTER_PAGE, 2);
                }
            }
            catch(iButtonException ex)
            {
                throw new iButtonException(ex.ErrCode, ex.Message);
            }
            catch (Exception ex)
            {
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\tContainer41.RefreshMemory-Exception: " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
                throw new iButtonException(iButtonError.ReadError, "ReadError(s)", ex);
            }

            return bResult;
		}
        /// <summary>
        /// Schreibt alle geänderten Pages in den Chip
        /// </summary>
        public void ApplyChanges()
        {
            // Pages 0..16 are written. A page's flag is cleared once it is written, so later calls
            // do not rewrite it.
            for (int i = 0; i < 17; i++)
            {
                if (mabPage[i])
                {
                    WriteMem(mabytScratchBuffer, i);
                    mabPage[i] = false;
                }
            }

        }
        public void WriteMemPage(byte[] DataBlock, int Page)
        {
            if(DataBlock.Length>32) 
                throw new  iButtonException(iButtonError.DataBlk_gt_Page, "DataBlock.Length > Page size (32bytes)");
            // Page 16 holds the registers, which are changed only through the bit properties. Page
            // 17 and above cannot be written this way.
            if (Page == REGISTER_PAGE)
                throw new iButtonException(iButtonError.RegisterSet, "Page 16: Register page! Use specific Contanier21 methods to manipulate register settings");
            if (Page > REGISTER_PAGE | Page<0)
                throw new iButtonException(iButtonError.Page_readonly, "Page " + Page.ToString() + " is readonly");
            Array.Copy(DataBlock, 0, mabytScratchBuffer, 32 * Page, DataBlock.Length);
            mabPage[Page] = true;
        }


        /// <summary>
        /// Stellt die gesamte Speicherkarte des Temperaturloggers zur Verfügung
        /// </summary>
        public byte[] MemoryMap
		{
			get	
			{
                return mabytMemoryMap;
			}
            set
            {
                mabytMemoryMap = value;
            }
		}
		public string ROM_Address
		{
			get {return msAdressID;}
		}

        /// <summary>
        /// Lösche den Speicher des Temperaturloggers
        /// </summary>
        /// <remarks>Kontrolle über das Register der Speicherkarte</remarks>
		public bool MemoryClear()
		{
            SendCommand(MEMORY_CLEAR);
            RefreshMemory(true);
            return MemoryCleared;
        }
        public bool MemoryCleared
        {
            get
            {
                // Bit 3 of the status byte at 533 reports that memory has been cleared.
                return ((mabytMemoryMap[533] & 0x08) != 0);
            }
        }
        /// <summary>
        /// Findet den an den USB-Port angeschlossenen iButtonAdapter und prüft dessen Tauglichkeit
        /// </summary>
        /// <returns></returns>
        public AdapterId GetAdapter()
        {
            try
            {
                if (mAdapter == null)
                    mAdapter = AccessProvider.GetAdapter("{DS9490}");
            }
            catch (DllNotFoundException ex)
            {
                Tracing.Write(TracingLevel.ERROR, "DLL nicht vorhanden", ex);
                throw new iButtonException(iButtonError.AdapterDriverNotFound, "USB-Adapter Driver nicht installiert");
            }
            try
            {
                // Releasing and re-acquiring the port with a short pause resets the adapter's
                // exclusive state before enumeration.
                mAdapter.FreePort();
                mAdapter.EndExclusive();
                Thread.Sleep(50);
                mAdapter.BeginExclusive(true);

                if(msPort!= null)
                {
                    Tracing.Write(TracingLevel.INFO,"Port: " + msPort);
                    return getDeviceId(msPort);

                }
                foreach (string sPort in mAdapter.PortNames)
                {
                    try //Get first Adapter with any Device connected 
                    {
                        AdapterId ad = getDeviceId(sPort);
                        Tracing.Write(TracingLevel.INFO, "Port: " + msPort);
                        return ad;
                    }
                    catch (AdapterException ex)
                    {
                        // Only "1-Wire Net not available" lets enumeration move on to the next
                        // port. Any other adapter error stops it.
                        if (ex.Message != "1-Wire Net not available")throw;
                    }
                    
                }
                msPort = null;
                Tracing.Write(TracingLevel.INFO, "Port: kein Port frei!");
                throw new iButtonException(iButtonError.AdapterNotFound, "No USB-Adapter detected");
            }
            finally
            {
                mAdapter.EndExclusive();
            }
        }
        private AdapterId getDeviceId(string Port)
        {
            if (mAdapter == null)
                mAdapter = AccessProvider.GetAdapter("{DS9490}", Port);
            else
                try
                {
                    string str = mAdapter.PortName;
                }
                catch 
                {
                    mAdapter = AccessProvider.GetAdapter("{DS9490}", Port);
                }
            msPort = Port;
            mAdapter.Reset();
            // Family 0x81 is searched first so that the adapter's own ID chip is found. The hex
            // string puts the most significant byte first.
            mAdapter.TargetFamily(0x81);
            if (mAdapter.GetFirstDevice(AdapterROM_Id, 0) != true) { throw new iButtonException(iButtonError.AdapterNotFound, RM.Msg(RM.Text.NOAdapter)); }
    
            msAdapter = "";
            for (int i = 7; i >= 0; i--)   msAdapter = msAdapter + (AdapterROM_Id[i]).ToString("X2");

            mAdapter.Reset();
            
            return new AdapterId(AdapterROM_Id);
            
        }
        public void FreeAdapter()
        {
            if (mAdapter == null)return;
            mAdapter.EndExclusive();
            mAdapter.FreePort();
            mAdapter = null;
        }
        /// <summary>
        /// Überprüft etwaige iButtons am angeschlossenen USB-Adapter
        /// </summary>
        /// <returns></returns>
        public bool GetDevice()
        {
            int nr = 0;
            try
            {
                // Family 0x41 limits the search to this logger type.
                mAdapter.TargetFamily(0x41);        // Familiencode des Temperaturloggers
                return (mAdapter.GetFirstDevice(ROM_Id, 0));
            }
            catch (AdapterException ex)
            {
                if (ex.Message == "Port not selected")
                {
                    GetAdapter();
                    // nr is a local that always starts at zero, so the retry runs once per call.
                    if (nr++ == 0) return mAdapter.GetFirstDevice(ROM_Id, 0);
                    else return false;
                }
                else
                {
                    Tracing.Write(TracingLevel.ERROR, "GetDevice in Container41", ex);
                    throw;
                }
            }


        }
        /// <summary>
        /// Stoppt eine laufende Aufzeichnung
        /// </summary>
        public void StopMission()
        {

            if (MissionInProgress == false)
                return;
            //wiederhole 10 Stopversuche
            for (int i = 0; MissionInProgress & i < 10; i++)
                this.SendCommand(STOP_MISSION);
            //Falls nicht abgebrochen wurde Fehler werfen
            if (MissionInProgress)
                throw new iButtonException(iButtonError.Stop_Mission, "unable to stop mission");

            OscEnable = false;
            RefreshMemory(false);
        }       

        /// <summary>
        /// Startet die Aufzeichnung
        /// </summary>
        public void StartMission(bool bSynch)
        {

            // The clock must be running before the mission settings apply.
            if (!OscEnable) OscEnable = true;
            // Clear Memory to allow setting of registers ETLE & WFTA.
            this.MemoryClear();
            ETL = true;

            WriteMem(BitMatch(531, 1, false), 531);

            // error: null-Sampling-intervall
            if (SampleRate == 0)
                throw new iButtonException(iButtonError.SampleRate_eq_0, RM.Msg(RM.Text.MError1));

            RefreshMemory(true);
            if (bSynch)
            {
                DateTime Now = getNistTime();
                Tracing.Write(TracingLevel.INFO, string.Format("Nist-TIme: {0}", Now.ToLongTimeString()));

                // If every time server fails, getNistTime returns the local clock, never MinValue,
                // so this branch only runs if that behavior changes. The extra second makes up for
                // the delay before the mission starts.
                if (Now == DateTime.MinValue)
                {
                    Now = DateTime.Now;
                    RTC = Now.Add(new TimeSpan(0,0,1)).ToUniversalTime(); ;
                }
                else
                    RTC = Now.Add(new TimeSpan(0, 0, 1));
            }

            SendCommand(START_MISSION);
        }
        /// <summary>
        /// Aufruf von StartMission
        /// </summary>
        /// <param name="Delay">Start verzögern</param>
        /// <param name="SampleRate">Intervall</param>
        public void StartMission(UInt16 Delay, int SampleRate, bool bSynch)
        {
            // error: null-Sampling-intervall
            this.SampleRate = SampleRate;
            if (SampleRate == 0)
                throw new iButtonException(iButtonError.SampleRate_eq_0, RM.Msg(RM.Text.MError1));
            StartDelay = Delay;
            StartMission(bSynch);
        }

        /// <summary>
        ///  <para>Überlaufverhalten aktivieren oder deaktivieren</para>
        ///  <para>Einstellung im Registerbereich der Speicherkarte</para>
        /// </summary>
        /// <remarks>Einstellungsmöglichkeit für Anwendungen</remarks>
        public bool RolloverEnable
        {
            get { return ((mabytMemoryMap[531] & 0x10) != 0); }
            set { WriteMem(BitMatch(531, 4, value), 531); }
        }
        /// <summary>
        /// Aufzeichnung mit einen max. Sampl. Intervall von einer Sekunde
        /// </summary>
        public bool EnableHighSpeedSample
        {
            get { return ((mabytMemoryMap[530] & 0x02) != 0); }
            set { WriteMem(BitMatch(530, 1, value), 530); }
        }
        public bool ETL
        {
            get { return ((mabytMemoryMap[531] & 0x01) != 0); }
            set { WriteMem(BitMatch(531, 0, value), 531); }
        }
        public bool TLFS
        {
            get { return true; }
            set { WriteMem(BitMatch(531, 2, true), 531); }
        }
	    /// <summary>
	    /// Überprüft das EHSS-Register: Aufzeichnung mit einer bis maximal 32k sec. Sampl. Intervall möglich.
	    /// </summary>
	    public bool EHSS
 	    {
		    get{ return ((mabytMemoryMap[530] & 0x02) != 0) ;}
		    set{ WriteMem(BitMatch(530, 1, value), 530);}
	    }
        /// <summary>
        /// Überprüft ob gerade eine Aufzeichnung läuft.
        /// </summary>
        public bool MissionInProgress
        {
            get { RefreshMemory(true); return ((mabytMemoryMap[533] & 0x02) != 0); }
        }
        /// <summary>
        /// Auslesen und Einstellen der StartVerzögerung
        /// </summary>
        public int StartDelay
        {
            // These are 3 bytes little-endian at 534..536.
            get { RefreshMemory(true); return mabytMemoryMap[536] * 65536 + mabytMemoryMap[535] * 256 + mabytMemoryMap[534]; }
            set { WriteMem(value, 534); }
        }
        /// <summary>
        /// Ausgabe des Zählerstandes für Sensormessungen
        /// </summary>
        public int DeviceSampleCounter
        {
            get { return mabytMemoryMap[549] * 65536 + mabytMemoryMap[548] * 256 + mabytMemoryMap[547]; }
        }
        /// <summary>
        /// Anzahl der in der Mission aufgezeichneten Messwerte.
        /// </summary>
        /// <remarks>Zählerstandausgabe für Temperaturmessungen</remarks>
        public int MissionSampleCounter
        {
            // These are 3 bytes little-endian at 544..546, the number of samples logged.
            get { return (this.mabytMemoryMap[546] * 65536) + (this.mabytMemoryMap[545] * 256) + this.mabytMemoryMap[544]; }
        }
        /// <summary>
        /// Gibt den MissionStatus auf einen Blick wieder.<br/>
        /// -In Bearbeitung?!<br/>
        /// --HighSpeed und SampleRate/Startzeitpunkt<br/>
        /// -Insgesamt aufgezeichnete Messwerte
        /// </summary>
        public string StatusMsg
        {
            get
            {
                string s = "iButton ";
                this.RefreshMemory(true);

                if (MissionInProgress)
                {
                    if (RolloverEnable) s += RM.Msg(RM.Text.MROver);
                    s+=RM.Msg(RM.Text.MRun) + "\n";
                    
                    // A timestamp that cannot be parsed gives MaxValue, which means the mission
                    // has not logged yet and the delayed start is shown instead.
                    if(this.MissionTimeStamp>new DateTime(3000, 1, 1))
                        s += string.Format(RM.Msg(RM.Text.MRTodo, DateTime.Now.AddMinutes(StartDelay), new TimeSpan(TimeSpan.TicksPerSecond * SampleRate)));
                    else
                        s += RM.Msg(RM.Text.MR, MissionTimeStamp, new TimeSpan(TimeSpan.TicksPerSecond * SampleRate), MissionSampleCounter);
                }
                else
                {
                    s += RM.Msg(RM.Text.MFinished);
                }
                return s;
            }
        }

		/// <summary>
		/// Entschlüsselung der aufgezeichneten Temperaturen in C
		/// </summary>
		/// <remarks>
		/// SpeicherArray wird in einem internen Array zwischengelagert und dekodiert.
		/// TLFS -Flag entscheidet, ob 8k oder 16k bytes durchlaufen werden.  
		/// Es wird ein eigenes Array konstruiert, welches dann zurückgegeben wird.
		/// </remarks>
		public double[] DecodeTemperature()
		{
            // k counts the samples decoded successfully. If decoding throws, only the first k
            // slots are returned.
            int k = 0  ;// letzter abgearbeiteter Wert
            int iMultiplier = TLFS ? 2 : 1;
            int cnt = MissionSampleCounter;
            // The cap is 4096 samples at 2 bytes each when TLFS is set, and 8192 samples at 1 byte
            // otherwise. Counts above that are clipped to one less than the capacity.
            if (cnt > (8192 / iMultiplier)) cnt = (8192 / iMultiplier) - 1;
			double[] temp = new double[cnt];

            try
            {
                //Ringspeicher bearbeiten, wenn Currentpointer auf Rollover steht!!
                int SpeicherLaenge = TLFS ? 8192 / 2 - 1 : 8192 - 1;
                int CurentOffset = 0;
                // After a rollover the oldest sample is no longer at the start of the buffer. The
                // offset rotates the output so the values come out in order. For example, with a
                // capacity of 4095 and a count of 5000, the offset is 4095 - 4999 % 4095, which is
                // 3191.
                if (MissionSampleCounter - 1 > SpeicherLaenge)
                    CurentOffset = SpeicherLaenge - (MissionSampleCounter - 1) % SpeicherLaenge;
                for (k = 0; k < cnt; k++)
                {
                    // The index is taken modulo the capacity and stays below cnt. If decoding a
                    // sample throws, the catch ends decoding at k.
                    temp[(CurentOffset + k) % SpeicherLaenge] = DecodeTemperature(k);
                }

            }
            catch (Exception ex)
            {
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\t" + ex.Message + " at " + k.ToString();
                Tracing.Write(TracingLevel.ERROR, sOut);
            }
			// Das Array im Zielformat erzeugen
            double[] result = new double[k];
            Array.Copy(temp, 0, result, 0, k);
			return result;
		}
        /// <summary>
        /// Im laufenden Betrieb kann der aktuelle Temperaturwert Gelesenwerden.
        /// </summary>
        public double ActualTemperature
        {
            // Temperaturkonvertierung anfordern  
            // und anschließend einlesen:
            get
            {
                // When no mission is running, a conversion is started first, so the clock has to
                // be on.
                if (!MissionInProgress && OscEnable && !bRunningReadMemPage)
                    SendCommand(FORCED_CONVERSION);
                OscEnable = true;
                // Conversion: chipinterne Zeiten abwarten
                DateTime dat = DateTime.Now;
                // If a page read is already running, this waits up to 600 ms and then forcibly
                // clears the shared flag.
                while (bRunningReadMemPage)
                {
                    Application.DoEvents();
                    if (dat.AddMilliseconds(600) < DateTime.Now)
                    {
                        bRunningReadMemPage = false;
                    }
                }
                SendCommand(FORCED_CONVERSION);
                dat = DateTime.Now;
                // The conversion needs up to 600 ms before register 525 is valid. The UI is pumped
                // during the wait.
                while ((dat.AddMilliseconds(600)) > DateTime.Now)
                    Application.DoEvents();
                ReadMemPage(REGISTER_PAGE,1);
                return DecodeTemperature(-1);
            }


        }
		/// <summary>
		/// Entschlüsselung der aufgezeichneten Temperaturen
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
        public double DecodeTemperature(int Index)
		{
            int Adr;
            double Value;

            // Kalibrierdaten des Chips aus Seite 18 entnehmen: Referenztemperaturen Tr2 (kalt) und
            // Tr3 (warm) und die Messwerte Tc2 und Tc3 des Chips bei diesen Temperaturen.
            byte Tr2H = mabytMemoryMap[576];
            byte Tr2L = mabytMemoryMap[577];
            byte Tc2H = mabytMemoryMap[578];
            byte Tc2L = mabytMemoryMap[579];
            byte Tr3H = mabytMemoryMap[580];
            byte Tr3L = mabytMemoryMap[581];
            byte Tc3H = mabytMemoryMap[582];
            byte Tc3L = mabytMemoryMap[583];

            //Kalibrierwerte in Grad errechnen; der Offset des Chiptyps folgt unten.
            double Tr2 = Tr2H / 2.0f + Tr2L / 512.0f;
            double Tc2 = Tc2H / 2.0f + Tc2L / 512.0f;
            double Tr3 = Tr3H / 2.0f + Tr3L / 512.0f;
            double Tc3 = Tc3H / 2.0f + Tc3L / 512.0f;
            double KorrT = 0;//t-Wert für Trennung Grob und Feinkorrektur
            int iMultiplier = TLFS ? 2 : 1;

			// Index -1 selects the latest-reading register. Any other value must fall within the
			// logged sample count.
			if (Index > (MissionSampleCounter-1) | Index<-1)
				throw new iButtonException(iButtonError.Index_gt_MissionSC,"Index>"+Index.ToString()+"-1>Index>MissionSampleCounter");
            // Index-Zeiger auf Speichadresse berechnen
            if (Index == -1)
                Adr =REGISTER_PAGE * 32 + 13; //letzter aufgezeichneter Messwert
                else
                Adr = iMultiplier * Index + 4096;
            if (Adr > mabytMemoryMap.Length)
                throw new iButtonException(iButtonError.Index_gt_0x3000, "Index"+Index.ToString()+">0x3000");

			//Dekodierung des aufgenommenen/ausgelesenen Wertes
			//Abhängig vom Chiptyp: 'Offset' in Grad wird für die Umrechnung benötigt
            switch (mbytTypDS1922)
            {
                case DS1922L:
                    // A raw byte encodes half degrees with a type-dependent offset. For example,
                    // 0x80 (128) gives 128 / 2 - 41, which is 23.0 °C on a DS1922L.
                    Value = (mabytMemoryMap[Adr] / 2.0f) - 41; // Offset = 41

                    if (mSWCorrection >= SWCORRECTION)
                    {
                        if (!bOldCalib)
                        {
                            Tc3 -= 41;
                            Tr3 -= 41;
                            Tc2 -= 41;
                            Tr2 -= 41;
                        }
                        else
                        {
                            Tc3 += 41;
                            Tr3 += 41;
                            Tc2 += 41;
                            Tr2 += 41;

                        }
                        KorrT = 60;
                    }

                    break;
                case DS1922T:
                    Value = (mabytMemoryMap[Adr] / 2.0f) - 1; // Offset = 1

                    if (mSWCorrection >= SWCORRECTION)
                    {
                        if (!bOldCalib)
                        {
                            Tc3 -= 1;
                            Tr3 -= 1;
                            Tc2 -= 1;
                            Tr2 -= 1;
                        }
                        else
                        {
                            Tc3 += 1;
                            Tr3 += 1;
                            Tc2 += 1;
                            Tr2 += 1;

                        }
                        KorrT = 90;
                    }


                    break;
                case DS1922E:
                    Value = (mabytMemoryMap[Adr] / 2.0f) + 14; // Offset = -14
                    break;
                default: 
                    Value = -999.9; 
                    break;

            }

            // In 16-bit mode the second byte adds 1/512 steps. For the latest reading the low byte
            // sits before the high byte, so it is read from Adr - 1 there; for logged samples it
            // is read from Adr + 1.
            if (TLFS)
                if (Adr == 525)//Letzter Messwert steht in einer anderen Speicheradresse als die der Messwerte im Speicher
                    Value += mabytMemoryMap[Adr - 1] / 512.0f;
                else
                    Value += mabytMemoryMap[Adr + 1] / 512.0f;
            // The second-order correction is skipped only for DS1922E. KorrT
            // marks the split point between the coarse and fine parts of the fit.
            if (mbytTypDS1922 != DS1922E)
                if (mSWCorrection >= SWCORRECTION)
                {
                    // Interpolation zweiten Grades

                    if (bOldCalib)
                    {
                        double dCor1 = Tc2 - Tr2;
                        double dCor3 = Tc3 - Tr3;
                        double dCor2 = ((Tr2 * Tr2 - KorrT * KorrT) * (dCor3 - dCor1) / (Tr2 * Tr2 - KorrT * KorrT + (Tr3 * Tr3 - KorrT * KorrT) * (KorrT - Tr2)));
                        double dCor1s = dCor2 * (KorrT - Tr2) / (Tr2 * Tr2 - KorrT * KorrT);
                        double dCor0 = dCor1 - dCor1s * KorrT * KorrT - dCor2 * KorrT;
                        Value -= dCor1s * Value * Value + dCor2 * Value + dCor0;
                    }
                    else
                    {
                        double dCor1 = Tc2 - Tr2;
                        double dCor3 = Tc3 - Tr3;
                        double dCor2 = ((Tr2 * Tr2 - KorrT * KorrT) * (dCor3 - dCor1) / ((Tr2 * Tr2 - KorrT * KorrT) * (Tr3 - KorrT) + (Tr3 * Tr3 - KorrT * KorrT) * (KorrT - Tr2)));
                        double dCor1s = dCor2 * (KorrT - Tr2) / (Tr2 * Tr2 - KorrT * KorrT);
                        double dCor0 = dCor1 - dCor1s * KorrT * KorrT - dCor2*KorrT ;
                        Value -= dCor1s * Value * Value + dCor2 * Value + dCor0;

                    }
                    // This rounds to three decimals by adding 0.5 before truncation. Truncation
                    // moves toward zero, so negative values round up by up to 0.001.
                    Value = (int)(Value * 1000 + 0.5) / 1000.0;
                }

            //Radation Korrektur
            if(mSWCorrection==SWJUSTIFICATION)
            {
                #region Strahlungskorrektur
               double RadCorrection = 0;
                // The polynomial in mTCorrCoeff is applied only strictly inside the stored range.
                // Outside it, the value is returned with no correction.
                if (Value > mTCorrRange[0] && Value < mTCorrRange[1])
	                for (int i=0;i<mTCorrCoeff.Length;i++)
		                RadCorrection += mTCorrCoeff[i] * Math.Pow(Value,i);
                #endregion
                return Value - RadCorrection;
            }
			return Value;
		} 

        /// <summary>
        /// Holt die aktuelle Zeit von der Speicherkarte des iChips
        /// </summary>
        public DateTime getRTC()
        {
            if (OscEnable)
                return GetTime(512);
            throw new iButtonException(iButtonError.OscNotRunning, "RTC can't be read, while Oscillator is in sleep-mode (check OscEnable)");
        }
        /// <summary>
        /// Setzt die aktuelle Zeit auf den Zeiger der Speicherkarte des iChips.
        /// Die aktuelle Zeit wird durch Writescratchpad  in die Speicherkarte
        /// geschrieben und über das Register des Chips in den Speicher kopiert.
        /// </summary>
        public DateTime RTC
        {
            set
            {
                if (MissionInProgress)
                    throw new iButtonException(iButtonError.RTC_ERR_MissionInProgress, "RTC can't be set, while Mission in Progress");
                if(!OscEnable)
                    throw new iButtonException(iButtonError.OscNotRunning, "RTC can't be set, while Oscillator is in sleep-mode (check OscEnable)");
				
                mabytScratchBuffer[512] = BCD(value.Second);
                mabytScratchBuffer[513] = BCD(value.Minute);
                mabytScratchBuffer[514] = BCD(value.Hour);
                mabytScratchBuffer[515] = BCD(value.Day);
                mabytScratchBuffer[516] = BCD(value.Month);
                mabytScratchBuffer[517] = BCD(value.Year - 2000);

                mabPage[REGISTER_PAGE] = true;
                ApplyChanges();
                return;
            }
        }
        //Z: internet-Methode!
		public static DateTime getNistTime()
		{
            string sError = null;
            string[] Server = new[] { "time-a.nist.gov",
                            "time-b.nist.gov",
                            "time.nist.gov",
                            "utcnist.colorado.edu",
                            "nist1.datum.com",
                                        };
            // Servers are tried in order. The first one with health status 0 wins.
            for (int i = 0; i < Server.Length; i++)
            {
                TcpClient nistConnT = null;
                try
                {
                    nistConnT = new TcpClient();
                    //set receive timeout to 1000 milliseconds
                    nistConnT.ReceiveTimeout = 1000;

                    // Port 13 uses the daytime protocol. The reply is whitespace-separated with a
                    // YY-MM-DD date in field 1 and a UTC time in field 2.
                    nistConnT.Connect(Server[i], 13);

                    string response = null;

                    //get network stream
                    NetworkStream nistStreamT = nistConnT.GetStream();

                    if (nistStreamT.CanWrite && nistStreamT.CanRead)
                    {

                        //read some response from NIST server
                        byte[] buffT = new byte
                        [nistConnT.ReceiveBufferSize];

                        //read whole package, in our case we'll get 40 bytes from the server
                        try
                        {
                            nistStreamT.Read(buffT, 0, nistConnT.ReceiveBufferSize);
                            //decode bytes into characters
                            response = Encoding.ASCII.GetString(buffT);
                        }
                        catch (Exception exc)
                        {
                            if (sError != null) sError += "\r\n";
                            sError += "Fehler bei der Abfrage von '" + Server[i] + ": " + exc.Message;

                        }
                    }

                    if (response != null)
                    {
                        //if response from server is ok, proceed
                        //parsing response
                        string[] tokensT = response.Split(new char[] { ' ' });

                        //get element containg NIST health status (UTC(NIST) Time Scale Health Status) 
                        //this flag represents only two states -
                        //0 = healthy, no problems with the time scale
                        //5 = time scale unhealthy 
                        if (tokensT.Length >= 6)
                        {
                            string strHealthStatusT = tokensT[5];

                            if (strHealthStatusT == "0")
                            {
                                //1st index is date, 2nd element is time in our token buffer
                                //get date and time tokens separately

                                //contains date, for example 12-12-33
                                string[] tmpDateTokensT = tokensT[1].Split(new char[] { '-' });
                                //contains time, for example 16:35:08
                                string[] tmpTimeTokensT = tokensT[2].Split(new char[] { ':' });

                            
                                //construct now date, for time zone in UTC
                                DateTime nistTimeUtc;
                                nistTimeUtc =
                                    new DateTime(Int32.Parse(tmpDateTokensT[0]) + 2000,
                                    Int32.Parse(tmpDateTokensT[1]),
                                    Int32.Parse(tmpDateTokensT[2]),
                                    Int32.Parse(tmpTimeTokensT[0]),
                                    Int32.Parse(tmpTimeTokensT[1]),
                                    Int32.Parse(tmpTimeTokensT[2]));

                                return TimeZone.CurrentTimeZone.ToLocalTime(nistTimeUtc);

                            }
                            else
                            {
                                if (sError != null) sError += "\r\n";
                                sError += "Fehler bei der Abfrage von '" + Server[i] + ": Der Health-Status ist " + strHealthStatusT;
                            }
                        }
                        else
                        {
                            if (sError != null) sError += "\r\n";
                            sError += "Fehler bei der Abfrage von '" + Server[i] + ": Die Anzahl der Token ist kleiner als 6";
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (sError != null) sError += "\r\n";
                    sError += "Fehler bei der Abfrage von '" + Server[i] + ": " + ex.Message;

                }
                finally
                {
                    try
                    {
                        nistConnT.Close();
                    }
                    catch { }
                }
            }
            // The fallback is the local clock, in local time like a successful reply.
            return DateTime.Now;
		}
        public TimeSpan ClockDifference
        {
            get
            {
                DateTime c_rtc=getRTC();
                TimeSpan span = getNistTime() - c_rtc;
                // A difference of about an hour either way is taken as a clock an hour off and
                // corrected by that hour.
                if(span.TotalSeconds>3000)span = span.Add(TimeSpan.FromSeconds(-3600));
                if(span.TotalSeconds < -3000)span = span.Add(TimeSpan.FromSeconds(3600));
                return span;
            }
        }
        /// <summary>
        /// Wann wurde die letzte Mission ertsellt
        /// </summary>
        public DateTime MissionTimeStamp { get { return GetTime(537); } }
        /// <summary>
        /// Ein- und Ausschalten des 32.768kHz-Quarzgenerators
        /// </summary>
        public bool OscEnable
        {
            get { return ((mabytMemoryMap[530] & 0x01) != 0); }
            set
            {
                WriteMem(BitMatch(530, 0, value), 530);
				// The bit is polled up to 100 times through register re-reads until the device
				// reports the requested state.
				for (int i = 0; i < 100; i++)
				{
					RefreshMemory(true);
					if (((mabytMemoryMap[530] & 0x01) != 0) == value)
						return;
				}
				throw new iButtonException(iButtonError.OSCEnable,"OscEnable could not be set to " + value.ToString());
            }
        }
        /// <summary>
        /// Methode zum Einbinden der Messstelle des Temperaturloggers
        /// </summary>
        public string SampleName
        {
            get { return msSampleName; }
            set
            {
                msSampleName = value;
                SetWriteBuffer(msSampleName, SAMPLE_NAME);
            }
        }
        /// <summary>
        /// Einbinden des Projektbezeichnung des Temperaturloggers
        /// </summary>
        public string SampleTitle
        {
            get { return msSampleTitle; }
            set
            {
                msSampleTitle = value;
                int len = Math.Min((msSampleTitle).Length, 32);
                SetWriteBuffer(msSampleTitle.Substring(0, len), SAMPLE_TITLE);
                if (msSampleTitle.Length > 32)
                    SetWriteBuffer(msSampleTitle.Substring(32), SAMPLE_TITLE + 1);
                else
                    SetWriteBuffer(string.Empty, SAMPLE_TITLE + 1);
            }
        }
        /// <summary>
        /// Methode für den USB-Schlüssel des Temperaturloggers
        /// </summary>
        public string AdapterCode { get { return msAdapterPW; } }
        /// <summary>
        /// Einbinden des Chargenbezeichnung des Temperaturloggers
        /// </summary>
        public string SampleNumber
        {
            get { return msSampleNumber; }
            set
            {
                msSampleNumber = value;
                SetWriteBuffer(msSampleNumber, SAMPLE_NUMBER);
            }
        }
		/// <summary>
		/// Einbinden der Kontakt Email Adresse des Temperaturloggers
		/// </summary>
        public string Email
        {
			get {return msEmail;}
            set
            {
                msEmail = value;
                SetWriteBuffer(msEmail, EMAIL);
                RefreshMemory(false);
            }
        }
        /// <summary>
        /// Festlegung des Messintervalles im Sekunden bzw. 32k-Bereich
        /// </summary>
        public int SampleRate
        {
            // The raw 16-bit rate is in seconds when EHSS is set and in minutes otherwise. The
            // getter returns seconds, while the setter writes the raw value.
            get { return (mabytMemoryMap[518] + mabytMemoryMap[519] * 256)*(EHSS ? 1:60); }
            set { 
                if(bOffline)
                {
                    mabytMemoryMap[518] = (byte)(value % 256);
                    mabytMemoryMap[519] = (byte)(value / 256);
                } 
                else 
                    WriteMem(value, 518);
            }
        }
        /// <summary>
        /// Setzen des unteren Temperaturlogger-Alarmwertes in C.
        /// </summary>
        /// <remarks>
        /// Chiptyp muss bekannt sein!!
        /// Errechnung der ALARM Grenzwerte im Bereich des DS1923 Thermometers
        /// Formelumrechnung nach Datenblatt DS1923
        /// </remarks>
		public double TempLowAlrm
		{
            get
            {
                switch (mbytTypDS1922)
                {
                    // The alarm byte uses the same half-degree encoding as samples. For example,
                    // 20 °C on a DS1922L is stored as 20 * 2 + 82, which is 122.
                    case DS1922L: { return (mabytMemoryMap[520] - 82) / 2.0f; }
                    case DS1922T: { return (mabytMemoryMap[520] - 2) / 2.0f; }
                    case DS1922E: { return (mabytMemoryMap[520] + 28) / 2.0f; }
                    // Types without a formula report 255 and ignore writes.
                    default: { return 255; }
                }
            }
            set
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: { WriteMem((int)(value * 2.0f + 82), 520); break; }
                    case DS1922T: { WriteMem((int)(value * 2.0f + 2), 520); break; }
                    case DS1922E: { WriteMem((int)(value * 2.0f - 28), 520); break; }
                }
            }
		}
        /// <summary>
        /// Setzen des oberen Temperaturlogger-Alarmwertes in C.
        /// </summary>
        /// <remarks>
        /// Chiptyp muss bekannt sein!!
        /// Errechnung der ALARM Grenzwerte im Bereich des DS1923 Thermometers
        /// Formelumrechnung nach Datenblatt DS1923
        /// </remarks>
		public double TempHighAlrm
		{
            get
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: { return (mabytMemoryMap[521] - 82) / 2.0f; }
                    case DS1922T: { return (mabytMemoryMap[521] - 2) / 2.0f; }
                    case DS1922E: { return (mabytMemoryMap[521] + 28) / 2.0f; }
                    default: { return 255; }
                }

            }
            set
            {
                switch (mbytTypDS1922)
                {
                    case DS1922L: { WriteMem((int)(value * 2.0f + 82), 521); break; }
                    case DS1922T: { WriteMem((int)(value * 2.0f + 2), 521); break; }
                    case DS1922E: { WriteMem((int)(value * 2.0f - 28), 521); break; }
                }
            }
		}
		/// <summary>
		/// Die Mission erst mit einem Temperaturalarm beginnen (SUTA, Start Upon Temperature Alarm)
		/// </summary>
		public bool SUTA
		{
			get {return ((mabytMemoryMap[531] & 0x20) != 0);}
			set {WriteMem(BitMatch(531, 5, value), 531);}
		}
		/// <summary>
		/// Alarm bei niedrieger Tempeartur auslösen
		/// </summary>
		public bool ETLA
		{
			get{ return ((mabytMemoryMap[528] & 0x01) != 0) ;}
			set{ WriteMem(BitMatch(528, 0, value), 528);}
		}
		/// <summary>
		/// Alarm bei hoher Tempeartur auslösen
		/// </summary>
		public bool ETHA
		{
			get{ return ((mabytMemoryMap[528] & 0x02) != 0) ;}
			set{ WriteMem(BitMatch(528, 1, value), 528);}
		}
        /// <summary>
        /// Einbinden der MKT-Alarmgrenzen und Festlegung der Messintervalle
        /// </summary>
        public double[] MKTAlarms
        {
            get { 
                try
                {
                    double[] alarms = new double[3];
                    // Three floats are stored at 192, 196 and 200. Only the first two are
                    // range-checked and set to NaN when invalid.
                    alarms[0] = BitConverter.ToSingle(mabytMemoryMap,192);
                    alarms[1] = BitConverter.ToSingle(mabytMemoryMap, 196);
                    alarms[2] = BitConverter.ToSingle(mabytMemoryMap, 200);
                    if (double.IsNaN(alarms[0]) || alarms[0] > 1000 || alarms[0] < -1000)alarms[0]=double.NaN;
                    if (double.IsNaN(alarms[1]) || alarms[1] > 1000 || alarms[1] < -1000) alarms[1] = double.NaN;
                    return alarms; 
                }
                catch { }
                return null;
            }
            set
            {
                for (int i = 0; i < 3; i++)
                {
                    try { BitConverter.GetBytes((float)value[i]).CopyTo(mabytScratchBuffer, 192 + i * 4); }
                    catch { BitConverter.GetBytes(float.NaN).CopyTo(mabytScratchBuffer, 192 + i * 4); }
                }
                mabPage[MKT_ALARMS] = true;
                ApplyChanges();
            }
        }

		/// <summary>
        /// Überprüft das "Sensor unter Alarmschwelle" Bit(TLF) in der Speicherkarte
		/// </summary>
		public bool TLF
		{
			get{return ((mabytMemoryMap[532] & 0x01) != 0);}
			set{WriteMem(BitMatch(532, 0, value), 532);}
		}
        /// <summary>
        /// Überprüft das "Sensor über Alarmschwelle" Bit(THF) in der Speicherkarte
        /// </summary>
		public bool THF
		{
			get{return ((mabytMemoryMap[532] & 0x02) != 0);}
			set{WriteMem(BitMatch(532, 1, value), 532);}
		}
        /// <summary>
        /// Überprüft den Batteriestatus based on results of a measurement just made
        /// </summary>
		public bool BOR
		{
			get{return ((mabytMemoryMap[532] & 0x80) != 0);}
		}
        /// <summary>
        /// Überprüft das "Write to flash failed" Bit (WFTA) in der Speicherkarte
        /// </summary>
        public bool WFTA
        {
			get{return ((mabytMemoryMap[533] & 0x10) != 0);}
        }
        /// <summary>
        /// Umstellung auf Passwort für lesen (RD) und/oder schreiben (WR)
        /// </summary>
        public bool PWEnable
        {
            get { return mabytMemoryMap[551] == 0xAA; }
            set
            {
                // 0xAA at 551 enables password checking. The stored passwords go to 552..567 in
                // page 17, which is written directly without ApplyChanges.
                mabytScratchBuffer[551] = value ? (byte)0xAA : (byte)0x00;
                Array.Copy(mabytPasswordRD, 0, mabytScratchBuffer, 552, 8);
				Array.Copy(mabytPasswordWR, 0, mabytScratchBuffer, 560, 8);
				WriteMem(mabytScratchBuffer, 17);
            }
        }
        #region Statics and Converter
        #region Statics
        /// <summary>
        /// Testet den Adapter auf zulässige Adapter-iButton-IDs
        /// </summary>
        /// <param name="AdapterROM_Id"></param>
        /// <returns></returns>
        public static bool AdapterPWTest(byte[] AdapterROM_Id, string[] sKeys)
        {
            // The adapter ID is compared as its 5-bit code against every key, and an exact string
            // match is required.
            string id5bit = Convert5Bit(AdapterROM_Id);
            try
            {
                AdapterId adaId = new AdapterId(AdapterROM_Id);
                
                for (int i = 0; i < sKeys.Length; i++)
                    if (id5bit == sKeys[i])return true;
            }
            catch { }
            return false;
        }

        public static string Convert5Bit(byte[] abytID)
        {
            // This table holds 32 characters, one for each 5-bit value.
            string Map = "QRSTUVWXY123456789ABCDEFGHJKLMNP";
            string code = "";
            //64 Bit Unique  ID ist gleich 13 5bit-Messungen
            ulong n = 0;
            // The bit pattern is XORed over the whole 64-bit value before encoding, so the same ID
            // always maps to the same code.
            ulong Mask = 0x1324354657587980;
            //Byte array in ulong Value konvertieren
            for (int i = 0; i < abytID.Length;i++)
                 n = (n << 8) + abytID[i];
            //5-Bit weise modifizieren
            n ^= Mask;
            //Konvertierung 
            for (int j = 0; j < abytID.Length * 8 / 5; j++)
 	        {
		        // This takes 5-bit group j from the low end of the masked value, so the string
		        // starts with the least significant group. An 8-byte ID gives 64 * 8 / 5
		        // truncated, or 12 characters; the top 4 bits are not used.
		        int ifak_nr = (int)((0x001FL << j*5 & (long)n) >> j*5);
		        code += Map.Substring(ifak_nr,1);
 	        }
            return code;
            
        }
        #endregion
        private void SetWriteBuffer(string strOut, int iPage)
        {
            try
            {

                // An empty string is written as a single space. GetString stops at the first zero,
                // so a space keeps the field readable as non-empty.
                if (strOut.Length == 0)
                    strOut = " ";
                if (strOut.Length > 32)
                    strOut.Substring(0,32);
                int iAdr = iPage * 32;
                // Each character is stored as its low byte, and a zero is written after it as a
                // terminator. A string that fills all 32 bytes has no terminator, and GetString
                // then stops at the page end.
                foreach (char c in strOut)
                {
                    mabytScratchBuffer[iAdr++] = (byte)c;
                    // The page bound stops the copy at 32 characters, whatever the length of
                    // strOut.
                    if (iAdr >= (iPage + 1) * 32) break;
                    mabytScratchBuffer[iAdr] = 0x00;
                }
                mabPage[iPage] = true;
                ApplyChanges();
            }
            catch (Exception ex)
            {
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\tSetWriteBuffer " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
                throw;
            }

        }

        private byte BCD(int intValue)
        {
            // Wert 0..99 in ein gepacktes BCD-Byte wandeln
            return (byte)((((intValue) / 10) << 4) + (intValue - (((intValue) / 10) * 10)));
        }
        private byte hBCD(byte Coded) // BCD-Byte in Bytewert zum Anzeigen wandeln
        {
            return (byte)((Coded & 0xF0) >> 4);
        }
        private byte hBCD(byte Coded, byte Mask) // BCD-Byte in Bytewert zum Anzeigen wandeln
        {
            return (byte)((Coded & 0xF0 & Mask) >> 4);
        }
        private byte lBCD(byte Coded) // BCD-Byte in Bytewert zum Anzeigen wandeln
        {
            return (byte)(Coded & 0xF);
        }
        private byte lBCD(byte Coded, byte Mask) // BCD-Byte in Bytewert zum Anzeigen wandeln
        {
            return (byte)(Coded & 0xF & Mask);
        }
        /// <summary>
        /// StationClock-Time in DateTime variable überführen
        /// </summary>
        /// <param name="LowMemAdr">Speicheradresse des BCD-Codierten Timestamps</param>
        /// <returns></returns>
        internal DateTime GetTime(int LowMemAdr)
        {
            int[] Time = new int[6];
            // Only the real-time clock at 512 is refreshed first. Other timestamps are decoded
            // from whatever the memory map currently holds.
            if (LowMemAdr == 512) RefreshMemory(true);
            int index = 0;
            Time[0] = (hBCD(mabytMemoryMap[LowMemAdr + index]) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]);//Sekunden
            Time[1] = (hBCD(mabytMemoryMap[LowMemAdr + index]) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]);//Minuten
            // Masking with 0x30 drops the 12/24-hour and AM/PM flag bits from the tens-of-hours
            // nibble, so only the 24-hour value is decoded.
            Time[2] = (hBCD(mabytMemoryMap[LowMemAdr + index], 0x30) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]);//Stunden im 24Std-Format
            Time[3] = (hBCD(mabytMemoryMap[LowMemAdr + index]) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]);//Tag
            // Masking with 0x10 keeps only the month tens digit, so the century bit in the high
            // nibble is ignored.
            Time[4] = (hBCD(mabytMemoryMap[LowMemAdr + index], 0x10) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]);//Monat
            Time[5] = (hBCD(mabytMemoryMap[LowMemAdr + index]) * 10) + lBCD(mabytMemoryMap[LowMemAdr + index++]) + 2000;//Jahr
            DateTime MStampDateTime = DateTime.MaxValue;
            try
            {
                // The result defaults to DateTime.MaxValue when the day or any other field is not
                // a valid date. StatusMsg relies on this by testing for a year after 3000 to
                // detect a mission that has not started yet.
                if (Time[3] < 32)
                    MStampDateTime = new DateTime(Time[5], Time[4], Time[3], Time[2], Time[1], Time[0]);

            }
            catch (ArgumentOutOfRangeException)
            {
                //Problem vor allem beim starten der Messung, ungültige Zeit von Chip wird angezeigt!!!
                //kein Tracing erforderlich!!!
            }


            catch (Exception ex)
            {
                string s = DateTime.Now.ToString() + "\tContainer41: RTC Conversation thows: " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, s);
            }
            return MStampDateTime;
        }

        #region Sensor-Communication
        private bool ReadMemPage(int Page, int PageCount)
        {
            // Page: Startpage
            // PageCount: Anzahl der folgenden Pages
            int Start = 0;
            bool CRC_16_Failure = false;
            byte[] scrBuffer = new byte[35], readbuff = new byte[54];

            // The static flag acts as a re-entrancy guard shared by all instances, because
            // Application.DoEvents in ActualTemperature can re-enter while a read is running. A
            // blocked call returns false and leaves the memory map unchanged.
            if (bRunningReadMemPage | PageCount < 0)
                return false;
            int StopPage = Page + PageCount;
            // Pages run 0..383, which is 384 pages of 32 bytes, matching the 12k memory map. The
            // end page is checked separately because the loop below includes StopPage.
            if (Page > 383) //12k Speicher
                throw new ArgumentOutOfRangeException("Page", Page, "Page>383");
            if (StopPage > 383)//12k Speicher
                throw new ArgumentOutOfRangeException("Page+PageCount > 383");

            bRunningReadMemPage = true;
            bReadErrors = false;
            int Failcount = 0;// Beim letzten Mal waren die CRC's falsch!

        Begin:
            try
            {


                // When bOffline is set, no 1-Wire traffic happens at all and the memory map is used
                // exactly as it is.
                if (bOffline)
                    return true;
                try
                {
                    if (mAdapter == null) throw new ArgumentNullException("No iButton-Adapter");
                    Array.Copy(mabytAdress, 0, readbuff, 1, 8);

                    mAdapter.BeginExclusive(true);
                    OWResetResult reset=OWResetResult.RESET_PRESENCE;
                    try { mAdapter.Speed = OWSpeed.REGULAR; reset = mAdapter.Reset(); }
                    catch (AdapterException ex)
                    {
                        if (ex.Message == "Port in use")
                        {
                            throw new iButtonException(iButtonError.Port_in_use, ex.Message);

                        }
                        GetAdapter();
                        mAdapter.BeginExclusive(true);
                        mAdapter.Speed = OWSpeed.REGULAR;


                    }
                    if (reset != OWResetResult.RESET_PRESENCE)
                    {
                        string sOut = "";
                        switch (reset)
                        {
                            case OWResetResult.RESET_NOPRESENCE:// no Presenc-detect pulse
                                sOut = "OWResetResult.RESET_NOPRESENCE";
                                break;
                            case OWResetResult.RESET_ALARM://slaves but alarm
                                sOut = "OWResetResult.RESET_ALARM";
                                break;
                            case OWResetResult.RESET_SHORT://shorted condition
                                sOut = "OWResetResult.RESET_SHORT";
                                break;
                        }
                        DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:" + sOut, null);

                    }
                    //Overdrive-Mode, falls  verfügbar
                    if (PageCount>2 && mAdapter.CanOverdrive)
                    {
                        readbuff[0] = OVERDRIVE_MATCH_ROM;
                        mAdapter.DataBlock(readbuff, 0, 1);
                        mAdapter.Speed = OWSpeed.OVERDRIVE;
                        mAdapter.DataBlock(readbuff, 1, 9);       // iButtonadresse and pw
                        mAdapter.Reset();
                    }
                    readbuff[0] = MATCH_ROM;


                }
                catch (iButtonException ex) { throw new iButtonException(ex.ErrCode, ex.Message); }
                catch (Exception ex) { DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:Speed: " + ex.Message, ex); }

                finally 
                {
                    mAdapter.EndExclusive();
                }
                try
                {

                    // read Memory
                    readbuff[9] = READ_MEM;
                    // The 16-bit target address is the page number times 32, sent low byte first.
                    // For page 128 that is 4096, sent as 0x00 then 0x10.
                    readbuff[10] = BitConverter.GetBytes(Page * 32)[0];
                    readbuff[11] = BitConverter.GetBytes(Page * 32)[1];
                    Array.Copy(mabytPasswordRD, 0, readbuff, 12, 8);
                    // Bytes 20..53 are 0xFF so the adapter clocks in 32 data bytes plus the 2 CRC
                    // bytes, while the 8 read-password bytes at 12..19 are sent out.
                    for (int i = 20; i < 54; i++)
                        readbuff[i] = 0xff;
                    mAdapter.DataBlock(readbuff, 0, readbuff.Length);

                }
                catch (Exception ex)
                {
                    DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:READ_MEM: " + ex.Message, ex);
                    DebugHandle(System.DateTime.Now.ToString() + '\t' + ex.StackTrace, ex);
                }
                try
                {

                    //CRC-Check (scrBuffer=Adress;RW; Data)
                    scrBuffer = new byte[35];
                    Array.Copy(readbuff, 9, scrBuffer, 0, 3);
                    Array.Copy(readbuff, 20, scrBuffer, 3, 32);
                    // The device appends an inverted CRC16, low byte first, over the command byte,
                    // two address bytes and the 32 data bytes; the password bytes are not part of
                    // it, which is why scrBuffer is assembled from readbuff[9..11] and
                    // readbuff[20..51].
                    if (readbuff[53] * 256 + readbuff[52] != (ushort)((CRC16.compute(scrBuffer)) ^ 0xffff))
                    {
                        // Up to four mismatches restart the whole transfer at the same page after
                        // a 100 ms pause. On the fifth, the page is copied anyway and
                        // CRC_16_Failure is set, so the caller gets a ReadError without an inner
                        // exception.
                        if (Failcount++ > 3)
                        {
                            // A page that reads back as all 0xFF usually means the device did not
                            // answer the read password, so the log names the password rather than
                            // the battery.
                            if (readbuff[20] == 0xff && readbuff[21] == 0xff)
                            {
                                DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage(" + Page.ToString() + "): Count>3 (Passowrd Ok?)", null);
                            }
                            else
                            {
                                DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage(" + Page.ToString() + "): Count>3 (Battery ok?)", null);
                            }
                            CRC_16_Failure = true;
                            Failcount = 0;
                        }
                        else
                        {
                            //Warten um den Adapter nicht zu würgen.
                            Thread.Sleep(100);
                            goto Begin;
                        }
                    }
                    Array.Copy(readbuff, 20, mabytMemoryMap, 32 * Page, 32);
                }
                catch (Exception ex)
                {
                     DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:READ_MEM: " + ex.Message,ex);
                    DebugHandle(System.DateTime.Now.ToString() + '\t' +ex.StackTrace,ex);
                }
                // After the first page the device keeps streaming. Every further page is 32 data
                // bytes plus a 2-byte inverted CRC over those 32 bytes only, read by clocking out
                // 34 bytes of 0xFF.
                Start = Page + 1;
                
                // StopPage is Page + PageCount, so PageCount + 1 pages are read in total. For
                // example, ReadMemPage(16, 2) fills pages 16, 17 and 18.
                for (; Start <= StopPage; Start++)
                {
                    try
                    {
                        for (int i = 0; i < 34; i++)
                            readbuff[i] = 0xff;
                        mAdapter.DataBlock(readbuff, 0, 34);
                    }
                    catch (Exception ex)
                    {
                        DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:READ_MEM(" + Page.ToString() + "): " + ex.Message,ex);
                        DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage:" + ex.StackTrace,ex);
                    }
                    // On a CRC mismatch the read restarts with a full reset and match at the
                    // failing page, so the pages already read are not fetched again. The failing
                    // page is then the first page, whose retries Failcount bounds, so each restart
                    // gets at least one page further.
                    if (readbuff[33] * 256 + readbuff[32] != (ushort)((CRC16.compute(readbuff, 0, 32)) ^ 0xffff))
                    { 
                        Page = Start;
                        Thread.Sleep(250);
                            goto Begin;
                    }
                    Array.Copy(readbuff, 0, mabytMemoryMap, 32 * Start, 32);

                }
                try
                {
                    mAdapter.Speed = OWSpeed.REGULAR;
                    mAdapter.Reset();
                    mAdapter.EndExclusive();
                }
                catch (Exception ex)
                {
                     DebugHandle(System.DateTime.Now.ToString() + "\tReadMemPage(" + Start.ToString() + "): " + ex.Message,ex);
                }
            }
            catch (iButtonException ex) { bRunningReadMemPage = false; throw new iButtonException(ex.ErrCode, ex.Message); }
            catch { }
            // The flag is also cleared after a swallowed exception or before an iButtonException
            // is rethrown, so a failed read does not block later reads. It is not cleared on the
            // bOffline early return.
            bRunningReadMemPage = false;

            if (bReadErrors)
            {
                if (CRC_16_Failure) throw new iButtonException(iButtonError.ReadError, RM.Msg(RM.Text.MReadError), null);
                else throw new iButtonException(iButtonError.ReadError, RM.Msg(RM.Text.MReadError), mEx);
            }
            return true;
        }

        private bool SendCommand(byte Command)
        {
            if (bRunningReadMemPage)
                return false;
            byte[] iBuffer = new byte[26];
            int len = 0;
            try
            {
                //Passwort für Kommando aufzurufen
                Array.Copy(mabytAdress, 0, iBuffer, 1, 8);
                iBuffer[9] = Command;

                switch (Command)
                {
                    // A forced conversion needs only the 10 command bytes plus one trailing 0xFF.
                    // The protected commands add read and write passwords for 26 bytes in total.
                    case FORCED_CONVERSION: len = 11; break;
                    case STOP_MISSION:
                    case MEMORY_CLEAR:
                    case START_MISSION:
                        len = 26;
                        Array.Copy(mabytPasswordRD, 0, iBuffer, 10, 8);
                        Array.Copy(mabytPasswordWR, 0, iBuffer, 18, 8);
                        break;
                }
                // A command not in this list leaves len at 0, and the index -1 then throws, which
                // is caught and only logged.
                iBuffer[len - 1] = 0xFF;

                mAdapter.BeginExclusive(true);
                mAdapter.Speed = OWSpeed.REGULAR;
                mAdapter.Reset();

            }
            catch (Exception ex)
            {
                DebugHandle(System.DateTime.Now.ToString() + "\tSEMD_COMMAND:WRITE_SCRATCH_PAD " + ex.Message, ex);
            }
            try
            {

				if (mAdapter.CanOverdrive)
				{
                    iBuffer[0] = OVERDRIVE_MATCH_ROM;
                    mAdapter.DataBlock(iBuffer, 0, 1);
                    mAdapter.Speed = OWSpeed.OVERDRIVE;
                    mAdapter.DataBlock(iBuffer, 1, 9);       // iButtonadresse and pw
                    mAdapter.Reset();
                }
                iBuffer[0] = MATCH_ROM; mAdapter.DataBlock(iBuffer, 0, len); mAdapter.Speed = OWSpeed.REGULAR;
                    mAdapter.Reset(); mAdapter.EndExclusive();
            }
            catch (Exception ex)
            {
                DebugHandle(System.DateTime.Now.ToString() + "\tREAD_MEM:WRITE_SCRATCH_PAD " + ex.Message, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This is a read-modify-write on one page. The page is re-read, copied into the scratch
        /// buffer, the byte or bytes are patched, and then the whole 32-byte page is written.
        /// </summary>
        private void WriteMem(int Data, int Adr)
        {
            int PageAdr = Adr / 32 * 32;			
            // Kopie des Speichers des iButton's holen & abspeichern.
            ReadMemPage(Adr / 32, 1);
            Array.Copy(mabytMemoryMap, PageAdr, mabytScratchBuffer, PageAdr, 32); 

            // Schreiben des Wertes in den Scratch-Puffer
            mabytScratchBuffer[Adr] = BitConverter.GetBytes(Data)[0];
            // Address 0x206 (518, the sample rate) takes two bytes little-endian, and 0x216 (534,
            // the start delay) takes three. Every other address takes only the low byte of Data.
            switch (Adr)
            {
                case 0x206: mabytScratchBuffer[Adr + 1] = BitConverter.GetBytes(Data)[1];break;
                case 0x216: 
                    mabytScratchBuffer[Adr + 1] = BitConverter.GetBytes(Data)[1]; 
                    mabytScratchBuffer[Adr + 2] = BitConverter.GetBytes(Data)[2];
                    break;
            }
            if (!bOffline)WriteMem(mabytScratchBuffer, Adr / 32);

            
        }
        /// <summary>
        /// DataBlock is indexed by absolute address, 32 * Page, not from zero. Callers therefore
        /// pass the full scratch buffer or a buffer of the same layout.
        /// </summary>
        private void WriteMem(byte[] DataBlock, int Page)
        {
            byte[] buffer = new byte[46];
            int cnt=0;
        // The sequence is: write the scratchpad, read it back and compare, then copy it with the
        // write password and check the status. Both a status error and a data mismatch jump back
        // here.
        Beginn:
            //ROM-Adresse des iButtons
            for (int i = 1; i <= mabytAdress.Length; i++)
				buffer[i] = mabytAdress[i - 1];
			// Writescratchpad-Kommandobytes:
            buffer[0] = MATCH_ROM;	// Sendstart
            buffer[9] = WRITE_SCRATCH_PAD;	// Kommando: Writescratchpad
            buffer[10] = BitConverter.GetBytes(Page * 32)[0];	// LowByte der Adress
            buffer[11] = BitConverter.GetBytes(Page * 32)[1];	// HighByte der Adress
			Array.Copy(DataBlock, 32 * Page, buffer, 12, 32);
            try { mAdapter.Reset(); }
            catch (Exception ex)
            {
                if(ex.Message.IndexOf("Port")>-1)
                {
                    mAdapter = AccessProvider.GetAdapter("{DS9490}", msPort);
                    try
                    {
                        mAdapter.Reset();
                    }
                    catch 
                    {
                        string sOut = DateTime.Now.ToString() + "\tREAD_MEM:Reset " + ex.Message;
                        Tracing.Write(TracingLevel.ERROR, sOut);
                    }

                }
                else
                {
                    string sOut1 = DateTime.Now.ToString() + "\tREAD_MEM:Reset " + ex.Message;
                    Tracing.Write(TracingLevel.ERROR, sOut1);
                }
            }
            try  { mAdapter.DataBlock(buffer, 0, buffer.Length); }
			catch (Exception ex)
			{
                string sOut = DateTime.Now.ToString() + "\tREAD_MEM:DataBlock " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
			}

            // Kontrolle des Scratchpad
            // Ist es ungleich den Daten, löscht Master nochmal und probiert erneut den Speicher zu beschreiben
            buffer[9] = READ_SCRATCH_PAD;	// Kommando Readscratchpad
            for (int i = 12; i < buffer.Length; i++)
                buffer[i] = 0xFF;
			try	
			{
				mAdapter.Reset();
				mAdapter.DataBlock(buffer, 0, buffer.Length - 1);

			}
			catch (Exception ex)
			{
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\tREAD_MEM:READ_SCRATCH_PAD " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
			}
            // Bit 7 (AA) and bit 5 (PF) of the status byte after a write-scratchpad mean address
            // or parity trouble. After five tries the matching exception is thrown; before that
            // the write is retried after 250 ms.
            if ((buffer[12] & 0xA0) != 0)
            {
                //Bitmap 
                //A1 bzw A1A=Adressfehler
                //P1 bzw P1F=Sendeparitätsfehler
                cnt++;
                if (cnt > 4)
                {
                    if ((buffer[12] & 0x80) != 0)
                    {
                        throw new iButtonException(iButtonError.Write_ScratchPad_AA, "Write to ScratchPad failed (AA=1 after WRITE_SCRATCH_PAD)");
                    }
                    else
                    {
                        if ((buffer[12] & 0x20) != 0)
                        {
                            throw new iButtonException(iButtonError.Write_ScratchPad_PF1, "Write to ScratchPad failed (PF=1 after WRITE_SCRATCH_PAD)");
                        }

                    }
                }
                Thread.Sleep(250);

                // Go back to the Begining and retry
                goto Beginn;
            }

            // Prüfe, ob die Daten im Adapterspeicher identisch mit den Gewünschten sind!
            // A mismatch counts as a failed try as well; after five the write fails.
            for (int i = 0; i < 32; i++)
                if (buffer[i + 13] != DataBlock[i+32*Page])
                {
                    if (++cnt > 4)
                        throw new iButtonException(iButtonError.Write_ScratchPad_PF1, "Write to ScratchPad failed (data read back differs)");
                    goto Beginn;
                }

            // COPY_SCRATCH_PAD
            buffer[9] = COPY_SCRATCH_PAD;	// Kommando COPY_SCRATCH_PAD	
            //Auth Code
            for (int i = 0; i < 8; i++)
                buffer[13 + i] = mabytPasswordWR[i];


            try
            {
                mAdapter.Reset();
                mAdapter.DataBlock(buffer, 0, 21);

            }
            catch (Exception ex)
            {
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\tREAD_MEM:READ_SCRATCH_PAD " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
            }

            // 0xAA - Statusbyte auslesen (0xFF= keine Meldung)
            buffer[9] = READ_SCRATCH_PAD;  // 'read scratchpad'-Kommando
            buffer[10] = 0xFF; buffer[11] = 0xFF; buffer[12] = 0xFF;

            try
            {
                mAdapter.Reset();
                mAdapter.DataBlock(buffer, 0, 13);

            }
            catch (Exception ex)
            {
                string sOut = DateTime.Now.ToString() + '\t' + DateTime.Now.ToString() + "\tREAD_MEM:READ_SCRATCH_PAD after Writing ScratchPad " + ex.Message;
                Tracing.Write(TracingLevel.ERROR, sOut);
            }

            // falsches Passwort werfen, falls PVC und PWC = 0
            if ((buffer[12] & 0xA0) == 0)
            {
                throw new Exception("Password failed");
            }

            // The page is re-read so the memory map reflects what the device actually stored.
            ReadMemPage(Page,1); 
        }
        /// <summary>
        /// This returns the new byte value and writes nothing. Callers pass it to WriteMem(int,
        /// int), so every other bit of the register comes from the last read of the memory map.
        /// </summary>
        private byte BitMatch(int Adr, int Bit, bool Set)
        {
            byte Data;
            int iControl = 0x01;
            iControl <<= Bit;

            // Bit in Speicherkarte nachsehen und zu ändernden Wert holen
            Data = mabytMemoryMap[Adr];

            if (Set)// soll Bit gesetzt werden?
				Data = (byte)(Data | iControl);
            else // oder auf Masse?
            {
                iControl = ~iControl;
				Data = (byte)(Data & iControl);
            }
            return Data;

        }
		private void BitScratchBuffer(int Adr, int Bit, bool Set)
		{
			int iControl = 0x01;
			iControl <<= Bit;
			// 0xFF is treated as meaning the scratch byte was never filled, so the current memory
			// value is taken as the base before the bit is changed.
			if (mabytScratchBuffer[Adr] == 0xFF)mabytScratchBuffer[Adr] = mabytMemoryMap[Adr]; 
			if (Set)
				mabytScratchBuffer[Adr] = (byte)(mabytScratchBuffer[Adr] | iControl);
			else
			{
				iControl = ~iControl;
				mabytScratchBuffer[Adr] = (byte)(mabytScratchBuffer[Adr] & (byte)iControl);

			}
		}
        private void DebugHandle(string sOut, Exception Ex)
        {
            Tracing.Write(TracingLevel.ERROR, sOut, Ex);
            mEx = Ex;
            bReadErrors = true;

        }
        
        #endregion Sensor-Communication

        #region Allgemeine Methoden
        /// <summary>
        /// This reads one 32-byte page as single-byte characters up to the first zero byte or the
        /// end of the page.
        /// </summary>
        private string GetString(byte Page)
        {
            //AS-Strings
            string strTemp = "";
            for (int i = Page * 32; i < (Page + 1) * 32; i++)
            {
                //End of String (NULL)
                if (mabytMemoryMap[i] == 0)
                    break;
                strTemp += ((char)mabytMemoryMap[i]).ToString();
            }
            return strTemp;
        }
        #endregion

        #endregion Statics and Converter
        #endregion Methods
    }
}
