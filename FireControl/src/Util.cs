/*
 * Internal static helpers for the controls. They turn "~" URLs into application-based paths, build
 * a postback call that runs client validation first, and register a script block once per key.
 * RegisterGlobalClientScript resolves the given folder, then falls back to the application's js
 * folder, and finally wraps the embedded resource text with DemarcateClientScript.
 */
namespace FireControl
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Text;
	using System.IO;
	using System.Reflection;

	sealed class Util
	{
		private Util() {}

		#region 将相对地址转换为客户端可以使用的形式

		internal static string ResolveClientUrlSimple(string relativeUrl)
		{
			if (relativeUrl == null) throw new ArgumentNullException("relativeUrl");
			if (relativeUrl.Length == 0) return relativeUrl;

			// Only a leading '~' is replaced. With application path "/app", "~/calendar/" becomes
			// "/app/calendar/"; at the root "/" it becomes "/calendar/". Any other URL is returned
			// unchanged.
			if (relativeUrl[0] == '~')
			{
				// Only control file path should start with '~'
				string applicationPath = HttpContext.Current.Request.ApplicationPath;

				if (applicationPath.Length == 0)
					return relativeUrl;
				else
					return applicationPath.TrimEnd('/') + relativeUrl.TrimStart('~');
			}

			return relativeUrl;
		}

		#endregion

		#region 获取使用客户端验证过程进行回发的脚本片断

		internal static string GetClientValidatedPostback(Control control)
		{
			string postbackEvent = control.Page.GetPostBackEventReference(control);
			
			// The braces make the text one block statement for an onchange attribute. The postback
			// runs when Page_ClientValidate is not a function, or when it returns true.
			return "{if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate()) " + postbackEvent + "} ";
		}

		#endregion

		#region 全局注册客户端脚本
		
		internal static void RegisterGlobalClientScript(string sDefaultPath, string sScriptFile, Page oPage)
		{
			// The key is the file name alone, so a second call for the same file returns here
			// whatever folder it names.
			string sScriptKey = sScriptFile;
			if ( oPage.IsClientScriptBlockRegistered(sScriptKey) ) return;

			string sRet = String.Empty;

			sDefaultPath = ResolveClientUrlSimple(sDefaultPath);

            //优先使用指定路径下的 js 文件
			try
			{
				// Path.Combine may insert backslashes, so they are replaced to form a URL. Any
				// exception from MapPath or File.Exists is swallowed, and the next source is
				// tried.
				string p = Path.Combine(sDefaultPath, sScriptFile).Replace("\\", "/");
				if ( File.Exists(HttpContext.Current.Server.MapPath(p)) )
					sRet = "<script language=\"javascript\" src=\"" + p + "\" type=\"text/javascript\"></script>";
			}
			catch{}

			//若指定的文件不存在，则使用默认路径下的 js 文件
			if ( sRet == String.Empty )
				try
				{
					string p = Path.Combine( Path.Combine(HttpContext.Current.Request.ApplicationPath, "js"), sScriptFile ).Replace("\\", "/");
					if ( File.Exists(HttpContext.Current.Server.MapPath(p)) )
						sRet = "<script language=\"javascript\" src=\"" + p + "\" type=\"text/javascript\"></script>";
				}
				catch{}

			//若默认路径下文件也不存在，则使用编译后的内嵌文件
			if ( sRet == String.Empty )
				sRet = Util.DemarcateClientScript( Util.GetResourceContent( Assembly.GetExecutingAssembly().GetName().Name + "." + sScriptFile ) );

			oPage.RegisterClientScriptBlock( sScriptKey, sRet );
		}

		#endregion

		#region 获取内嵌资源内容
		internal static string GetResourceContent(string sFileName)
		{
			Stream manifestStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sFileName);

			if (manifestStream == null) throw new System.IO.FileNotFoundException("内嵌资源未找到。", sFileName);

            StreamReader s=new StreamReader(manifestStream);
			return s.ReadToEnd();
		}
		#endregion

		#region 生成客户端脚本

		internal static string DemarcateClientScript(string script)
		{
			return DemarcateClientScript(script, null);
		}

		internal static string DemarcateClientScript(string script, string title)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<script language=\"javascript\" type=\"text/javascript\">\n");
			// The CDATA markers sit inside JavaScript line comments, so an XML parser treats the
			// script as text while the script engine ignores the marker lines.
			sb.Append("//<![CDATA[\n");
			if (title != null)
			{
				// The title line is wrapped in a block comment, so the script ignores it.
				sb.Append("/*** ");
				sb.Append(title);
				sb.Append(" ***/\n");
			}
			sb.Append(script);
			sb.Append("\n");
			sb.Append("//]]>\n");
			sb.Append("</script>\n");

			return sb.ToString();
		}
		#endregion
	}
}
