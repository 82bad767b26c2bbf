/*
 * Static helpers that build links to the content and list pages from the URL rewriter
 * configuration, and strip tags from text. Each link builder takes the first rule whose SendTo
 * contains the target page and makes its LookFor pattern concrete by substituting the id; when no
 * rule matches, it falls back to a relative query-string URL.
 */
using System;
using System.Text;
namespace ObraLio.ObraLioUI.common
{
	/// <summary>
	/// 生成重写后的链接地址
	/// </summary>
	public class buildURL
	{
		public buildURL()
		{
		}

		public static string buildUsviewContentURL(object obj)
		{
			URLRewriter.Config.RewriterConfiguration config=URLRewriter.Config.RewriterConfiguration.GetConfig();
			for(int i=0;i<config.Rules.Count;i++)
			{
				if(config.Rules[i].SendTo.IndexOf("UsviewContent.aspx")>=0)
				{
					string lookFor=config.Rules[i].LookFor;
					// The replaced text includes the trailing backslash, so for a LookFor of
					// "~/v/(\d{1,8})\.html" and id 42 the result is "~/v/42.html".
					return lookFor.Replace("(\\d{1,8})\\",obj.ToString());
				}
			}
			return "../UsviewContent.aspx?rowID="+obj.ToString();
		}

		public static string buildAskViewListURL(object obj)
		{
			URLRewriter.Config.RewriterConfiguration config=URLRewriter.Config.RewriterConfiguration.GetConfig();
			for(int i=0;i<config.Rules.Count;i++)
			{
				if(config.Rules[i].SendTo.IndexOf("~/AskViewList.aspx?cartid=$1")>=0)
				{
					string lookFor=config.Rules[i].LookFor;
					return lookFor.Replace("(\\d{1,8})\\",obj.ToString());
				}
			}
			return "../AskViewList.aspx?cartid="+obj.ToString();
		}

		//去除html标记
		public static string formatstr(string content)
		{
			// Drops everything from each '<' through the next '>': "a<b>c" gives "ac". A lone '>'
			// is dropped too, an unclosed '<' drops the rest, and null content throws at
			// ToCharArray.
			StringBuilder sb=new StringBuilder();
			bool inTag=false;
			foreach(char ch in content.ToCharArray())
			{
				if(ch=='<')
					inTag=true;
				else if(ch=='>')
				{
					inTag=false;
					continue;
				}
				if(inTag)
					continue;
				sb.Append(ch);
			}
			return sb.ToString();
		}
	}
}
