/*
 * Shows the error text held in Session["errmsg"] on first load; when there is no message, it
 * redirects to default.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// powerLogin 的摘要说明。
	/// </summary>
	public class powerLogin : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack )
			{
				// Convert.ToString turns a missing session entry into an empty string, so a
				// missing message and an empty one both redirect.
				if (Convert.ToString(Session["errmsg"]) == "")
				{
					Response.Redirect("default.aspx");
				}
				else
				{
					Label1.Text = Session["errmsg"].ToString();
				}
				
			}
			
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
