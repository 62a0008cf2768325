using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Syrevik.Utils;

namespace Syrevik.Model
{
    /// <summary>
    /// The calendar's data: the nodes of the main window's TreeView tvMaster, saved as Calendar.etb.
    /// Nodes[0] holds the settings (Nodes[0].Nodes[1]: one node per key, Name = key, Text = value),
    /// Nodes[1] the cycles. A cycle node's Text is its title; its child "0" holds the days (Name =
    /// day number), its other children the cycle details. A day's children hold its details (Name =
    /// slot number, Text = value as invariant text) and its night readings ("Temps").
    /// </summary>
    public static class Data
    {
        #region enums
        /// <summary>The 19 slots of a day record; the aliases are the names of older code.</summary>
        public enum DayDetail
        {
            Zyklus = 0, DateText = 1, CervixTemp = 2, CervixTime = 3, SyrevikTemp = 4, SyrevikTime = 5, WakeTemp = 6, WakeTime = 7,
            Mittelschmerz = 8, Cervix = 9, Menstruation = 10, CervixPosition = 11, Schmierblutung = 12, Sex = 13, Notiz = 14,
            CervixStatus = 15, SyrevikStatus = 16, WakeStatus = 17, Fruchtbarkeit = 18,
            RefPullMorning = CervixTemp, RefPullMorningTimeHHmm = CervixTime,
            ZW_SyrevikT = SyrevikTemp, MorningTemp = SyrevikTemp, MorningTime = SyrevikTime,
            NightMeasure = SyrevikTemp, NightMeasureTimeHHmm = SyrevikTime,
            EveningTemp = WakeTemp, EveningTime = WakeTime, EveningMeasure = WakeTemp, EveningMeasureTimeHHmm = WakeTime,
            CervixDef = Cervix, ZW_ZH = Cervix, HasMuc = Cervix, Blutung = Menstruation, ZW_PJ = CervixPosition,
            Mens = Schmierblutung, Weiteres = Sex, Text = Notiz, DD_Fertility_Rules = Fruchtbarkeit
        }

        /// <summary>The slots of a cycle record (CyclDetailsGet).</summary>
        public enum CyclDetail
        {
            Nummer = 0, DatFirstDay = 1, FirstDegreeTemp = 2, Days = 3, MessPerson = 4, Children = 5, Comment = 6, Name = 7, Nodes = 8,
            firstDate = DatFirstDay, FirstDay = DatFirstDay, DateStart = DatFirstDay, days = Days, DayCount = Days,
            StreamType = MessPerson, Act = Children, Mode = Children, comment = Comment
        }

        /// <summary>The mucus kind: the low 4 bits of the cervix code (the group of FrmRowCervix).</summary>
        public enum CervixDef
        {
            [Description("")] NULL = 0, [Description("t")] TROCKEN = 1, [Description("f")] BEFEUCHTET = 2, [Description("S")] SPINNBAR = 3,
            [Description("S+")] GLEITFAEHIG = 4, [Description("(S)")] KLAR = 5, [Description("(S+)")] NASS = 6, [Description("S++")] NONE = 7,
            [Description("")] ohne = NULL, [Description("t")] trocken = TROCKEN, [Description("f")] feucht = BEFEUCHTET, [Description("S")] s = SPINNBAR,
            [Description("S+")] sPlus = GLEITFAEHIG, [Description("(S)")] sKlammer = KLAR, [Description("(S+)")] sKlammerPlus = NASS, [Description("S++")] sPlusPlus = NONE
        }
        public enum Blutung { ohne = 0, Schmierblutung = 1, leichteBlutung = 2, normaleBlutung = 3, starkeBlutung = 4 }
        public enum GV { n = 0, ggv = 1, ngv = 2 }
        public enum Command { Read, Write, update, UnDo_possible }
        /// <summary>What the Presenter redraws after an undo or redo; nothing: there was no step.</summary>
        public enum Refresh
        {
            no, part, whole, treeView, dgvDayRow, dgvDayRowTemps, nothing,
            All = whole, Cyclus = whole, CyclDetails = whole, CyclDays = dgvDayRow, Cells = dgvDayRowTemps
        }
        public enum Master { Settings = 0, Calendar = 1 }
        /// <summary>how deep makeIndex goes: cycle, its days, a day, a day's detail</summary>
        public enum Index { Cycl, CyclDays, Day, DayDetail }
        public static class Fertility
        {
            public enum Rules { NFP4T, uleft, NFP20, TA, T12, T2, HL, uright }
        }

