/*
 * Drives the question-and-answer flow of the running site over HTTP through Site, then checks both
 * the returned html and the stored rows through the facade and rule classes. Members are inserted
 * directly by NewMember and logged in by LoggedIn. Questions are stored by Ask, which skips the
 * picture-code page and charges the asker as that page would. Page actions are WebForms postbacks:
 * Target and Button pull control names out of the html, and Answer wraps the answer form. AnswerId
 * reads an answer's id back from the database so later pages can be opened for it.
 */
using System;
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
    /// <summary>
    /// Members asking and answering on the running site: ask, add detail, answer, vote, best
    /// answer, add points, change an answer, their lists, search.
    /// </summary>
    public class AskAnswerTests
    {
        /// <summary>
        /// Inserts an audited member of type "1" with the given points and the fixed password
        /// "pw123456" that LoggedIn uses. The member is read back by name so the returned object
        /// carries its database RowID.
        /// </summary>
        static User_Mst NewMember(int points)
        {
            string name = Unique("m");
            Assert.True(User_MstRul.InsertUser_MstEntity(new User_Mst { Username = name, PowerPwd = Chars.setPassword("pw123456"), Type_ID = "1", Point = points, IsAudit_Flag = 1, EmailBack = name + "@example.com" }));
            return User_MstFac.GetUser_Mst(name);
        }

        /// <summary>
        /// Each call opens a fresh Site, so one test can hold several members' sessions side by
        /// side. The login counts as done when the member's name appears in the page returned by
        /// LoginMember.
        /// </summary>
        static Site LoggedIn(User_Mst member)
        {
            var site = new Site();
            Assert.Contains(member.Username, site.LoginMember(member.Username, "pw123456"));
            return site;
        }

        /// <summary>
        /// A question stored the way NewAskContent stores it once its picture code is right: the
        /// same rule, and the asking cost plus the offer taken from the asker.
        /// </summary>
        static int Ask(User_Mst asker, string title, int offer)
        {
            Assert.True(ObraLioContentRul.InsertObraLioContentEntity(new ObraLioContent
            {
                AskTitle = title, AskContent = "内容" + title, AskClass = 3, AskIntegral = offer, AskState = 0,
                AskTime = DateTime.Now, LastUpdate = DateTime.Now, Mood = "1.gif", Use_Username = asker.Username, UserName = asker.RowID,
            }));
            // The asker is read again rather than taken from the argument, so points changed since
            // the object was loaded are not overwritten.
            User_Mst user = User_MstFac.GetUser_Mst(asker.Username);
            // Example: a member with 100 points asking with an offer of 10 keeps 100 - BaseAskNum
            // - 10, the value AskedQuestionIsShownWithItsOfferAndCategories checks.
            user.Point -= new SystemConfig().BaseAskNum + offer;
            Assert.True(User_MstRul.UpdateUser_MstEntity(user));
            long total;
            // The new question is found again by its title, so titles must be unique. Rows[0]
            // takes the first match.
            return (int)ObraLioContentFac.GetObraLioContentList(new ObraLioContentSearchkey { AskTitle = title }, out total).Rows[0]["RowID"];
        }

        /// <summary>The postback target of the link button whose id ends in <paramref name="id"/>.</summary>
        static string Target(string html, string id)
        {
            // The quote around the target may be plain or html-encoded as &#39;. The whole control
            // id ending in "$" + id is captured and prefixed with "$", the same shape BrowseTests
            // builds by hand for the pager. With no match the result is just "$".
            return "$" + Regex.Match(html, "__doPostBack\\((?:&#39;|')([^&']*\\$" + Regex.Escape(id) + ")(?:&#39;|')").Groups[1].Value;
        }

        /// <summary>The name of the submit button that shows <paramref name="text"/>.</summary>
        static string Button(string html, string text)
        {
            // The text goes into the pattern unescaped, and it only matches when name comes
            // directly before value in the tag. With no match it returns an empty string.
            return Regex.Match(html, "name=\"([^\"]*)\" value=\"" + text + "\"").Groups[1].Value;
        }

        /// <summary>
        /// Loads the question page first so the post carries that page's form state, then fills the
        /// answer box and presses its button. Callers check the returned html for messages such as
        /// 添加成功.
        /// </summary>
        static string Answer(Site site, int question, string text)
        {
            string html = site.Get("UsviewContent.aspx?rowID=" + question);
            return site.Post(html, Site.Fields(html, "UsAnswer1$txtAskAnswer", text), Site.FieldName(html, "UsAnswer1$Button1"));
        }

        /// <summary>
        /// Returns the first answer row of the question whose Username matches. It throws when
        /// there is none, so a failed answer shows up here rather than as a wrong id later.
        /// </summary>
        static int AnswerId(int question, string user)
        {
            long total;
            foreach (System.Data.DataRow r in ObraLioAnswerFac.GetObraLioAnswerList(new ObraLioReplaySearchkey { ObraLioID = question }, out total).Rows)
                if ((string)r["Username"] == user) return Convert.ToInt32(r["RowID"]);
            throw new InvalidOperationException("no answer of " + user);
        }

        [Fact]
        public void AskingIsRefusedWithAWrongPictureCode()
        {
            User_Mst asker = NewMember(100);
            var site = LoggedIn(asker);
            string title = Unique("问题");
            // Read before the post so the last check proves the refused question charged nothing.
            int points = User_MstFac.GetUser_Mst(asker.Username).Point;

            string html = site.Get("NewAskContent.aspx");
            Assert.Contains(">电脑网络</option>", html);    // the top categories
            Assert.Contains("moodimg/1.gif", html);
            // "0000" is sent as the picture code, and the test expects it to be refused.
            html = site.Post(html, Site.Fields(html, "txtAskTitle", title, "txtAskContent", "内容", "vClass", "3", "txtAskIntegral", "10", "txtNumber", "0000"),
                Site.FieldName(html, "NewAskContent1$Button1"));

            Assert.Contains("验证码错误", html);
            long total;
            ObraLioContentFac.GetObraLioContentList(new ObraLioContentSearchkey { AskTitle = title }, out total);
            // No question with the unique title may have been stored.
            Assert.Equal(0, total);
            Assert.Equal(points, User_MstFac.GetUser_Mst(asker.Username).Point);
        }

        [Fact]
        public void AskedQuestionIsShownWithItsOfferAndCategories()
        {
            User_Mst asker = NewMember(100);
            string title = Unique("问题");
            int id = Ask(asker, title, 10);

            // A fresh Site with no login, so the page is seen as a visitor sees it.
            string html = new Site().Get("UsviewContent.aspx?rowID=" + id);

            Assert.Contains(">" + title + "</span>", html);
            Assert.Contains(">内容" + title + "</span>", html);
            Assert.Contains("悬赏分: <span id=\"UsviewContent1_txtAskIntegral\">10</span>", html);
            Assert.Contains(">" + asker.Username + "</a>", html);
            Assert.Contains(">电脑网络</a>-><a href =\"list3.aspx\">编程</a>", html);
            Assert.Contains("moodimg/1.gif", html);
            // 100 starting points minus the asking cost minus the offer of 10.
            Assert.Equal(100 - new SystemConfig().BaseAskNum - 10, User_MstFac.GetUser_Mst(asker.Username).Point);
            // the category lists of the asking page: the children of a top category, then deeper ones
            Assert.Contains("smallThems[\"1\"]=arrData", new Site().Get("scriptPre.aspx"));
            Assert.Contains("new Option('编程','3')", new Site().Get("script/classscript.aspx?objid=Class2&parid=1"));
        }

        [Fact]
        public void AskerAddsDetailButNobodyElseMay()
        {
            User_Mst asker = NewMember(100), other = NewMember(100);
            int id = Ask(asker, Unique("问题"), 0);
            string detail = Unique("补充");

            // Another member opening the detail page gets the refusal message instead of the form.
            string html = LoggedIn(other).Get("addAskMore.aspx?aid=" + id);
            Assert.Contains("您没有权限修改该问题", html);

            var site = LoggedIn(asker);
            html = site.Get("addAskMore.aspx?aid=" + id);
            html = site.Post(html, Site.Fields(html, "txtAskAnswer", detail), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);

            // The detail is shown under the question after the 补充说明 label.
            Assert.Contains("补充说明:</font><br>" + detail, site.Get("UsviewContent.aspx?rowID=" + id));
        }

        [Fact]
        public void MemberAnswersOnceAndEarnsThePoints()
        {
            User_Mst asker = NewMember(100), answerer = NewMember(50);
            int id = Ask(asker, Unique("问题"), 0);
            var site = LoggedIn(answerer);
            string text = Unique("回答");
            int points = User_MstFac.GetUser_Mst(answerer.Username).Point;

            // All three posts reuse this one page, so each carries the form state from before the
            // first answer. The third post therefore reaches the server's duplicate check rather
            // than a page that hides the form.
            string page = site.Get("UsviewContent.aspx?rowID=" + id);
            // An answer of only a space counts as empty and is refused.
            Assert.Contains("答案不能空", site.Post(page, Site.Fields(page, "UsAnswer1$txtAskAnswer", " "), Site.FieldName(page, "UsAnswer1$Button1")));
            Assert.Contains("添加成功", site.Post(page, Site.Fields(page, "UsAnswer1$txtAskAnswer", text), Site.FieldName(page, "UsAnswer1$Button1")));
            // the same page sent again, as from a second window
            Assert.Contains("您已经回答过该提问", site.Post(page, Site.Fields(page, "UsAnswer1$txtAskAnswer", "again"), Site.FieldName(page, "UsAnswer1$Button1")));

            string html = site.Get("UsviewContent.aspx?rowID=" + id);
            Assert.Contains(text, html);
            Assert.Contains("您已经回答过该问题", html);
            // The answerer gains BaseAnswerNum exactly once across the three posts.
            Assert.Equal(points + new SystemConfig().BaseAnswerNum, User_MstFac.GetUser_Mst(answerer.Username).Point);
            // The asker's own page refuses an answer to their question.
            Assert.Contains("您无法回答自己提出的问题", LoggedIn(asker).Get("UsviewContent.aspx?rowID=" + id));
        }

        [Fact]
        public void AVisitorWhoLogsInInsideAFormActsAsThatMember()
        {
            User_Mst asker = NewMember(100), member = NewMember(0);
            int id = Ask(asker, Unique("问题"), 0);
            int points = User_MstFac.GetUser_Mst(member.Username).Point;

            // name and password typed into the answer box of a question
            var site = new Site();
            string html = site.Get("UsviewContent.aspx?rowID=" + id);
            // No login beforehand: name and password go into the answer form's own fields along
            // with the answer.
            Assert.Contains("添加成功", site.Post(html, Site.Fields(html, "UsAnswer1$txtusername", member.Username, "UsAnswer1$txtpassword", "pw123456",
                "UsAnswer1$txtAskAnswer", Unique("回答")), Site.FieldName(html, "UsAnswer1$Button1")));
            // The answer is stored under the member whose name was typed in.
            Assert.Equal(member.RowID, ObraLioAnswerFac.GetObraLioAnswer(AnswerId(id, member.Username)).AnswerUser);
            Assert.Equal(points + new SystemConfig().BaseAnswerNum, User_MstFac.GetUser_Mst(member.Username).Point);

            // and into the message form of a member's profile
            site = new Site();
            html = site.Get("userInfo.aspx?userid=" + asker.RowID);
            Assert.Contains("留言成功", site.Post(html, Site.Fields(html, "Textbox4", member.Username, "txtpassword", "pw123456", "TextBox2", "题", "TextBox3", "内容"), Site.FieldName(html, "Button2")));
            // Rows[0] is the only message of the newly made asker.
            Assert.Equal(member.RowID, Convert.ToInt32(UserMsgFac.GetList(asker.RowID).Rows[0]["MsgFrom"]));
        }

        [Fact]
        public void UnderManualReviewAnAnswerWaitsForTheAdministrator()
        {
            User_Mst asker = NewMember(100), answerer = NewMember(0);
            int id = Ask(asker, Unique("问题"), 0);
            string text = Unique("待审");
            // Sets autoInput to "false" so new answers wait for review. The finally block sets it
            // back to "true", because the other tests expect answers to show at once.
            roleconfig review = roleconfigFac.Getroleconfig("autoInput");
            review.RoleValue = "false";
            Assert.True(roleconfigRul.UpdateroleconfigEntity(review));
            try
            {
                var site = LoggedIn(answerer);
                Assert.Contains("需要等管理员审核", Answer(site, id, text));
                // The pending answer must not appear to visitors.
                Assert.DoesNotContain(text, new Site().Get("UsviewContent.aspx?rowID=" + id));
                // A waiting answer still counts as the member's answer, so a second one is
                // refused.
                Assert.Contains("您已经回答过该提问", Answer(site, id, Unique("再答")));
                Assert.Contains(text, Admin().Get("admin/AskAnswerUCMng.aspx"));
            }
            finally
            {
                review.RoleValue = "true";
                roleconfigRul.UpdateroleconfigEntity(review);
            }
        }

        [Fact]
        public void AnswersAreVotedOnAndTheAskerPicksTheBest()
        {
            User_Mst asker = NewMember(100), first = NewMember(0), second = NewMember(0);
            string title = Unique("问题"), best = Unique("最佳"), comment = Unique("谢谢");
            int id = Ask(asker, title, 10);
            Assert.Contains("添加成功", Answer(LoggedIn(first), id, best));
            Assert.Contains("添加成功", Answer(LoggedIn(second), id, Unique("回答")));
            var owner = LoggedIn(asker);

            // the asker puts the first answer to the vote, a visitor votes for it
            string html = owner.Get("UsviewContent.aspx?rowID=" + id);
            // A postback with no fields and the LinkButton1 target of the first answer row (ctl00)
            // puts that answer to the vote.
            owner.Post(html, null, Target(html, "ctl00$LinkButton1"));
            // State 2 is what the question holds after being put to the vote.
            Assert.Equal(2, ObraLioContentFac.GetObraLioContent(id).AskState);
            var visitor = new Site();
            html = visitor.Get("UsviewContent.aspx?rowID=" + id);
            // A visitor with no login votes with the button of the first row.
            Assert.Contains("投票成功", visitor.Post(html, null, Site.FieldName(html, "DataList1$ctl00$Button1")));
            // A regex because the label tag may carry further attributes after its id.
            Assert.Matches("票数: <span id=\"UsviewContent1_DataList1_ctl00_Label6[^>]*>1</span>", visitor.Get("UsviewContent.aspx?rowID=" + id));

            // the asker takes it as the best answer, with a comment
            int answer = AnswerId(id, first.Username), points = User_MstFac.GetUser_Mst(first.Username).Point;
            // The answer id and the answerer's points were taken just before this page, so the
            // payout can be checked exactly.
            html = owner.Get("ApplyAnswer.aspx?answerid=" + answer);
            Assert.Contains(best, html);
            Assert.Contains("修改成功", owner.Post(html, Site.Fields(html, "txtAskAnswer", comment), Site.FieldName(html, "Button1")));
            // the same form sent again (a second tab) finds the question closed and pays nothing
            Assert.Contains("修改失败", owner.Post(html, Site.Fields(html, "txtAskAnswer", comment), Site.FieldName(html, "Button1")));

            Assert.Equal(3, ObraLioContentFac.GetObraLioContent(id).AskState);
            Assert.Equal(1, ObraLioAnswerFac.GetObraLioAnswer(answer).IsBest);
            var cfg = new SystemConfig();
            // The best answerer gets the offer of 10 plus MemberBaseNum.
            Assert.Equal(points + 10 + cfg.MemberBaseNum, User_MstFac.GetUser_Mst(first.Username).Point);
            html = new Site().Get("UsviewContent.aspx?rowID=" + id);
            Assert.Contains("最佳答案", html);
            Assert.Contains("<span id=\"UsviewContent1_bestAnswerContent\">" + best, html);
            Assert.Contains("<span id=\"UsviewContent1_bestComment\">" + comment, html);
            Assert.Contains("其他回答", html);
            // The closed question refuses new answers.
            Assert.Contains("目前提问状态不能进行回答", html);
        }

        [Fact]
        public void AskerAddsPointsToTheOfferWithinTheirPoints()
        {
            // 30 points and an offer of 10 leave 30 - BaseAskNum - 10, the value held in points.
            User_Mst asker = NewMember(30);
            int id = Ask(asker, Unique("问题"), 10);
            var site = LoggedIn(asker);
            int points = User_MstFac.GetUser_Mst(asker.Username).Point;

            // two actions in a row: the second posts from the page that the first one returned
            string html = site.Get("UsviewContent.aspx?rowID=" + id);
            // Hidden2 carries the points to add. One more than the member holds is refused, and
            // the returned page is the one the next post starts from.
            html = site.Post(html, Site.Fields(html, "Hidden2", (points + 1).ToString()), Target(html, "btnaddpoint"));
            Assert.Contains("您的积分不足", html);
            Assert.Contains("增加悬赏成功", site.Post(html, Site.Fields(html, "Hidden2", points.ToString()), Target(html, "btnaddpoint")));

            // All the remaining points moved into the offer. For example, with a cost of 5 that
            // would be 15 points, making an offer of 25 and leaving 0.
            Assert.Equal(10 + points, ObraLioContentFac.GetObraLioContent(id).AskIntegral);
            Assert.Equal(0, User_MstFac.GetUser_Mst(asker.Username).Point);
            Assert.Contains("悬赏分: <span id=\"UsviewContent1_txtAskIntegral\">" + (10 + points) + "</span>", site.Get("UsviewContent.aspx?rowID=" + id));

            // ending it without a satisfying answer gives back the cost and the offer once, also when a second tab ends it again
            html = site.Get("UsviewContent.aspx?rowID=" + id);
            // Both posts reuse the same html, so the second acts as a stale tab and must be
            // refused.
            Assert.Contains("已结束", site.Post(html, null, Target(html, "LinkButton3")));
            Assert.Contains("不允许结束", site.Post(html, null, Target(html, "LinkButton3")));
            Assert.Equal(3, ObraLioContentFac.GetObraLioContent(id).AskState);
            // Cost and whole offer come back once: continuing the example, 5 + 25 = 30.
            Assert.Equal(new SystemConfig().BaseAskNum + 10 + points, User_MstFac.GetUser_Mst(asker.Username).Point);
        }

        [Fact]
        public void MemberChangesOnlyTheirOwnAnswer()
        {
            User_Mst asker = NewMember(100), answerer = NewMember(0);
            int id = Ask(asker, Unique("问题"), 0);
            var site = LoggedIn(answerer);
            Answer(site, id, Unique("回答"));
            int answer = AnswerId(id, answerer.Username);
            string changed = Unique("改过");

            // qid carries the answer id. The asker, who did not write the answer, is refused.
            Assert.Contains("您没有权限修改该问题", LoggedIn(asker).Get("ModifyMyAnswer.aspx?qid=" + answer));

            string html = site.Get("ModifyMyAnswer.aspx?qid=" + answer);
            html = site.Post(html, Site.Fields(html, "txtAskAnswer", changed), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);
            // The changed text is shown followed by the grey author note.
            Assert.Contains(changed + "<br><br><font color='#cccccc'>作者由", site.Get("UsviewContent.aspx?rowID=" + id));
        }

        [Fact]
        public void MyQuestionsMyAnswersAndAMembersQuestionsArePaged()
        {
            // 1000 points so that 21 asking costs can be charged.
            User_Mst asker = NewMember(1000), answerer = NewMember(0);
            string first = Unique("第一"), last = Unique("最后");
            var ids = new List<int> { Ask(asker, first, 0) };
            // 21 questions in all, with the first asked and the last asked made unique for the
            // checks.
            for (int i = 0; i < 19; i++) ids.Add(Ask(asker, Unique("问题"), 0));
            ids.Add(Ask(asker, last, 0));
            // Answers are inserted directly, one per question, so the answerer's list also has 21
            // rows.
            foreach (int id in ids)
                Assert.True(ObraLioAnswerRul.InsertObraLioAnswerEntity(new ObraLioAnswer { ObraLioID = id, Username = answerer.Username, AnswerUser = answerer.RowID, AnswerContent = "a", AnserDate = DateTime.Now, LastUpdateTime = DateTime.Now }));

            // The same paging checks run on the asker's list, the answerer's list and the public
            // list of the asker's questions.
            foreach (var list in new[] { new { Site = LoggedIn(asker), Path = "myaskmng.aspx" }, new { Site = LoggedIn(answerer), Path = "MyAnswerMng.aspx" }, new { Site = new Site(), Path = "userAskList.aspx?userID=" + asker.RowID } })
            {
                string html = list.Site.Get(list.Path);
                Assert.Contains(last, html);
                // Newest first, so the first question asked is not on page 1.
                Assert.DoesNotContain(first, html);
                // The pager target with "|2" as its argument moves to page 2.
                html = list.Site.Post(html, null, Target(html, "Pager") + "|2");
                Assert.Contains(">" + first + "</a>", html);
                Assert.DoesNotContain(last, html);
                // Rows link to the short view address carrying the question id.
                Assert.Contains("href=\"/view" + ids[0] + ".aspx\"", html);
            }
            // The short view address serves the question page.
            Assert.Contains(first, new Site().Get("view" + ids[0] + ".aspx"));
        }

        [Fact]
        public void SearchFindsQuestionsByTitleAndByFilters()
        {
            User_Mst asker = NewMember(100), answerer = NewMember(0);
            string word = Unique("词"), other = Unique("词");
            // Both titles contain word; the title other shares nothing with them, so it must stay
            // out of the results.
            int open = Ask(asker, word + "甲", 0), closed = Ask(asker, word + "乙", 0);
            Ask(asker, other, 0);
            ObraLioContent q = ObraLioContentFac.GetObraLioContent(closed);
            // The second question is closed directly in the database to give the state filter
            // something to find.
            q.AskState = 3;
            Assert.True(ObraLioContentRul.UpdateObraLioContentEntity(q));
            // The open question's answer contains other, for the search by answer text.
            Answer(LoggedIn(answerer), open, "答" + other);

            // the search bar sends the visitor to ContentSearch.aspx
            var site = new Site();
            string html = site.Get("default.aspx");
            // An image button is pressed by sending its .x and .y coordinates, so no postback
            // target is given.
            html = site.Post(html, new Dictionary<string, string> { { Site.FieldName(html, "UsSearchBar1$TextBox1"), word }, { Site.FieldName(html, "UsSearchBar1$ImageButton1") + ".x", "1" }, { Site.FieldName(html, "UsSearchBar1$ImageButton1") + ".y", "1" } }, null);
            // The search bar lands on ContentSearch.aspx with the escaped word as skey.
            Assert.EndsWith("ContentSearch.aspx?skey=" + Uri.EscapeDataString(word), site.Url.PathAndQuery);
            Assert.Contains(word + "甲", html);
            Assert.Contains(word + "乙", html);
            Assert.DoesNotContain(other, html);

            // advanced search: closed questions of the category, asked today
            html = site.Get("advSearch.aspx");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            var fields = Site.Fields(html, "searchkey", word, "drpstate", "3", "CheckBox1", "on", "chkClass", "on", "vClass", "1");
            // The date range runs from today at midnight to 23:59:59 today.
            fields["btime"] = today;
            fields["etime"] = today + " 23:59:59";
            html = site.Post(html, fields, Button(html, "搜索"));
            Assert.Contains(word + "乙", html);
            Assert.DoesNotContain(word + "甲", html);
            // the category box ticked without a category picked: every category
            html = site.Get("advSearch.aspx");
            // chkClass ticked with no vClass: the open question must still be found.
            html = site.Post(html, Site.Fields(html, "searchkey", word, "chkClass", "on"), Button(html, "搜索"));
            Assert.Contains(word + "甲", html);
            // by the text of an answer
            html = site.Get("advSearch.aspx");
            // With drptype 按回答 the search looks at answer text, so the open question is found
            // through its answer. The question titled other must not show as a result.
            html = site.Post(html, Site.Fields(html, "searchkey", other, "drptype", "按回答"), Button(html, "搜索"));
            Assert.Contains(word + "甲", html);
            Assert.DoesNotContain(">" + other + "<", html);
            // a new search after paging shows the first page of its own results
            for (int i = 0; i < 9; i++) Ask(asker, word + i, 0);
            html = site.Get("advSearch.aspx");
            html = site.Post(html, Site.Fields(html, "searchkey", word), Button(html, "搜索"));
            html = site.Post(html, null, Target(html, "Pager") + "|2");
            Assert.Single(Regex.Matches(html, ">" + word));
            // A new search posted from page 2 must show its single result, which only happens when
            // it starts again at the first page.
            html = site.Post(html, Site.Fields(html, "searchkey", word + "乙"), Button(html, "搜索"));
            Assert.Contains(">" + word + "乙<", html);
        }
    }
}
