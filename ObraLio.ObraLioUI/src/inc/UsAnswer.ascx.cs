/*
 * User control that posts an answer to the question whose id is stored in the hidden field
 * Hidden1. On the first load it checks the forms-authentication cookie LoginIn and shows Table1
 * with the login name or Table2 if that check fails, and it fills the answer box with a configured
 * placeholder. The button handler rejects an empty answer, logs in from the typed name and
 * password when the cookie check fails, and stops if this user already has an answer to the
 * question in either answer table. It then calls addAnwswer, which stores the answer in one of two
 * tables depending on the autoInput setting, adds points to the user and records the reward.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security ;
using ObraLio.DataEntity;
using ObraLio.BusRule;
using ObraLio.Common ;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.ObraLioUI.common  ;
namespace ObraLio.ObraLioUI.inc
{
	/// <summary>
	///	 UsAnswer 的摘要说明。
	/// </summary>
	public class UsAnswer : System.Web.UI.UserControl
	{
		 
		protected System.Web.UI.WebControls.TextBox txtpassword;
		protected System.Web.UI.WebControls.TextBox txtusername;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labtxtusername;
		protected System.Web.UI.WebControls.TextBox txtRef;
		protected System.Web.UI.WebControls.TextBox txtAskAnswer;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	 
		/// <summary>
		/// Reads and writes the question id held in Hidden1, so it survives postbacks; the getter
		/// throws if the field is empty or non-numeric.
		/// </summary>
		public int AskID{
			get{
				return  int.Parse(this.Hidden1.Value) ;
			}
			set{
				this.Hidden1.Value =value.ToString();
			}
		}
			
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack ){
				
				// Exactly one of the two tables is visible: Table2 when checkLogin fails, Table1
				// with the login name otherwise.
				if(!checkLogin()){
					this.Table1.Visible =false;
					this.Table2.Visible =true;
				}else {
					this.Table1.Visible =true;
					this.Table2.Visible =false;
					this.Labtxtusername.Text =this.LoginUserName();
				}
				// Quotes in the configured DefaultInput text are backslash-escaped so the text can
				// sit inside the JavaScript string literal of the onfocus handler below.
				this.txtAskAnswer.Text=ObraLio.BusFacade.roleconfigFac.Getroleconfig("DefaultInput").RoleValue.Replace("'","\\'").Replace("\"","\\\"") ;
				 // Clears the box on focus only while it still holds the placeholder, so text the
				 // user typed is kept.
				 this.txtAskAnswer.Attributes["onfocus"]="if(this.value=='"+this.txtAskAnswer.Text+"')this.value=''";
				this.txtAskAnswer.Attributes["onMouseOver"]="this.focus();";
 
			}
		}
		//验证是否登录
		public bool checkLogin(){
			// A missing, null-valued or empty cookie means not logged in.
			HttpCookie myCookie=Request.Cookies ["LoginIn"];
			if(myCookie==null ||myCookie.Value==null ||myCookie.Value =="" ) return false;
			FormsAuthenticationTicket id=FormsAuthentication.Decrypt (myCookie.Value );
			// Only a decoded ticket with an empty name or an expired flag returns false; when
			// Decrypt returns null this condition is false and the method returns true.
			if(id!=null && (id.Name=="" || id.Expired)) return false;
			return true;
		}
		//读取登录名
		public string LoginUserName(){
			// Any failure, including Decrypt throwing on a cookie it cannot read, gives an empty
			// string instead of an exception.
			try{
				HttpCookie myCookie=Request.Cookies ["LoginIn"];
				if(myCookie==null) return "";
				FormsAuthenticationTicket id=FormsAuthentication.Decrypt (myCookie.Value );
				if(id==null) return "";

				return id.Name;
			}catch{
				return "";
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

		private bool addAnwswer(){
			// A value of 0 in Hidden1 means no question is set, so nothing is stored.
			if(this.Hidden1.Value=="0") return false;		
		 
			ObraLio.BusEntity.ObraLioAnswer MyAnswer=new BusEntity.ObraLioAnswer();
			// Users cannot answer their own question: the question owner's name is compared with
			// the login name.
			if(ObraLioContentFac.GetObraLioContent(int.Parse(this.Hidden1.Value)).Use_Username ==LoginUserName()) return false;
			// Any autoInput value other than the text false stores the answer directly in
			// ObraLioAnswer; false stores it in ObraLioAnswerUC, and the button handler then says
			// it needs administrator review.
			if(ObraLio.BusFacade.roleconfigFac.Getroleconfig("autoInput").RoleValue !="false" ){
				MyAnswer.AnserDate = DateTime.Now;
				// Only this branch passes the text through buildURL.formatstr; the other branch
				// stores it as typed.
				MyAnswer.AnswerContent =buildURL.formatstr(this.txtAskAnswer.Text);
			  
				BusEntity.User_Mst userMst=ObraLio.BusFacade.User_MstFac.GetUser_Mst(LoginUserName());
				MyAnswer.AnswerUser= userMst.RowID;
				MyAnswer.ObraLioID = int.Parse(this.Hidden1.Value);
				MyAnswer.LastUpdateTime = DateTime.Now;
				MyAnswer.RefURL =this.txtRef.Text;
				MyAnswer.Username = this.LoginUserName();
				MyAnswer.VotesNum = 0;
				MyAnswer.AnswerTitle="[回复]"+ObraLioContentFac.GetObraLioContent(MyAnswer.ObraLioID).AskTitle;
			   
				// Points are added only after the answer insert succeeds, and the reward record is
				// written only after the user update succeeds; a failure at either step falls
				// through to return false.
				if(ObraLioAnswerRul.InsertObraLioAnswerEntity(MyAnswer)){
					// Example: with BaseAnswerNum 5 and a user holding 100 points, the user ends
					// with 105, and the reward row records 5 with the question id as AskLink.
					userMst.Point +=new BusEntity.SystemConfig().BaseAnswerNum;
					if( User_MstRul.UpdateUser_MstEntity(userMst)){
						BusEntity.ObraLioIntegral MyIntegral=new BusEntity.ObraLioIntegral();
						MyIntegral.MemberID =userMst.RowID; 
						MyIntegral.Integral=new BusEntity.SystemConfig().BaseAnswerNum;
						MyIntegral.AskLink=int.Parse(this.Hidden1.Value);
						MyIntegral.OccurDate=DateTime.Now;
						MyIntegral.OccurResion="回答奖励";
						// The result of the reward insert is not checked; true is returned once
						// the user update has succeeded.
						ObraLioIntegralRul.InsertObraLioIntegralEntity(MyIntegral);					 
						return true;
					}
				}
			}else{
				ObraLio.BusEntity.ObraLioAnswerUC MyAnswerUC=new BusEntity.ObraLioAnswerUC();
				MyAnswerUC.AnserDate = DateTime.Now;
				MyAnswerUC.AnswerContent =this.txtAskAnswer.Text;

				BusEntity.User_Mst userMst=ObraLio.BusFacade.User_MstFac.GetUser_Mst(LoginUserName());
				MyAnswerUC.AnswerUser= userMst.RowID;
				MyAnswerUC.ObraLioID = int.Parse(this.Hidden1.Value);
				MyAnswerUC.LastUpdateTime = DateTime.Now;
				MyAnswerUC.RefURL =this.txtRef.Text;
				MyAnswerUC.Username = this.LoginUserName();
				MyAnswerUC.VotesNum = 0;
				MyAnswerUC.AnswerTitle="[回复]"+ObraLioContentFac.GetObraLioContent(MyAnswerUC.ObraLioID).AskTitle;
			   // In this branch the own-question check runs after the entity is filled, but still
			   // before any insert.
			   if(ObraLioContentFac.GetObraLioContent(MyAnswerUC.ObraLioID).Use_Username ==LoginUserName()) return false;
				if(ObraLioAnswerUCRul.InsertObraLioAnswerUCEntity(MyAnswerUC)){
					userMst.Point +=new BusEntity.SystemConfig().BaseAnswerNum;
					if( User_MstRul.UpdateUser_MstEntity(userMst)){
						BusEntity.ObraLioIntegral MyIntegral=new BusEntity.ObraLioIntegral();
						MyIntegral.MemberID =userMst.RowID; 
						MyIntegral.Integral=new BusEntity.SystemConfig().BaseAnswerNum;
						MyIntegral.AskLink=int.Parse(this.Hidden1.Value);
						MyIntegral.OccurDate=DateTime.Now;
						MyIntegral.OccurResion="回答奖励";
						ObraLioIntegralRul.InsertObraLioIntegralEntity(MyIntegral);					 
						return true;
					}
				}
			}
			return false;
			
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Answers of only whitespace are rejected before any login or database work.
			if(this.txtAskAnswer.Text.Trim()=="") {
				this.Page.RegisterClientScriptBlock("error","<script>alert('错误.答案不能空');</script>");				
				return;
			}
			// When the cookie check fails, the typed name and password are checked; on success the
			// login statistics are updated and a new LoginIn ticket cookie is added to the
			// response.
			if(!checkLogin()){
				
				if(!ObraLio.BusFacade.User_MstFac.CheckUserUsed(this.txtusername.Text)){
					this.Page.RegisterClientScriptBlock("error","<script>alert('错误.该用户不存在')</script>");
					return;
				}

				// The typed password goes through Chars.setPassword before User_MstFac.checkLogin
				// compares it.
				if(!ObraLio.BusFacade.User_MstFac.checkLogin(this.txtusername.Text,ObraLio.Common.Chars.setPassword(this.txtpassword.Text) )){
					this.Page.RegisterClientScriptBlock("error","<script>alert('错误.密码不正确')</script>");
					return;
				} else {
					BusEntity.User_Mst User_MstBus=new ObraLio.BusEntity.User_Mst();
					User_MstBus=ObraLio.BusFacade.User_MstFac.GetUser_Mst(this.txtusername.Text);
					//更新最后登录IP-----------
					User_MstBus.LoginLastIP=this.Request.ServerVariables["REMOTE_ADDR"];
					// Increments the login count and records the time, along with the client
					// address set above.
					User_MstBus.LoginTimes=User_MstBus.LoginTimes+1;
					User_MstBus.LoginLastTime=System.DateTime.Now ;
					User_MstRul.UpdateUser_MstEntity(User_MstBus);
					//-----------------
					//FormsAuthenticationTicket 类表示 FormsAuthentication 类使用的用户验证票证中所包含的数据
					//读取配置。
					int MyTimeout =int.Parse(   System.Configuration.ConfigurationSettings.AppSettings["Timeout"]);
			 
					// A version 1, non-persistent ticket with empty user data; the cookie gets no
					// Expires value, so the browser keeps it only for the browser session.
					FormsAuthenticationTicket ticket=new FormsAuthenticationTicket( 
						1,this.txtusername.Text,DateTime.Now , DateTime.Now.AddMinutes(MyTimeout),false ,""
						); 
			
					//加密Cookies值
					string strencrty=FormsAuthentication.Encrypt (ticket);
					HttpCookie mycookie=new HttpCookie ("LoginIn",strencrty);
					Response.Cookies.Add(mycookie);
				}
			}
			// Counts this user's answers to the question in ObraLioAnswer, and the next check does
			// the same in ObraLioAnswerUC; any nonzero count stops the post and reloads the page.
			if( ObraLio.BusFacade.commFac.GetCommonSQL("select count(1) from ObraLioAnswer where UserName='"+this.LoginUserName().Replace("'","''")+"' and ObraLioID="+ int.Parse(this.Hidden1.Value)  ).Rows[0][0].ToString() !="0" )
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('对不起.您已经回答过该提问');window.location=window.location</script>");				
 				return ;			
			}
			if( ObraLio.BusFacade.commFac.GetCommonSQL("select count(1) from ObraLioAnswerUC where UserName='"+this.LoginUserName().Replace("'","''")+"'and ObraLioID="+ int.Parse(this.Hidden1.Value)  ).Rows[0][0].ToString() !="0" )
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('对不起.您已经回答过该提问');window.location=window.location</script>");				
				return ;
			}
			 
			// autoInput is read again to choose the message that matches the table addAnwswer
			// used.
			if(this.addAnwswer() ){
			if(ObraLio.BusFacade.roleconfigFac.Getroleconfig("autoInput").RoleValue !="false" )
                this.Page.RegisterClientScriptBlock("error","<script>alert('添加成功');window.location = window.location;</script>");
					else
					this.Page.RegisterClientScriptBlock("error","<script>alert('添加成功,系统当前设置为手动审核,需要等管理员审核后才可以看到');window.location = window.location;</script>");
			}
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('添加失败,您无法回答自己提出的问题');</script>");

		}
	}
}
