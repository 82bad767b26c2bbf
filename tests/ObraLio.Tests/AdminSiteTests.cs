/*
 * Drives the site's administration pages over HTTP as a logged-in administrator and checks the
 * HTML they send back. Most tests fetch a page, post its form back with chosen fields and a chosen
 * submit button, and look for the page's message or the record in the reply. Some tests also seed
 * or read data directly through the rule and facade classes. Unique names keep runs from clashing
 * with data left by earlier runs. Tests that change shared settings, the template in use or files
 * put them back in finally blocks. RowButton finds a grid row's button, and Upload builds a
 * multipart post by hand because a file must be sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;
using Xunit;
using static ObraLio.Tests.Site;

namespace ObraLio.Tests
{
    /// <summary>
    /// The administration pages of settings, templates, help, static home page, uploads, embed code,
    /// articles, adverts, presents and orders, and backup, used by an administrator on the running site.
    /// </summary>
    public class AdminSiteTests
    {
        /// <summary>The name of the submit button <paramref name="value"/> in the grid row that shows <paramref name="rowText"/>.</summary>
        internal static string RowButton(string html, string rowText, string value)
        {
            // Splits the page into table rows, each ending at its first </tr>, with Singleline
            // letting a row span lines, and keeps the first row whose text contains rowText. First
            // throws when no row matches, which fails the calling test.
            Match row = Regex.Matches(html, "<tr[^>]*>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Cast<Match>().First(m => m.Value.Contains(rowText));
            // Returns the name of an input in that row whose value equals the escaped caption,
            // with name written before value. When no input matches, Groups[1].Value is the empty
            // string. For example, name="DataGrid1$ctl03$ctl00" value="修改" gives
            // DataGrid1$ctl03$ctl00.
            return Regex.Match(row.Value, "<input[^>]*?name=\"([^\"]+)\"[^>]*?value=\"" + Regex.Escape(value) + "\"").Groups[1].Value;
        }

        /// <summary>An ordinary member (type 1) with the given points.</summary>
        static User_Mst NewMember(string name, int points)
        {
            // Inserts through the rule layer with audit flag 1, then reads the member back by name
            // so the caller gets the RowID the database assigned. Tests log in with the same
            // pw123456.
            Assert.True(User_MstRul.InsertUser_MstEntity(new User_Mst { Username = name, PowerPwd = Chars.setPassword("pw123456"), Type_ID = "1", Point = points, IsAudit_Flag = 1, EmailBack = name + "@example.com" }));
            return User_MstFac.GetUser_Mst(name);
        }

        /// <summary>
        /// One article type and one article go through add, rename, list, edit and delete, with
        /// each post starting from the page the previous one returned.
        /// </summary>
        [Fact]
        public void ArticleTypesAndArticlesAreAddedChangedAndListed()
        {
            var site = Admin();
            string type = Unique("类别"), renamed = Unique("类别"), title = Unique("文章"), changed = Unique("文章");

            string html = site.Get("admin/ArticleType.aspx");
            html = site.Post(html, Site.Fields(html, "txttypename", type), Site.FieldName(html, "Button1"));
            Assert.Contains("添加成功", html);
            // The row's edit button puts that row into edit mode. The type name then sits in a
            // text box whose generated DataGrid1 name is captured next, so the save post can send
            // the new name under it.
            html = site.Post(html, null, RowButton(html, type, "修改"));
            string box = Regex.Match(html, "value=\"" + type + "\" name=\"(DataGrid1[^\"]+)\"").Groups[1].Value;
            html = site.Post(html, new Dictionary<string, string> { { box, renamed } }, RowButton(html, type, "保存"));
            Assert.Contains("修改成功", html);
            // The id cell precedes the name cell. The id becomes the value chosen in the article
            // form's drop-down.
            string typeId = Regex.Match(html, "<td>(\\d+)</td><td>" + renamed + "</td>").Groups[1].Value;
            Assert.NotEqual("", typeId);

            html = site.Get("admin/ArticleList.aspx");
            html = site.Post(html, null, Site.FieldName(html, "Button1"));
            // Button1 on the list leads to the detail form, confirmed by the URL the site ended
            // on.
            Assert.EndsWith("/admin/ArticleDetail.aspx", site.Url.AbsolutePath);
            html = site.Post(html, Site.Fields(html, "txtAskTitle", title, "DropDownList1", typeId, "txtAskContent", "正文"), Site.FieldName(html, "Button1"));
            Assert.Contains("增加成功", html);

            html = site.Get("admin/ArticleList.aspx");
            // The list is filtered by posting through the drop-down itself, using its '$'-prefixed
            // name as the trigger instead of a button.
            html = site.Post(html, Site.Fields(html, "DropDownList1", typeId), "$" + Site.FieldName(html, "DropDownList1"));
            Assert.Contains(title, html);
            // The list shows each article's type. Exactly one cell with the renamed type means
            // only the new article belongs to it.
            Assert.Single(Regex.Matches(html, "<td>" + renamed + "</td>").Cast<Match>());
            html = site.Post(html, null, RowButton(html, title, "修改"));
            Assert.Contains("value=\"" + title + "\"", html);
            html = site.Post(html, Site.Fields(html, "txtAskTitle", changed), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);

            html = site.Get("admin/ArticleList.aspx");
            Assert.Contains(changed, html);
            html = site.Post(html, null, RowButton(html, changed, "删除"));
            Assert.DoesNotContain(changed, html);

            html = site.Get("admin/ArticleType.aspx");
            // The type can go only after its article is gone. The next test shows that deleting it
            // first is refused.
            html = site.Post(html, null, RowButton(html, renamed, "删除"));
            Assert.Contains("删除成功", html);
            Assert.DoesNotContain("<td>" + renamed + "</td>", html);
        }

        /// <summary>
        /// Checks that a type holding an article is refused deletion and stays listed, and that an
        /// empty name is refused.
        /// </summary>
        [Fact]
        public void AnArticleTypeNeedsANameAndNoArticlesToBeDeleted()
        {
            var site = Admin();
            string type = Unique("类别");
            Assert.True(ArticleTypeRul.InsertEntity(new ArticleType { ArticleType = type }));
            // Finds the seeded type's id by its unique name. Single fails on zero or several
            // matches.
            int typeId = ArticleTypeFac.GetList().Rows.Cast<System.Data.DataRow>().Where(r => (string)r["ArticleType"] == type).Select(r => Convert.ToInt32(r["ArticleTypeID"])).Single();
            Assert.True(ArticleRul.InsertEntity(new Article { ArticleTitle = Unique("文章"), ArticleTypeID = typeId, Content = "c", InputTime = DateTime.Now, URL = "" }));

            string html = site.Get("admin/ArticleType.aspx");
            html = site.Post(html, null, RowButton(html, type, "删除"));
            Assert.Contains("删除失败,请先删除栏目内文章", html);
            Assert.Contains("<td>" + type + "</td>", html);
            html = site.Post(html, Site.Fields(html, "txttypename", ""), Site.FieldName(html, "Button1"));
            Assert.Contains("标题不能为空", html);
        }

        /// <summary>
        /// Type 1 adverts appear on the home page, which is checked with a fresh, anonymous Site
        /// after both the add and the change.
        /// </summary>
        [Fact]
        public void AnAdvertIsAddedChangedAndShownOnTheHomePage()
        {
            var site = Admin();
            string title = Unique("广告"), changed = Unique("广告");

            string html = site.Get("admin/admng.aspx");
            html = site.Post(html, null, Site.FieldName(html, "Button1"));
            html = site.Post(html, Site.Fields(html, "txtadtitle", title, "txtadlink", "http://127.0.0.1/ad", "drpadtype", "1",
                "txtoverTime", DateTime.Today.AddDays(10).ToString("yyyy-MM-dd"), "txtDefaultad", "默认", "txtDefaultadLink", "http://127.0.0.1/d"), Site.FieldName(html, "Button1"));
            Assert.Contains("添加成功", html);
            Assert.Contains(">" + title + "</a>", new Site().Get("default.aspx"));

            html = site.Get("admin/admng.aspx");
            // Filters the advert list by category 1, whose label then appears on the page.
            html = site.Post(html, Site.Fields(html, "DropDownList1", "1"), "$" + Site.FieldName(html, "DropDownList1"));
            Assert.Contains("首页广告", html);
            html = site.Post(html, null, RowButton(html, title, "修改"));
            // The edit form shows the expiry date in the same yyyy-MM-dd form it was entered in.
            Assert.Contains("value=\"" + DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "\"", html);
            html = site.Post(html, Site.Fields(html, "txtadtitle", changed), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);
            Assert.Contains(">" + changed + "</a>", new Site().Get("default.aspx"));

            html = site.Get("admin/admng.aspx");
            html = site.Post(html, null, RowButton(html, changed, "删除"));
            Assert.DoesNotContain(changed, html);
        }

        /// <summary>
        /// Every post starts from the same untouched form, so each reply reports only the one field
        /// left wrong. With type 2 and no column chosen, the page asks for a column.
        /// </summary>
        [Fact]
        public void AnAdvertNeedsACategoryALinkAndATitle()
        {
            var site = Admin();
            string html = site.Get("admin/adDetail.aspx");
            string page = site.Post(html, Site.Fields(html, "txtadtitle", "t", "txtadlink", "http://127.0.0.1/", "drpadtype", "2"), Site.FieldName(html, "Button1"));
            Assert.Contains("请选择广告显示的栏目", page);
            page = site.Post(html, Site.Fields(html, "txtadtitle", "t", "txtadlink", "", "drpadtype", "1"), Site.FieldName(html, "Button1"));
            Assert.Contains("请输入广告连接地址", page);
            page = site.Post(html, Site.Fields(html, "txtadtitle", "", "txtadlink", "http://127.0.0.1/", "drpadtype", "1"), Site.FieldName(html, "Button1"));
            Assert.Contains("请输入广告标题", page);
        }

        [Fact]
        public void APresentIsAddedChangedAndFound()
        {
            var site = Admin();
            string title = Unique("礼品"), changed = Unique("礼品");

            string html = site.Get("admin/presentAdd.aspx");
            html = site.Post(html, Site.Fields(html, "txtTitle", title, "txtIntNum", "30", "txtIsUp", "1", "txtBaseRemark", "说明"), Site.FieldName(html, "Button1"));
            Assert.Contains("添加成功", html);

            html = site.Get("admin/presentMng.aspx");
            html = site.Post(html, Site.Fields(html, "txtpresenttitle", title), Site.FieldName(html, "Button1"));
            // The present's id is read from its edit link in the search results.
            string id = Regex.Match(html, "presentAdd.aspx\\?presentid=(\\d+)").Groups[1].Value;
            Assert.Contains("<td>" + title + "</td>", html);

            html = site.Get("admin/presentAdd.aspx?presentid=" + id);
            Assert.Contains("value=\"30\"", html);
            // Setting txtIsUp to 0 takes the present off the shelf.
            html = site.Post(html, Site.Fields(html, "txtTitle", changed, "txtIsUp", "0"), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);

            html = site.Get("admin/presentMng.aspx");
            // A search limited to on-shelf presents no longer finds it, while the next search,
            // limited to off-shelf ones, does.
            html = site.Post(html, Site.Fields(html, "txtpresenttitle", changed, "txtIsUp", "1"), Site.FieldName(html, "Button1"));
            Assert.DoesNotContain("<td>" + changed + "</td>", html);   // taken off the shelf
            html = site.Post(html, Site.Fields(html, "txtIsUp", "0"), Site.FieldName(html, "Button1"));
            Assert.Contains("<td>" + changed + "</td>", html);
        }

        /// <summary>
        /// A member with 70 points orders a 30-point present twice. One order is moved through in
        /// progress to done, and the other is refused, which returns its points.
        /// </summary>
        [Fact]
        public void AnOrderIsFoundByStateAndHandledOrRefused()
        {
            var site = Admin();
            string name = Unique("m");
            User_Mst member = NewMember(name, 70);
            var present = new present { PresentTitle = Unique("礼品"), IntNum = 30, IsUp_flag = 1, BaseRemark = "", PresentPic = "" };
            Assert.True(presentRul.InsertpresentEntity(present));
            // The title is unique, so the first row of the search is the new present.
            int presentId = Convert.ToInt32(presentFac.GetpresentList(present.PresentTitle, -10, "", 255, 0, 1, 10, out long count).Rows[0]["RowID"]);
            // the member orders it twice, as on the site
            var buyer = new Site();
            buyer.LoginMember(name, "pw123456");
            for (int i = 0; i < 2; i++)
            {
                string view = buyer.Get("presentView.aspx?presentID=" + presentId);
                string form = buyer.Post(view, null, Site.FieldName(view, "Button1"));
                Assert.Contains("订单已提交", buyer.Post(form, Site.Fields(form, "txtRealName", name, "txtAddress", "地址", "txtPostCode", "100000", "txtTel", "1", "txtEmail", "e"), Site.FieldName(form, "Button1")));
            }
            // Points left after both orders. The refusal check below adds 30 to this.
            int left = User_MstFac.GetUser_Mst(name).Point;
            // The member's two orders, kept in the order the facade lists them.
            int[] orders = presentorderFac.GetpresentorderList().Rows.Cast<System.Data.DataRow>().Where(r => Convert.ToInt32(r["UserID"]) == member.RowID).Select(r => Convert.ToInt32(r["RowID"])).ToArray();

            string html = site.Get("admin/presentorderMng.aspx");
            // Searches for state 0 from today, which is where the new orders sit.
            html = site.Post(html, Site.Fields(html, "txtIsUp", "0", "begintime", DateTime.Today.ToString("yyyy-MM-dd")), Site.FieldName(html, "Button1"));
            Assert.Contains("dopresentorder.aspx?rowid=" + orders[0], html);
            Assert.Contains(name, html);

            html = site.Get("admin/dopresentorder.aspx?rowid=" + orders[0]);
            Assert.Contains(present.PresentTitle, html);
            html = site.Post(html, null, Site.FieldName(html, "Button1"));
            Assert.Contains("处理中", html);
            // Button1 set the order in progress and Button3 completes it. A completed order no
            // longer offers Button4, the refusal.
            html = site.Post(html, null, Site.FieldName(html, "Button3"));
            Assert.Contains("处理完成", html);
            Assert.DoesNotContain("Button4", html);

            html = site.Get("admin/dopresentorder.aspx?rowid=" + orders[1]);
            html = site.Post(html, null, Site.FieldName(html, "Button4"));
            Assert.Contains("处理失败", html);
            Assert.Equal(left + 30, User_MstFac.GetUser_Mst(name).Point);   // the points come back

            html = site.Get("admin/presentorderMng.aspx");
            // State 2 lists only the completed order. The closing quote keeps rowid=12 from also
            // matching rowid=123.
            html = site.Post(html, Site.Fields(html, "txtIsUp", "2"), Site.FieldName(html, "Button1"));
            Assert.Contains("dopresentorder.aspx?rowid=" + orders[0] + "\"", html);
            Assert.DoesNotContain("dopresentorder.aspx?rowid=" + orders[1] + "\"", html);
        }

        [Fact]
        public void AnOrderPageWithoutAnOrderSendsBackToTheList()
        {
            // Without a rowid the page alerts and sends the browser back to the order list.
            Assert.Contains("alert('参数错误');window.location='presentorderMng.aspx'", Admin().Get("admin/dopresentorder.aspx"));
        }

        [Fact]
        public void AnUploadLandsInUploadAndIsServed()
        {
            var site = Admin();
            string html = site.Get("admin/UploadObj.aspx?parid=txtlogo");
            // The parid value is written into the page's returnValue script call, with its quotes
            // HTML-encoded.
            Assert.Contains("returnValue(&#39;txtlogo&#39;)", html);
            html = Upload(site, html, "a.txt", Encoding.ASCII.GetBytes("hello upload"));
            Assert.Contains("上传成功", html);
            // The saved path comes back in a field value under upload/. It is fetched from the
            // site and then deleted from the site folder.
            string file = Regex.Match(html, "value=\"(upload/[^\"]+\\.txt)\"").Groups[1].Value;
            try
            {
                Assert.Equal("hello upload", site.Get(file));
            }
            finally
            {
                File.Delete(Path.Combine(SiteFolder(), file));
            }
        }

        [Fact]
        public void AnUploadOfAnotherTypeOrTooLargeIsRefused()
        {
            var site = Admin();
            string html = site.Get("admin/UploadObj.aspx");
            Assert.Contains("不支持的格式", Upload(site, html, "a.exe", new byte[10]));
            // The file is UploadSize plus 2 times 1024 bytes, so a size of 123 gives 128000 bytes,
            // past the limit if the setting counts kilobytes. The .exe file is refused for its
            // type first.
            Assert.Contains("上传文件超过大小限制", Upload(site, html, "a.txt", new byte[(new SystemConfig().UploadSize + 2) * 1024]));
        }

        /// <summary>Posts the upload form with one file in File1 and Button1 pressed (multipart).</summary>
        static string Upload(Site site, string html, string fileName, byte[] content)
        {
            // A random boundary keeps the separator from appearing inside the file bytes.
            string boundary = "----" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            void Text(string s) { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); }
            // Every hidden input, such as view state, is sent back HTML-decoded, since its value
            // was read from markup. The pattern needs the attributes in the order type, name, id,
            // value.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                Text("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + m.Groups[1].Value + "\"\r\n\r\n" + WebUtility.HtmlDecode(m.Groups[2].Value) + "\r\n");
            // The button's own part tells the page which submit was pressed.
            Text("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Site.FieldName(html, "Button1") + "\"\r\n\r\nupload\r\n");
            // The file part's header. The raw bytes follow unencoded, then a closing boundary
            // ending in "--".
            Text("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Site.FieldName(html, "File1") + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(content, 0, content.Length);
            Text("\r\n--" + boundary + "--\r\n");
            // Posts to the page last fetched and shares the Site's cookies, so the administrator's
            // session carries over.
            var request = (HttpWebRequest)WebRequest.Create(site.Url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.CookieContainer = site.Cookies;
            using (Stream s = request.GetRequestStream()) body.WriteTo(s);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void TheHomePageIsWrittenToIndexHtm()
        {
            var site = Admin();
            string html = site.Get("admin/ReHtmlPage.aspx");
            // Button1 writes the home page out as index.htm, which is then fetched as a static
            // file.
            site.Post(html, null, Site.FieldName(html, "Button1"));
            string page = site.Get("index.htm");
            Assert.Contains("<title>" + new SystemConfig().WebName + "-首页</title>", page);
            Assert.Contains("minedorCopyright", page);
        }

        [Fact]
        public void TheEmbedCodeLoadsTheQuestionList()
        {
            var site = Admin();
            string html = site.Get("admin/JsObraLio.aspx");
            // The embed code's script address is HTML-decoded so the &amp; separators become
            // usable query separators.
            string src = WebUtility.HtmlDecode(Regex.Match(html, "src=\"([^\"]*script/index.aspx\\?type=ask[^\"]*)\"").Groups[1].Value);
            Assert.StartsWith(Site.Root + "script/index.aspx?type=ask", src);
            // The script answers with JavaScript that writes a table.
            Assert.StartsWith("document.write('<TABLE", site.Get(src));
        }

        [Fact]
        public void PagesRefuseAMemberWithoutTheRight()
        {
            string name = Unique("m");
            NewMember(name, 0);
            var member = new Site();
            member.LoginMember(name, "pw123456");
            // The member is logged in and given the admin cookie but lacks the right, so each page
            // answers with the no-right alert. A fresh Site with no login gets the not-logged-in
            // alert instead.
            member.AdminCookie(name);
            var nobody = new Site();
            foreach (string page in new[] { "SystemConfig", "SystemTemplate", "SysHelp", "UploadObj", "ArticleType", "ArticleList", "ArticleDetail",
                "admng", "adDetail", "presentMng", "presentAdd", "presentorderMng", "dopresentorder", "SqlBackup" })
            {
                Assert.Contains("alert('您没有该权限.')", member.Get("admin/" + page + ".aspx"));
                Assert.Contains("alert('您没有登陆.')", nobody.Get("admin/" + page + ".aspx"));
            }
        }
    }

    /// <summary>
    /// Jobs that change what every page shows (settings, the template in use, help) or the whole
    /// database (restore).
    /// </summary>
    public class AdminSiteWideTests
    {
        /// <summary>
        /// Saves keywords, upload types and upload size through the settings page, checks each
        /// where the site uses it, and restores the settings read at the start.
        /// </summary>
        [Fact]
        public void SettingsAreShownSavedAndReadBackBySite()
        {
            var saved = new SystemConfig();
            var site = Admin();
            // The allowed types are txt plus three unique characters. Substring(4) below picks
            // those three back out.
            string keywords = Unique("kw"), types = "txt|" + Unique("x").Substring(0, 3);
            try
            {
                string html = site.Get("admin/SystemConfig.aspx");
                Assert.Contains("value=\"" + saved.WebName + "\"", html);
                // Button2 saves the settings form.
                html = site.Post(html, Site.Fields(html, "txtKeyWords", keywords, "txtAllowFiletype", types, "txtUploadSize", "123"), Site.FieldName(html, "Button2"));
                Assert.Contains("alert('已更新')", html);

                Assert.Contains("<meta name=\"keywords\" content=\"" + keywords + "\"", new Site().Get("default.aspx"));
                html = site.Get("admin/UploadObj.aspx");
                Assert.Contains(">123</span>", html);
                Assert.Contains(">" + types.Substring(4) + "</option>", html);
                // Fields not posted keep their earlier values.
                Assert.Equal(saved.WebName, new SystemConfig().WebName);   // the rest is kept
                Assert.Equal(saved.SysHelp, new SystemConfig().SysHelp);
            }
            finally
            {
                SysconfigRul.UpdateSysconfigEntity(saved);
            }
        }

        [Fact]
        public void HelpTextIsSavedAndShownOnTheHelpPage()
        {
            var saved = new SystemConfig();
            var site = Admin();
            string help = "<p>" + Unique("帮助") + "</p>";
            try
            {
                string html = site.Get("admin/SysHelp.aspx");
                html = site.Post(html, Site.Fields(html, "Summary", help), Site.FieldName(html, "Button1"));
                Assert.Contains("alert('修改成功')", html);
                Assert.Contains(help, new Site().Get("help.aspx"));
                Assert.Equal(saved.WebName, new SystemConfig().WebName);
            }
            finally
            {
                SysconfigRul.UpdateSysconfigEntity(saved);
            }
        }

        /// <summary>
        /// Builds a new template folder from the default one, registers and renames it, puts it in
        /// use, and checks that pages load from it. It also checks that a template in use cannot be
        /// deleted.
        /// </summary>
        [Fact]
        public void ATemplateIsAddedSetInUseAndPagesLoadFromItsFolder()
        {
            var site = Admin();
            string name = Unique("tpl"), marker = Unique("marker");
            string folder = Path.Combine(SiteFolder(), "template", name), original = Path.Combine(SiteFolder(), "template", "default");
            // The new template's folder: a copy of the default one whose home page carries a marker.
            foreach (string f in Directory.GetFiles(original, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the default folder, so the copy has the same
                // layout.
                string to = folder + f.Substring(original.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // The marker is appended as an HTML comment, so the home page carries it only while
            // this template is in use.
            File.AppendAllText(Path.Combine(folder, "default.ascx"), "<!--" + marker + "-->");
            try
            {
                string html = site.Get("admin/SystemTemplate.aspx");
                html = site.Post(html, Site.Fields(html, "txtTname", name, "txtVname", "测试模板", "txtDesc", "d"), Site.FieldName(html, "Button1"));
                Assert.Contains("添加成功", html);
                html = site.Post(html, null, AdminSiteTests.RowButton(html, name, "修改"));
                html = site.Post(html, Site.Fields(html, "txtVname", "测试模板2"), Site.FieldName(html, "Button1"));
                Assert.Contains("修改成功", html);
                Assert.Contains("测试模板2", html);

                html = site.Post(html, null, AdminSiteTests.RowButton(html, name, "使用"));
                // The rule layer reports the folder name of the template in use.
                Assert.Equal(name, ObraLio.BusRule.SystemTemplate.getInUsefloar());
                Assert.Contains(marker, new Site().Get("default.aspx"));
                html = site.Post(html, null, AdminSiteTests.RowButton(html, name, "删除"));
                Assert.Contains("当前模板使用中", html);

                // Matching >default< picks the cell holding exactly default, not a row whose text
                // merely contains the word.
                html = site.Post(html, null, AdminSiteTests.RowButton(html, ">default<", "使用"));
                Assert.DoesNotContain(marker, new Site().Get("default.aspx"));
                html = site.Post(html, null, AdminSiteTests.RowButton(html, name, "删除"));
                Assert.DoesNotContain("<td>" + name + "</td>", html);

                // A folder name of only a space is refused as empty.
                html = site.Post(html, Site.Fields(html, "txtTname", " "), Site.FieldName(html, "Button1"));
                Assert.Contains("模板目录不能为空", html);
            }
            finally
            {
                // Puts default back in use before deleting the test template's record and folder,
                // whatever the test reached.
                ObraLio.BusRule.SystemTemplate.SetInUse(ObraLio.BusFacade.SystemTemplate.GetEntity("default"));
                ObraLio.BusRule.SystemTemplate.DeleteEntity(ObraLio.BusFacade.SystemTemplate.GetEntity(name));
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Makes a backup, adds a type after it, and restores the backup. The later type being gone
        /// shows the database was rolled back.
        /// </summary>
        [Fact]
        public void ABackupIsListedAndRestoresTheDatabase()
        {
            var site = Admin();
            string html = site.Get("admin/SqlBackup.aspx");
            html = site.Post(html, null, Site.FieldName(html, "Button3"));
            // The backup's file name, digits ending in .bak, is read from the success message and
            // must also be offered in the restore list.
            string file = Regex.Match(html, "备份成功,文件名:(\\d+\\.bak)").Groups[1].Value;
            Assert.Contains("<option value=\"" + file + "\"", html);
            string path = Path.Combine(SiteFolder(), "sqlbackup", file);
            try
            {
                string later = Unique("after");
                Assert.True(ArticleTypeRul.InsertEntity(new ArticleType { ArticleType = later }));
                html = site.Post(html, Site.Fields(html, "DropDownList1", file), Site.FieldName(html, "Button4"));
                Assert.Contains("还原成功", html);
                Assert.DoesNotContain(later, site.Get("admin/ArticleType.aspx"));
            }
            finally
            {
                // The backup file is removed from the sqlbackup folder even if the restore fails.
                File.Delete(path);
            }
        }
    }
}
