/*
 * Drives the running site through member-facing pages (favourites, messages, presents, rankings,
 * help and articles, embed scripts, the visit counter and moderator question editing) and checks
 * both the returned HTML and the database rows behind it. Each test seeds its own data through the
 * Rul/Fac classes, with names from Unique so rows from other runs don't collide. It then drives a
 * Site client with Get and Post, following postback links found by PostBackAfter. Tests that
 * change shared settings, such as the counter's program name, put the old value back in a finally
 * block.
 */
using System;
using System.Data;
using System.Linq;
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
    /// Favourites, messages, presents, rankings, help and articles, embed scripts, the visit
    /// counter and the moderator's question editing, on the running site.
    /// </summary>
    public class MemberExtrasTests
    {
        /// <summary>
        /// Every member made by NewMember gets this password, so LoginMember and the login forms
        /// can send it in plain text.
        /// </summary>
        const string Pwd = "pw123456";

        /// <summary>An audited member of <paramref name="type"/>, made through the site's rules.</summary>
        static User_Mst NewMember(string name, int points, string type = "1")
        {
            // The member is inserted already audited and not deleted, so the login and member
            // pages accept it straight away; PowerPwd holds Pwd after Chars.setPassword.
            Assert.True(User_MstRul.InsertUser_MstEntity(new User_Mst
            {
                Username = name, Type_ID = type, PowerPwd = Chars.setPassword(Pwd), IsAudit_Flag = 1, Del_Flag = 0,
                Point = points, Title_Type = 1, EmailBack = name + "@localhost", Birthday = new DateTime(1990, 1, 1),
            }));
            // Reloaded by name so the returned entity carries the stored RowID, which later
            // inserts use as owner, sender or receiver.
            return User_MstFac.GetUser_Mst(name);
        }

        /// <summary>
        /// Returns a fresh client that is logged in as name with the shared password; each call
        /// gives its own session.
        /// </summary>
        static Site LoggedIn(string name)
        {
            var site = new Site();
            site.LoginMember(name, Pwd);
            return site;
        }

        /// <summary>
        /// Inserts an open question (AskState 0) in category with the given view count and returns
        /// its RowID.
        /// </summary>
        static int NewQuestion(string title, User_Mst asker, int category = 1, int views = 0)
        {
            Assert.True(ObraLioContentRul.InsertObraLioContentEntity(new ObraLioContent
            {
                AskTitle = title, AskContent = title + " text", AskClass = category, AskState = 0, UserName = asker.RowID,
                Use_Username = asker.Username, AskTime = DateTime.Now, LastUpdate = DateTime.Now, ViewCount = views,
            }));
            long n;
            // The title search takes the first row, so titles must come from Unique for that row
            // to be the new question.
            return (int)ObraLioContentFac.GetObraLioContentList(new ObraLioContentSearchkey { AskTitle = title }, out n).Rows[0]["RowID"];
        }

        /// <summary>The postback target of the first link after <paramref name="marker"/> (grid buttons, pager).</summary>
        static string PostBackAfter(string html, string marker)
        {
            // Starts searching at the marker; IndexOf returns -1 when the marker is absent, and
            // Regex.Match then throws instead of reaching the assertion. The pattern accepts both
            // a raw quote and its &#39; entity and captures the target up to the next quote or
            // ampersand.
            Match m = new Regex("__doPostBack\\((?:'|&#39;)([^'&]*)").Match(html, html.IndexOf(marker, StringComparison.Ordinal));
            Assert.True(m.Success, "no postback link after " + marker);
            // The pager caller appends "|2" to this value to ask for page 2.
            return "$" + m.Groups[1].Value;
        }

        [Fact]
        public void FavouriteIsAddedWithLoginThenListedAndDeleted()
        {
            User_Mst member = NewMember(Unique("fav"), 10);
            string title = Unique("favtitle");
            var site = new Site();

            string html = site.Get("AddFav.aspx");
            // The form carries the login as well as the favourite, so the visitor needs no earlier
            // session.
            html = site.Post(html, Site.Fields(html, "txtUsername", member.Username, "txtpwd", Pwd, "txtFav_title", title, "txtFav_URL", "http://127.0.0.1/x"), Site.FieldName(html, "Button1"));
            Assert.Contains("添加成功", html);
            Assert.Equal(title, (string)UserFavFac.GetList(member.RowID).Rows[0]["Fav_Title"]);

            html = site.Get("UserFav.aspx");   // the form logged the visitor in
            Assert.Contains(">" + title + "</a>", html);
            // ten newer ones put it alone on page 2; deleting it there shows page 1
            for (int i = 0; i < 10; i++)
                Assert.True(UserFavRul.InsertEntity(new UserFav { User_ID = member.RowID, Fav_Title = Unique("favnewer"), Fav_URL = "http://127.0.0.1/y" }));
            html = site.Get("UserFav.aspx");
            // Follows the first postback link after the first escaped "<" on the page; with ten
            // newer favourites, the one added above sits alone on the page this opens.
            html = site.Post(html, null, PostBackAfter(html, "&lt;"));
            Assert.Contains(">" + title + "</a>", html);
            // Clicks the postback link in the favourite's own row, which deletes it.
            html = site.Post(html, null, PostBackAfter(html, title));
            Assert.DoesNotContain(title, html);
            Assert.Contains("favnewer", html);
            // Eleven favourites minus the deleted one leaves ten.
            Assert.Equal(10, UserFavFac.GetList(member.RowID).Rows.Count);
        }

        [Fact]
        public void FavouriteNeedsATitleAndTheRightPassword()
        {
            User_Mst member = NewMember(Unique("fav"), 10);
            var site = new Site();
            string html = site.Get("AddFav.aspx");
            // Both posts reuse the same first page, so each is judged alone; the second session
            // never saw the first post's reply.
            string empty = site.Post(html, Site.Fields(html, "txtUsername", member.Username, "txtpwd", Pwd, "txtFav_title", "", "txtFav_URL", "http://127.0.0.1/x"), Site.FieldName(html, "Button1"));
            string wrong = site.Post(html, Site.Fields(html, "txtUsername", member.Username, "txtpwd", "wrong", "txtFav_title", "t", "txtFav_URL", "http://127.0.0.1/x"), Site.FieldName(html, "Button1"));

            Assert.Contains("标题不能为空", empty);
            Assert.Contains("错误.密码不正确", wrong);
            // Neither failed post may create a favourite.
            Assert.Equal(0, UserFavFac.GetList(member.RowID).Rows.Count);
            // A client that never logged in gets the not-logged-in message in place of the list.
            Assert.Contains("您还没有登陆", new Site().Get("UserFav.aspx"));
        }

        [Fact]
        public void MessagesAreListedPagedReadAndDeleted()
        {
            User_Mst member = NewMember(Unique("msg"), 10);
            string prefix = Unique("msgtitle");
            // Twelve messages from user 1 give a full page of ten and a second page of two; the
            // suffix 0 to 11 records the insert order.
            for (int i = 0; i < 12; i++)
                Assert.True(UserMsgRul.InsertEntity(new UserMsg { MsgTitle = prefix + "-" + i, MsgContent = "body " + i, MsgFrom = 1, MsgTo = member.RowID, InputTime = DateTime.Now }));
            var site = LoggedIn(member.Username);

            string page1 = site.Get("UserMsg.aspx");
            Assert.Equal(10, Regex.Matches(page1, ">" + prefix).Count);
            // Sender id 1 is shown by name with a link to its profile.
            Assert.Contains("/userInfo.aspx?userid=1\">admin</a>", page1);   // the sender by name
            // Posts the pager with "|2" after its target to request page 2.
            string page2 = site.Post(page1, null, PostBackAfter(page1, "AspNetPager1") + "|2");
            Assert.Equal(2, Regex.Matches(page2, ">" + prefix).Count);
            // With newest first, the oldest messages, -0 and -1, end up on page 2.
            Assert.Contains(">" + prefix + "-0<", page2);   // newest first

            // Takes message 11's id from its link on page 1.
            string id = Regex.Match(page1, "MsgView.aspx\\?id=(\\d+)\">" + prefix + "-11<").Groups[1].Value;
            Assert.False(UserMsgFac.GetEntity(int.Parse(id)).IsView);
            string view = site.Get("MsgView.aspx?id=" + id);
            Assert.Contains("body 11", view);
            Assert.Contains(">admin<", view);
            // Opening the message through MsgView.aspx marks it read.
            Assert.True(UserMsgFac.GetEntity(int.Parse(id)).IsView);

            // Newest first puts message 11 in the first row, so the first ChkSel box belongs to
            // it.
            string box = Regex.Match(page1, "name=\"([^\"]*ChkSel)\"").Groups[1].Value;   // the first row: message 11
            string after = site.Post(page1, new System.Collections.Generic.Dictionary<string, string> { { box, "on" } }, Site.FieldName(page1, "Button1"));
            Assert.DoesNotContain(">" + prefix + "-11<", after);
            // Twelve messages less the one ticked leaves eleven.
            Assert.Equal(11, UserMsgFac.GetList(member.RowID).Rows.Count);
        }

        [Fact]
        public void MessagesAreOnlyForTheirReceiver()
        {
            User_Mst member = NewMember(Unique("msg"), 10), other = NewMember(Unique("msg"), 10);
            string title = Unique("secret");
            Assert.True(UserMsgRul.InsertEntity(new UserMsg { MsgTitle = title, MsgContent = title, MsgFrom = 1, MsgTo = other.RowID, InputTime = DateTime.Now }));
            int id = (int)UserMsgFac.GetList(other.RowID).Rows[0]["MsgID"];

            var site = LoggedIn(member.Username);
            // A message addressed to someone else is not shown; the reader is redirected and the
            // message stays unread.
            Assert.DoesNotContain(title, site.Get("MsgView.aspx?id=" + id));
            Assert.EndsWith("/default.aspx", site.Url.AbsolutePath);
            Assert.False(UserMsgFac.GetEntity(id).IsView);
            var visitor = new Site();
            visitor.Get("UserMsg.aspx");
            Assert.EndsWith("/default.aspx", visitor.Url.AbsolutePath);
            // The template path is requested directly and must land on the root default.aspx,
            // which is why this check uses Equal.
            visitor.Get("template/default/UserMsg.aspx");   // the list's address after a postback
            Assert.Equal("/default.aspx", visitor.Url.AbsolutePath);
        }

        /// <summary>
        /// Inserts a present costing points; audited 0 leaves IsUp_flag unset. Returns the stored
        /// entity found by its unique title.
        /// </summary>
        static present NewPresent(string title, int points, byte audited = 1)
        {
            Assert.True(presentRul.InsertpresentEntity(new present { PresentTitle = title, IntNum = points, BaseRemark = title + " remark", PresentPic = "", IsUp_flag = audited }));
            // Single throws if the title matches no row or more than one, so titles must be
            // unique.
            return presentFac.GetpresentList().Rows.Cast<DataRow>().Where(r => (string)r["PresentTitle"] == title)
                .Select(r => presentFac.Getpresent(Convert.ToDecimal(r["RowID"]))).Single();
        }

        [Fact]
        public void PresentIsFoundOrderedAndPaidInPoints()
        {
            string prefix = Unique("present");
            present gift = NewPresent(prefix + "a", 30);
            NewPresent(prefix + "b", 30, 0);   // not audited: not on offer
            User_Mst member = NewMember(Unique("buyer"), 100);
            var site = LoggedIn(member.Username);
            // Points are read back after login so that anything login may change is already
            // counted.
            int before = User_MstFac.GetUser_Mst(member.Username).Point;

            string html = site.Get("presentList.aspx");
            // Searches by the shared prefix; only the audited present may appear.
            html = site.Post(html, Site.Fields(html, "txtpresenttitle", prefix), Site.FieldName(html, "Button1"));
            Assert.Contains(">" + prefix + "a</a>", html);
            Assert.DoesNotContain(prefix + "b", html);

            // Opens the audited present from its link; the optional slash allows either a rooted
            // or a relative href.
            html = site.Get(Regex.Match(html, "href=\"/?(presentView.aspx\\?presentID=\\d+)\">" + prefix).Groups[1].Value);
            Assert.Contains(gift.BaseRemark, html);
            html = site.Post(html, null, Site.FieldName(html, "Button1"));
            Assert.Contains(prefix + "a", html);   // the order form
            // Submits delivery details; the order row keeps Address, which is checked below.
            html = site.Post(html, Site.Fields(html, "txtRealName", "Wang", "txtAddress", "Road 1", "txtPostCode", "100000", "txtTel", "123", "txtEmail", "w@example.com"), Site.FieldName(html, "Button1"));
            Assert.Contains("订单已提交", html);

            // Ordering must take exactly the 30-point price, for example 100 down to 70.
            Assert.Equal(before - 30, User_MstFac.GetUser_Mst(member.Username).Point);
            DataRow order = presentorderFac.GetpresentorderList().Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["UserID"]) == member.RowID);
            Assert.Equal(Convert.ToInt32(gift.RowID), Convert.ToInt32(order["PresentID"]));
            Assert.Equal("Road 1", order["Address"]);
            // The deduction is also logged as an integral row of -30 for this member.
            Assert.Contains(ObraLioIntegralFac.GetObraLioIntegralList().Rows.Cast<DataRow>(),
                r => Convert.ToInt32(r["MemberID"]) == member.RowID && Convert.ToInt32(r["Integral"]) == -30);
        }

        [Fact]
        public void PresentNeedsLoginAndEnoughPoints()
        {
            // The present costs 1000 points and the member has 5, so the order must be refused.
            present gift = NewPresent(Unique("dear"), 1000);
            string url = "presentView.aspx?presentID=" + gift.RowID;
            // A client that is not logged in gets the login prompt on the present page itself.
            Assert.Contains("请先登录", new Site().Get(url));

            User_Mst member = NewMember(Unique("poor"), 5);
            var site = LoggedIn(member.Username);
            int before = User_MstFac.GetUser_Mst(member.Username).Point;
            string html = site.Get(url);
            html = site.Post(html, null, Site.FieldName(html, "Button1"));

            Assert.Contains("您的分数不够兑换本礼品", html);
            // The refused order leaves no order row and no change in points.
            Assert.DoesNotContain(presentorderFac.GetpresentorderList().Rows.Cast<DataRow>(), r => Convert.ToInt32(r["UserID"]) == member.RowID);
            Assert.Equal(before, User_MstFac.GetUser_Mst(member.Username).Point);
        }

        /// <summary>One more than the largest value that <paramref name="sql"/> finds, so a new row ranks first.</summary>
        static int Above(string sql)
        {
            object max = commFac.GetCommonSQL(sql).Rows[0][0];
            // An empty table gives DBNull and the result 1; a largest value of 250 gives 251.
            return max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
        }

        [Fact]
        public void RankingsShowTopQuestionsMembersAndExperts()
        {
            // The new member's points and the new question's views are set above every existing
            // row, so both rank first.
            int points = Above("select max(Point) from User_Mst"), views = Above("select max(ViewCount) from ObraLioContent");
            // The answer count must beat both the busiest question and the busiest answerer,
            // because the same answers put the question and the expert at the top of two lists.
            int answers = Math.Max(Above("select max(c) from (select count(1) c from ObraLioAnswer group by ObraLioID) t"),
                Above("select max(c) from (select count(1) c from ObraLioAnswer group by AnswerUser) t"));
            // Type "7" makes this member show up as an expert.
            User_Mst rich = NewMember(Unique("rich"), points), expert = NewMember(Unique("expert"), 10, "7");
            string viewed = Unique("viewed"), answered = Unique("answered");
            NewQuestion(viewed, rich, 1, views);
            int id = NewQuestion(answered, rich);
            // All the answers go to the one question and come from the expert, so the question's
            // answer count and the expert's answer count are both equal to answers.
            for (int i = 0; i < answers; i++)
                Assert.True(ObraLioAnswerRul.InsertObraLioAnswerEntity(new ObraLioAnswer
                {
                    ObraLioID = id, AnswerUser = expert.RowID, Username = expert.Username, AnswerTitle = "a", AnswerContent = "a",
                    AnserDate = DateTime.Now, LastUpdateTime = DateTime.Now,
                }));

            string top = new Site().Get("topask.aspx");
            // Row layout: question link, asker link, then the count in its own cell.
            Assert.Matches(">" + viewed + "</a></td><td>.*?>" + rich.Username + "</a></td><td>" + views + "</td>", top);
            Assert.Matches(">" + answered + "</a></td><td>.*?>" + rich.Username + "</a></td><td>" + answers + "</td>", top);
            // 回答最多的问题 in rank order
            int[] counts = Regex.Matches(top.Substring(top.IndexOf("Datagrid3", StringComparison.Ordinal)), "<td>(\\d+)</td>\\s*</tr>").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            Assert.Equal(answers, counts[0]);
            // The counts must be non-increasing, that is, listed in rank order.
            Assert.Equal(counts.OrderByDescending(c => c), counts);

            string users = new Site().Get("topUser.aspx");
            // Both new members must be ranked first: rich by points, expert by answer count.
            Assert.Contains("<td>↑1</td><td><a href=\"/userInfo.aspx?userid=" + rich.RowID + "\">" + rich.Username + "</a></td><td>" + points + "</td>", users);
            Assert.Contains("<td>↑1</td><td><a href=\"/userInfo.aspx?userid=" + expert.RowID + "\">" + expert.Username + "</a></td><td>" + answers + "</td>", users);
            // The expert must also appear in the part of the page from DataGrid2 onward.
            Assert.Contains(">" + expert.Username + "</a>", users.Substring(users.IndexOf("DataGrid2", StringComparison.Ordinal)));

            // Expert row: name, points (10), answer count.
            Assert.Contains(">" + expert.Username + "</a></td><td>10</td><td>" + answers + "</td>", new Site().Get("expert.aspx"));
        }

        [Fact]
        public void HelpAndArticlesShowTheirText()
        {
            // The help page must show the configured SysHelp text verbatim.
            Assert.Contains(new SystemConfig().SysHelp, new Site().Get("help.aspx"));

            string title = Unique("article");
            Assert.True(ArticleRul.InsertEntity(new Article { ArticleTitle = title, Content = "<p>" + title + " body</p>", ArticleTypeID = 1, InputTime = DateTime.Now }));
            // Looks the article id up by its unique title; Single fails on zero or several
            // matches.
            int id = ArticleFac.GetList().Rows.Cast<DataRow>().Where(r => (string)r["ArticleTitle"] == title).Select(r => (int)r["ArticleID"]).Single();

            string html = new Site().Get("viewArticle.aspx?artid=" + id);
            Assert.Contains(">" + title + "</span>", html);
            // The article body is shown as markup, not escaped.
            Assert.Contains("<p>" + title + " body</p>", html);
        }

        [Fact]
        public void EmbedScriptsListCategoriesAndQuestions()
        {
            // The tree built below is top > child > grandchild, plus a marked sibling of
            // grandchild whose name holds a quote and a tag.
            string top = Unique("jstop"), child = Unique("jschild"), grandchild = Unique("jsgrand"), title = Unique("jsq");
            Assert.True(AskClassRul.InsertAskClassEntity(new AskClass { ClassType = top, ParID = 0, TaxisID = 1, MetaKey = top }));
            int topId = ClassId(top, 0);
            Assert.True(AskClassRul.InsertAskClassEntity(new AskClass { ClassType = child, ParID = topId, TaxisID = 1, MetaKey = child }));
            int childId = ClassId(child, topId);
            Assert.True(AskClassRul.InsertAskClassEntity(new AskClass { ClassType = grandchild, ParID = childId, TaxisID = 1, MetaKey = grandchild }));
            string marked = Unique("jsmark");
            // TaxisID 2 places it after grandchild, which has TaxisID 1.
            Assert.True(AskClassRul.InsertAskClassEntity(new AskClass { ClassType = marked + "'<i>", ParID = childId, TaxisID = 2, MetaKey = marked }));
            User_Mst asker = NewMember(Unique("js"), 10);
            NewQuestion(title, asker, childId);

            // js=1 wraps the output in document.write, so quotes inside it arrive escaped.
            string classes = Script("type=class&js=1&showchild=true&parid=" + topId + "&ishot=0&isintro=0&parcount=0&childcount=0&colomcount=2");
            Assert.StartsWith("document.write('", classes);
            // In this pattern, \\\\' matches a backslash followed by a quote, which is how the
            // js=1 output escapes the href's quotes.
            Assert.Matches("<B><a href=\\\\'" + Site.Root + "list" + childId + ".aspx\\\\' target=_blank>" + child + "</a></B>.*>" + grandchild + "</a>", classes);
            Assert.Contains(title, new Site().Get("list" + childId + ".aspx"));
            string single = Script("type=class&js=0&showchild=false&parid=" + childId + "&ishot=0&isintro=0&parcount=0&colomcount=2");
            Assert.Contains(">" + grandchild + "</a>", single);
            // a category's quote and markup reach the script as entities
            Assert.Contains(">" + marked + "&#39;&lt;i&gt;</a>", single);
            // Every opened TABLE, TR and TD must be closed; the "[ >]" keeps, for example, TD from
            // also counting TDs inside other names.
            foreach (string tag in new[] { "TABLE", "TR", "TD" })
                Assert.Equal(Regex.Matches(single, "<" + tag + "[ >]").Count, Regex.Matches(single, "</" + tag + ">").Count);
            Assert.Contains(">" + title + "</a>", Script("type=ask&js=1&parid=" + topId + "&asktype=new&count=5&ishot=0&isintro=0"));
            // js=0 user output starts with a plain c=' assignment, not document.write.
            Assert.StartsWith("c='", Script("type=user&js=0&usrname=" + asker.Username + "&usrNum=5"));
            Assert.Contains(">" + title + "</a>", Script("type=user&js=0&usrname=" + asker.Username + "&usrNum=5"));
            // With colomcount=0 the script returns an empty body.
            Assert.Equal("", Script("type=class&js=1&showchild=true&parid=" + topId + "&ishot=0&isintro=0&parcount=0&childcount=0&colomcount=0"));
        }

        /// <summary>script/index.aspx's answer, in the GB2312 that it declares.</summary>
        static string Script(string query)
        {
            using (var client = new System.Net.WebClient())
            {
                // Decodes the body as GB2312; any other encoding would garble the Chinese text
                // that the asserts look for.
                client.Encoding = Encoding.GetEncoding("GB2312");
                return client.DownloadString(Site.Root + "script/index.aspx?" + query);
            }
        }

        [Fact]
        public void TheCounterAdministratorLogsInAndSavesASetting()
        {
            var site = new Site();
            string html = site.Get("counter/xgcounter.aspx");
            // Before login, the settings page redirects to the counter help page.
            Assert.EndsWith("/counter/help.aspx", site.Url.AbsolutePath);
            Assert.Matches("<span id=\"lblmsg\">[^<]+</span>", html);   // the message (its address is raw UTF-8, which this client misreads)
            Assert.Contains("用户名或密码错误", site.Post(html, Site.Fields(html, "tbadminName", "admin", "tbadminPass", "wrong"), Site.FieldName(html, "btnLogin")));
            // After a failed login the settings page still shows no settings.
            Assert.DoesNotContain("CookieExpires", site.Get("counter/xgcounter.aspx"));

            // Logs in by posting the earlier login page again, this time with the counter's admin
            // password, which lands on the settings page.
            html = site.Post(html, Site.Fields(html, "tbadminName", "admin", "tbadminPass", "counter123"), Site.FieldName(html, "btnLogin"));
            Assert.EndsWith("/counter/xgcounter.aspx", site.Url.AbsolutePath);
            // Saves the current program name so the finally block can restore it.
            string name = Regex.Match(html, "programname: ([^<]*)<br").Groups[1].Value, changed = Unique("计数器");
            // The first postback after "programname:" opens the name for editing; the second,
            // below, saves it.
            html = site.Post(html, null, PostBackAfter(html, "programname:"));
            try
            {
                html = site.Post(html, Site.Fields(html, "tbprogramname", changed), PostBackAfter(html, "programname:"));
                Assert.Contains("programname: " + changed + "<br", html);
                // Checks the stored value in the first CounterInfo row, not just the page.
                Assert.Equal(changed, commFac.GetCommonSQL("select programname from CounterInfo").Rows[0][0]);
            }
            finally
            {
                // Restores the name even when an assertion fails, because CounterInfo is shared by
                // every run; a fresh Get restarts from the settings page.
                html = site.Get("counter/xgcounter.aspx");
                html = site.Post(html, null, PostBackAfter(html, "programname:"));
                site.Post(html, Site.Fields(html, "tbprogramname", name), PostBackAfter(html, "programname:"));
            }
        }

        [Fact]
        public void ModeratorEditsAQuestion()
        {
            // Type "2" gives this member the moderator rights that ViewContent.aspx checks.
            User_Mst moderator = NewMember(Unique("mod"), 10, "2");
            int id = NewQuestion(Unique("edit"), moderator);
            string title = Unique("edited");
            var site = LoggedIn(moderator.Username);
            // The member session alone does not get into admin pages; the admin cookie is added on
            // top.
            site.AdminCookie(moderator.Username);

            string html = site.Get("admin/ViewContent.aspx?rowid=" + id);
            Assert.Contains(" text</textarea>", html);
            // Moves the question to category id 2 by filling the picker's fields as the picker
            // would.
            var fields = PickCategory(html, 2, "生活");
            // Sets the title, a state of 3 and a comment in the same post.
            fields["txtAskTitle"] = title; fields["txtAskState"] = "3"; fields["Comment"] = "good";
            html = site.Post(html, fields, Site.FieldName(html, "Button1"));

            Assert.Contains("修改成功", html);
            ObraLioContent q = ObraLioContentFac.GetObraLioContent(id);
            Assert.Equal(title, q.AskTitle);
            Assert.Equal(3, q.AskState);
            Assert.Equal("good", q.Comment);
            Assert.Equal(2, q.AskClass);

            // a question under review (type=uc) moves the same way
            Assert.True(ObraLioContentUCRul.InsertObraLioContentUCEntity(new ObraLioContentUC { AskTitle = title, AskContent = title, AskClass = 1, UserName = moderator.RowID, Use_Username = moderator.Username, AskTime = DateTime.Now, LastUpdate = DateTime.Now }));
            // Finds the UC row by its unique title; Single fails on zero or several matches.
            int uc = ObraLioContentUCFac.GetObraLioContentUCList().Rows.Cast<DataRow>().Where(r => (string)r["AskTitle"] == title).Select(r => Convert.ToInt32(r["RowID"])).Single();
            html = site.Get("admin/ViewContent.aspx?type=uc&rowid=" + uc);
            Assert.Contains("修改成功", site.Post(html, PickCategory(html, 2, "生活"), Site.FieldName(html, "Button1")));
            Assert.Equal(2, ObraLioContentUCFac.GetObraLioContentUC(uc).AskClass);
            // Removes the UC row so it does not remain in that table after the test.
            ObraLioContentUCRul.DeleteObraLioContentUCEntity(ObraLioContentUCFac.GetObraLioContentUC(uc));
        }

        /// <summary>
        /// The fields that the editor's category picker (common/treeframe.htm, given the ids of the
        /// name box and the hidden id) fills in when the moderator picks a category.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, string> PickCategory(string html, int id, string name)
        {
            // The picker link names the text box for the category name first and the hidden id
            // field second, joined by an escaped ampersand.
            Match picker = Regex.Match(html, "common/treeframe\\.htm\\?(\\w+)&amp;(\\w+)");
            Assert.True(picker.Success, "no category picker");
            // Site.Fields is given the picker's two field names, with name for the first and id
            // for the second.
            return Site.Fields(html, picker.Groups[1].Value, name, picker.Groups[2].Value, id.ToString());
        }

        [Fact]
        public void OnlyAModeratorWithTheRightEditsQuestions()
        {
            User_Mst member = NewMember(Unique("plain"), 10);
            string title = Unique("keep");
            int id = NewQuestion(title, member);
            var site = LoggedIn(member.Username);
            // A plain type "1" member gets the same admin cookie, so the page's refusal below must
            // come from the member's type.
            site.AdminCookie(member.Username);

            // A plain member is refused for lack of rights, while a client with no session gets
            // the not-logged-in message.
            Assert.Contains("您没有该权限", site.Get("admin/ViewContent.aspx?rowid=" + id));
            Assert.Contains("您没有登陆", new Site().Get("admin/ViewContent.aspx?rowid=" + id));
            // Neither refused request may change the question.
            Assert.Equal(title, ObraLioContentFac.GetObraLioContent(id).AskTitle);
        }
    }
}
