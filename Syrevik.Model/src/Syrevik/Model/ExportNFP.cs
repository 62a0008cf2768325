/*
 * Logs a user into a web forum with saved or prompted credentials, then copies the displayed cycle
 * and its days into the forum's Kurvenreich chart by posting forms. Kurvenreich drives the flow:
 * it posts the login, reads the chart's cycle table to find a matching cycle id, and posts the
 * cycle form built by getZyklusParameters. It then builds each measured day's form with
 * getTagParameters and posts it. GetWebSite sends all of these requests, using the shared
 * postParameters dictionary as the body of each POST. Its cookie container persists across calls,
 * so the login session carries into the later requests.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Data;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace Syrevik.Model
{
    /// <summary>
    /// Pairs a tree node collection with an XML node, both set once by the constructor.
    /// </summary>
    class READSTACK
    {
        internal TreeNodeCollection node;
        internal XmlNode XmlNodeValue;
        internal READSTACK(TreeNodeCollection node, XmlNode xmln)
        {
            this.XmlNodeValue = xmln;
            this.node = node;
        }
    }
    /// <summary>
    /// Holds the state of one export run: cookies, form fields, the cycle table read from the site
    /// and the resolved cycle id. colCyclus is filled with Add and never cleared, so a second
    /// Kurvenreich call on the same instance throws on the repeated keys.
    /// </summary>
    public class ExportNFP
    {
        /// <summary>
        /// Form fields for the next POST. GetWebSite serializes whatever this holds, so it must be
        /// refilled right before each POST.
        /// </summary>
        private Dictionary<string, string> postParameters;
        // The forum's address (ending in "/") is the setting NfpForumUrl in Syrevik.exe.config.
        private static readonly string URL_Forum = System.Configuration.ConfigurationManager.AppSettings["NfpForumUrl"];
        /// <summary>
        /// Built by plain concatenation, so the configured forum address must end with "/" for
        /// these paths to resolve.
        /// </summary>
        private static readonly string URL_Login = URL_Forum + "ucp.php?mode=login";
        private static readonly string URL_Kurvenreich = URL_Forum + "kurvenreich/index.html";
        /// <summary>
        /// Body of the last response; later steps search it for "zyklusid" links.
        /// </summary>
        private string pageContents;
        /// <summary>
        /// Created on the first GetWebSite call and kept for the instance's lifetime, carrying the
        /// login session cookies.
        /// </summary>
        private CookieContainer cookies;
        /// <summary>
        /// Maps the cycle label text plus the start date text, both read from the site's overview
        /// table, to the site's cycle id string.
        /// </summary>
        private Dictionary<string, string> colCyclus = new Dictionary<string, string>();
        /// <summary>
        /// Zero means no cycle id is known yet.
        /// </summary>
        private int zyklusId;
        /// <summary>
        /// Cycle details from Data.CyclDetailsGet, indexed by Data.CyclDetail values and read by
        /// getZyklusParameters as well.
        /// </summary>
        private object[] zyklusData;

        #region NFP KurvenReich
        /// <summary>
        /// Logs in to the NFP forum and transfers the displayed cycle
        /// and its days to the Kurvenreich chart.
        /// </summary>
        public void Kurvenreich()
        {
            // Any failure in the login step shows an error and aborts the whole export.
            try
            {
                // Credentials are stored as Base64 text; the default Encode("none") decodes to
                // "none", which marks that no login is saved.
                string sName = Decode(Syrevik.Model.Reg.GetValue(Reg.RegKurvenreichLogin, Encode("none")));
                string sPW = Decode(Syrevik.Model.Reg.GetValue(Reg.RegKurvenreichPassword, Encode("none")));
                // Without saved credentials the user is asked; cancelling the dialog returns
                // before any request is sent.
                if (sName == "none")
                {
                    FrmLogin frm = new FrmLogin();
                    if (frm.ShowDialog() != DialogResult.OK) return;
                    // Credentials are only written to the registry when the box is ticked;
                    // otherwise they serve this run alone.
                    if (frm.chkSave.Checked)
                    {
                        Syrevik.Model.Reg.SetValue(Reg.RegKurvenreichLogin, Encode(frm.txtName.Text));
                        Syrevik.Model.Reg.SetValue(Reg.RegKurvenreichPassword, Encode(frm.txtPW.Text));
                    }
                    sName = frm.txtName.Text;
                    sPW = frm.txtPW.Text;
                }
                // Login form fields; "login" carries the submit button's label.
                postParameters = new Dictionary<string, string>();
                postParameters.Add("username", sName);
                postParameters.Add("password", sPW);
                postParameters.Add("autologin", "on");
                postParameters.Add("redirect", "index.php");
                postParameters.Add("login", "Anmelden");
                // Only an exception stops the run here; the returned page is not examined, so the
                // login result first shows up in the later requests.
                pageContents = GetWebSite(URL_Login, "POST");
            }
            catch (Exception ex)
            {
                Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.ERROR, "NFP-Login", ex);
                MessageBox.Show("Fehler: Anmeldung beim NFP-Forum fehlgeschlagen. Daten werden nicht eingetragen\n" + ex.Message, "TalvoVik Syrevik NFP-Input Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Failures while looking up and posting the cycle are only traced. The run still
            // reaches the id check below.
            try
            {
                zyklusData = Data.CyclDetailsGet(Syrevik.Utils.Globals.iZyklusDisplayed);
                DateTime d1 = (DateTime)zyklusData[(int)Data.CyclDetail.DateStart];
                string sDate = d1.ToString("yyyy-MM-dd");
                pageContents = GetWebSite(URL_Kurvenreich, "GET");
                // The overview table is parsed only when the page holds cycle links at all.
                if (pageContents.Contains("zyklusid"))
                {
                    // Element [1] is everything after the overview heading; if the heading is
                    // missing, indexing throws and the catch ends this step.
                    string[] aLines = pageContents.Split(new string[] { "&Uuml;bersicht alle Zyklen:" }, StringSplitOptions.None);
                    // After splitting on "<tr>", [0] is the text before the first row and [1] is
                    // the header row, so the loop starts at 2. It stops at the first row without a
                    // cycle link.
                    aLines = aLines[1].Split(new string[] { "<tr>" }, StringSplitOptions.None);
                    for (int i = 2; i < aLines.Length; i++)
                    {
                        if (!aLines[i].Contains("zyklusid")) break;
                        string[] aCell = aLines[i].Split(new string[] { "<td" }, StringSplitOptions.None);
                        // Splitting on either "zyklusid=" or "&" makes [1] the text after the
                        // first separator up to the next one. For a row whose first '&' comes
                        // after "zyklusid=42", that is "42".
                        string id = aLines[i].Split(new string[] { "zyklusid=", "&" }, StringSplitOptions.None)[1];
                        // aCell[2] is the second table cell. Splitting on '>' and '<' makes [1]
                        // the text between the tag end and the next tag, so ' class="c">#3</td>'
                        // gives "#3".
                        string name = (aCell[2].Split(new Char[] { '>', '<' })[1]);
                        string datExist = (aCell[3].Split(new Char[] { '>', '<' })[1]);
                        // Two rows with the same label and date make Add throw, which ends this
                        // try block.
                        colCyclus.Add(name + datExist, id);
                    }
                    // Built like the table keys: "#", the cycle number, then the start date as
                    // dd.MM.yyyy. It must match the cells' text exactly.
                    string sKey = "#" + zyklusData[(int)Data.CyclDetail.Nummer] + d1.ToString("dd.MM.yyyy");
                    // Reset so that a missing match leaves 0, which getZyklusParameters turns into
                    // "NEU".
                    zyklusId = 0;
                    // A non-numeric id leaves zyklusId at 0.
                    if (colCyclus.ContainsKey(sKey)) int.TryParse(colCyclus[sKey], out zyklusId);
                }
                getZyklusParameters(zyklusId);
                // The reply to this POST is where the id of a newly created cycle is looked for
                // below.
                pageContents = GetWebSite(URL_Kurvenreich + "?datum=" + sDate, "POST");
            }
            catch (Exception ex)
            {
                Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.WARN, "NFP-Zyklus", ex);
            }
            try
            {
                // With no id matched, the first cycle link in the last response is used.
                if (zyklusId == 0 && pageContents.Contains("zyklusid"))
                {
                    // For a page holding "a.zyklusid=57&x", the split on "zyklusid=" gives "57&x",
                    // and the split on '&' gives "57".
                    int.TryParse(pageContents.Split(new string[] { "zyklusid=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0], out zyklusId);
                }
                // Without an id no day can be assigned to a cycle, so no day data is sent.
                if (zyklusId == 0)
                {
                    MessageBox.Show("Fehler: NFP-ZyklusId konnte nicht bestimmt werden. Daten werden nicht eingetragen", "TalvoVik Syrevik NFP-Input Error", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.WARN, "NFP-ZyklusId==0!");
                    return;
                }
                // The new-entry form page is fetched once, before the first day POST only.
                bool canEdit = true;
                foreach (TreeNode node in (TreeNodeCollection)zyklusData[(int)Data.CyclDetail.Nodes])
                {
                    // Node names are day numbers counted from 1. A non-numeric name makes
                    // int.Parse throw, and the catch then skips all remaining days.
                    int iDay = int.Parse(node.Name);
                    // Days without a temperature value return false and are not posted.
                    if (getTagParameters(zyklusId, iDay))
                    {
                        if (canEdit)
                        {
                            // The GET reuses the datum and Kalender values that getTagParameters
                            // has just set for the first posted day.
                            string sUrl = URL_Kurvenreich;
                            sUrl += "?datenid=NEU";
                            sUrl += "&datum=" + postParameters["datum"];
                            sUrl += "&form_datum=" + postParameters["Kalender"];
                            pageContents = GetWebSite(sUrl, "GET");
                            canEdit = false;
                        }
                        pageContents = GetWebSite(URL_Kurvenreich, "POST");
                    }
                }
            }
            catch (Exception ex)
            {
                Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.WARN, "NFP-Zyklus", ex);
            }
        }
        /// <summary>
        /// Fills postParameters with the form for one day and returns true. It returns false when
        /// the day has no morning, evening or night value, or when any step throws.
        /// </summary>
        private bool getTagParameters(int zyklusId, int iDay)
        {
            try
            {
                object[] day = Data.DayDetailsGet(Syrevik.Utils.Globals.iZyklusDisplayed, iDay);
                object oTmp = null;
                string sTime = "00:00";
                // The first non-null value wins, in the order morning reference, evening, night.
                // Its matching time field is unboxed to DateTime, so a value without a time throws
                // and the day is skipped.
                if ((oTmp = day[(int)Data.DayDetail.RefPullMorning]) != null)
                {
                    sTime = ((DateTime)day[(int)Data.DayDetail.RefPullMorningTimeHHmm]).ToString("HH:mm") ?? sTime;
                }
                else if ((oTmp = day[(int)Data.DayDetail.EveningMeasure]) != null)
                {
                    sTime = ((DateTime)day[(int)Data.DayDetail.EveningMeasureTimeHHmm]).ToString("HH:mm") ?? sTime;
                }
                else if ((oTmp = day[(int)Data.DayDetail.NightMeasure]) != null)
                {
                    sTime = ((DateTime)day[(int)Data.DayDetail.NightMeasureTimeHHmm]).ToString("HH:mm") ?? sTime;
                }
                if (oTmp == null)
                {
                    return false;
                }
                // The temperature is sent as the stored value's own text.
                string sTemp = oTmp.ToString();
                // FirstDay is stored as invariant-culture text. dat is the day's own date: day 1
                // is the first day, and day 3 is two days later.
                DateTime dt = DateTime.Parse(Data.CyclDetailsGet(Syrevik.Utils.Globals.iZyklusDisplayed, Data.CyclDetail.FirstDay),
                    System.Globalization.CultureInfo.InvariantCulture);
                DateTime dat = dt.AddDays(iDay - 1);
                // Clearing drops the previous day's fields, so no value carries over between days.
                postParameters.Clear();
                postParametersAdd("datenid", "NEU");
                // datum is always the cycle's first day, while form_datum and Kalender carry this
                // day's date in two formats.
                postParametersAdd("datum", dt.ToString("yyyy-MM-dd"));
                postParametersAdd("messdaten_update", "update");
                postParametersAdd("form_zyklusid", zyklusId.ToString());
                postParametersAdd("form_datum", dat.ToString("dd.MM.yyyy"));
                postParametersAdd("Kalender", dat.ToString("yyyy-MM-dd"));
                postParametersAdd("form_uhrzeit", sTime);
                postParametersAdd("form_temperatur", sTemp);
                postParametersAdd("form_temperatur_auswertung", "");
                // Stored as a boxed long, with null treated as 0. A value matching no case leaves
                // form_menstruation unset.
                switch ((Data.Blutung)(int)(long)(day[(int)Data.DayDetail.Blutung] ?? 0L))
                {
                    case Data.Blutung.ohne: postParametersAdd("form_menstruation", ""); break;
                    case Data.Blutung.Schmierblutung: postParametersAdd("form_menstruation", "schmier"); break;
                    case Data.Blutung.leichteBlutung: postParametersAdd("form_menstruation", "leicht"); break;
                    case Data.Blutung.normaleBlutung: postParametersAdd("form_menstruation", "normal"); break;
                    case Data.Blutung.starkeBlutung: postParametersAdd("form_menstruation", "stark"); break;
                }
                // The part before any '§' is parsed as a long. On a little-endian machine byte 0
                // is its lowest byte and selects the category, so 0x205 gives category 0x05.
                switch ((Data.CervixDef)BitConverter.GetBytes(long.Parse((day[(int)Data.DayDetail.CervixDef] ?? 0L).ToString().Split('§')[0]))[0])
                {
                    case Data.CervixDef.ohne: postParametersAdd("form_schleim", "nichts"); break;
                    case Data.CervixDef.feucht: postParametersAdd("form_schleim", "f"); break;
                    case Data.CervixDef.trocken: postParametersAdd("form_schleim", "t"); break;
                    case Data.CervixDef.s:
                    case Data.CervixDef.sKlammer: postParametersAdd("form_schleim", "S"); break;
                    case Data.CervixDef.sPlus:
                    case Data.CervixDef.sKlammerPlus:
                    case Data.CervixDef.sPlusPlus: postParametersAdd("form_schleim", "S+"); break;
                }
                // The bits above the low byte are property flags, tested one by one below.
                long lSchleim = long.Parse((day[(int)Data.DayDetail.CervixDef] ?? 0L).ToString().Split('§')[0]);
                for (int i = 0; i < Syrevik.Utils.Globals.frmRowCervixTooltips.Length; i++)
                {
                    // 2L << (8 + i) tests bit 9 + i. For example, i = 0 tests 512 and i = 1 tests
                    // 1024. The loop bound is the length of the tooltip array.
                    if ((lSchleim & (2L << (8 + i))) != 0)
                    {
                        // postParametersAdd replaces an existing key. When several flags map to
                        // the same "[]" field, only the highest i survives: bits for i = 1 and i =
                        // 3 leave "juckend". Case 9 likewise overrides form_schleim from the
                        // category switch.
                        switch (i)
                        {
                            case 0:
                                postParametersAdd("form_schleimeigenschaft_empfinden[]", "nichts");
                                postParametersAdd("form_schleimeigenschaft_sehen[]", "nichts");
                                postParametersAdd("form_schleimeigenschaft_fuehlen[]", "nichts");
                                break;
                            case 1: postParametersAdd("form_schleimeigenschaft_empfinden[]", "trocken"); break;
                            case 2: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "rau"); break;
                            case 3: postParametersAdd("form_schleimeigenschaft_empfinden[]", "juckend"); break;
                            case 4: postParametersAdd("form_schleimeigenschaft_empfinden[]", "feucht"); break;
                            case 5: postParametersAdd("form_schleimeigenschaft_sehen[]", "gelblich"); break;
                            case 6: postParametersAdd("form_schleimeigenschaft_sehen[]", "klebrig"); break;
                            case 7: postParametersAdd("form_schleimeigenschaft_sehen[]", "glasig-durchscheinend"); break;
                            case 8: postParametersAdd("form_schleimeigenschaft_sehen[]", "zaeh-elastisch"); break;
                            case 9: postParametersAdd("form_schleim", "S"); break;
                            case 10: postParametersAdd("form_schleimeigenschaft_sehen[]", "cremig/dicklich"); break;
                            case 11: postParametersAdd("form_schleimeigenschaft_sehen[]", "weisslich"); break;
                            case 12: postParametersAdd("form_schleimeigenschaft_sehen[]", "trueb"); break;
                            case 13: postParametersAdd("form_schleimeigenschaft_sehen[]", "cremig"); break;
                            case 14: postParametersAdd("form_schleimeigenschaft_sehen[]", "klumpig"); break;
                            case 15: postParametersAdd("form_schleimeigenschaft_sehen[]", "glasig"); break;
                            case 16: postParametersAdd("form_schleimeigenschaft_sehen[]", "fluessig"); break;
                            case 17: postParametersAdd("form_schleimeigenschaft_sehen[]", "glasklar"); break;
                            case 18:
                            case 19: postParametersAdd("form_schleimeigenschaft_sehen[]", "spinnbar"); break;
                            case 20: postParametersAdd("form_schleimeigenschaft_sehen[]", "fadenziehend"); break;
                            case 21:
                            case 22: postParametersAdd("form_schleimeigenschaft_sehen[]", "roetlich/rotbraun/gelblich-roetlich"); break;
                            case 23: postParametersAdd("form_schleimeigenschaft_sehen[]", "glasig-durchscheinend"); break;
                            case 24: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "glatt"); break;
                            case 25: postParametersAdd("form_schleimeigenschaft_empfinden[]", "nass"); break;
                            case 26: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "schluepfrig"); break;
                            case 27: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "rutschig"); break;
                            case 28: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "glitschig"); break;
                            case 29: postParametersAdd("form_schleimeigenschaft_fuehlen[]", "wie eingeoelt"); break;
                            // continue just moves on to the next flag, adding nothing.
                            case 30: continue;
                            case 31: continue;
                            case 32: continue;
                        }
                    }
                }
                postParametersAdd("form_schleim_auswertung", "");

                postParametersAdd("binnendifferenzierung", "");
                // CervixPosition packs three 4-bit fields: firmness in bits 0–3, height in bits
                // 4–7 and opening in bits 8–11. For 0x231 that gives "hart", "hoch" and
                // "halboffen". Field values above the listed cases add no key.
                switch ((int)(long)(day[(int)Data.DayDetail.CervixPosition] ?? 0L) & 0x0F)
                {
                    case 0x00: postParametersAdd("form_muttermund_weich", ""); break;
                    case 0x01: postParametersAdd("form_muttermund_weich", "hart"); break;
                    case 0x02: postParametersAdd("form_muttermund_weich", "weich"); break;
                }
                switch (((int)(long)(day[(int)Data.DayDetail.CervixPosition] ?? 0L) & 0xF0) >> 4)
                {
                    case 0x00: postParametersAdd("form_muttermund_hoch", ""); break;
                    case 0x01: postParametersAdd("form_muttermund_hoch", "tief"); break;
                    case 0x02: postParametersAdd("form_muttermund_hoch", "mitte"); break;
                    case 0x03: postParametersAdd("form_muttermund_hoch", "hoch"); break;
                }
                switch (((int)(long)(day[(int)Data.DayDetail.CervixPosition] ?? 0L) & 0xF00) >> 8)
                {
                    case 0x00: postParametersAdd("form_muttermund_offen", ""); break;
                    case 0x01: postParametersAdd("form_muttermund_offen", "zu"); break;
                    case 0x02: postParametersAdd("form_muttermund_offen", "halboffen"); break;
                    case 0x03: postParametersAdd("form_muttermund_offen", "offen"); break;
                }

                postParametersAdd("form_muttermund_auswertung", "");
                // A value matching no case adds no form_geschlechtsverkehr[] entry.
                switch ((Data.GV)(int)(long)(day[(int)Data.DayDetail.Weiteres] ?? 0L))
                {
                    case Data.GV.n: postParametersAdd("form_geschlechtsverkehr[]", ""); break;
                    case Data.GV.ggv: postParametersAdd("form_geschlechtsverkehr[]", "verhuetet"); break;
                    case Data.GV.ngv: postParametersAdd("form_geschlechtsverkehr[]", "unverhuetet"); break;
                }
                postParametersAdd("form_sstlh", "");
                // A non-zero Mens value sets the breast symptom field to "ja".
                if ((long)(day[(int)Data.DayDetail.Mens] ?? 0L) != 0)
                    postParametersAdd("form_brustsymptom", "ja");
                else
                    postParametersAdd("form_brustsymptom", "");
                postParametersAdd("form_mittelschmerz", "");
                postParametersAdd("form_stoerfaktoren", "");
                postParametersAdd("form_medikamente", "");
                postParametersAdd("form_individuell1", "");
                postParametersAdd("form_individuell2", "");
                postParametersAdd("form_individuell3", "");

                // Only text containing '£' yields notes. The part before the first '£' is RTF,
                // converted to plain text through a temporary RichTextBox that is disposed
                // afterwards.
                string sText = (string)day[(int)Data.DayDetail.Text] ?? "";
                if (sText.Contains("£"))
                {
                    RichTextBox tb = new RichTextBox();
                    tb.Rtf = sText.Split('£')[0];
                    postParametersAdd("form_notizen", tb.Text);
                    tb.Dispose();
                }
                else
                {
                    postParametersAdd("form_notizen", "");
                }
                postParametersAdd("sofort_schliessen", "ja");
            }
            catch (Exception ex)
            {
                // Any failure is traced and the day is skipped.
                Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.ERROR, "getDayParameters:" + postParameters.ToString(), ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets or replaces a field, so each key appears once in the POST body and a later call
        /// wins.
        /// </summary>
        private void postParametersAdd(string sKey, string sValue)
        {
            if (postParameters.ContainsKey(sKey))
                postParameters[sKey] = sValue;
            else
                postParameters.Add(sKey, sValue);
        }

        /// <summary>
        /// Rebuilds postParameters as the cycle form. An id of 0 sends "NEU" so the site creates a
        /// cycle. Plain Add is fine right after Clear. On an exception the fields added so far
        /// remain, and Kurvenreich still posts them.
        /// </summary>
        private void getZyklusParameters(int zyklusId)
        {
            try
            {
                postParameters.Clear();
                if (zyklusId != 0) postParameters.Add("zyklusid", zyklusId.ToString());
                else postParameters.Add("zyklusid", "NEU");

                postParameters.Add("zyklusdaten_update", "update");
                DateTime d1 = (DateTime)zyklusData[(int)Data.CyclDetail.DateStart];
                postParameters.Add("datum", d1.ToString("yyyy-MM-dd"));
                // Unlike datum, which uses fixed ISO format, this follows the current culture's
                // short date format.
                postParameters.Add("form_datum_beginn", d1.ToShortDateString());
                postParameters.Add("form_zyklusnummer", (string)zyklusData[(int)Data.CyclDetail.Nummer]);
                // Maps the stream type label to measuring site and method; any other label adds
                // neither field.
                switch ((string)zyklusData[(int)Data.CyclDetail.StreamType])
                {
                    case "TalvoVik Syrevik":
                        postParameters.Add("form_messort", "vaginal");
                        postParameters.Add("form_messart", "digital");
                        break;
                    case "Thermometer Mund":
                        postParameters.Add("form_messort", "oral");
                        postParameters.Add("form_messart", "analog");
                        break;
                    case "Thermometer Scheide":
                        postParameters.Add("form_messort", "vaginal");
                        postParameters.Add("form_messart", "analog");
                        break;
                    case "Thermometer After":
                        postParameters.Add("form_messort", "rectal");
                        postParameters.Add("form_messart", "analog");
                        break;
                    case "sonstiges":
                        postParameters.Add("form_messort", "vaginal");
                        postParameters.Add("form_messart", "digital");
                        break;
                }
                postParameters.Add("form_oestrogenzeichen", "Schleim");
                // FirstDegreeTemp must be a boxed int, or the cast throws.
                postParameters.Add("form_frueheste_1hM", ((int)zyklusData[(int)Data.CyclDetail.FirstDegreeTemp]).ToString());
                // Any Mode other than "-", null included, is sent as "Kinderwunsch".
                postParameters.Add("form_verwendung", (string)zyklusData[(int)Data.CyclDetail.Mode] != "-" ? "Kinderwunsch" : "Verhuetung");
                postParameters.Add("form_messdauer", "");
                postParameters.Add("form_freigabe_zyklusanfang", "Minus-20-Regel");
                postParameters.Add("form_statistik_ausblenden", "nein");
                postParameters.Add("form_kommentar", (string)zyklusData[(int)Data.CyclDetail.Comment]);
            }
            catch (Exception ex)
            {
                Syrevik.Utils.Tracing.Write(Syrevik.Utils.TracingLevel.ERROR, "NFP-KurvenReich Zykllus zusammenbauen", ex);
            }
        }

        /// <summary>
        /// get HTML content from site with automatic cookie handling.
        /// Usefull to simulate a browser
        /// </summary>
        /// <param name="URL">Url to call</param>
        /// <param name="Method">HTTP method, GET or POST</param>
        private string GetWebSite(string URL, string Method)
        {
            //create webrequest object, to open a website
            //create uri object, to avoid uri conversion from string
            HttpWebRequest req = (HttpWebRequest)System.Net.WebRequest.Create(new Uri(URL));
            req.Method = Method;
            req.AllowAutoRedirect = true;
            // The request uses HTTP/1.0, and the timeout of 40000 ms allows 40 seconds per
            // request.
            req.ProtocolVersion = HttpVersion.Version10;
            req.KeepAlive = true;
            req.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.8) Gecko/2009021910 Firefox/3.0.7 (.NET CLR 3.5.30729)";
            req.Headers.Add("Pragma", "no-cache");
            req.Timeout = 40000;
            //create CookieContainer, if not available already
            cookies = cookies ?? new CookieContainer();

            //get all cookies
            CookieCollection cookieCollection = GetAllCookies(cookies);

            //add each cookie of the CookieCollection to the request
            req.CookieContainer = cookies;
            // Adds the container's own cookies back to itself; CookieContainer.Add replaces a
            // cookie with the same name, domain and path.
            foreach (Cookie cookie in cookieCollection)
            {
                req.CookieContainer.Add(cookie);
            }
            if (Method == "POST")
            {
                //get the data ready for the post
                string postData = "";
                // Each key and value is URL-encoded and the pairs are joined with '&'. For
                // example, username "a b" and login "Anmelden" give "username=a+b&login=Anmelden"
                // once the trailing '&' is cut. With an empty dictionary, Substring(0, -1) throws.
                foreach (string key in postParameters.Keys)
                {
                    postData += HttpUtility.UrlEncode(key) + "="
                          + HttpUtility.UrlEncode(postParameters[key]) + "&";
                }
                // URL-encoded text is plain ASCII, so ASCII bytes carry it unchanged.
                byte[] postBytes = Encoding.ASCII.GetBytes(postData.Substring(0, postData.Length - 1));

                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = postBytes.Length;
                //open a request stream
                Stream stream = req.GetRequestStream();
                stream.Write(postBytes, 0, postBytes.Length);
                stream.Close();
            }
            //create a response
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
            HttpWebResponse response = (HttpWebResponse)req.GetResponse();

            //get a stream reader for the response
            StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.Default);

            //get the html from the stream reader
            string html = sr.ReadToEnd();

            //close the stream reader
            sr.Close();

            //if there were any cookies set, add them to the CookieContainer (a cookie of the same
            //name replaces the old one), so the session cookies of the login stay
            if (response.Cookies.Count > 0)
            {
                //add each cookie to the cookie container
                foreach (Cookie cookie in response.Cookies)
                {
                    cookies.Add(cookie);
                }
            }

            //return the html
            return html;
        }

        /// <summary>
        /// Get the cookies that in a CookieContainer, which private member variable cannot be retrieved easily.
        /// </summary>
        /// <param name="cookieJar">The name of the cookie cartridge containing a cookie.</param>
        /// <returns>A CookieCollection of all cookies in a CookieContainer.</returns>
        private static CookieCollection GetAllCookies(CookieContainer cookieJar)
        {
            // Reads CookieContainer's private fields m_domainTable and m_list through reflection.
            // This depends on the runtime's internal field names; if they are absent, InvokeMember
            // throws.
            CookieCollection cookieCollection = new CookieCollection();

            Hashtable table = (Hashtable)cookieJar.GetType().InvokeMember("m_domainTable",
                                      BindingFlags.NonPublic |
                                      BindingFlags.GetField |
                                      BindingFlags.Instance,
                                      null,
                                      cookieJar,
                                      new object[] { }
                                 );
            foreach (string key in table.Keys)
            {
                string domain = key;
                // A leading dot marks a domain cookie and is dropped so the key can serve as a
                // host name.
                if (key[0] == '.')
                {
                    domain = key.Substring(1);
                }

                SortedList list = (SortedList)table[key].GetType().InvokeMember("m_list",
                                               BindingFlags.NonPublic |
                                               BindingFlags.GetField |
                                               BindingFlags.Instance,
                                               null,
                                               table[key],
                                               new object[] { }
                                          );
                foreach (string pathKey in list.Keys)
                {
                    // For the key ".host" and the path "/", this builds the forum's scheme
                    // followed by "://host/".
                    string uri = new Uri(URL_Forum).Scheme + "://" + domain + pathKey;
                    cookieCollection.Add(cookieJar.GetCookies(new Uri(uri)));
                }
            }

            return cookieCollection;
        }

        public bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when there are no SSL policy errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        private string Encode(string str)
        {
            // Base64 of the UTF-8 bytes, as stored in the registry.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        private string Decode(string str)
        {
            // A registry value that is not valid Base64 makes FromBase64String throw, and the
            // login step then aborts.
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
        #endregion

    }
}
