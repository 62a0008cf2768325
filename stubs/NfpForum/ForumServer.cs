// Stand-in for the NFP forum (nfp-forum.de) as ExportNFP uses it, written from ExportNFP's calls: an HTTP server
// with the forum's login (ucp.php?mode=login, a session cookie; a wrong password gets the login page again and no
// cookie) and its Kurvenreich page (kurvenreich/index.html): the overview of the user's cycles, creating or
// changing a cycle (zyklusdaten_update), the form for a new day (datenid=NEU) and storing a day (messdaten_update).
// Cycles and days are kept in memory while it runs. Without a session every page is the login request and
// nothing is stored.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace NfpForum
{
    /// <summary>One cycle of a forum user: the fields of its last zyklusdaten_update and its days by date.</summary>
    public class Cycle
    {
        public int Id;
        public string User;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
        /// <summary>day (yyyy-MM-dd) -> the fields of its messdaten_update</summary>
        public SortedDictionary<string, Dictionary<string, string>> Days = new SortedDictionary<string, Dictionary<string, string>>();

        /// <summary>the begin as the overview shows it (dd.MM.yyyy)</summary>
        public string Begin
        {
            get
            {
                DateTime d;
                string s;
                if (Fields.TryGetValue("datum", out s) && DateTime.TryParseExact(s, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out d))
                    return d.ToString("dd.MM.yyyy");
                return Fields.TryGetValue("form_datum_beginn", out s) ? s : "";
            }
        }
    }

    public class ForumServer : IDisposable
    {
        const string SessionCookie = "nfp_sid";
        readonly object sync = new object();
        readonly Dictionary<string, string> users = new Dictionary<string, string>();
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        readonly List<Cycle> cycles = new List<Cycle>();
        int nextId = 1;
        HttpListener listener;
        Thread thread;

        /// <summary>request lines are written here when set</summary>
        public TextWriter Log;

        /// <summary>when set, each Kurvenreich page also sets a cookie of this name, as a forum page may after the login</summary>
        public string PageCookie;

        public void AddUser(string name, string password)
        {
            lock (sync) users[name] = password;
        }

        public int UserCount { get { lock (sync) return users.Count; } }

        /// <summary>the cycles of a user as they are stored now</summary>
        public List<Cycle> CyclesOf(string user)
        {
            lock (sync) return cycles.Where(c => c.User == user).ToList();
        }

        /// <summary>starts listening on prefix, e.g. http://127.0.0.1:8089/</summary>
        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "NfpForum" };
            thread.Start();
        }

        public void Dispose()
        {
            if (listener != null) listener.Close();
            listener = null;
        }

        void Serve()
        {
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex)
                {
                    if (Log != null) Log.WriteLine(ex);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
                }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            NameValueCollection form = Fields(req.Url.Query.TrimStart('?'));
            if (req.HttpMethod == "POST")
            {
                // a field posted in the body wins over the same name in the address
                using (var sr = new StreamReader(req.InputStream, Encoding.UTF8))
                {
                    NameValueCollection body = Fields(sr.ReadToEnd());
                    foreach (string key in body) form.Set(key, body[key]);
                }
            }
            if (Log != null) Log.WriteLine(req.HttpMethod + " " + req.Url.PathAndQuery);

            string path = req.Url.AbsolutePath;
            string html;
            lock (sync)
            {
                string user = null;
                Cookie sid = req.Cookies[SessionCookie];
                if (sid != null) sessions.TryGetValue(sid.Value, out user);

                if (path.EndsWith("/ucp.php") && req.HttpMethod == "POST")
                    html = Login(form, ctx.Response, ref user);
                else if (path.EndsWith("/kurvenreich/index.html") || path.EndsWith("/kurvenreich/"))
                {
                    html = user == null ? LoginRequest("Du musst angemeldet sein, um Kurvenreich zu benutzen.") : Kurvenreich(user, form);
                    if (PageCookie != null) ctx.Response.Cookies.Add(new Cookie(PageCookie, Guid.NewGuid().ToString("N"), "/"));
                }
                else if (path == "/" || path.EndsWith("/index.php") || path.EndsWith("/ucp.php"))
                    html = user == null ? LoginRequest("") : Page("NFP-Forum", "<p>Angemeldet als " + Enc(user) + ". <a href=\"kurvenreich/index.html\">Kurvenreich</a></p>");
                else
                {
                    ctx.Response.StatusCode = 404;
                    html = Page("Nicht gefunden", "<p>Die Seite gibt es nicht.</p>");
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(html);
            ctx.Response.ContentType = "text/html; charset=UTF-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        string Login(NameValueCollection form, HttpListenerResponse response, ref string user)
        {
            string name = form["username"] ?? "", password;
            if (!users.TryGetValue(name, out password) || password != (form["password"] ?? ""))
                return LoginRequest("Du hast ein fehlerhaftes Passwort oder einen unbekannten Benutzernamen angegeben.");
            string sid = Guid.NewGuid().ToString("N");
            sessions[sid] = name;
            response.Cookies.Add(new Cookie(SessionCookie, sid, "/"));
            user = name;
            return Page("Anmeldung", "<p>Du hast dich erfolgreich angemeldet, " + Enc(name) + ".</p><p><a href=\"kurvenreich/index.html\">Kurvenreich</a></p>");
        }

        string Kurvenreich(string user, NameValueCollection form)
        {
            if (form["zyklusdaten_update"] == "update")
            {
                // create (zyklusid=NEU) or change one of the user's cycles
                Cycle c;
                if (form["zyklusid"] == "NEU")
                {
                    c = new Cycle { Id = nextId++, User = user };
                    cycles.Add(c);
                }
                else if ((c = Find(user, form["zyklusid"])) == null)
                    return Page("Kurvenreich", "<p>Diesen Zyklus gibt es nicht.</p>");
                foreach (string key in form.AllKeys.Where(k => k != null && k != "zyklusid" && k != "zyklusdaten_update"))
                    c.Fields[key] = form[key];
                return CyclePage(c);
            }
            if (form["messdaten_update"] == "update")
            {
                // store the day of one of the user's cycles
                Cycle c = Find(user, form["form_zyklusid"]);
                if (c == null) return Page("Kurvenreich", "<p>Diesen Zyklus gibt es nicht.</p>");
                var day = new Dictionary<string, string>();
                foreach (string key in form.AllKeys.Where(k => k != null)) day[key] = form[key];
                c.Days[form["Kalender"] ?? form["form_datum"] ?? ""] = day;
                if (form["sofort_schliessen"] == "ja")
                    return Page("Kurvenreich", "<p>Die Messdaten vom " + Enc(form["form_datum"]) + " sind gespeichert.</p><script>window.close();</script>");
                return CyclePage(c);
            }
            if (form["datenid"] == "NEU")
            {
                // the form for a new day
                return Page("Kurvenreich", "<h2>Neue Messdaten am " + Enc(form["form_datum"]) + "</h2>"
                    + "<form method=\"post\" action=\"index.html\"><input type=\"hidden\" name=\"datenid\" value=\"NEU\">"
                    + "<input type=\"hidden\" name=\"messdaten_update\" value=\"update\">"
                    + "<input type=\"hidden\" name=\"datum\" value=\"" + Enc(form["datum"]) + "\">"
                    + "Zyklus <input name=\"form_zyklusid\"> Datum <input name=\"form_datum\" value=\"" + Enc(form["form_datum"]) + "\">"
                    + " Uhrzeit <input name=\"form_uhrzeit\"> Temperatur <input name=\"form_temperatur\"> <input type=\"submit\" value=\"Speichern\"></form>");
            }
            Cycle shown = Find(user, form["zyklusid"]);
            if (shown != null) return CyclePage(shown);
            return Page("Kurvenreich", Overview(user));
        }

        Cycle Find(string user, string id)
        {
            int i;
            if (!int.TryParse(id, out i)) return null;
            return cycles.FirstOrDefault(c => c.Id == i && c.User == user);
        }

        /// <summary>the list of the user's cycles: a header row, then one row per cycle (link, "#number", begin, days)</summary>
        string Overview(string user)
        {
            var sb = new StringBuilder("<h2>&Uuml;bersicht alle Zyklen:</h2>\n<table>\n<tr><th></th><th>Zyklus</th><th>Beginn</th><th>Tage</th></tr>\n");
            foreach (Cycle c in cycles.Where(c => c.User == user))
            {
                string nr;
                c.Fields.TryGetValue("form_zyklusnummer", out nr);
                sb.Append("<tr><td><a href=\"index.html?zyklusid=" + c.Id + "&amp;datum=" + Enc(c.Fields.ContainsKey("datum") ? c.Fields["datum"] : "") + "\">anzeigen</a></td>"
                    + "<td>#" + Enc(nr) + "</td><td>" + Enc(c.Begin) + "</td><td>" + c.Days.Count + "</td></tr>\n");
            }
            sb.Append("</table>\n");
            return sb.ToString();
        }

        /// <summary>one cycle: its link first, then its days</summary>
        string CyclePage(Cycle c)
        {
            string nr;
            c.Fields.TryGetValue("form_zyklusnummer", out nr);
            var sb = new StringBuilder("<h2>Zyklus #" + Enc(nr) + " ab " + Enc(c.Begin) + "</h2>\n<p><a href=\"index.html?zyklusid=" + c.Id
                + "&amp;datenid=NEU\">Neue Messdaten</a> <a href=\"index.html\">alle Zyklen</a></p>\n<table>\n"
                + "<tr><th>Datum</th><th>Uhrzeit</th><th>Temperatur</th><th>Blutung</th><th>Schleim</th><th>Notizen</th></tr>\n");
            foreach (var day in c.Days.Values)
            {
                sb.Append("<tr>");
                foreach (string key in new[] { "form_datum", "form_uhrzeit", "form_temperatur", "form_menstruation", "form_schleim", "form_notizen" })
                    sb.Append("<td>" + Enc(day.ContainsKey(key) ? day[key] : "") + "</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</table>\n");
            return Page("Kurvenreich", sb.ToString());
        }

        static string LoginRequest(string message)
        {
            return Page("Anmelden", (message == "" ? "" : "<p>" + Enc(message) + "</p>\n")
                + "<form method=\"post\" action=\"/ucp.php?mode=login\">Benutzername <input name=\"username\"> Passwort <input type=\"password\" name=\"password\">"
                + "<input type=\"hidden\" name=\"redirect\" value=\"index.php\"><input type=\"submit\" name=\"login\" value=\"Anmelden\"></form>");
        }

        static string Page(string title, string body)
        {
            return "<html><head><meta charset=\"UTF-8\"><title>" + Enc(title) + "</title></head><body>\n" + body + "\n</body></html>";
        }

        static string Enc(string s)
        {
            return WebUtility.HtmlEncode(s ?? "");
        }

        /// <summary>the fields of a form-encoded text (a=1&amp;b=2); a name given twice keeps both values, comma-joined</summary>
        static NameValueCollection Fields(string text)
        {
            var fields = new NameValueCollection();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) fields.Add(WebUtility.UrlDecode(pair), "");
                else fields.Add(WebUtility.UrlDecode(pair.Substring(0, eq)), WebUtility.UrlDecode(pair.Substring(eq + 1)));
            }
            return fields;
        }
    }
}
