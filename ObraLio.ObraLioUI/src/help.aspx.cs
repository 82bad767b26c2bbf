/*
 * Help page that does nothing itself: each load is forwarded to the default template's help page,
 * keeping the form and query string values.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// help 的摘要说明。
	/// </summary>
	public class help : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lbhelp;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

	    private void Page_Load(object sender, System.EventArgs e)
		{
        // Server.Transfer ends this page's processing here; the template page handles the
        // response.
        Server.Transfer("template/default/help.aspx", true);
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
