/*
 * Admin login page. Page_Load sends callers without front-end right "1" back to the site home,
 * then shows either the signed-in panel with the admin name or the login panel. Button1_Click
 * checks the verification code in session, the user name and the password, records the login on
 * the user record and issues the "AdminLoginIn" ticket cookie that checkbackwardLogin later reads.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.Security;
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
	/// Summary description for adminLogin.
	/// </summary>
	public class adminLogin : UIBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.TextBox txtNumber;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtusername;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with one argument ends the response, so the checks below run only
			// for users holding right "1".
			if(!CheckEnable("1")) 
				Response.Redirect("../default.aspx");
			if(checkbackwardLogin())
			{
				Table2.Visible=false;
				Table3.Visible=true;
				Label1.Text=LoginAdminUserName(); 
				return;
			}
			else 
			{
				Table2.Visible=true;
				Table3.Visible=false;
			}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The stored code is removed after a match, so each code serves one attempt; a
			// mismatch leaves it in session.
			if(Session["randomNumber"] != null && txtNumber.Text == Session["randomNumber"].ToString())
			{
				Session.Remove("randomNumber");
				if(User_MstFac.CheckUserUsed(txtusername.Text))
				{
					// The typed password is passed through Chars.setPassword before comparison, so
					// stored values must use the same transform.
					if(User_MstFac.checkLogin(txtusername.Text,Chars.setPassword(txtpassword.Text)))
					{
						User_Mst user=User_MstFac.GetUser_Mst(txtusername.Text);
						user.LoginLastIP=Request.ServerVariables["REMOTE_ADDR"];
						user.LoginTimes=user.LoginTimes+1;
						user.LoginLastTime=DateTime.Now;
						User_MstRul.UpdateUser_MstEntity(user);

						// The Timeout app setting is the ticket lifetime in minutes; if it is
						// missing or not numeric, int.Parse throws and no cookie is issued. With
						// 30, the ticket expires 30 minutes after it is created.
						int timeout =int.Parse(ConfigurationSettings.AppSettings["Timeout" ]);

						FormsAuthenticationTicket aticket=new FormsAuthenticationTicket(
							1,
							txtusername.Text,
							DateTime.Now,
							DateTime.Now .AddMinutes(timeout) ,
							false,
							"");
						string authstr=FormsAuthentication.Encrypt(aticket);
						// The cookie has no Expires set, so it lasts for the browser session; the
						// ticket's own expiry is what checkbackwardLogin enforces.
						HttpCookie cookie=new HttpCookie("AdminLoginIn",authstr);
						Response.Cookies.Add(cookie);
						this.Page.RegisterClientScriptBlock("error","<script>alert('登陆成功');window.parent.location='admin_main.htm';</script>");
					}
					else
						this.Page.RegisterClientScriptBlock("error","<script>alert('错误.密码不正确')</script>");
				}
				else
					this.Page.RegisterClientScriptBlock("error","<script>alert('错误.该用户不存在')</script>");
			}
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('验证码错误.')</script>");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("admin_loginout.aspx");
		}

		
	}
}
