/*
 * Saves a favourite (a title and a URL) for a user, and signs that user in first from the username
 * and password boxes when no valid login cookie is present. On first load, the login table is
 * hidden if UIBase.checkLogin already succeeds. On submit, both fields must be non-empty. A
 * visitor who is not logged in must name an existing user with a matching password; that user's
 * login counters are then updated and a forms-authentication ticket is written to the "LoginIn"
 * cookie. The favourite row is then inserted against the user's RowID. All feedback goes to msg2,
 * including a script that closes the window on success.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.Common;

namespace ObraLio.UICode
{
	/// <summary>
	///		AddFav 的摘要说明。
	/// </summary>
	public class AddFav : UIBase
	{
		protected System.Web.UI.WebControls.TextBox txtUsername;
		protected System.Web.UI.WebControls.TextBox txtpwd;
		protected System.Web.UI.WebControls.TextBox txtFav_title;
		protected System.Web.UI.WebControls.TextBox txtFav_URL;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label msg2;
		protected System.Web.UI.HtmlControls.HtmlTable Table4;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// This runs only on first render; on postbacks the table keeps the visibility
				// saved in view state.
				if(checkLogin())
					Table4.Visible = false;
			}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(txtFav_title.Text =="")
				msg2.Text = "标题不能为空";
			else if(txtFav_URL.Text =="")
				msg2.Text = "地址不能为空";
			else
			{
				// Only visitors without a valid "LoginIn" cookie go through the credential checks.
				// Each failed check sets a message and returns before anything is inserted.
				if(!checkLogin())
				{
					if(User_MstFac.CheckUserUsed(txtUsername.Text))
					{
						// The typed password goes through Chars.setPassword before comparison, so
						// checkLogin compares it in that transformed form.
						if(User_MstFac.checkLogin(txtUsername.Text,Chars.setPassword(txtpwd.Text)))
						{
							User_Mst muser = User_MstFac.GetUser_Mst(txtUsername.Text);
							muser.LoginLastIP = Request.ServerVariables["LOCAL_ADDR"];
							muser.LoginTimes = muser.LoginTimes+1;
							muser.LoginLastTime = DateTime.Now;
							User_MstRul.UpdateUser_MstEntity(muser);

							//  保存Cookie
							
							int timeout = int.Parse(ConfigurationSettings.AppSettings["Timeout"]);
							// The Timeout app setting is read as minutes, and int.Parse throws if
							// it is missing or not numeric. The ticket is not persistent, and the
							// cookie gets no Expires value.
							FormsAuthenticationTicket ticket=new FormsAuthenticationTicket(1,txtUsername.Text,DateTime.Now,DateTime.Now.AddMinutes(timeout),false,"");
							string   cookievalue=FormsAuthentication.Encrypt(ticket);
							HttpCookie   cookie=new   HttpCookie("LoginIn",cookievalue);
							Response.Cookies.Add(cookie);
						}
						else
						{
							msg2.Text = "错误.密码不正确";
							return;
						}
					}
					else
					{
						msg2.Text = "错误.该用户不存在";
						return;
					}
				}
				ObraLio.BusEntity.UserFav uf= new ObraLio.BusEntity.UserFav();
				uf.Fav_Title = txtFav_title.Text;
				uf.Fav_URL = txtFav_URL.Text;
				// When the cookie check passes, the logged-in name is used. Otherwise the typed
				// username that was just verified above is used.
				uf.User_ID = User_MstFac.GetUser_Mst(checkLogin() ? LoginUserName() : txtUsername.Text).RowID;
				if(UserFavRul.InsertEntity(uf))
					msg2.Text = "<script>alert('添加成功');window.close();</script>";
				else
					msg2.Text = "添加失败";
			}
		}
	}
}
