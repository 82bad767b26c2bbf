/*
 * Drives the membership pages of the running site through the Site test browser and checks the
 * stored results with the facade and rule classes. Each test makes its own member through
 * NewMember, which inserts with User_MstRul and reads back with User_MstFac, and NewName keeps
 * names apart in the shared database. Page steps pass control ids that Site.Fields and
 * Site.FieldName turn into full form names. Link buttons are raised through the "$" target that
 * PostBackTarget finds. Stored passwords are compared with Chars.setPassword's output for the same
 * text, not with plain text.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;
using Xunit;

namespace ObraLio.Tests
{
    /// <summary>
    /// The membership jobs through the site: register, log in and out, points, forgotten and
    /// changed password, profiles.
    /// </summary>
    public class MemberTests
    {
        [Fact]
        public void RegisteringCreatesTheMemberWithHashedPasswordAndPoints()
        {
            // A fresh name per run lets the same registration run again against the same database.
            string name = NewName();
            var site = new Site();
            string html = site.Get("reg_content.aspx");
            // Pressing the terms page's Yes button returns the registration form, whose fields the
            // next post fills in.
            html = site.Post(html, null, Site.FieldName(html, "Yes"));
            html = site.Post(html, Site.Fields(html, "txtUsername", name, "txtPowerPwd", "pw123", "txtPowerPwd2", "pw123",
                "txtQuestion", "我的小学", "txtAnswer", "实验小学", "txtCardID", "123456", "txtEmailBack", "a@b.cn",
                "txtNetName", "小新", "txtBirthday", "1990-05-06", "txtAreaProvince", "浙江", "txtAreaCity", "杭州"),
                Site.FieldName(html, "Button1"));

            Assert.Contains("注册成功", html);
            // Follow goes where the page's window.location script points, and the landing page
            // must be the home page.
            Assert.Contains("待解决的问题", site.Follow(html));
            Assert.Equal("/default.aspx", site.Url.AbsolutePath);
            var config = new SystemConfig();
            User_Mst user = User_MstFac.GetUser_Mst(name);
            // Comparing with setPassword's output for "pw123" holds whatever hashing setPassword
            // does.
            Assert.Equal(Chars.setPassword("pw123"), user.PowerPwd);
            Assert.Equal(config.NewUserType, user.Type_ID);
            // The audit state follows SystemConfig.AutoPass: 1 gives AUDITED and any other value
            // gives NOAUDITED.
            Assert.Equal(config.AutoPass == 1 ? (byte)UserState.AUDITED : (byte)UserState.NOAUDITED, user.IsAudit_Flag);
            Assert.Equal(config.AskBaseNum, user.Point);
            Assert.Equal(new DateTime(1990, 5, 6), user.Birthday);
            Assert.Equal("杭州", user.AreaCity);
            // Single requires exactly one points record for a new member, the registration bonus
            // worth AskBaseNum.
            DataRow points = user.UsIntegral().Rows.Cast<DataRow>().Single();
            Assert.Equal(config.AskBaseNum, Convert.ToInt32(points["Integral"]));
            Assert.Equal("注册送分", points["OccurResion"]);
        }

        [Fact]
        public void CheckUserNameTellsATakenNameFromAFreeOne()
        {
            User_Mst taken = NewMember("pw");
            var site = new Site();
            // The name goes in the query string, and the page answers taken or free.
            Assert.Contains("该用户名已被占用", site.Get("checkUserName.aspx?name=" + taken.Username));
            Assert.Contains("该名称可用", site.Get("checkUserName.aspx?name=" + NewName()));

            // The register form opens it for the name typed in.
            string html = site.Get("reg_content.aspx");
            html = site.Post(html, null, Site.FieldName(html, "Yes"));
            // The "$" prefix makes Site.Post set __EVENTTARGET to the link button instead of
            // pressing a submit button, and the typed name travels with the form.
            html = site.Post(html, Site.Fields(html, "txtUsername", taken.Username), "$" + PostBackTarget(html, "LinkButton1"));
            Assert.Contains("window.open('checkUserName.aspx?name=" + taken.Username + "'", html);
        }

        [Fact]
        public void RegisteringATakenNameOrWithoutTheTermsIsRefused()
        {
            User_Mst taken = NewMember("pw");
            var site = new Site();
            // Opening the input page directly, without the terms page's Yes, gives the notice to
            // read the terms first.
            Assert.Contains("请先阅读服务条款", site.Get("reg_input.aspx"));

            string html = site.Get("reg_content.aspx");
            html = site.Post(html, null, Site.FieldName(html, "Yes"));
            html = site.Post(html, Site.Fields(html, "txtUsername", taken.Username, "txtPowerPwd", "other", "txtPowerPwd2", "other",
                "txtBirthday", "1990-05-06"), Site.FieldName(html, "Button1"));

            Assert.Contains("该用户名已被占用", html);
            Assert.DoesNotContain("注册成功", html);
            // The stored hash is unchanged, so the refused registration did not overwrite the
            // existing member.
            Assert.Equal(taken.PowerPwd, User_MstFac.GetUser_Mst(taken.Username).PowerPwd);
        }

        [Fact]
        public void LoggingInCountsAndAwardsPointsShownOnMyPointsThenLoggingOut()
        {
            User_Mst before = NewMember("pw1");
            // The login award is read from the roleconfig row "LoginScore", so the expected points
            // follow the configured value.
            int loginScore = int.Parse(roleconfigFac.Getroleconfig("LoginScore").RoleValue);
            var site = new Site();

            Assert.Contains("登陆成功", site.LoginMember(before.Username, "pw1"));

            User_Mst after = User_MstFac.GetUser_Mst(before.Username);
            Assert.Equal(before.LoginTimes + 1, after.LoginTimes);
            // For example, a member made with 100 points and a LoginScore of 5 must hold 105 after
            // one login.
            Assert.Equal(before.Point + loginScore, after.Point);
            // The window accepts a last-login time recorded shortly before this check.
            Assert.True(after.LoginLastTime > DateTime.Now.AddMinutes(-5));
            Assert.False(string.IsNullOrEmpty(after.LoginLastIP));
            string page = site.Get("Login.aspx");
            Assert.Contains(">" + before.Username + "<", page);
            Assert.Contains(">" + after.Point + "<", page);
            // The title shown is the one UserTitleTypeFac derives from the member's title type and
            // current points.
            Assert.Contains(UserTitleTypeFac.GetUserType(after.Title_Type, after.Point), page);
            Assert.Contains("登录奖励", page);

            string home = site.Get("default.aspx");
            // Logout is the home page's LinkButton1 postback. Afterwards Login.aspx must redirect
            // to the home page, which Site.Url holds after redirects.
            site.Post(home, null, "$" + PostBackTarget(home, "LinkButton1"));
            site.Get("Login.aspx");
            Assert.EndsWith("/default.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void TheRootLoginBoxLogsInAndOut()
        {
            User_Mst before = NewMember("pw1");
            var site = new Site();
            string html = site.Get("reg_content.aspx");
            // These ids carry the UsUserLogin1 control prefix, so they match only that box's
            // fields on the registration page.
            html = site.Post(html, Site.Fields(html, "UsUserLogin1$txtusername", before.Username, "UsUserLogin1$txtpassword", "pw1"),
                "UsUserLogin1$Button1");
            Assert.Contains("登陆成功", html);
            Assert.Equal(before.LoginTimes + 1, User_MstFac.GetUser_Mst(before.Username).LoginTimes);
            Assert.Contains(">" + before.Username + "<", site.Get("Login.aspx"));

            html = site.Get("reg_content.aspx");
            // The same control's link button logs out.
            site.Post(html, null, "$" + PostBackTarget(html, "UsUserLogin1$LinkButton1"));
            site.Get("Login.aspx");
            Assert.EndsWith("/default.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void AWrongPasswordOrAnUnknownNameDoesNotLogIn()
        {
            User_Mst before = NewMember("pw1");
            var site = new Site();
            Assert.Contains("错误.密码不正确", site.LoginMember(before.Username, "wrong"));
            Assert.Contains("错误.该用户不存在", site.LoginMember(NewName(), "pw1"));
            // Neither failed attempt may raise the login count.
            Assert.Equal(before.LoginTimes, User_MstFac.GetUser_Mst(before.Username).LoginTimes);
            site.Get("Login.aspx");
            // No member is logged in, so Login.aspx sends the browser on to the home page.
            Assert.EndsWith("/default.aspx", site.Url.AbsolutePath);
        }

        /// <summary>
        /// The picture code (drawpic.aspx into Session["randomNumber"]) guards forgetpwd.aspx and no
        /// page shows it, so this begins behind the check with the calls that forgetpwd, getAnswer
        /// and changePwd make after it; getAnswer and changePwd send anyone without it back.
        /// </summary>
        [Fact]
        public void AForgottenPasswordIsSetAgainAfterTheSecurityQuestion()
        {
            User_Mst user = NewMember("old");
            var site = new Site();
            // Each page is first checked from the outside: the form shows the picture code, and
            // the two later pages send a visitor without it back.
            Assert.Contains("drawpic.aspx", site.Get("forgetpwd.aspx"));
            Assert.Contains("window.location='forgetpwd.aspx'", site.Get("getAnswer.aspx"));
            Assert.Contains("window.location='forgetpwd.aspx'", site.Get("changePwd.aspx"));

            // These calls are the data steps the three pages take after the picture check, and the
            // new password goes through the same update rule.
            Assert.True(User_MstFac.CheckUserUsed(user.Username));                // forgetpwd
            User_Mst um = User_MstFac.GetUser_Mst(user.Username);                 // getAnswer
            Assert.Equal("我的小学", um.Question);
            Assert.Equal("实验小学", um.Answer);
            um.PowerPwd = Chars.setPassword("new");                               // changePwd
            Assert.True(User_MstRul.UpdateUser_MstEntity(um));

            // Through the real login box, the old password is now refused and the new one
            // accepted.
            Assert.Contains("错误.密码不正确", site.LoginMember(user.Username, "old"));
            Assert.Contains("登陆成功", site.LoginMember(user.Username, "new"));
        }

        [Fact]
        public void ThePictureCodeIsDrawnAndAWrongOneIsRefused()
        {
            User_Mst user = NewMember("pw");
            var site = new Site();
            string html = site.Get("forgetpwd.aspx");
            // GetBytes sends the site's cookies, so the picture is drawn in the same session as
            // the form.
            byte[] jpeg = GetBytes(site, "drawpic.aspx");
            // 0xFF 0xD8 opens every JPEG, and more than 100 bytes rules out an empty body.
            Assert.True(jpeg.Length > 100 && jpeg[0] == 0xFF && jpeg[1] == 0xD8);

            // The code "x" is expected to be refused, leaving the browser on forgetpwd.aspx.
            html = site.Post(html, Site.Fields(html, "txtusername", user.Username, "txtNumber", "x"), Site.FieldName(html, "Button1"));
            Assert.Contains("验证码错误.", html);
            Assert.EndsWith("/forgetpwd.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void AMemberChangesThePasswordGivingTheOldOne()
        {
            User_Mst user = NewMember("old");
            var site = new Site();
            site.LoginMember(user.Username, "old");
            string html = site.Get("UsChangepwd.aspx");
            html = site.Post(html, Site.Fields(html, "txtoldpwd", "old", "txtpassword", "new", "txtpassword2", "new"), Site.FieldName(html, "Button1"));
            Assert.Contains("修改成功", html);
            // The new hash is stored, not the text typed in.
            Assert.Equal(Chars.setPassword("new"), User_MstFac.GetUser_Mst(user.Username).PowerPwd);
            // the script written ahead of the page sends the member to the site's login.aspx
            Assert.Contains(user.Username, site.Follow(html));
            Assert.Equal("/login.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void AWrongOldPasswordChangesNothing()
        {
            User_Mst user = NewMember("old");
            var site = new Site();
            site.LoginMember(user.Username, "old");
            string html = site.Get("UsChangepwd.aspx");
            html = site.Post(html, Site.Fields(html, "txtoldpwd", "bad", "txtpassword", "new", "txtpassword2", "new"), Site.FieldName(html, "Button1"));
            // With a wrong old password the page refuses, and the stored hash must stay as
            // NewMember set it.
            Assert.Contains("您输入的旧密码不正确", html);
            Assert.Equal(user.PowerPwd, User_MstFac.GetUser_Mst(user.Username).PowerPwd);
        }

        [Fact]
        public void AMemberEditsTheOwnProfile()
        {
            User_Mst user = NewMember("pw");
            var site = new Site();
            site.LoginMember(user.Username, "pw");
            string html = site.Get("UsUserInfo.aspx");
            Assert.Contains("value=\"" + user.NetName + "\"", html);
            // NewMember's city, 海淀区, must come preselected in the city list.
            Assert.Contains("<option selected=\"selected\" value=\"海淀区\">", html);

            html = site.Post(html, Site.Fields(html, "txtNetName", "新昵称", "txtAreaProvince", "广东", "txtAreaCity", "深圳",
                "txtBirthday", "1985-02-03", "txtJob", "厨师"), Site.FieldName(html, "Button1"));

            Assert.Contains("修改成功", html);
            User_Mst after = User_MstFac.GetUser_Mst(user.Username);
            Assert.Equal("新昵称", after.NetName);
            Assert.Equal("广东", after.AreaProvince);
            Assert.Equal("深圳", after.AreaCity);
            Assert.Equal(new DateTime(1985, 2, 3), after.Birthday);
            Assert.Equal("厨师", after.Job);
        }

        [Fact]
        public void AMembersProfileShowsTheCountsOfQuestionsAnswersAndBestAnswers()
        {
            User_Mst user = NewMember("pw");
            Assert.True(ObraLioContentRul.InsertObraLioContentEntity(new ObraLioContent { UserName = user.RowID, Use_Username = user.Username,
                AskTitle = "问题 " + user.Username, AskContent = "内容", AskTime = DateTime.Now, LastUpdate = DateTime.Now, AskClass = 1 }));
            // With best at 0 one answer is inserted, and with best at 1 two more, all on question
            // 1. That makes 3 answers, 2 of them best, next to the 1 question above.
            for (byte best = 0; best < 2; best++)
                for (int i = 0; i <= best; i++)
                    Assert.True(ObraLioAnswerRul.InsertObraLioAnswerEntity(new ObraLioAnswer { AnswerUser = user.RowID, Username = user.Username,
                        ObraLioID = 1, AnswerContent = "回答", AnserDate = DateTime.Now, LastUpdateTime = DateTime.Now, IsBest = best }));

            string html = new Site().Get("userInfo.aspx?userid=" + user.RowID);
            Assert.Contains(">" + user.Username + "<", html);
            Assert.Contains(">" + user.Point + "<", html);
            // The profile must show 1 question, 3 answers and 2 best answers.
            Assert.Contains("txtAskNum\">1<", html);
            Assert.Contains("txtAnswerNum\">3<", html);
            Assert.Contains("txtUsingNum\">2<", html);
        }

        [Fact]
        public void ForbiddenWordsInTheProfileOrAProfileWithoutIdAreRefused()
        {
            User_Mst user = NewMember("pw");
            var site = new Site();
            site.LoginMember(user.Username, "pw");
            string html = site.Get("UsUserInfo.aspx");
            // The first word of SystemConfig.Wordssift, split at '|', is put after an "x", so the
            // check must find it inside a longer text.
            string bad = new SystemConfig().Wordssift.Split('|')[0];
            html = site.Post(html, Site.Fields(html, "txtJob", "x" + bad), Site.FieldName(html, "Button1"));
            Assert.Contains("非法字符", html);
            Assert.Equal(user.Job, User_MstFac.GetUser_Mst(user.Username).Job);

            // Without a userid parameter the profile page alerts that the parameter is wrong.
            Assert.Contains("alert('参数错误')", site.Get("userInfo.aspx"));
        }

        private static string NewName()
        {
            // "m" and the first 12 hex digits of a new Guid.
            return "m" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>An audited ordinary member, made with the business code the register page calls.</summary>
        private static User_Mst NewMember(string password)
        {
            // An audited state and 100 points are the start the point tests build on. The question
            // and answer are the ones the forgotten-password test expects.
            var user = new User_Mst
            {
                Username = NewName(), PowerPwd = Chars.setPassword(password), Type_ID = "1", IsAudit_Flag = 1, Point = 100,
                Question = "我的小学", Answer = "实验小学", NetName = "昵称", EmailBack = "a@b.cn", Job = "教师",
                Sex = 1, Card_Type = 4, HeadPic_Type = 8, Degree_Type = 13, Earning_Type = 17, Animal_Type = 21, Blood_Type = 33,
                Star_Type = 38, Title_Type = 1, AreaProvince = "北京", AreaCity = "海淀区", Birthday = new DateTime(1990, 1, 1),
                LoginLastTime = DateTime.Now, AuditTime = DateTime.Now
            };
            Assert.True(User_MstRul.InsertUser_MstEntity(user));
            // Reading the member back gives the RowID and the values as the database stored them.
            return User_MstFac.GetUser_Mst(user.Username);
        }

        /// <summary>The postback target of the link button whose id ends in <paramref name="id"/>.</summary>
        private static string PostBackTarget(string html, string id)
        {
            // The page writes __doPostBack arguments with &#39; quotes, and the capture is the
            // whole control name ending in id. It returns an empty string when nothing matches.
            return Regex.Match(html, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(id) + ")&#39;").Groups[1].Value;
        }

        private static byte[] GetBytes(Site site, string path)
        {
            // The picture is read here rather than through Site.Get, because Site.Send decodes
            // every response as UTF-8 text, which would change the bytes.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site.Root), path));
            request.CookieContainer = site.Cookies;
            using (var response = request.GetResponse())
            using (var s = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(s);
                return s.ToArray();
            }
        }
    }
}
