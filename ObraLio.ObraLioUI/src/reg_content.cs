using System;

namespace ObraLio.ObraLioUI {
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.DataAccess;
	using ObraLio.Common;

	using Minedor.DataAccess;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class reg_content : System.Web.UI.Page {
		protected System.Web.UI.WebControls.Button Yes;
		protected System.Web.UI.WebControls.Button No;

		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/reg_content.aspx",true);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Yes_Click(object sender, System.EventArgs e)
		{
			Response.Cookies.Remove("reg");
			HttpCookie cookie = new HttpCookie("reg");
			cookie.Value = "allow";
			Response.Cookies.Add(cookie);
			Response.Redirect("reg_input.aspx");
		}

		private void No_Click(object sender, System.EventArgs e)
		{
		   Response.Cookies.Remove("reg");
		   Response.Write("<script>window.close();</script>");
		}

	}
}
