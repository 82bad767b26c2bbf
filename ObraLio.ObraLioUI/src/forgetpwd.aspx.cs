/*
 * Hands every request for this page to template/default/forgetpwd.aspx through Server.Transfer,
 * keeping the posted form and query string. Button1_Click holds the first step of password
 * recovery. It accepts the typed picture code only if it equals Session["randomNumber"], then
 * checks that the user name exists, stores it in Session["forgetkeyuser"] and redirects to
 * getAnswer.aspx. When either check fails, it registers an alert script instead.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// forgetpwd 的摘要说明。
	/// </summary>
	public class forgetpwd : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox txtusername;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtNumber;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;

	    private void Page_Load(object sender, System.EventArgs e)
		{
            // Server.Transfer ends this page's processing, and the template page writes the
            // response; passing true keeps the Form and QueryString collections for it.
            Server.Transfer("template/default/forgetpwd.aspx", true);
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
            // The null check must come first: if no code was generated in this session, calling
            // ToString would throw. The comparison is exact and case-sensitive.
            if (Session["randomNumber"] != null && txtNumber.Text == Session["randomNumber"].ToString())
			{
                if (BusFacade.User_MstFac.CheckUserUsed(txtusername.Text))
				{
					//忘记的用户名
					Session["forgetkeyuser"] = txtusername.Text;
					Session["checkanswer"] = null;
					Response.Redirect("getAnswer.aspx");
				}
				else
				{
					// Both alerts are registered under the same key "error", so at most one of
					// them is added to a response.
					Page.RegisterClientScriptBlock("error", "<script>alert('错误.该用户不存在')</script>");
				}
			}
			else
			{
				Page.RegisterClientScriptBlock("error", "<script>alert('验证码错误.')</script>");
			}
        }
    }
}
