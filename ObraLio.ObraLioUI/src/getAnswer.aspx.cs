/*
 * Security-question step of password recovery. It reads the user name stored in
 * Session["forgetkeyuser"] and compares the typed answer with that user's stored answer. On a
 * match it sets Session["checkanswer"] and redirects to changePwd.aspx. Page_Load forwards each
 * load to the default template's page.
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
	/// getAnswer 的摘要说明。
	/// </summary>
	public class getAnswer : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox txtanswer;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.WebControls.Label tusername;
        protected System.Web.UI.WebControls.Label task;

	    private void Page_Load(object sender, System.EventArgs e)
		{
            Server.Transfer("template/default/getAnswer.aspx", true);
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

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Without a user name in the session, the visitor is sent back to forgetpwd.aspx to
            // start over.
            if (Session["forgetkeyuser"] == null)
            {
                Response.Write("<script>alert('用户名不存在.');window.location='forgetpwd.aspx';</script>");
                return;
            }
            string username = Session["forgetkeyuser"].ToString();
            ObraLio.BusEntity.User_Mst user =  BusFacade.User_MstFac.GetUser_Mst(username);
            // The comparison is exact and case-sensitive.
            if (txtanswer.Text == user.Answer)
            {
               Session["checkanswer"] = true;
               Response.Redirect("changePwd.aspx");
            }
            else
            {
                // A wrong answer clears the stored user name, so another try must begin again at
                // forgetpwd.aspx; the message shown is the same one used for a missing user.
                Session["forgetkeyuser"] =null;
                Response.Write("<script>alert('用户名不存在.');window.location='forgetpwd.aspx';</script>");
            }
        }
	}
}
