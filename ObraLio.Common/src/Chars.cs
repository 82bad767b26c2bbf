/*
 * Static helpers that check and prepare user-supplied text for registration and posting. Both
 * checks return the same shape: a two-element string array whose first item is "true" or "false"
 * and whose second holds a message, the offending word, or the processed text. Limits and
 * blocked-word lists come from a new SystemConfig on every call. The random code is passed back
 * through the session, not as a return value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Security.Cryptography;
using ObraLio.BusEntity;
using ObraLio.BusFacade;

namespace ObraLio.Common
{
	/// <summary>
	/// Chars 的摘要说明。
	/// </summary>
	public class Chars
	{
		public Chars()
		{
		}
        /// <summary>
        /// 自动产生用户名
        /// </summary>
        /// <returns></returns>
        public static string radomname()
        {
            string vfilename;
            DateTime dtNow = DateTime.Now;
            // The fields are joined without zero-padding, so the length of the result varies; for
            // example, month 3 and day 5 contribute "35".
            vfilename = dtNow.Year.ToString() + dtNow.Month.ToString() + dtNow.Day.ToString() + dtNow.Hour.ToString() + dtNow.Minute.ToString() + dtNow.Second.ToString() + dtNow.Millisecond.ToString();
            return vfilename;
        }

        /// <summary>
        /// 检测用户名是否已被占用
        /// </summary>
        /// <param name="UserName"></param>
        private static bool CheckNameUsed(string UserName)
        {
            return User_MstFac.CheckUserUsed(UserName);
        }
        /// <summary>
        ///  判断用户名是否可用
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public static string[] CheckUserName(string UserName)
        {
            // The taken-name check runs first, so an occupied name is reported before any length
            // or word rule is applied.
            if (CheckNameUsed(UserName))
            {
                return new string[2] { "false", "该用户名已被占用" };
            }
            else
            {
                SystemConfig sy = new SystemConfig();
                // A UserNameMax of zero or less turns off the upper limit. Otherwise the limit is
                // inclusive: with a maximum of 10, a 10-character name passes and an 11-character
                // name gets the too-long message.
                bool vresult = false;
                ///判断最大长度
                if (sy.UserNameMax > 0)
                    vresult = (UserName.Length <= sy.UserNameMax) ? true : false;
                else
                    vresult = true;
                ///判断用户名长度是否小于最小长度
                if (vresult)
                {
                    // The minimum is inclusive and cannot be turned off; a UserNameMin of 0
                    // accepts any length, including an empty name.
                    vresult = (UserName.Length >= sy.UserNameMin) ? true : false;
                    if (vresult)
                    {
                        // UserNamesift is a '|'-separated list, and empty entries from doubled or
                        // trailing separators are skipped. Matching is a case-sensitive substring
                        // search, so the word "ad" rejects "admin".
                        string[] words = sy.UserNamesift.Split('|');
                        foreach (string word in words)
                            if (word != "" && UserName.IndexOf(word) >= 0)
                                return new string[2] { "false", "用户名不能包括" + word };
                        return new string[2] { "true", "该名称可用" };
                    }
                    else
                    {
                        return new string[2] { "false", "用户名长度不应小于" + sy.UserNameMin.ToString() };
                    }
                }
                else
                    return new string[2] { "false", "用户名长度不应大于" + sy.UserNameMax.ToString() };
            }
        }
        public static string setPassword(string PassWord)
        {
            // Returns the MD5 digest in the uppercase hex form that FormsAuthentication produces,
            // so stored values must be compared against output of the same call.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord, "MD5");
        }
        public static string[] CheckInput(string InputText, bool ignoreHtml)
        {
            // Unless ignoreHtml is true, angle brackets are escaped before the word scan. Blocked
            // words are therefore matched against the escaped text, and the escaped text is what a
            // successful call returns.
            if (!ignoreHtml)
                InputText = InputText.Replace("<", "&lt;").Replace(">", "&gt;");
            SystemConfig sy = new SystemConfig();
            string[] words = sy.Wordssift.Split('|');
            // The first blocked word found is returned instead of the text; "true" together with
            // the text means that no word matched.
            foreach (string word in words)
                if (word != "" && InputText.IndexOf(word) >= 0)
                    return new string[2] { "false", word };
            return new string[2] { "true", InputText };
        }
        public static void getRandomNumber()
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            // Four random bytes become a uint, which is scaled to the range 0..1, then to
            // 0..10000, and rounded. A raw value of 0.12345 gives 1235.
            double number = Math.Round(BitConverter.ToUInt32(bytes, 0) / (double)uint.MaxValue * 10000);
            HttpContext.Current.Session["randomNumber"] = number.ToString();
            // Results with fewer than four digits (below 1000) trigger a fresh draw by recursion,
            // so the value left in Session["randomNumber"] lies between 1000 and 10000.
            if (HttpContext.Current.Session["randomNumber"].ToString().Length < 4)
                getRandomNumber();
        }
        /// <summary>
        /// 去除HTML代码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string formathtml(string s)
        {
            char[] cArray0 = s.ToCharArray();
            string cstr = "";
            bool ascii = true;

            // One flag tracks whether the scan is inside a tag, and every character from '<'
            // through the next '>' is dropped. For example, "a<b>c</b>" gives "ac". A stray '>' is
            // simply removed, and an unclosed '<' drops the rest of the string.
            for (int i1 = 0; i1 < cArray0.Length; i1++)
                if (cArray0[i1] == '<')
                    ascii = false;
                else if (cArray0[i1] == '>')
                    ascii = true;
                else if (ascii == true)
                    cstr += cArray0[i1].ToString();

            return cstr;
        }
	}
}
