/*
 * Lets a logged-in user change their password. Page_Load hands every request, with its form and
 * query data, to the template page via Server.Transfer. Button1_Click loads the current user's
 * record by LoginUserName() and compares its stored PowerPwd with Chars.setPassword applied to the
 * old-password text. Only on a match does it store the encoded new password through
 * User_MstRul.UpdateUser_MstEntity.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.DataEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.BusEntity;
using ObraLio.Common;

namespace ObraLio.ObraLioUI
{
	public class UsChangepwd : UIBase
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
			// The true argument keeps the form and query string available to the template page
			// that renders the response.
			Server.Transfer("template/default/Uschangepwd.aspx",true);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			ObraLio.BusEntity.User_Mst			user_Mst;
			user_Mst	=	User_MstFac.GetUser_Mst(LoginUserName());
			// Both sides are in stored form, so the typed old password is passed through the same
			// Chars.setPassword as the new one before comparing.
			if(user_Mst.PowerPwd	==	Chars.setPassword(txtoldpwd.Text))
			{
				user_Mst.PowerPwd	=	Chars.setPassword(txtpassword.Text);
				if(User_MstRul.UpdateUser_MstEntity(user_Mst))
				{
					// On success the alert sends the browser to login.aspx.
					Response.Write("<script>alert('修改成功');window.location='login.aspx'</script>");
				}
				else
				{
					Response.Write("<script>alert('系统错误.修改失败.');</script>");
				}   
			}
			else
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('您输入的旧密码不正确');</script>");
			}
			
		}
	}

	
}
