// Stand-in for the outside URL rewriting library's URLRewriter.Config.RewriterConfiguration,
// which no registry serves here. It reads the RewriterConfig section of Web.config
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
	public class RewriterConfigSerializerSectionHandler : IConfigurationSectionHandler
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
