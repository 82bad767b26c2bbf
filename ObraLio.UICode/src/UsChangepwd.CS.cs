/*
 * Lets a logged-in user change their password. Page_Load turns away visitors who are not logged
 * in, and Button1_Click checks the old password against the stored one before it saves the new
 * one.
 */
namespace ObraLio.UICode
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.Common;

	public class UsChangepwd : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtoldpwd;
		protected System.Web.UI.WebControls.TextBox txtpassword2;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.checkLogin())
			{
				Response.Write("<script>alert('您还没有登陆.请先登陆');window.location='login.aspx'</script>");
				// Response.End ends the request here, so nothing after the alert script is
				// rendered and the button handler never runs for a visitor who is not logged in.
				Response.End();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			BusEntity.User_Mst us=User_MstFac.GetUser_Mst(this.LoginUserName());
			// Both sides go through Chars.setPassword, so the stored value is compared with the
			// freshly transformed input, and the new password is stored in that same form. On a
			// mismatch nothing is saved, and the alert is registered as a script block under the
			// key "error".
			if (us.PowerPwd==ObraLio.Common.Chars.setPassword(this.txtoldpwd.Text))
			{
				us.PowerPwd=ObraLio.Common.Chars.setPassword(this.txtpassword.Text);
				if (User_MstRul.UpdateUser_MstEntity(us))
					Response.Write("<script>alert('修改成功');window.location='login.aspx'</script>");
				else
					Response.Write("<script>alert('系统错误.修改失败.');</script>");
			}
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('您输入的旧密码不正确');</script>");
		}
	}
}
