using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;

// The tests share one site and one database, and some read rankings and counts over all rows:
// they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ObraLio.Tests
{
    /// <summary>
    /// A browser for the tests: the site that scripts/site-start.sh serves on 127.0.0.1:8080, one
    /// cookie jar per instance, and postbacks of the page's own form.
    /// </summary>
    public class Site
    {
        public const string Root = "http://127.0.0.1:8080/";
        public CookieContainer Cookies = new CookieContainer();
        /// <summary>The last page's address, after redirects.</summary>
        public Uri Url;
        /// <summary>The browser the requests name: Mono renders client-side validation only for one it knows.</summary>
        public string UserAgent;
        public const string Chromium = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";

        public string Get(string path)
        {
            return Send((HttpWebRequest)WebRequest.Create(new Uri(new Uri(Root), path)), null);
        }

        /// <summary>
        /// Posts the first server form of <paramref name="html"/> back to its action (resolved against the page's base),
        /// or to the page's own address where the form has none, with its
        /// fields as they are, <paramref name="fields"/> changed, and <paramref name="button"/>
        /// (a submit button's name) pressed; a name starting with "$" is raised through
        /// __EVENTTARGET instead (link buttons, the pager: "$control name|argument").
        /// </summary>
        public string Post(string html, IDictionary<string, string> fields, string button)
        {
            Match form = Regex.Match(html, "<form([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            var values = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(form.Groups[2].Value, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string type = Attr(m.Value, "type").ToLower(), name = Attr(m.Value, "name");
                if (name == "" || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && m.Value.IndexOf("checked", StringComparison.OrdinalIgnoreCase) < 0) continue;
                values[name] = WebUtility.HtmlDecode(Attr(m.Value, "value"));
            }
            foreach (Match m in Regex.Matches(form.Groups[2].Value, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                values[Attr(m.Groups[1].Value, "name")] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(form.Groups[2].Value, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                MatchCollection options = Regex.Matches(m.Groups[2].Value, "<option([^>]*)>", RegexOptions.IgnoreCase);
                string value = null;
                foreach (Match o in options)
                    if (value == null || o.Value.IndexOf("selected", StringComparison.OrdinalIgnoreCase) >= 0)
                        value = WebUtility.HtmlDecode(Attr(o.Value, "value"));
                if (value != null) values[Attr(m.Groups[1].Value, "name")] = value;
            }
            if (fields != null)
                foreach (var f in fields) values[f.Key] = f.Value;
            if (button != null && button.StartsWith("$"))
            {
                string[] target = button.Substring(1).Split('|');
                values["__EVENTTARGET"] = target[0];
                values["__EVENTARGUMENT"] = target.Length > 1 ? target[1] : "";
            }
            else if (button != null)
                values[button] = "submit";
            var body = new StringBuilder();
            foreach (var v in values)
                body.Append(body.Length == 0 ? "" : "&").Append(WebUtility.UrlEncode(v.Key)).Append('=').Append(WebUtility.UrlEncode(v.Value ?? ""));
            string action = WebUtility.HtmlDecode(Attr(form.Groups[1].Value, "action"));
            var request = (HttpWebRequest)WebRequest.Create(action == "" ? Url : new Uri(Base(html, form.Index), action));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            return Send(request, Encoding.UTF8.GetBytes(body.ToString()));
        }

        /// <summary>
        /// Goes where the page's script sends the browser (<c>window.location='...'</c>), the
        /// address resolved as a browser does.
        /// </summary>
        public string Follow(string html)
        {
            Match go = Regex.Match(html, "window\\.location\\s*=\\s*'([^']*)'");
            if (!go.Success) throw new ArgumentException("no window.location on the page");
            return Get(new Uri(Base(html, go.Index), go.Groups[1].Value).ToString());
        }

        /// <summary>The address that a link at <paramref name="at"/> in <paramref name="html"/> is resolved against: a &lt;base href&gt; before it, else the page's own.</summary>
        private Uri Base(string html, int at)
        {
            Match b = Regex.Match(html.Substring(0, at), "<base href=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return b.Success ? new Uri(Url, b.Groups[1].Value) : Url;
        }

        /// <summary>Logs a member in through the login box of the home page.</summary>
        public string LoginMember(string name, string password)
        {
            string html = Get("default.aspx");
            return Post(html, Fields(html, "txtusername", name, "txtpassword", password), FieldName(html, "Button1"));
        }

        /// <summary>
        /// The administrator's cookie, made the way admin/adminLogin.aspx makes it: a forms ticket
        /// encrypted under the machineKey of the site's Web.config. Mono's System.Web configuration
        /// takes over the process's appSettings once used, so the ticket is made in an application
        /// domain of its own that knows the site's virtual path "/" (and System.Web's HttpUtility
        /// is not used here either).
        /// </summary>
        public void AdminCookie(string name)
        {
            AppDomain domain = AppDomain.CreateDomain("forms", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData(".appVPath", "/");
                var maker = (TicketMaker)domain.CreateInstanceAndUnwrap(typeof(TicketMaker).Assembly.FullName, typeof(TicketMaker).FullName);
                Cookies.Add(new Cookie("AdminLoginIn", maker.Encrypt(name, SiteFolder()), "/", "127.0.0.1"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        class TicketMaker : MarshalByRefObject
        {
            public string Encrypt(string name, string siteFolder)
            {
                var doc = new System.Xml.XmlDocument();
                doc.Load(Path.Combine(siteFolder, "Web.config"));
                var key = (System.Xml.XmlElement)doc.SelectSingleNode("/configuration/system.web/machineKey");
                var mk = (System.Web.Configuration.MachineKeySection)System.Web.Configuration.WebConfigurationManager.GetWebApplicationSection("system.web/machineKey");
                mk.ValidationKey = key.GetAttribute("validationKey");
                mk.DecryptionKey = key.GetAttribute("decryptionKey");
                mk.Decryption = key.GetAttribute("decryption");
                return FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, name, DateTime.Now, DateTime.Now.AddMinutes(60), false, ""));
            }
        }

        /// <summary>The seed administrator, logged in as a member (login box) and as admin (adminLogin's cookie).</summary>
        public static Site Admin()
        {
            var site = new Site();
            site.LoginMember("admin", "admin123");
            site.AdminCookie("admin");
            return site;
        }

        /// <summary>The id of the category <paramref name="name"/> under <paramref name="parent"/>.</summary>
        public static int ClassId(string name, int parent)
        {
            return ObraLio.BusFacade.AskClassFac.GetAskClassbyParID(parent).Rows.Cast<System.Data.DataRow>().Where(r => (string)r["ClassType"] == name).Select(r => (int)r["RowID"]).Single();
        }

        /// <summary><paramref name="prefix"/> and eight hex digits: a name that no other test uses.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>The site's folder, ObraLio.ObraLioUI/src, found upwards from the test's folder.</summary>
        public static string SiteFolder()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "ObraLio.ObraLioUI"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "ObraLio.ObraLioUI", "src");
        }

        /// <summary>The full form name of the control whose id ends in <paramref name="id"/>.</summary>
        public static string FieldName(string html, string id)
        {
            Match m = Regex.Match(html, "name=\"([^\"]*[$:_]" + Regex.Escape(id) + ")\"");
            if (!m.Success) m = Regex.Match(html, "name=\"(" + Regex.Escape(id) + ")\"");
            if (!m.Success) throw new ArgumentException("no field " + id + " on the page");
            return m.Groups[1].Value;
        }

        /// <summary>Pairs of (id, value), turned into full form names.</summary>
        public static Dictionary<string, string> Fields(string html, params string[] idValues)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i < idValues.Length; i += 2)
                d[FieldName(html, idValues[i])] = idValues[i + 1];
            return d;
        }

        private static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : "";
        }

        private string Send(HttpWebRequest request, byte[] body)
        {
            request.CookieContainer = Cookies;
            request.AllowAutoRedirect = true;
            request.UserAgent = UserAgent;
            if (body != null)
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Url = response.ResponseUri;
                string html = reader.ReadToEnd();
                if ((int)response.StatusCode >= 500)
                    throw new InvalidOperationException("HTTP " + (int)response.StatusCode + " at " + Url + "\n" + Regex.Replace(html, "<[^>]+>", " "));
                return html;
            }
        }
    }
}