        /// <summary>
        /// The cervix position (GM-Hals) code: Fest (items 0..2) in bits 0-3, Lage (7..10) in bits
        /// 4-7, Öffnung (3..6) in bits 8-11; item 0 of each group is "no entry".
        /// </summary>
        public static class GMHals
        {
            public static KeyValuePair<string, int>[] mask = new KeyValuePair<string, int>[11];

            public static void SetMask(int index, string groupText, string itemText)
            {
                int value = index < 3 ? index : index < 7 ? (index - 3) << 8 : (index - 7) << 4;
                mask[index] = new KeyValuePair<string, int>(groupText + ": " + itemText, value);
            }

            /// <summary>the first letters of the chosen items</summary>
            public static string getString(int code)
            {
                string s = "";
                foreach (string item in Items(code)) s += item.Substring(item.IndexOf(": ") + 2, 1);
                return s;
            }

            /// <summary>"Group: item", one line per chosen group</summary>
            public static string getToolTipString(int code)
            {
                return String.Join("\n", Items(code).ToArray());
            }

            private static List<string> Items(int code)
            {
                List<string> items = new List<string>();
                int[] groupMask = { 0x00F, 0xF00, 0x0F0 };
                for (int i = 0; i < mask.Length; i++)
                {
                    int g = i < 3 ? 0 : i < 7 ? 1 : 2;
                    if (mask[i].Key != null && mask[i].Value != 0 && (code & groupMask[g]) == mask[i].Value)
                        items.Add(mask[i].Key);
                }
                return items;
            }
        }

        /// <summary>One undo step: its menu text, what to redraw, and the data before and after it.</summary>
        public class UNDO
        {
            public string Description = "";
            public Refresh refresh = Refresh.nothing;
            public CellIndex cellIndex;
            internal string before, after;
        }
        #endregion

        #region state
        public static TreeNodeCollection tvMasterCollection;
        public static bool Modified;

        private const int UnDoDepth = 50;
        private static List<UNDO> lstUnDo = new List<UNDO>();
        private static List<UNDO> lstReDo = new List<UNDO>();
        private static string sSnapshot;
        private static TreeNode tnDisplayed;

        /// <summary>the names of the cycle detail nodes; Nummer and Name are the node's Text</summary>
        private static readonly string[] cyclKeys = { null, "DatFirstDay", "FirstDegreeTemp", "Days", "MessPerson", "Children", "Comment", null };
        private const string sDays = "0";
        private const string sTemps = "Temps";

        public static int CyclCount { get { return tvMasterCollection[(int)Master.Calendar].Nodes.Count; } }
        public static UNDO UnDoDescription { get { return lstUnDo.Count > 0 ? lstUnDo[lstUnDo.Count - 1] : new UNDO(); } }
        public static UNDO ReDoDescription { get { return lstReDo.Count > 0 ? lstReDo[lstReDo.Count - 1] : new UNDO(); } }
        #endregion

        #region Do, UnDo, ReDo
        /// <summary>
        /// Records a change already made to the nodes. Read starts afresh after loading; every other
        /// command that changed the data becomes an undo step holding the data before and after it
        /// (the grid records a temperature once as such and once more for its row).
        /// </summary>
        public static void Do(string description, Command cmd, Refresh refresh, CellIndex cellIndex)
        {
            if (cmd == Command.Read)
            {
                lstUnDo.Clear();
                lstReDo.Clear();
                sSnapshot = Snapshot();
                Modified = false;
                return;
            }
            if (Snapshot() == sSnapshot) return;
            UNDO u = new UNDO() { Description = description, refresh = refresh, cellIndex = cellIndex, before = sSnapshot };
            lstUnDo.Add(u);
            if (lstUnDo.Count > UnDoDepth) lstUnDo.RemoveAt(0);
            lstReDo.Clear();
            u.after = sSnapshot = Snapshot();
            Modified = true;
            Events.OnPresenterRequest("Data", new SyrevikEventArgs(description, Signal.DATA.Modified));
        }

