/*
 * Renders by loading the XML file at SourceFilePath and the XSLT file at TransformFilePath, both
 * mapped to server paths, and writing the transformation result straight into the page output.
 * Both paths are plain fields, not ViewState, so they must be set on every request before
 * rendering.
 */
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace FireControl
{
	[
		DefaultProperty("Text"),
		ToolboxData("<{0}:Navigator runat=server></{0}:Navigator>")
	]

	public class Navigator : System.Web.UI.WebControls.WebControl
	{
		private string transformFilePath;

		private string sourceFilePath;
        
		[
			Bindable(true), 
			Category("Data"),
			DefaultValue("")
		]
		public string TransformFilePath
		{
			get
			{
				return transformFilePath;
			}

			set
			{
				transformFilePath = value;
			}
		}

		public string SourceFilePath
		{
			get
			{

				return sourceFilePath;
			}

			set
			{
				sourceFilePath = value;
			}
		}

		protected override void Render(HtmlTextWriter output)
		{
			// A file that does not exist at the mapped path throws during Render; the transform is
			// run without an argument list.
			XPathDocument xDoc=new XPathDocument(Context.Server.MapPath(this.sourceFilePath));
			XslTransform xForm=new XslTransform();
			xForm.Load(Context.Server.MapPath(this.transformFilePath));//加载转换规则文件
			xForm.Transform(xDoc,null,output);//加载xml文件进行转换
		}
	}
}
