/*
 * Login box user control. A forms-authentication ticket in the "LoginIn" cookie decides whether it
 * shows the sign-in table or the member table with name, points, title and new-message count.
 * Signing in checks the name and the Chars.setPassword form of the password, records login IP,
 * count and time, issues the ticket cookie and awards login points. Signing out blanks the cookie
 * and reloads the page. CheckEnable tests a right against the user's type.
 */
namespace ObraLio.ObraLioUI.inc
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.Common;
	/// <summary>
	///		Ususerlogin 的摘要说明。
	/// </summary>
	public class UsUserLogin : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink3;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtusername;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Label UserName;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.HyperLink HyperLink5;
		protected System.Web.UI.WebControls.HyperLink HyperLink4;
		protected System.Web.UI.WebControls.HyperLink Hyperlink6;
		protected System.Web.UI.WebControls.Label UserTitle;
		protected System.Web.UI.WebControls.Label UserPoint;
		protected System.Web.UI.WebControls.HyperLink Hyperlink7;
		protected System.Web.UI.WebControls.HyperLink Hyperlink8;
		protected System.Web.UI.WebControls.HyperLink NewMsg;
		protected System.Web.UI.WebControls.HyperLink Hyperlink9;
		protected System.Web.UI.WebControls.HyperLink Hyperlink10;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


    private void Page_Load(object sender, System.EventArgs e)
    {
      // Pressing Enter in either box clicks the login button by its client ID UsUserLogin1_Button1
      // and cancels the default submit, so that ID must match this control's rendered button ID.
      txtusername.Attributes["onKeyPress"]="if(event.keyCode==13){document.all.UsUserLogin1_Button1.click();return false}";
      txtpassword.Attributes["onKeyPress"]="if(event.keyCode==13){document.all.UsUserLogin1_Button1.click();return false}";
      if(checkLogin())
      {
        Table3.Visible=true;
        Table2.Visible=false;
        UserName.Text=LoginUserName();
        User_Mst user=User_MstFac.GetUser_Mst(LoginUserName());
        // Zero or negative points are shown in red.
        if(user.Point<=0)
          UserPoint.Text="<font color='red'>"+user.Point.ToString()+"</font>";
        else
          UserPoint.Text=user.Point.ToString();
        UserTitle.Text=UserTitleTypeFac.GetUserType(user.Title_Type,user.Point);
        // Hyperlink7 is hidden unless the user's type grants right "1".
        if (!CheckEnable("1")) Hyperlink7.Visible = false;
        int count=UserMsgFac.getNewMsg(user.RowID);
        // The message link keeps its markup text when there are no new messages.
        if(count>0) NewMsg.Text="新消息("+count.ToString()+")";
      }
      else
      {
        Table3.Visible=false;
        Table2.Visible=true;
      }
    }

    /// <summary>
    /// Splits the type's UserRight on commas and needs an exact match. With "1,3,5", "3" passes but
    /// "13" does not, and the " 3" split from "1, 3" would not equal "3".
    /// </summary>
    public bool CheckEnable(string prikey)
		{
			if ( !checkLogin() ) return false;
			User_Mst user;
			user=User_MstFac.GetUser_Mst(LoginUserName());
			User_Type grp=User_TypeFac.GetUser_Type(user.Type_ID);
			string rt=grp.UserRight ;
			string[] rts ;
			rts = rt.Split(',') ;
			foreach ( string a in rts )
				if ( a == prikey ) return true;
			return false ;
		}
    
    private bool checkLogin()
    {
			try
			{
				HttpCookie SecCookie = Request.Cookies["LoginIn"];
				if (SecCookie == null || SecCookie.Value == null || SecCookie.Value=="")
				{
					return false;
				}
				else			
				{
          FormsAuthenticationTicket tick=FormsAuthentication.Decrypt(SecCookie.Value);
          // An empty name or an expired ticket counts as logged out.
          if((tick!=null) && (tick.Name=="" || tick.Expired))
            return false;
          else
					  return true;
				}
			}
			catch
			{
				// Decrypt throws on a malformed value, so the request cookies are cleared and the
				// user is treated as logged out.
				Request.Cookies.Clear();
				return false;
			}
    }

    private string LoginUserName()
    {
			try
			{
				HttpCookie SecCookie = Request.Cookies["LoginIn"];
        // Returns an empty name when there is no cookie, no ticket, or decryption fails.
        if(SecCookie==null) return "";
        FormsAuthenticationTicket tick=FormsAuthentication.Decrypt(SecCookie.Value);
 				if(tick==null) return "";
 				else return tick.Name;
      }
      catch
      {
        return "";
      }
    }

    private void LinkButton1_Click(object sender, System.EventArgs e)
    {
      // Signing out sets the response cookie's value to null, then a script reloads the page.
      if(Request.Cookies["LoginIn"]!=null)
        Response.Cookies["LoginIn"].Value = null;
      Page.RegisterClientScriptBlock("error","<script>window.location=window.location</script>");
    }

    private void Button1_Click(object sender, System.EventArgs e)
    {
			if(User_MstFac.CheckUserUsed(txtusername.Text))
			{
        // Existence is checked first, so a wrong name and a wrong password get different alerts.
        if(User_MstFac.checkLogin(txtusername.Text,Chars.setPassword(txtpassword.Text)))
        {
					User_Mst a=User_MstFac.GetUser_Mst(txtusername.Text);
					a.LoginLastIP=Request.ServerVariables["REMOTE_ADDR"];
          a.LoginTimes=++a.LoginTimes;
					a.LoginLastTime=DateTime.Now;
					User_MstRul.UpdateUser_MstEntity(a);
					// Timeout is read in minutes from app settings, and the ticket expires that
					// long after login.
					int timeout=int.Parse(System.Configuration.ConfigurationSettings.AppSettings["Timeout"]);
					// The ticket is not persistent and carries no user data. The cookie has no
					// Expires, so it lasts for the browser session.
					FormsAuthenticationTicket ticket=new FormsAuthenticationTicket(1,txtusername.Text,DateTime.Now,DateTime.Now.AddMinutes(timeout),false,"");
					string enCookie=FormsAuthentication.Encrypt(ticket);       
					HttpCookie SecCookie=new HttpCookie("LoginIn",enCookie);
					Response.Cookies.Add(SecCookie);
          //登陆积分系统加入
          ObraLioIntegral integral = new ObraLioIntegral();
          // Awards the configured LoginScore: the award is recorded, added to Point, and the user
          // is saved a second time.
          integral.Integral=int.Parse(roleconfigFac.Getroleconfig("LoginScore").RoleValue);
          integral.IsEmpty=false;
          integral.MemberID=a.RowID;
          integral.OccurDate=DateTime.Now;
          integral.OccurResion="登录奖励";
          ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
          a.Point=a.Point+integral.Integral;
          User_MstRul.UpdateUser_MstEntity(a);
          Page.RegisterClientScriptBlock("error","<script>alert('登陆成功');window.location=window.location;</script>");
        }
        else
          Page.RegisterClientScriptBlock("error","<script>alert('错误.密码不正确')</script>");
      }
      else
        Page.RegisterClientScriptBlock("error","<script>alert('错误.该用户不存在')</script>");
    }

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("reg_content.aspx");
		}

	}
}