        public static UNDO UnDo()
        {
            if (lstUnDo.Count == 0) return new UNDO();
            UNDO u = lstUnDo[lstUnDo.Count - 1];
            lstUnDo.RemoveAt(lstUnDo.Count - 1);
            Restore(sSnapshot = u.before);
            lstReDo.Add(u);
            Modified = true;
            return u;
        }

        public static UNDO ReDo()
        {
            if (lstReDo.Count == 0) return new UNDO();
            UNDO u = lstReDo[lstReDo.Count - 1];
            lstReDo.RemoveAt(lstReDo.Count - 1);
            Restore(sSnapshot = u.after);
            lstUnDo.Add(u);
            Modified = true;
            return u;
        }

        private static string Snapshot()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb))
                WriteXML(w);
            return sb.ToString();
        }

        /// <summary>The snapshot's data; the cycle on display (Reg "ZyklusID") is no step of its own and stays.</summary>
        private static void Restore(string xml)
        {
            int shown = Reg.GetValue("ZyklusID", -1);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ReadXML(doc);
            Reg.SetValue("ZyklusID", shown);
        }
        #endregion

        #region XML file
        /// <summary>Replaces the children of both roots by the file's; no file gives an empty calendar.</summary>
        public static void importXML(string file)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(file)) doc.Load(file);
            else doc.LoadXml("<Syrevik/>");
            ReadXML(doc);
        }

        /// <summary>
        /// Writes both roots to the file (through a temporary file); the file it replaces is kept as
        /// "Calendar yyyy-MM-dd.etb", one a day, for Restore.
        /// </summary>
        public static void exportXML(string file)
        {
            string sTmp = file + ".tmp";
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
            using (XmlWriter w = XmlWriter.Create(sTmp, settings))
                WriteXML(w);
            if (File.Exists(file))
            {
                File.Copy(file, Path.ChangeExtension(file, null) + DateTime.Now.ToString(" yyyy-MM-dd") + ".etb", true);
                File.Delete(file);
            }
            File.Move(sTmp, file);
            Modified = false;
            Events.OnPresenterRequest("Data", new SyrevikEventArgs((string)null, Signal.DATA.UnModified));
        }

        private static void WriteXML(XmlWriter w)
        {
            w.WriteStartElement("Syrevik");
            WriteNodes(w, tvMasterCollection);
            w.WriteEndElement();
        }

        private static void WriteNodes(XmlWriter w, TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes)
            {
                w.WriteStartElement("Node");
                w.WriteAttributeString("Name", tn.Name);
                w.WriteAttributeString("Text", tn.Text);
                WriteNodes(w, tn.Nodes);
                w.WriteEndElement();
            }
        }

        /// <summary>Loads without recursion: each READSTACK frame is a node collection and the XML node to fill it from.</summary>
        private static void ReadXML(XmlDocument doc)
        {
            if (tvMasterCollection.Count < 1) tvMasterCollection.Add("Settings", "Einstellungen");
            if (tvMasterCollection.Count < 2) tvMasterCollection.Add("Calendar", "Kalender");
            TreeView tv = tvMasterCollection[0].TreeView;
            if (tv != null) tv.BeginUpdate();
            try
            {
                Stack<READSTACK> stack = new Stack<READSTACK>();
                XmlNodeList roots = doc.DocumentElement.SelectNodes("Node");
                for (int i = 0; i < 2; i++)
                {
                    tvMasterCollection[i].Nodes.Clear();
                    if (i < roots.Count) stack.Push(new READSTACK(tvMasterCollection[i].Nodes, roots[i]));
                }
                while (stack.Count > 0)
                {
                    READSTACK rs = stack.Pop();
                    foreach (XmlNode xn in rs.XmlNodeValue.SelectNodes("Node"))
                    {
                        TreeNode tn = rs.node.Add(xn.Attributes["Name"].Value, xn.Attributes["Text"].Value);
                        stack.Push(new READSTACK(tn.Nodes, xn));
                    }
                }
                TreeNodeCollection settings = tvMasterCollection[(int)Master.Settings].Nodes;
                if (settings.Count < 1) settings.Add("device", "Gerät");
                if (settings.Count < 2) settings.Add("view", "Ansicht");
            }
            finally
            {
                if (tv != null) tv.EndUpdate();
            }
        }
        #endregion

        #region tree navigation
        // An index is a path: the root's and the cycle's position, then the names of the nodes below.
        public static string CyclIndex(int cycl)
        {
            return makeIndex(Index.Cycl, Master.Calendar, cycl, CyclDetail.Name, 0, DayDetail.Zyklus, 0);
        }

        public static string DayDetailIndex(int cycl, int day, DayDetail detail)
        {
            return makeIndex(Index.DayDetail, Master.Calendar, cycl, CyclDetail.Name, day, detail, 0);
        }

        public static string makeIndex(Index kind, Master root, int cycl, CyclDetail cd, int day, DayDetail dd, int sub)
        {
            string s = (int)root + "/" + cycl;
            if (kind >= Index.CyclDays) s += "/" + sDays;
            if (kind >= Index.Day) s += "/" + day;
            if (kind >= Index.DayDetail) s += "/" + (int)dd;
            return s;
        }

        /// <summary>The node at the index; create makes missing named nodes, else they give null.</summary>
        public static TreeNode Node(string index, bool create)
        {
            string[] parts = index.Split('/');
            int root = int.Parse(parts[0]), cycl = int.Parse(parts[1]);
            if (cycl < 0 || cycl >= tvMasterCollection[root].Nodes.Count) return null;
            TreeNode tn = tvMasterCollection[root].Nodes[cycl];
            for (int i = 2; i < parts.Length && tn != null; i++)
            {
                TreeNode child = tn.Nodes[parts[i]];
                if (child == null && create) child = tn.Nodes.Add(parts[i], "");
                tn = child;
            }
            return tn;
        }

        private static TreeNode DayNode(int cycl, int day, bool create)
        {
            return day < 1 ? null : Node(makeIndex(Index.Day, Master.Calendar, cycl, CyclDetail.Name, day, DayDetail.Zyklus, 0), create);
        }

        /// <summary>Sorts the cycles by their first day; CyclIndexSync then follows the moved indexes.</summary>
        public static void MasterNodeSort()
        {
            TreeNodeCollection cycles = tvMasterCollection[(int)Master.Calendar].Nodes;
            tnDisplayed = Globals.iZyklusDisplayed >= 0 && Globals.iZyklusDisplayed < cycles.Count ? cycles[Globals.iZyklusDisplayed] : null;
            List<TreeNode> lst = new List<TreeNode>();
            foreach (TreeNode tn in cycles) lst.Add(tn);
            // a stable sort: cycles without a first day stay in front, in their order
            List<TreeNode> sorted = new List<TreeNode>(lst);
            sorted.Sort((a, b) => { int c = FirstDay(a).CompareTo(FirstDay(b)); return c != 0 ? c : lst.IndexOf(a).CompareTo(lst.IndexOf(b)); });
            if (sorted.TrueForAll(tn => tn.Index == sorted.IndexOf(tn))) return;
            cycles.Clear();
            cycles.AddRange(sorted.ToArray());
        }

        /// <summary>After sorting: the shown cycle and the cycle slot of every day follow the new indexes.</summary>
        public static void CyclIndexSync()
        {
            if (tnDisplayed != null && tnDisplayed.Index >= 0) Globals.iZyklusDisplayed = tnDisplayed.Index;
            foreach (TreeNode tn in tvMasterCollection[(int)Master.Calendar].Nodes)
            {
                TreeNode days = tn.Nodes[sDays];
                if (days == null) continue;
                foreach (TreeNode day in days.Nodes)
                {
                    TreeNode zyklus = day.Nodes[((int)DayDetail.Zyklus).ToString()];
                    if (zyklus != null) zyklus.Text = tn.Index.ToString();
                }
            }
        }

        private static DateTime FirstDay(TreeNode cycle)
        {
            TreeNode tn = cycle.Nodes[cyclKeys[(int)CyclDetail.DatFirstDay]];
            return tn == null || tn.Text == "" ? DateTime.MinValue : DateTime.Parse(tn.Text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
        #endregion

        #region cycles
        /// <summary>
        /// The cycle record: title, first day (DateTime or null), 1st hM (int), days (int, 0 = open),
        /// type, children, comment, title, and the day nodes; null if there is no such cycle.
        /// </summary>
        public static object[] CyclDetailsGet(int cycl)
        {
            TreeNode tn = Node(CyclIndex(cycl), false);
            if (tn == null) return null;
            object[] o = new object[9];
            o[(int)CyclDetail.Nummer] = o[(int)CyclDetail.Name] = tn.Text;
            string s = CyclDetailsGet(cycl, CyclDetail.DatFirstDay);
            if (s != "") o[(int)CyclDetail.DatFirstDay] = DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            int i;
            int.TryParse(CyclDetailsGet(cycl, CyclDetail.FirstDegreeTemp), out i);
            o[(int)CyclDetail.FirstDegreeTemp] = i;
            int.TryParse(CyclDetailsGet(cycl, CyclDetail.Days), out i);
            o[(int)CyclDetail.Days] = i;
            o[(int)CyclDetail.MessPerson] = CyclDetailsGet(cycl, CyclDetail.MessPerson);
            o[(int)CyclDetail.Children] = CyclDetailsGet(cycl, CyclDetail.Children);
            o[(int)CyclDetail.Comment] = CyclDetailsGet(cycl, CyclDetail.Comment);
            TreeNode days = tn.Nodes[sDays];
            o[(int)CyclDetail.Nodes] = days == null ? null : days.Nodes;
            return o;
        }

        /// <summary>One cycle detail as stored (a date as invariant text), "" if not set.</summary>
        public static string CyclDetailsGet(int cycl, CyclDetail detail)
        {
            TreeNode tn = Node(CyclIndex(cycl), false);
            if (tn == null) throw new ArgumentOutOfRangeException("cycl", cycl, "Zyklus existiert nicht");
            if (cyclKeys[(int)detail] == null) return tn.Text;
            TreeNode d = tn.Nodes[cyclKeys[(int)detail]];
            return d == null ? "" : d.Text;
        }

        public static void CyclDetailsUpdate(int cycl, CyclDetail detail, object value)
        {
            TreeNode tn = Node(CyclIndex(cycl), false);
            string s = value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            if (cyclKeys[(int)detail] == null) tn.Text = s;
            else (tn.Nodes[cyclKeys[(int)detail]] ?? tn.Nodes.Add(cyclKeys[(int)detail], "")).Text = s;
            Modified = true;
        }

        /// <summary>
        /// Adds a cycle from a record (slots as CyclDetailsGet; the title from slot 0 or 7) in the
        /// order of the first days and returns its index; a cycle with the same first day is not
        /// added again, its index is returned.
        /// </summary>
        public static int CyclUpdate(object[] items)
        {
            TreeNodeCollection cycles = tvMasterCollection[(int)Master.Calendar].Nodes;
            DateTime dt = items[(int)CyclDetail.DatFirstDay] == null ? DateTime.MinValue : (DateTime)items[(int)CyclDetail.DatFirstDay];
            int index = 0;
            foreach (TreeNode tn in cycles)
            {
                if (dt != DateTime.MinValue && FirstDay(tn).Date == dt.Date) return tn.Index;
                if (FirstDay(tn) <= dt) index = tn.Index + 1;
            }
            TreeNode cycle = new TreeNode((string)(items[(int)CyclDetail.Nummer] ?? items[(int)CyclDetail.Name]) ?? "");
            cycles.Insert(index, cycle);
            cycle.Nodes.Add(sDays, "");
            WriteCycl(index, items);
            return index;
        }

        /// <summary>Overwrites the details of a cycle.</summary>
        public static int CyclUpdate(int cycl, CyclusDetails cd)
        {
            object[] items = (object[])cd.oCyclUpdateItems;
            Node(CyclIndex(cycl), false).Text = (string)items[(int)CyclDetail.Nummer] ?? "";
            WriteCycl(cycl, items);
            return cycl;
        }

        private static void WriteCycl(int cycl, object[] items)
        {
            for (int i = (int)CyclDetail.DatFirstDay; i <= (int)CyclDetail.Comment; i++)
                if (items[i] != null && !(items[i] is DateTime && ((DateTime)items[i]).Ticks == 0))
                    CyclDetailsUpdate(cycl, (CyclDetail)i, items[i]);
        }

        public static void CyclRemove(int cycl)
        {
            tvMasterCollection[(int)Master.Calendar].Nodes.RemoveAt(cycl);
            Modified = true;
        }
        #endregion

        #region days
        /// <summary>
        /// The day record (19 slots; temperatures float, times DateTime, codes Int64, note and rules
        /// string, empty slots null), or null if the day does not exist.
        /// </summary>
        public static object[] DayDetailsGet(int cycl, int day)
        {
            TreeNode tn = DayNode(cycl, day, false);
            if (tn == null) return null;
            object[] o = new object[19];
            int slot;
            foreach (TreeNode d in tn.Nodes)
                if (int.TryParse(d.Name, out slot) && slot >= 0 && slot < o.Length && d.Text != "")
                    o[slot] = FromText((DayDetail)slot, d.Text);
            return o;
        }

        /// <summary>Sets one slot of a day (creating the day); null or "" clears it. Days before 1 do not exist.</summary>
        public static void DayDetailsUpdate(int cycl, int day, DayDetail detail, object value)
        {
            if (day < 1) return;
            if (value == null || value as string == "")
            {
                TreeNode old = Node(DayDetailIndex(cycl, day, detail), false);
                if (old == null) return;
                old.Remove();
            }
            else
                Node(DayDetailIndex(cycl, day, detail), true).Text = ToText(cycl, day, detail, value);
            Modified = true;
        }

        /// <summary>Writes every given slot of a 19-slot day record.</summary>
        public static void DayUpdate(int cycl, int day, object[] details)
        {
            for (int i = 0; i < details.Length; i++)
                if (details[i] != null) DayDetailsUpdate(cycl, day, (DayDetail)i, details[i]);
        }

        /// <summary>Renumbers the days by daysAdd (the first day moved earlier by that many days); days before day 1 are dropped.</summary>
        public static void DayMove(int cycl, int daysAdd)
        {
            TreeNode days = Node(makeIndex(Index.CyclDays, Master.Calendar, cycl, CyclDetail.Name, 0, DayDetail.Zyklus, 0), true);
            List<TreeNode> lst = new List<TreeNode>();
            foreach (TreeNode tn in days.Nodes) lst.Add(tn);
            foreach (TreeNode tn in lst)
            {
                int day = int.Parse(tn.Name) + daysAdd;
                if (day < 1) tn.Remove();
                else tn.Name = day.ToString();
            }
            Modified = true;
        }

        /// <summary>the highest day number of the cycle</summary>
        public static int DayCount(int cycl)
        {
            TreeNode days = Node(makeIndex(Index.CyclDays, Master.Calendar, cycl, CyclDetail.Name, 0, DayDetail.Zyklus, 0), false);
            int count = 0;
            if (days != null)
                foreach (TreeNode tn in days.Nodes) count = Math.Max(count, int.Parse(tn.Name));
            return count;
        }

        /// <summary>the night readings behind a day's value (T, Zeit), null if there are none</summary>
        public static Temperatur[] TempsUpdate(int cycl, int day)
        {
            TreeNode tn = DayNode(cycl, day, false);
            if (tn == null || tn.Nodes[sTemps] == null || tn.Nodes[sTemps].Text == "") return null;
            string[] values = tn.Nodes[sTemps].Text.Split(';');
            Temperatur[] temps = new Temperatur[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string[] v = values[i].Split('|');
                temps[i] = new Temperatur(float.Parse(v[0], CultureInfo.InvariantCulture), new DateTime(long.Parse(v[1], CultureInfo.InvariantCulture)), 0);
            }
            return temps;
        }

        /// <summary>stores the night readings of a day as "T|ticks;T|ticks..."</summary>
        public static void TempsUpdate(int cycl, int day, Temperatur[] temps)
        {
            string[] values = new string[temps.Length];
            for (int i = 0; i < temps.Length; i++)
                values[i] = temps[i].T.ToString("R", CultureInfo.InvariantCulture) + "|" + temps[i].Zeit.Ticks.ToString(CultureInfo.InvariantCulture);
            TreeNode tn = DayNode(cycl, day, true);
            (tn.Nodes[sTemps] ?? tn.Nodes.Add(sTemps, "")).Text = String.Join(";", values);
            Modified = true;
        }

        public static void TempsRemove(int cycl, int day)
        {
            TreeNode tn = DayNode(cycl, day, false);
            if (tn != null && tn.Nodes[sTemps] != null) tn.Nodes[sTemps].Remove();
            Modified = true;
        }

        private static bool IsTime(DayDetail detail)
        {
            return detail == DayDetail.CervixTime || detail == DayDetail.SyrevikTime || detail == DayDetail.WakeTime;
        }

        /// <summary>
        /// A value as invariant text. A time given as time of day (TimeSpan) becomes that time on the
        /// day's date, one given as DateTime.ToBinary (long) the DateTime; integers and decimals keep
        /// their value.
        /// </summary>
        private static string ToText(int cycl, int day, DayDetail detail, object value)
        {
            if (IsTime(detail) && value is TimeSpan)
            {
                string first = CyclDetailsGet(cycl, CyclDetail.DatFirstDay);
                DateTime dt = first == "" ? DateTime.MinValue : DateTime.Parse(first, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).Date.AddDays(day - 1);
                value = dt + (TimeSpan)value;
            }
            if (IsTime(detail) && value is long) value = DateTime.FromBinary((long)value);
            if (value is DateTime) return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            if (value is float || value is double) return Convert.ToSingle(value).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The stored text as the type the callers read: float, DateTime, string, else Int64 (or bool, or the text).</summary>
        private static object FromText(DayDetail detail, string s)
        {
            float f;
            long l;
            bool b;
            switch (detail)
            {
                case DayDetail.CervixTemp:
                case DayDetail.SyrevikTemp:
                case DayDetail.WakeTemp:
                    if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
                    return s;
                case DayDetail.CervixTime:
                case DayDetail.SyrevikTime:
                case DayDetail.WakeTime:
                    return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case DayDetail.Notiz:
                case DayDetail.Fruchtbarkeit:
                    return s;
            }
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            if (bool.TryParse(s, out b)) return b;
            return s;
        }
        #endregion

        #region settings
        /// <summary>The setting's value from the settings node, the default if it is not set (or nothing is loaded).</summary>
        public static string RegistryGet(string key, string defaultValue)
        {
            if (tvMasterCollection == null || tvMasterCollection.Count < 1 || tvMasterCollection[(int)Master.Settings].Nodes.Count < 2) return defaultValue;
            TreeNode tn = tvMasterCollection[(int)Master.Settings].Nodes[1].Nodes[key];
            return tn == null ? defaultValue : tn.Text;
        }

        public static void RegistrySet(string key, string value)
        {
            TreeNodeCollection view = tvMasterCollection[(int)Master.Settings].Nodes[1].Nodes;
            (view[key] ?? view.Add(key, "")).Text = value;
            Modified = true;
        }
        #endregion
    }
}
