using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for admin_loginout.
	/// </summary>
	public class admin_loginout : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{			
			if(Request.Cookies["AdminLoginIn"] !=null)
				Response.Cookies["AdminLoginIn"].Value=null;
			this.Page.RegisterClientScriptBlock("error","<script>window.location='../default.aspx'</script>");		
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
