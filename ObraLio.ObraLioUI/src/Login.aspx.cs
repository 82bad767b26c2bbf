/*
 * Login page whose only action is to hand each request to the default template's login page as
 * soon as the page loads.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ObraLio.BusEntity;
	
	/// <summary>
	///		Login 的摘要说明。
	/// </summary>
	public class Login : UIBase
	{
	
		protected System.Web.UI.WebControls.Label UserPoint;
        protected System.Web.UI.WebControls.Label UserTitle;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.Label UserName ;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Server.Transfer stops this page and runs the template page in the same request;
            // passing true keeps the form and query string values.
            Server.Transfer("template/default/Login.aspx", true);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
