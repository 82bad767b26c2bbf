/*
 * Shows a public profile for the user given by the "userid" query value, and lets a visitor gift
 * points or leave a message. Page_Load transfers each request to the template page. bindata fills
 * labels from the user record and from three count queries. Button1_Click moves points from the
 * logged-in user to the profiled user and writes one ledger record per side. Button2_Click can log
 * the visitor in with the typed credentials before storing a message addressed to the profiled
 * user.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;
namespace ObraLio.ObraLioUI
{
	public class userInfo : UIBase
	{
		protected System.Web.UI.WebControls.Image txtPic;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.WebControls.HyperLink hlkLink;
		protected System.Web.UI.WebControls.Label txtUsername;
		protected System.Web.UI.WebControls.TextBox Textbox4;
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.Label Labtxtusername;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.Label msg2;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.HtmlControls.HtmlTable Table5;
		protected System.Web.UI.WebControls.Label txtType_ID;
		protected System.Web.UI.WebControls.Label txtPoint;
		protected System.Web.UI.WebControls.Label txtNetName;
		protected System.Web.UI.WebControls.Label txtTitle_Type;
		protected System.Web.UI.WebControls.Label txtHomePage;
		protected System.Web.UI.WebControls.Label txtAskNum;
		protected System.Web.UI.WebControls.Label txtAnswerNum;
		protected System.Web.UI.WebControls.Label txtUsingNum;
		protected System.Web.UI.WebControls.Label txtSign;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Server.Transfer("template/default/userInfo.aspx",true);
		}

		private void bindata()
		{
			// A missing userid only writes an alert and leaves every label unfilled.
			if(Request["userid"] == null)
			{
				Response.Write("<script>alert('参数错误')</script>");
			}
			else
			{
				ObraLio.BusEntity.User_Mst							mst			=	ObraLio.BusFacade.User_MstFac.GetUser_Mst(int.Parse(Request["userid"]));
				this.txtHomePage.Text											=	mst.HomePage;
				this.txtNetName.Text											=	mst.NetName;
				this.txtPic.ImageUrl											=	"headpic/"	+	getDictionaryModelComment(mst.HeadPic_Type);
				this.txtSign.Text												=	mst.Remark;
				this.txtTitle_Type.Text											=	ObraLio.BusFacade.UserTitleTypeFac.GetUserType(mst.Title_Type, mst.Point);
				this.txtType_ID.Text											=	User_TypeFac.GetUser_Type(mst.Type_ID).TypeName;
				this.txtUsername.Text											=	mst.Username;
				this.txtPoint.Text												=	mst.Point.ToString();
				this.hlkLink.NavigateUrl										=	"userAskList.aspx?userid="	+	mst.RowID.ToString();
				// The id is parsed to int before being concatenated into the SQL text. The three
				// counts cover answers, answers marked best, and questions, each excluding rows
				// with delflag set.
				txtAnswerNum.Text												=	commFac.GetCommonSQL("select count(1) from ObraLioAnswer where delflag=0 and AnswerUser ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
				txtUsingNum.Text												=	commFac.GetCommonSQL("select count(1) from ObraLioAnswer where isbest=1 and delflag=0 and AnswerUser ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
				txtAskNum.Text													=	commFac.GetCommonSQL("select count(1) from ObraLioContent where delflag=0 and username ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			
			// The recipient is the profiled user from the query string, and the giver is the
			// logged-in user.
			ObraLio.BusEntity.User_Mst								user				=		User_MstFac.GetUser_Mst(int.Parse(Request["userid"]));
			ObraLio.BusEntity.User_Mst								user2				=		User_MstFac.GetUser_Mst(LoginUserName());
					
			// The two accounts are compared by username, which blocks gifting points to oneself.
			if(user.Username == user2.Username)
			{
				msg.Text = "无非给自己赠送积分"	;
			}
			else
			{
                // int.Parse throws on empty or non-numeric input; this handler has no catch.
                Int32                                                usePoint            =       int.Parse(TextBox1.Text);
			
		
                // Checks run in order: the amount must be positive, then the giver's balance must
                // cover it.
                if(usePoint <= 0)
                {
                    msg.Text =	"赠送积分必须大于0";
                }
                else if(user2.Point < usePoint)
                {
				
                    msg.Text =	"您目前积分不足";
                }
                else
                {
                    // Example: the giver has 100 points and sends 30, so the recipient gains 30,
                    // the giver is left with 70, and ledger rows of +30 and -30 are written.
                    user.Point			=	user.Point			+	usePoint;
                    user2.Point			=	user2.Point			-	usePoint;
				
                    ObraLio.BusEntity.ObraLioIntegral			integral,integral2	;
                    integral							=	new ObraLioIntegral();
                    integral.Integral					=	usePoint;
                    integral.MemberID					=	user.RowID;
                    integral.OccurResion				=	user2.Username	+ "赠送";

                    integral2							=	new ObraLioIntegral();
                    integral2.Integral					=	-usePoint;
                    integral2.MemberID					=	user2.RowID;
                    integral2.OccurResion				=	"赠送"	+ user.Username;

                    // && evaluates left to right and stops at the first false. Writes already made
                    // before that point stay in place, and the later ones are not attempted.
                    if(User_MstRul.UpdateUser_MstEntity(user) && ObraLioIntegralRul.InsertObraLioIntegralEntity(integral) && User_MstRul.UpdateUser_MstEntity(user2) && ObraLioIntegralRul.InsertObraLioIntegralEntity(integral2))
                    {
                        msg.Text	=	"赠送成功";
                        this.bindata();
                    }
                    else
                    {
                        msg.Text	=	"赠送失败";
                    }
                }
			}
		
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
            if(TextBox2.Text =="")
            {
                msg2.Text = "标题不能为空";
            }
            else if(TextBox3.Text =="")
            {
                msg2.Text = "内容不能为空";
            }
            else
            {
                // The login attempt runs only when checkLogin() reports no current login. The
                // message below is built afterwards in either case.
                if(this.checkLogin() !=true)      
                {
                    // A false result from CheckUserUsed leads to the branch that reports the user
                    // name as not found.
                    if(User_MstFac.CheckUserUsed(Textbox4.Text) != false)
                    {
                        if(User_MstFac.checkLogin(Textbox4.Text,Chars.setPassword(txtpassword.Text)) == true)
                        {

                            ObraLio.BusEntity.User_Mst			user	=	User_MstFac.GetUser_Mst(Textbox4.Text);
                            // Records the server's local address, increments the login count and
                            // stamps the time before saving the user.
                            user.LoginLastIP	=	Request.ServerVariables["LOCAL_ADDR"];
                            user.LoginTimes =	user.LoginTimes	+	1;
                            user.LoginLastTime  =	DateTime.Now;
							
                            User_MstRul.UpdateUser_MstEntity(user);							
                            // The ticket lifetime in minutes comes from the "Timeout" app setting;
                            // a missing or non-numeric setting makes int.Parse throw.
                            int Iouttime = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["Timeout"]);//cookie 失效时间						
                            // Version 1 ticket for the typed user name, expiring Timeout minutes
                            // from now, marked non-persistent and carrying empty user data.
                            System.Web.Security.FormsAuthenticationTicket authTicket = new   System.Web.Security.FormsAuthenticationTicket(1,Textbox4.Text,DateTime.Now,DateTime.Now.AddMinutes(Iouttime),false,""); 
						
                            //添加当前Cookie认证数据     
                            string strtmp;  
                            strtmp=System.Web.Security.FormsAuthentication.Encrypt(authTicket);  

                            // The encrypted ticket is stored in a cookie named "LoginIn".
                            System.Web.HttpCookie usercookie=new System.Web.HttpCookie("LoginIn",strtmp);    
                            Response.Cookies.Add(usercookie);						
                        }
                        else
                        {
                            this.msg2.Text	=	"错误.密码不正确";
                        }
                    }
                    else
                    {
                        this.msg2.Text	=	"错误.该用户不存在";
                    }
                }
                // The sender is the RowID of the user found through LoginUserName() and the
                // recipient is the query's userid. The message is stored as unread.
                ObraLio.BusEntity.UserMsg				usermsg			=	new ObraLio.BusEntity.UserMsg();
                usermsg.MsgFrom		=	User_MstFac.GetUser_Mst(this.LoginUserName()).RowID;
                usermsg.MsgTo		=	int.Parse(Request["userid"]);
                usermsg.InputTime	=	System.DateTime.Now;
                usermsg.MsgTitle	=	TextBox2.Text;
                usermsg.MsgContent	=	TextBox3.Text;
                usermsg.IsView		=	false;
                if(UserMsgRul.InsertEntity(usermsg))
                {
                    // The script is written into the label's text so it runs when the page
                    // renders; it shows the alert and reloads the current location.
                    this.msg2.Text =	"<script>alert('留言成功');window.location=window.location;</script>";
			
                }
                else
                {
                    this.msg2.Text="留言失败";
                }
            }
		}
	}
}
