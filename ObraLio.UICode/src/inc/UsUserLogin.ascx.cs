/*
 * Shows a login box. Visitors without a valid ticket see a sign-in form; for a user whose LoginIn
 * forms-auth ticket is valid, it shows a panel with the name, points, computed title, a
 * rights-gated link and the new-message count. Signing in checks that the user exists and that the
 * password, as transformed by setPassword, matches, then updates the login statistics and issues
 * the encrypted ticket cookie. It also records a login reward in the points history, adds the
 * reward to the user's points and reloads the page. The logout link blanks the cookie and reloads;
 * the register button redirects to reg_content.aspx.
 */
namespace ObraLio.UICode.inc
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.UI;
	using System.Web.Security;
	using ObraLio.BusEntity;
	using ObraLio.BusFacade;
	using ObraLio.BusRule;

	/// <summary>
	///		UsUserLogin 的摘要说明。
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

		private void Page_Load(object sender, System.EventArgs e)
		{


            // Pressing Enter in either box clicks Button1 through its client id, and returning
            // false stops the browser's default form submit.
            this.txtusername.Attributes["onKeyPress"] = "if(event.keyCode==13){document.all." + Button1.ClientID + ".click();return false}";
            this.txtpassword.Attributes["onKeyPress"] = "if(event.keyCode==13){document.all." + Button1.ClientID + ".click();return false}";

            // Unlike the answer control, the panels are recomputed on every load, including
            // postbacks.
            if (checkLogin())
            {
                Table3.Visible = true;
                Table2.Visible = false;
                UserName.Text = LoginUserName();
                User_Mst umt = User_MstFac.GetUser_Mst(LoginUserName());
                
                // Zero or negative points are shown in red.
                if (umt.Point <= 0)
                    this.UserPoint.Text = "<font color='red'>" + umt.Point.ToString() + "</font>";
                else
                    this.UserPoint.Text = umt.Point.ToString();

                 // The title comes from the user's title type together with the current point
                 // total.
                 this.UserTitle.Text= UserTitleTypeFac.GetUserType(umt.Title_Type, umt.Point);
                // Hyperlink7 is shown only to users whose type grants right "1".
                if (!CheckEnable("1")) this.Hyperlink7.Visible = false;
                int newmsg = UserMsgFac.getNewMsg(umt.RowID);
                // The message link text changes only when the count is positive.
                if (newmsg > 0) this.NewMsg.Text = "新消息(" + newmsg.ToString() + ")";

            }
            else
            {
                Table3.Visible = false;
                Table2.Visible = true;

            }
        }


        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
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
        /// <summary>
        /// 检测用户指定权限
        /// </summary>
        /// <param name="prikey"></param>
        /// <returns></returns>
        public bool CheckEnable(string prikey)
        {
            // An unauthenticated visitor has no rights.
            if (!checkLogin()) return false;
            User_Mst umt = User_MstFac.GetUser_Mst(LoginUserName());
            ObraLio.BusEntity.User_Type ut = User_TypeFac.GetUser_Type(umt.Type_ID);
            // Rights are a comma-separated list on the user type and must match exactly; for
            // example, "1,12" grants "1" and "12", but "12" alone does not grant "1".
            string[] privilegestr = ut.UserRight.Split(new char[] { ',' });
            foreach (string str in privilegestr)
            {
                if (str == prikey)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Applies the same ticket test as the answer control, but inside a try; any exception
        /// clears the request's cookie collection and returns false, so a later LoginUserName call
        /// in this request finds no cookie and returns an empty string.
        /// </summary>
        private bool checkLogin()
        {
            try
            {
                HttpCookie authCookie = Request.Cookies["LoginIn"];

                if (authCookie == null || authCookie.Value == null || authCookie.Value == "") return false;
                FormsAuthenticationTicket authTicket = FormsAuthentication.Decrypt(authCookie.Value);

                if (authTicket == null || authTicket.Name == "" || authTicket.Expired) return false;

                return true;
            }
            catch
            {
                base.Request.Cookies.Clear();
                return false;
            }

            
        }
        /// <summary>
        /// Expiry is not checked here, so the result is meaningful only after checkLogin passes.
        /// </summary>
        private string LoginUserName()
        {
            try
            {
                HttpCookie authCookie = Request.Cookies["LoginIn"];
                if (authCookie == null) return "";
                FormsAuthenticationTicket authTicket = FormsAuthentication.Decrypt(authCookie.Value);
                if (authTicket == null) return "";
                return authTicket.Name;
            }
            catch
            {
                return "";
            }
        }
        private void LinkButton1_Click(object sender, System.EventArgs e)
        {

            // The value is blanked only when the browser sent a LoginIn cookie; an empty value
            // makes checkLogin return false on the next request.
            if (Request.Cookies["LoginIn"] != null)
                Response.Cookies["LoginIn"].Value = null;
            // The reload makes Page_Load render the sign-in form again.
            this.Page.RegisterClientScriptBlock("error", "<script>window.location=window.location</script>");
        }

        /// <summary>
        /// Signs the user in: the user must exist first, then the password must match; each failure
        /// only shows an alert.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            if (User_MstFac.CheckUserUsed(this.txtusername.Text))
            {
                if (User_MstFac.checkLogin(this.txtusername.Text, Common.Chars.setPassword(this.txtpassword.Text)))
                {

					User_Mst umt =User_MstFac.GetUser_Mst(this.txtusername.Text);
					// The server variable LOCAL_ADDR is stored as the last login address.
					umt.LoginLastIP = Request.ServerVariables["LOCAL_ADDR"];
					umt.LoginTimes+=1;
					umt.LoginLastTime = System.DateTime.Now;
					// The login statistics are saved now, and the same record is saved again below
					// with the reward points.
					User_MstRul.UpdateUser_MstEntity(umt);



                    int timeout = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["Timeout"]);
                    FormsAuthenticationTicket authTicket = new FormsAuthenticationTicket(1, this.txtusername.Text, System.DateTime.Now, System.DateTime.Now.AddMinutes(timeout), false, "");
                    string encryptedTicket = FormsAuthentication.Encrypt(authTicket);
                    HttpCookie authCookie = new HttpCookie("LoginIn", encryptedTicket);

                    // The cookie goes only to the response; the script reload below makes the
                    // browser send it on the next request.
                    Response.Cookies.Add(authCookie);

                    //添加登录奖励积分
                    ObraLioIntegral nIAM = new ObraLioIntegral();
                    // LoginScore is parsed as an integer (a non-numeric value throws) and is
                    // awarded on each successful sign-in through this button.
                    nIAM.Integral = int.Parse(roleconfigFac.Getroleconfig("LoginScore").RoleValue);
                    nIAM.IsEmpty = false;
                    nIAM.MemberID = umt.RowID;
                    nIAM.OccurDate = System.DateTime.Now;
                    nIAM.OccurResion = "登录奖励";
                    ObraLioIntegralRul.InsertObraLioIntegralEntity(nIAM);

                    // For example, 40 points and a LoginScore of 2 are saved as 42.
                    umt.Point = umt.Point + nIAM.Integral;
                    User_MstRul.UpdateUser_MstEntity(umt);

                    this.Page.RegisterClientScriptBlock("error", "<script>alert('登陆成功');window.location=window.location;</script>");


                }
                else
                {
                    this.Page.RegisterClientScriptBlock("error", "<script>alert('错误.密码不正确')</script>");
                }
            }
            else
            {
                this.Page.RegisterClientScriptBlock("error", "<script>alert('错误.该用户不存在')</script>");
            }
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            // The register button only redirects to the registration page.
            Response.Redirect("reg_content.aspx");
        }



    }
}
