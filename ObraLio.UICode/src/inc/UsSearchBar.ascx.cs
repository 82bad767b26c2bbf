/*
 * Gives the page a search box with two image buttons. One redirects to ContentSearch.aspx, passing
 * the URL-encoded text as skey. The other stores the text in session under "asktitle" and
 * redirects to NewAskContent.aspx.
 */
namespace ObraLio.UICode.inc
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.UI;
	/// <summary>
	///		UsSearchBar 的摘要说明。
	/// </summary>
	public class UsSearchBar : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.TextBox TextBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ContentSearch.aspx?skey="+Server.UrlEncode(this.TextBox1.Text));
		}


		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// UrlEncode keeps characters such as & or spaces from breaking the query string; for
			// example, "a&b" is sent as a%26b.
			Response.Redirect("ContentSearch.aspx?skey="+Server.UrlEncode(this.TextBox1.Text));
		}

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// The session value is set before Redirect because Redirect ends the response.
			Session["asktitle"]=this.TextBox1.Text;
			Response.Redirect("~/NewAskContent.aspx");
		}
	}
}
