/*
 * Lets a user post an answer to the question whose id is kept in the hidden field. On first load
 * it shows either the inline login table or the answer table, depending on whether the LoginIn
 * forms-auth cookie decrypts to a live ticket, and it prefills the answer box with a configured
 * default text. On submit, Button1_Click first signs the user in from the inline fields if needed.
 * It then refuses a second answer to the same question by counting the user's rows in both answer
 * tables, and calls addAnwswer. addAnwswer stores the answer either as published or as awaiting
 * review, depending on the autoInput setting, and credits reward points. Every outcome reaches the
 * browser as an alert script.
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
	///		UsAnswer 的摘要说明。
	/// </summary>
	public class UsAnswer : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.TextBox txtusername;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected  System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labtxtusername;
		protected System.Web.UI.WebControls.TextBox txtRef;
		protected System.Web.UI.WebControls.TextBox txtAskAnswer;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

        /// <summary>
        /// The question id is carried through the hidden field so it survives postbacks; the getter
        /// throws if the field is empty or not numeric, and addAnwswer treats the value "0" as
        /// meaning no question is loaded.
        /// </summary>
        public int AskID
        {
            get
            {
                return Int32.Parse(Hidden1.Value);
            }
            set
            {
                Hidden1.Value = value.ToString();
            }
        }
		private void Page_Load(object sender, System.EventArgs e)
		{
            

            // Visibility and the default text are set only on the first request, so postbacks do
            // not overwrite what the user typed into the answer box.
            if (!IsPostBack)
            {
                if (!checkLogin())
                {
                    Table2.Visible = true;
                    Table1.Visible = false;
                }
                else
                {
                    Table2.Visible = false;
                    Table1.Visible = true;
                    Labtxtusername.Text = LoginUserName();
                }
                // Single and double quotes are backslash-escaped because the same text is spliced
                // into a single-quoted JavaScript literal in the onfocus handler below.
                txtAskAnswer.Text = roleconfigFac.Getroleconfig("DefaultInput").RoleValue.Replace("'", "\\'").Replace("\"", "\\\"");
                // The box is cleared on focus only while it still equals the default text, so an
                // answer the user has already typed is kept.
                this.txtAskAnswer.Attributes["onfocus"] = "if(this.value=='" + this.txtAskAnswer.Text + "')this.value=''";
                // Hovering gives the box focus, which fires the onfocus handler above and clears
                // the default text.
                this.txtAskAnswer.Attributes["onMouseOver"] = "this.focus();";
                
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


        /// <summary>
        /// Returns true only when the LoginIn cookie exists and is non-empty, decrypts to a ticket,
        /// and that ticket has a non-empty name and is not expired; any exception from Decrypt is
        /// not caught here and reaches the caller.
        /// </summary>
        public bool checkLogin()
        {
            HttpCookie authCookie = Request.Cookies["LoginIn"];

            if (authCookie == null || authCookie.Value == null || authCookie.Value == "") return false;
            FormsAuthenticationTicket authTicket = FormsAuthentication.Decrypt(authCookie.Value);

            if (authTicket == null || authTicket.Name == "" || authTicket.Expired) return false;

            return true;
        }
        /// <summary>
        /// Returns the ticket name without checking expiry, or an empty string when the cookie is
        /// missing, decrypts to null or anything throws, so it is meaningful only after checkLogin
        /// has passed.
        /// </summary>
        public string LoginUserName()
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


        /// <summary>
        /// Returns true after the answer, the point update and the points-history write have run;
        /// on a rule failure it puts a message into result for the caller's alert and returns
        /// false. It also returns false with result unchanged when the answer insert or the user
        /// update reports failure.
        /// </summary>
        private bool addAnwswer(ref string result)
        {
            if (Hidden1.Value == "0")
            {
                result = "未查询到提问信息";
                return false;
            }
            else
            {
                ObraLioAnswer nt = new ObraLioAnswer();
                // This own-question check runs before the autoInput branch, so it covers both the
                // published and the review path.
                if (ObraLioContentFac.GetObraLioContent(Int32.Parse(Hidden1.Value)).Use_Username == LoginUserName())
                {
                    result = "您不能回答自己提出的问题";
                    return false;
                    
                }
                // Any autoInput value other than the literal "false" writes the answer straight to
                // ObraLioAnswer, while "false" writes it to ObraLioAnswerUC for review;
                // Button1_Click reads the same setting to choose its success message.
                if (roleconfigFac.Getroleconfig("autoInput").RoleValue!="false")
                {
                
                    nt.AnserDate = System.DateTime.Now;
                    // CheckInput returns an array whose first item is "true" when the text passes;
                    // otherwise its second item holds the rejected character, which is shown in
                    // the message.
                    string[] AnswerContentValueRes = Common.Chars.CheckInput(this.txtAskAnswer.Text, false);
                    if (AnswerContentValueRes[0] == "true") nt.AnswerContent = this.txtAskAnswer.Text;
                    else
                    {
                        // The quotes around the character are backslash-escaped because result
                        // ends up inside a single-quoted alert string.
                        result = "您的回答中不能包括字符\\'" + AnswerContentValueRes[1] + "\\'";
                        return false;
                    }

                    AnswerContentValueRes = Common.Chars.CheckInput(this.txtRef.Text, false);
                    if (AnswerContentValueRes[0] == "true") nt.RefURL = this.txtRef.Text;
                    else
                    {
                        result = "您的回答引用地址不能包括字符\\\'" + AnswerContentValueRes[1] + "\\\'";
                        return false;
                    }

                    // The answerer's user record supplies the AnswerUser id and is updated later
                    // with the reward points.
                    User_Mst umt = User_MstFac.GetUser_Mst(LoginUserName());
                    nt.AnswerUser = umt.RowID;

                    nt.ObraLioID = Int32.Parse(Hidden1.Value);
                    nt.LastUpdateTime = System.DateTime.Now;
                    nt.Username = LoginUserName();
                    nt.VotesNum = 0;
                    // The answer title is the reply prefix followed by the question's own title,
                    // looked up again by id.
                    nt.AnswerTitle = "[回复]" + ObraLioContentFac.GetObraLioContent(nt.ObraLioID).AskTitle;

                    // Points are credited only after the answer insert succeeds, and the history
                    // row is written only after the user update succeeds; the history insert's
                    // result is not checked, so the method returns true either way.
                    if (ObraLioAnswerRul.InsertObraLioAnswerEntity(nt))
                    {
                        // The reward is SystemConfig.BaseAnswerNum; for example, a user with 20
                        // points and a BaseAnswerNum of 5 is saved with 25, and a history row of 5
                        // is written.
                        umt.Point = umt.Point + (new SystemConfig()).BaseAnswerNum;
                        if (User_MstRul.UpdateUser_MstEntity(umt))
                        {
                            ObraLioIntegral nIAM = new ObraLioIntegral();
                            nIAM.MemberID = umt.RowID;
                            nIAM.Integral = (new SystemConfig()).BaseAnswerNum;
                            // The history row is linked to the answered question through its id.
                            nIAM.AskLink = Int32.Parse(Hidden1.Value);
                            nIAM.OccurDate = System.DateTime.Now;
                            nIAM.OccurResion = "回答奖励";
                            ObraLioIntegralRul.InsertObraLioIntegralEntity(nIAM);

                            return true;
                        }
                    }
                }
                //增加问题回答审核机制
                else
                {
                    // The review path fills the same fields on an ObraLioAnswerUC entity.
                    ObraLioAnswerUC ntUC = new ObraLioAnswerUC();
                    ntUC.AnserDate = System.DateTime.Now;
                    string[] AnswerContentValueRes = Common.Chars.CheckInput(this.txtAskAnswer.Text, false);
                    if (AnswerContentValueRes[0] == "true") ntUC.AnswerContent = this.txtAskAnswer.Text;
                    else
                    {
                        result = "您的回答中不能包括字符\\'" + AnswerContentValueRes[1] + "\\'";
                        return false;
                    }

                    AnswerContentValueRes = Common.Chars.CheckInput(this.txtRef.Text, false);
                    if (AnswerContentValueRes[0] == "true") ntUC.RefURL = this.txtRef.Text;
                    else
                    {
                        result = "您的回答引用地址不能包括字符\\\'" + AnswerContentValueRes[1] + "\\\'";
                        return false;
                    }

                    User_Mst umt = User_MstFac.GetUser_Mst(LoginUserName());
                    ntUC.AnswerUser = umt.RowID;

                    ntUC.ObraLioID = Int32.Parse(Hidden1.Value);
                    ntUC.LastUpdateTime = System.DateTime.Now;
                    ntUC.Username = LoginUserName();
                    ntUC.VotesNum = 0;
                    ntUC.AnswerTitle = "[回复]" + ObraLioContentFac.GetObraLioContent(ntUC.ObraLioID).AskTitle;

                    if (ObraLioContentFac.GetObraLioContent(ntUC.ObraLioID).Use_Username == LoginUserName())
                    {
                        result = "您不能回答自己提出的问题";
                        return false;
                        
                    }
                    
                    //这里改为添加到回答表
                    if (ObraLioAnswerUCRul.InsertObraLioAnswerUCEntity(ntUC))
                    {
                        // Answers awaiting review earn the same reward at once, before any review
                        // happens.
                        umt.Point = umt.Point + (new SystemConfig()).BaseAnswerNum;
                        if (User_MstRul.UpdateUser_MstEntity(umt))
                        {
                            ObraLioIntegral nIAM = new ObraLioIntegral();
                            nIAM.MemberID = umt.RowID;
                            nIAM.Integral = (new SystemConfig()).BaseAnswerNum;
                            nIAM.AskLink = Int32.Parse(Hidden1.Value);
                            nIAM.OccurDate = System.DateTime.Now;
                            nIAM.OccurResion = "回答奖励";
                            ObraLioIntegralRul.InsertObraLioIntegralEntity(nIAM);

                            return true;
                        }
                    }
                }
            }
            // Reached when an insert or the user update returns false.
            return false;
            
        }
		/// <summary>
		/// Handles submit in this order: require non-blank text, sign in from the inline fields if
		/// there is no live ticket, block duplicate answers, then call addAnwswer.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			
			
			// An answer made only of whitespace counts as empty.
			if (this.txtAskAnswer.Text.Trim() == "")
				this.Page.RegisterClientScriptBlock("error", "<script>alert('错误.答案不能空');</script>");
			else
			{
				if (!checkLogin())
				{
					// Existence is checked before the password so the alert can tell an unknown
					// user apart from a wrong password.
					if (User_MstFac.CheckUserUsed(this.txtusername.Text))
					{
						// The typed password is passed through setPassword before it is compared
						// with the stored value.
						if (User_MstFac.checkLogin(this.txtusername.Text,Common.Chars.setPassword(this.txtpassword.Text)))
						{
							User_Mst umt =User_MstFac.GetUser_Mst(this.txtusername.Text);
							// The server variable LOCAL_ADDR is stored as the last login address.
							umt.LoginLastIP = Request.ServerVariables["LOCAL_ADDR"];
							umt.LoginTimes+=1;
							umt.LoginLastTime = System.DateTime.Now;
							User_MstRul.UpdateUser_MstEntity(umt);
							
							// The Timeout app setting is read as minutes; int.Parse throws if it
							// is missing or not an integer.
							int timeout = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["Timeout"]);  
							// Builds a non-persistent version-1 ticket; for example, with Timeout
							// 30, a sign-in at 10:00 expires at 10:30.
							FormsAuthenticationTicket authTicket = new FormsAuthenticationTicket(1,this.txtusername.Text,System.DateTime.Now,System.DateTime.Now.AddMinutes(timeout),false,"");
							string encryptedTicket = FormsAuthentication.Encrypt(authTicket);       	
							HttpCookie authCookie  = new HttpCookie("LoginIn",encryptedTicket);

							Response.Cookies.Add(authCookie);
							// Adding the cookie to the request as well lets checkLogin and
							// LoginUserName, later in this same request, see the new login, which
							// the duplicate queries and addAnwswer depend on.
							Request.Cookies.Add(authCookie);
						}
						else
						{
							this.Page.RegisterClientScriptBlock("error", "<script>alert('错误.密码不正确')</script>");
							return ;
						}
					}
					else
					{
						this.Page.RegisterClientScriptBlock("error", "<script>alert('错误.该用户不存在')</script>");
						return ;
					}
				}
                
                //判断用户是否已经回答过本问题
                if (commFac.GetCommonSQL("select count(1) from ObraLioAnswer where UserName='" + LoginUserName().Replace("'", "''") + "' and ObraLioID=" + AskID).Rows[0][0].ToString() != "0")
                {
                    // The count query on published answers found a row for this user and question;
                    // the reload resets the form.
                    this.Page.RegisterClientScriptBlock("error", "<script>alert('对不起.您已经回答过该提问');window.location=window.location</script>");
                    return;
                }
                //判断用户是否已经回答过本问题
                if (commFac.GetCommonSQL("select count(1) from ObraLioAnswerUC where UserName='" + LoginUserName().Replace("'", "''") + "'and ObraLioID=" + AskID).Rows[0][0].ToString() != "0")
                {
                    // The same duplicate rule applies to answers still waiting for review.
                    this.Page.RegisterClientScriptBlock("error", "<script>alert('对不起.您已经回答过该提问');window.location=window.location</script>");
                    return;
                }

				// result stays empty unless addAnwswer sets a failure message.
				string result="";
				
				// The success text follows autoInput the same way addAnwswer chose its table: the
				// answer is either visible at once or waits for review.
				if (addAnwswer(ref result))
                    if (roleconfigFac.Getroleconfig("autoInput").RoleValue != "false")
                    {
                        this.Page.RegisterClientScriptBlock("error", "<script>alert('添加成功');window.location = window.location;</script>");
                    }
                    else
                    {
                        this.Page.RegisterClientScriptBlock("error", "<script>alert('添加成功,系统当前设置为手动审核,需要等管理员审核后才可以看到');window.location = window.location;</script>");
                    }
				else
					this.Page.RegisterClientScriptBlock("error", "<script>alert('对不起,出错了:\\n" + result + "');</script>");

                
			}
		}
	}
}
