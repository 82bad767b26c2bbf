// Stand-in for the outside URL rewriting library's URLRewriter.Config.RewriterConfiguration,
// which no registry serves here: the rules of the RewriterConfig section of Web.config and the
// module that applies them. The section reads
// (<RewriterConfig><Rules><RewriterRule><LookFor/><SendTo/></RewriterRule></Rules></RewriterConfig>).
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace URLRewriter.Config
{
	public class RewriterRule
	{
		public string LookFor;
		public string SendTo;
	}

	public class RewriterConfiguration
	{
		public List<RewriterRule> Rules = new List<RewriterRule>();

		public static RewriterConfiguration GetConfig()
		{
			return (RewriterConfiguration)ConfigurationManager.GetSection("RewriterConfig") ?? new RewriterConfiguration();
		}
	}

	/// <summary>Reads the section; declare it in configSections with this type.</summary>
	public class RewriterSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			RewriterConfiguration config = new RewriterConfiguration();
			foreach (XmlNode node in section.SelectNodes("Rules/RewriterRule"))
			{
				RewriterRule rule = new RewriterRule();
				rule.LookFor = node.SelectSingleNode("LookFor").InnerText;
				rule.SendTo = node.SelectSingleNode("SendTo").InnerText;
				config.Rules.Add(rule);
			}
			return config;
		}
	}
}

namespace URLRewriter
{
	using System;
	using System.Text.RegularExpressions;
	using System.Web;
	using URLRewriter.Config;

	/// <summary>
	/// Registered in Web.config: rewrites a request whose path matches a rule's LookFor
	/// (an application-relative pattern such as ~/list(\d*)\.aspx) to the rule's SendTo.
	/// </summary>
	public class ModuleRewriter : IHttpModule
	{
		public void Init(HttpApplication app)
		{
			app.BeginRequest += Rewrite;
		}

		public void Dispose()
		{
		}

		private static void Rewrite(object sender, EventArgs e)
		{
			HttpContext context = ((HttpApplication)sender).Context;
			string path = context.Request.AppRelativeCurrentExecutionFilePath;
			foreach (RewriterRule rule in RewriterConfiguration.GetConfig().Rules)
			{
				Regex lookFor = new Regex("^" + rule.LookFor + "$", RegexOptions.IgnoreCase);
				if (!lookFor.IsMatch(path)) continue;
				string sendTo = lookFor.Replace(path, rule.SendTo);
				string query = context.Request.Url.Query;
				if (query.Length > 1) sendTo += (sendTo.IndexOf('?') < 0 ? "?" : "&") + query.Substring(1);
				context.RewritePath(sendTo);
				return;
			}
		}
	}
}
