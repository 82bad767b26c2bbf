/*
 * Drives the administration pages end to end through Site: Get fetches a page, and Post submits a
 * form built from earlier HTML with chosen field values and a button name or a "$target|"
 * postback. Each test checks the returned page text and also the rows read back through the
 * facades. Row, Check and Command locate a grid row by the text it shows and pull a check box name
 * or a link's postback target from it. NewMember, NewQuestion and the direct rule calls insert
 * rows without going through the UI. Names come from Unique and are the only way rows are found
 * again.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;
using Xunit;
using static ObraLio.Tests.Site;

namespace ObraLio.Tests
{
    public class AdminTests
    {
        /// <summary>The table row of <paramref name="html"/> that shows <paramref name="text"/>.</summary>
        static string Row(string html, string text)
        {
            // The pattern only matches a row with no other <tr or </tr> inside it, so with nested
            // tables it returns the innermost row. Example: in
            // "<tr><td><table><tr><td>x</td></tr></table></td></tr>" only "<tr><td>x</td></tr>"
            // matches. Singleline lets . cross line breaks, and First throws if no row contains
            // the text.
            return Regex.Matches(html, "<tr[^>]*>(?:(?!</?tr).)*</tr>", RegexOptions.Singleline).Cast<Match>().First(m => m.Value.Contains(text)).Value;
        }

        /// <summary>The form name of the check box (chkSel) in the grid row that shows <paramref name="text"/>.</summary>
        static string Check(string html, string text)
        {
            // Captures the full name attribute that ends in chkSel. If the row has no check box,
            // Groups[1].Value is an empty string.
            return Regex.Match(Row(html, text), "name=\"([^\"]*chkSel)\"").Groups[1].Value;
        }

        /// <summary>The postback ("$target|") of the link <paramref name="link"/> in the grid row that shows <paramref name="text"/>.</summary>
        static string Command(string html, string text, string link)
        {
            // Takes the first argument of __doPostBack('…') from the anchor whose text is link;
            // &#39; is the HTML-encoded apostrophe. A target such as DataGrid1$ctl03$ctl00 becomes
            // "$DataGrid1$ctl03$ctl00|".
            return "$" + Regex.Match(Row(html, text), "__doPostBack\\(&#39;([^&]+)&#39;[^>]*>" + link + "</a>").Groups[1].Value + "|";
        }

        /// <summary>The scripts of a page under admin/: its own and those it loads.</summary>
        static string Scripts(Site s, string html)
        {
            // A src attribute is only recognised when it follows "<script" directly. Such a file
            // is fetched relative to admin/; any other tag contributes its inline body.
            return string.Concat(Regex.Matches(html, "<script(?: src=\"([^\"]*)\")?[^>]*>(.*?)</script>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => m.Groups[1].Success ? s.Get("admin/" + m.Groups[1].Value) : m.Groups[2].Value));
        }

        static Dictionary<string, string> With(params string[] nameValues)
        {
            var d = new Dictionary<string, string>();
            // Reads the arguments as name/value pairs: With("a", "1", "b", "2") gives {a=1, b=2}.
            // A repeated name keeps its last value, and an odd count throws
            // IndexOutOfRangeException on the final name.
            for (int i = 0; i < nameValues.Length; i += 2) d[nameValues[i]] = nameValues[i + 1];
            return d;
        }

        static User_Mst NewMember(string name, byte audited)
        {
            // Point 10 is the baseline that later assertions add to. Earning_Type 17 is the value
            // the member card shows as 1000元以下, and audited goes straight into IsAudit_Flag.
            Assert.True(User_MstRul.InsertUser_MstEntity(new User_Mst { Username = name, PowerPwd = Chars.setPassword("pw123456"), Type_ID = "1", Point = 10, IsAudit_Flag = audited, EmailBack = name + "@example.com", Title_Type = 1, Earning_Type = 17 }));
            return User_MstFac.GetUser_Mst(name);
        }

        /// <summary>A question in category 3 (one of the categories the seed administrator's type manages).</summary>
        static ObraLioContent NewQuestion(string title)
        {
            // The question goes into the main table, not the pending one. It is read back by
            // searching its title and taking Rows[0], so the title must be unique.
            Assert.True(ObraLioContentRul.InsertObraLioContentEntity(new ObraLioContent { AskTitle = title, AskContent = title, AskClass = 3, UserName = 1, Use_Username = "admin", AskTime = DateTime.Now, LastUpdate = DateTime.Now }));
            var key = new ObraLioContentSearchkey { AskTitle = title };
            long count;
            return ObraLioContentFac.GetObraLioContent(Convert.ToInt32(ObraLioContentFac.GetObraLioContentList(key, out count).Rows[0]["RowID"]));
        }

        static int AnswerId(string title)
        {
            long count;
            // Like NewQuestion, this takes the first row of a title search; count is required by
            // the signature and is not used.
            return Convert.ToInt32(ObraLioAnswerFac.GetObraLioAnswerList(new ObraLioReplaySearchkey { AnswerTitle = title }, out count).Rows[0]["RowID"]);
        }

        // ------------------------------------------------------------------ log in and out

        [Fact]
        public void AdminLoginRefusesAWrongPictureCode()
        {
            // The site login succeeds, but the administration login must still be refused on the
            // picture code alone.
            var s = new Site();
            s.LoginMember("admin", "admin123");
            string html = s.Get("admin/adminLogin.aspx");
            html = s.Post(html, With("txtusername", "admin", "txtpassword", "admin123", "txtNumber", "wrong"), "Button1");
            Assert.Contains("验证码错误", html);
            // No AdminLoginIn cookie means the refused post left no administration login behind.
            Assert.Null(s.Cookies.GetCookies(new Uri(Site.Root))["AdminLoginIn"]);
        }

        [Fact]
        public void AdministratorPastThePictureCodeReachesEveryPageAndLogsOut()
        {
            // adminLogin's code behind the picture code: the name is known and the password matches.
            Assert.True(User_MstFac.CheckUserUsed("admin"));
            // checkLogin takes the password already passed through Chars.setPassword, the same
            // transform NewMember uses when storing one.
            Assert.True(User_MstFac.checkLogin("admin", Chars.setPassword("admin123")));
            var s = Admin();
            Assert.Contains("<span id=\"Label1\">admin</span>", s.Get("admin/adminLogin.aspx"));
            string menu = s.Get("admin/admin_main.htm");
            // Every .aspx file in the site's admin folder must be linked from the menu, so a new
            // admin page without a menu entry fails here.
            foreach (string page in Directory.GetFiles(Path.Combine(SiteFolder(), "admin"), "*.aspx"))
                Assert.Contains("href=\"" + Path.GetFileName(page) + "\"", menu);

            Assert.Contains("../default.aspx", s.Get("admin/admin_loginout.aspx"));
            // After logout the login page asks for the picture code again, which shows the
            // administration session has ended.
            Assert.Contains("txtNumber", s.Get("admin/adminLogin.aspx"));

            // an administrator whose site login had ended is logged out of the administration too
            var admin = new Site();
            // The administration cookie is set without a site login, then logout runs before the
            // member login. The login page must still ask for the code.
            admin.AdminCookie("admin");
            admin.Get("admin/admin_loginout.aspx");
            admin.LoginMember("admin", "admin123");
            Assert.Contains("txtNumber", admin.Get("admin/adminLogin.aspx"));
        }

        [Fact]
        public void AdminPagesRefuseVisitorsAndMembersWithoutTheRight()
        {
            // Visitors with no login at all get the not-logged-in message, not the missing-right
            // one.
            Assert.Contains("您没有登陆", new Site().Get("admin/AskClassMng.aspx"));
            Assert.Contains("您没有登陆", new Site().Get("admin/RoleConfig.aspx"));
            string name = Unique("plain");
            NewMember(name, 1);
            var member = new Site();
            member.LoginMember(name, "pw123456");
            // The member holds an administration cookie, but its type grants no rights, so each
            // page answers with the missing-right message.
            member.AdminCookie(name);
            Assert.Contains("您没有该权限", member.Get("admin/AskClassMng.aspx"));
            Assert.Contains("您没有该权限", member.Get("admin/UserMemberMng.aspx"));
            Assert.Contains("您没有该权限", member.Get("admin/RoleConfig.aspx"));
        }

        // ------------------------------------------------------------------ categories

        [Fact]
        public void CategoriesAreAddedRankedChangedAndDeleted()
        {
            var s = Admin();
            string root = Unique("root"), first = Unique("first"), second = Unique("second"), renamed = Unique("renamed");
            // With no id in the query string, the new category becomes a root.
            Assert.Contains("添加成功", s.Post(s.Get("admin/AddClass.aspx"), With("TextBox1", root), "Button2"));
            int rootId = ClassId(root, 0);
            string add = s.Get("admin/AddClass.aspx?id=" + rootId);
            Assert.Contains("value=\"" + root + "\"", add);
            s.Post(add, With("TextBox1", first), "Button2");
            // Ticking txtIsHot with "on" must store IsHot as 1, which is checked at 283.
            s.Post(s.Get("admin/AddClass.aspx?id=" + rootId), With("TextBox1", second, "txtIsHot", "on"), "Button2");
            int firstId = ClassId(first, rootId), secondId = ClassId(second, rootId);
            Assert.Equal(1, AskClassFac.GetAskClass(secondId).IsHot);

            // Selecting the new root and posting back through the drop-down shows that root's
            // branch. Children appear in insertion order, so first comes before second.
            string tree = s.Post(s.Get("admin/AskClassMng.aspx"), With("drpRootClassList", rootId.ToString()), "$drpRootClassList|");
            Assert.True(tree.IndexOf(first) < tree.IndexOf(second));
            // Moving second up once swaps it ahead of first, its only sibling.
            s.Get("admin/RankClass.aspx?RankID=" + secondId + "&Action=up");
            tree = s.Get("admin/AskClassMng.aspx");
            Assert.True(tree.IndexOf(second) < tree.IndexOf(first));
            Assert.Contains("AddClass.aspx?ID=" + firstId, tree);
            // Choosing 0 shows all roots; each root with children gets an expand icon calling
            // showchild with the root's id, and that function must exist in the page's scripts.
            string all = s.Post(tree, With("drpRootClassList", "0"), "$drpRootClassList|");
            Assert.Contains("<img src='../images/col.gif' align='absmiddle' onclick='showchild(\"" + rootId + "\")'/>", all);
            Assert.Contains("function showchild(", Scripts(s, all));
            Assert.Contains("function showchild(", Scripts(s, s.Get("admin/UserAskMngList.aspx?utype=2")));

            // saved from its edit page while another category's edit page was opened after it
            string edit = s.Get("admin/ModifyClass.aspx?ID=" + firstId);
            // Opening the second edit page in between must not redirect the save: the rename lands
            // on firstId, and secondId keeps its name.
            s.Get("admin/ModifyClass.aspx?ID=" + secondId);
            s.Post(edit, With("TextBox1", renamed), "Button2");
            Assert.Equal(renamed, AskClassFac.GetAskClass(firstId).ClassType);
            Assert.Equal(second, AskClassFac.GetAskClass(secondId).ClassType);
            string picker = s.Get("admin/ClassTree.aspx");
            // Picker options carry "id@name", so the renamed category must appear with its new
            // name.
            Assert.Contains("value='" + firstId + "@" + renamed + "'", picker);
            foreach (string icon in new[] { "exp.gif", "col.gif", "admin_tree_folder.gif" })
            {
                Assert.Contains("'../images/" + icon + "'", picker);
                // The tree's icons must exist in the site's images folder, not just be referenced.
                Assert.True(File.Exists(Path.Combine(SiteFolder(), "images", icon)));
            }
            Assert.Contains(root, s.Get("catalog.aspx"));

            // Deleting the root also removes its children; secondId reads back as null.
            s.Get("admin/DelClass.aspx?ID=" + rootId);
            Assert.Null(AskClassFac.GetAskClass(secondId));
            Assert.DoesNotContain(root, s.Get("catalog.aspx"));
        }

        [Fact]
        public void CategoryCannotMoveUnderItsOwnChildAndABadIdIsRefused()
        {
            var s = Admin();
            string root = Unique("root"), child = Unique("child");
            s.Post(s.Get("admin/AddClass.aspx"), With("TextBox1", root), "Button2");
            int rootId = ClassId(root, 0);
            s.Post(s.Get("admin/AddClass.aspx?id=" + rootId), With("TextBox1", child), "Button2");
            int childId = ClassId(child, rootId);

            // Hidden1 carries the chosen parent id. Both a child of the category and the category
            // itself are refused as parents, and ParID stays 0.
            string html = s.Post(s.Get("admin/ModifyClass.aspx?ID=" + rootId), With("Hidden1", childId.ToString()), "Button2");
            Assert.Contains("无法将此目录分配到该父级", html);
            html = s.Post(s.Get("admin/ModifyClass.aspx?ID=" + rootId), With("Hidden1", rootId.ToString()), "Button2");
            Assert.Contains("无法将此目录分配到该父级", html);
            Assert.Equal(0, AskClassFac.GetAskClass(rootId).ParID);
            // A non-numeric ID gives an error page instead of an exception. The last line removes
            // the test categories.
            Assert.Contains("删除错误", s.Get("admin/DelClass.aspx?ID=x"));
            s.Get("admin/DelClass.aspx?ID=" + rootId);
        }

        // ------------------------------------------------------------------ questions

        [Fact]
        public void QuestionsAreSearchedRecommendedAndDeleted()
        {
            var s = Admin();
            string title = Unique("question");
            int id = NewQuestion(title).RowID;
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // The search uses today's date as both bounds, so the question inserted just now falls
            // inside the range.
            string html = s.Post(s.Get("admin/AskContentMng.aspx"), With("txtTitle", title, "DropDownList1", "0", "btime", today, "etime", today), "Button2");
            Assert.Contains(title, html);

            // btntitle and btndel act on the ticked rows. btndel only sets DelFlag to 1, and a
            // fresh administrator can still view the question.
            html = s.Post(html, With(Check(html, title), "on"), "btntitle");
            Assert.Equal(1, ObraLioContentFac.GetObraLioContent(id).IsTitle);
            html = s.Post(html, With(Check(html, title), "on"), "btndel");
            Assert.Equal(1, ObraLioContentFac.GetObraLioContent(id).DelFlag);
            Assert.Contains(title, Admin().Get("UsviewContent.aspx?rowID=" + id));
            // btndelete removes the row itself; the facade then returns an entity whose IsEmpty is
            // true.
            html = s.Post(html, With(Check(html, title), "on"), "btndelete");
            Assert.DoesNotContain(">" + title + "</a>", html);
            Assert.True(ObraLioContentFac.GetObraLioContent(id).IsEmpty);
        }

        [Fact]
        public void QuestionSearchByIdWantsANumber()
        {
            var s = Admin();
            Assert.Contains("请输入数字编号", s.Post(s.Get("admin/AskContentMng.aspx"), With("txtID", "abc"), "Button1"));
        }

        [Fact]
        public void PendingQuestionIsApprovedAndATypeGetsItsCategories()
        {
            var s = Admin();
            string title = Unique("pending");
            // Inserted into the pending table, so it appears on AskContentUCMng and not in the
            // main list.
            Assert.True(ObraLioContentUCRul.InsertObraLioContentUCEntity(new ObraLioContentUC { AskTitle = title, AskContent = title, AskClass = 3, UserName = 1, Use_Username = "admin", AskTime = DateTime.Now, LastUpdate = DateTime.Now }));
            string html = s.Get("admin/AskContentUCMng.aspx");
            // a row's double-click opens the moderator's editor on it
            string editor = WebUtility.HtmlDecode(Regex.Match(Row(html, title), "window.open\\(&#39;([^&]*&amp;[^&]*)&#39;").Groups[1].Value);
            Assert.Contains(title, s.Get("admin/" + editor));
            // Button7 approves the ticked row. Afterwards exactly one copy exists in the main
            // table, and the row is gone from the pending list.
            Assert.Contains("审核成功", s.Post(html, With(Check(html, title), "on"), "Button7"));
            long count;
            DataTable approved = ObraLioContentFac.GetObraLioContentList(new ObraLioContentSearchkey { AskTitle = title }, out count);
            Assert.Equal(1, count);
            Assert.Contains(title, s.Get("UsviewContent.aspx?rowID=" + approved.Rows[0]["RowID"]));
            Assert.DoesNotContain(title, s.Get("admin/AskContentUCMng.aspx"));

            string typeName = Unique("type");
            s.Post(s.Get("admin/UserTypeMng.aspx"), With("TextBox1", typeName), "Button1");
            // Single throws unless exactly one type has this name, which also proves the add
            // button created one.
            string type = User_TypeFac.GetUser_TypeList().Rows.Cast<DataRow>().Single(r => (string)r["TypeName"] == typeName)["Type_ID"].ToString();
            html = s.Get("admin/UserAskMngList.aspx?utype=" + type);
            Assert.Contains("id=\"classcheck_3\"", html);   // a new type shows the categories, none ticked
            // Each ticked box posts its category id. Ticking 3 and 4 must store ObralioRight as
            // "3,4" and show box 4 checked on reload.
            Assert.Contains("更新成功", s.Post(html, With("classcheck_3", "3", "classcheck_4", "4"), "Button1"));
            Assert.Equal("3,4", User_TypeFac.GetUser_Type(type).ObralioRight);
            Assert.Contains("id=\"classcheck_4\" name=\"classcheck_4\" value=\"4\" onclick=\"checkchild('4')\" checked", s.Get("admin/UserAskMngList.aspx?utype=" + type));
        }

        // ------------------------------------------------------------------ answers

        [Fact]
        public void AnswersAreEditedDeletedAndPendingOnesApproved()
        {
            var s = Admin();
            string question = Unique("asked"), title = Unique("answer"), edited = Unique("edited"), pending = Unique("pending");
            int qid = NewQuestion(question).RowID;
            // The answer is inserted straight into the main answer table under the question qid.
            Assert.True(ObraLioAnswerRul.InsertObraLioAnswerEntity(new ObraLioAnswer { ObraLioID = qid, AnswerTitle = title, AnswerContent = title, Username = "admin", AnswerUser = 1, AnserDate = DateTime.Now, LastUpdateTime = DateTime.Now }));
            int aid = AnswerId(title);
            string list = s.Get("admin/viewReplay.aspx?sid=" + qid);
            Assert.Contains(question + "[回复管理]", list);
            // the title link opens the editor as a window whose script refreshes the list and closes
            Assert.Contains("<a href=\"ReplayDetail.aspx?rowid=" + aid + "\" target=\"_blank\" rel=\"opener\">", list);

            string html = s.Get("admin/ReplayDetail.aspx?rowid=" + aid);
            Assert.Contains("修改成功", s.Post(html, With("txtAskTitle", edited), "Button1"));
            Assert.Equal(edited, ObraLioAnswerFac.GetObraLioAnswer(aid).AnswerTitle);

            // Searching by question id lists its answers; btndel marks the edited one with DelFlag
            // 1 instead of removing it.
            html = s.Post(s.Get("admin/viewReplay.aspx"), With("txtObraLioID", qid.ToString()), "Button3");
            html = s.Post(html, With(Check(html, edited), "on"), "btndel");
            Assert.Equal(1, ObraLioAnswerFac.GetObraLioAnswer(aid).DelFlag);

            Assert.True(ObraLioAnswerUCRul.InsertObraLioAnswerUCEntity(new ObraLioAnswerUC { ObraLioID = qid, AnswerTitle = pending, AnswerContent = pending, Username = "admin", AnswerUser = 1, AnserDate = DateTime.Now, LastUpdateTime = DateTime.Now }));
            html = s.Get("admin/AskAnswerUCMng.aspx");
            // Pending answers link to the same editor with type=uc; the link must open with
            // rel="opener".
            Assert.Matches("<a href=\"ReplayDetail.aspx\\?type=uc&amp;rowid=\\d+\" target=\"_blank\" rel=\"opener\">" + pending, html);
            Assert.Contains("审核成功", s.Post(html, With(Check(html, pending), "on"), "Button7"));
            // An approved answer keeps its question id and shows on the question's page.
            Assert.Equal(qid, ObraLioAnswerFac.GetObraLioAnswer(AnswerId(pending)).ObraLioID);
            Assert.Contains(pending, s.Get("UsviewContent.aspx?rowID=" + qid));
        }

        [Fact]
        public void AnswerSearchByIdWantsANumber()
        {
            var s = Admin();
            Assert.Contains("请输入数字编号", s.Post(s.Get("admin/viewReplay.aspx"), With("txtID", "abc"), "Button1"));
        }

        // ------------------------------------------------------------------ members

        [Fact]
        public void AMemberIsAuditedAwardedRetypedLockedResetCountedAndDeleted()
        {
            var s = Admin();
            string name = Unique("member"), type = Unique("type");
            // The id from createNormalID is used for a new type, which the member is moved to
            // below.
            string typeId = Common.Common.createNormalID("User_Type", "Type_ID").ToString();
            Assert.True(User_TypeRul.InsertUser_TypeEntity(new User_Type { Type_ID = typeId, TypeName = type, UserRight = "", ObralioRight = "" }));
            // The member starts unaudited (0) so that Button2's audit can be seen.
            int id = NewMember(name, 0).RowID;
            string html = s.Post(s.Get("admin/UserMemberMng.aspx"), With("txtUser", name), "Button3");
            html = s.Post(html, With(Check(html, name), "on"), "Button2");
            // Button4 applies integral rule 1 from DropDownList1, and Button6 adds 5 more points
            // with the reason "bonus".
            html = s.Post(html, With(Check(html, name), "on", "DropDownList1", "1"), "Button4");
            html = s.Post(html, With(Check(html, name), "on", "TextBox4", "bonus", "TextBox6", "5"), "Button6");
            // The 改类型 link puts the row into edit mode. Then the row's drpUserTypes select is
            // found by name and saved with 保存, and btndel soft-deletes the member.
            html = s.Post(html, null, Command(html, name, "改类型"));
            html = s.Post(html, With(Regex.Match(Row(html, name), "name=\"([^\"]*drpUserTypes)\"").Groups[1].Value, typeId), Command(html, name, "保存"));
            s.Post(html, With(Check(html, name), "on"), "btndel");
            User_Mst m = User_MstFac.GetUser_Mst(id);
            // Expected: audited, 10 + rule 1's IntNum + 5 points (with IntNum 3 that is 18), the
            // new type, and Del_Flag 1. A deleted member cannot log in.
            Assert.Equal(new object[] { 1, 10 + IntegralTypeFac.GetIntegralType(1).IntNum + 5, typeId, 1 }, new object[] { (int)m.IsAudit_Flag, m.Point, m.Type_ID, (int)m.Del_Flag });
            Assert.DoesNotContain("登陆成功", new Site().LoginMember(name, "pw123456"));

            string card = s.Get("admin/MemberMng.aspx?RowID=" + id);
            Assert.Contains("<span id=\"txtType_ID\">" + type + "</span>", card);
            Assert.Contains("<span id=\"txtPoint\">" + m.Point + "</span>", card);
            Assert.Contains("<span id=\"txtEarning_Type\">1000元以下</span>", card);
            // Setting txtDel_Flag to 0 restores the member. Button2 resets the password, which the
            // login with 12345 at 459 confirms.
            Assert.Contains("更新成功", s.Post(card, With("txtDel_Flag", "0"), "Button1"));
            Assert.Contains("更新成功", s.Post(card, null, "Button2"));
            long count;
            // admin_resetNum must show the same count the facade returns for this type with
            // DelFlag -10.
            User_MstFac.GetUser_MstList(new UsUserSearchKey { TypeID = int.Parse(typeId), DelFlag = -10 }, out count);
            Assert.Contains(type + ": " + count, s.Get("admin/admin_resetNum.aspx"));
            Assert.Contains("登陆成功", new Site().LoginMember(name, "12345"));

            html = s.Post(s.Get("admin/UserMemberMng.aspx"), With("txtUser", name), "Button3");
            // btndelete removes the member row entirely; the test type is then deleted as cleanup.
            s.Post(html, With(Check(html, name), "on"), "btndelete");
            Assert.True(User_MstFac.GetUser_Mst(id).IsEmpty);
            User_TypeRul.DeleteUser_TypeEntity(User_TypeFac.GetUser_Type(typeId));
        }

        [Fact]
        public void MemberPagesRefuseBadNumbersAndAMissingMember()
        {
            var s = Admin();
            string name = Unique("member");
            int id = NewMember(name, 1).RowID;
            string html = s.Post(s.Get("admin/UserMemberMng.aspx"), With("txtUser", name), "Button3");
            // A non-numeric point amount is refused, and the points stay at NewMember's 10.
            Assert.Contains("操作错误", s.Post(html, With(Check(html, name), "on", "TextBox6", "many"), "Button6"));
            Assert.Equal(10, User_MstFac.GetUser_Mst(id).Point);
            Assert.Contains("参数错误", s.Post(html, With("Textbox5", "many"), "Button1"));
            // MemberMng without a RowID reports an error page instead of throwing.
            Assert.Contains("操作出错", s.Get("admin/MemberMng.aspx"));
        }

        // ------------------------------------------------------------------ member types, rights, titles, point rules

        [Fact]
        public void ATypeGivesRightsTitlesShowAndSettingsAndRulesAreKept()
        {
            var s = Admin();
            s.UserAgent = Chromium;   // the list links below must post without the add boxes' validation
            string type = Unique("type"), title = Unique("title"), rule = Unique("rule"), name = Unique("typed");
            string html = s.Get("admin/UserTypeMng.aspx");
            // Check finds the check box in the row showing 会员管理, so the new type gets that right.
            s.Post(html, With("TextBox1", type, Check(html, "会员管理"), "on"), "Button1");
            string typeId = User_TypeFac.GetUser_TypeList().Rows.Cast<DataRow>().Single(r => (string)r["TypeName"] == type)["Type_ID"].ToString();
            html = s.Post(s.Get("admin/userTitleMng.aspx"), With("TextBox1", title), "Button1");
            // The 头衔 link opens the title's level form; TextBox3 and TextBox4 then add a level
            // with 100 and the text "t" + title.
            html = s.Post(html, null, Command(html, title, "头衔"));
            s.Post(html, With("TextBox3", "100", "TextBox4", "t" + title), "Button2");
            int titleType = UserTitleTypeFac.GetUserTitleTypeList().Rows.Cast<DataRow>().Where(r => (string)r["UserTitleName"] == title).Select(r => Convert.ToInt32(r["UserTitleID"])).Single();

            User_Mst m = NewMember(name, 1);
            m.Type_ID = typeId;
            m.Title_Type = titleType;
            User_MstRul.UpdateUser_MstEntity(m);
            // LoginScore is saved, set to 7 for one login, and restored in finally so that a
            // failing login cannot leave it changed.
            string loginScore = roleconfigFac.Getroleconfig("LoginScore").RoleValue;
            Assert.Contains("修改成功", s.Post(s.Get("admin/RoleConfig.aspx"), With("txtLoginScore", "7"), "Button6"));
            var member = new Site();
            try { member.LoginMember(name, "pw123456"); }
            finally { s.Post(s.Get("admin/RoleConfig.aspx"), With("txtLoginScore", loginScore), "Button6"); }
            // 10 from NewMember plus the login score of 7 gives 17.
            Assert.Equal(17, User_MstFac.GetUser_Mst(name).Point);
            Assert.Contains(">t" + title + "<", new Site().Get("userInfo.aspx?userid=" + m.RowID));
            member.AdminCookie(name);
            Assert.DoesNotContain("您没有该权限", member.Get("admin/UserMemberMng.aspx"));

            html = s.Get("admin/UserTypeModify.aspx?typeid=" + typeId);
            // Posting an empty value unticks 会员管理 and ticks 问题管理. UserRight becomes "3,", with its
            // trailing comma, and the member loses the member pages.
            s.Post(html, With("TextBox1", type + "x", Check(html, "会员管理"), "", Check(html, "问题管理"), "on"), "Button1");
            Assert.Equal(new[] { type + "x", "3," }, new[] { User_TypeFac.GetUser_Type(typeId).TypeName, User_TypeFac.GetUser_Type(typeId).UserRight });
            Assert.Contains("您没有该权限", member.Get("admin/UserMemberMng.aspx"));
            html = s.Get("admin/UserTypeMng.aspx");
            // The type, the member and the title are removed through the list pages, and each
            // read-back must be empty.
            s.Post(html, null, Command(html, type + "x", "删除"));
            Assert.True(User_TypeFac.GetUser_Type(typeId).IsEmpty);
            User_MstRul.DeleteUser_MstEntity(m);
            html = s.Get("admin/userTitleMng.aspx");
            s.Post(html, null, Command(html, title, "删除"));
            Assert.True(UserTitleTypeFac.GetUserTitleType(titleType).IsEmpty);

            // Adds an integral rule worth 15, edits it to 25, and expects the list row to show 25.
            // The rule must also be offered on UserMemberMng before it is deleted.
            s.Post(s.Get("admin/IntegralTypeMng.aspx"), With("TextBox1", rule, "Textbox2", "15", "Textbox3", rule), "Button1");
            html = s.Get("admin/IntegralTypeMng.aspx");
            html = s.Post(html, null, Command(html, rule, "修改"));
            s.Post(html, With("Textbox2", "25"), "Button2");
            html = s.Get("admin/IntegralTypeMng.aspx");
            Assert.Contains("<td>" + rule + "</td><td>25</td>", html);
            Assert.Contains(">" + rule + "</option>", s.Get("admin/UserMemberMng.aspx"));
            s.Post(html, null, Command(html, rule, "删除"));
            Assert.DoesNotContain(rule, s.Get("admin/IntegralTypeMng.aspx"));
        }

        [Fact]
        public void BadSettingsTitlesRulesAndAMissingTypeAreRefused()
        {
            var s = Admin();
            string rule = Unique("rule");
            string clicks = roleconfigFac.Getroleconfig("hotclicks").RoleValue;
            // Zero is refused as a hot-click count, and the stored setting stays unchanged.
            Assert.Contains("必须为正整数", s.Post(s.Get("admin/RoleConfig.aspx"), With("txthotclicks", "0"), "Button2"));
            Assert.Equal(clicks, roleconfigFac.Getroleconfig("hotclicks").RoleValue);
            string html = s.Get("admin/userTitleMng.aspx");
            // A name of one space counts as empty. Button2 without a chosen title category is
            // refused.
            Assert.Contains("头衔类别名称不能为空", s.Post(html, With("TextBox1", " "), "Button1"));
            Assert.Contains("没有选择类别", s.Post(html, With("TextBox3", "100", "TextBox4", "t"), "Button2"));
            // A non-numeric point value is refused, and no rule with that name is saved.
            Assert.Contains("添加出错", s.Post(s.Get("admin/IntegralTypeMng.aspx"), With("TextBox1", rule, "Textbox2", "many"), "Button1"));
            Assert.DoesNotContain(rule, s.Get("admin/IntegralTypeMng.aspx"));
            // Without a typeid the modify page redirects; s.Url holds the final address after the
            // redirect.
            s.Get("admin/UserTypeModify.aspx");
            Assert.EndsWith("/admin/UserTypeMng.aspx", s.Url.AbsolutePath);
        }
    }
}
