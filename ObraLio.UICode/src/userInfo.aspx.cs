/*
 * Shows the public profile of the user given by the userid query value, with answer, best-answer
 * and question counts. Table3 is shown to anonymous visitors and Table5 to logged-in users.
 * Button1_Click moves points from the logged-in user to the viewed user and writes a matching pair
 * of point-log entries. Button2_Click posts a message to the viewed user. If the visitor is not
 * logged in, it first checks the typed credentials, updates login stats and issues the LoginIn
 * forms-authentication cookie.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.UICode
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
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				// bindata runs before the login check, so the profile is filled for both kinds of
				// visitor.
				this.bindata();

				if(!checkLogin())
				{
					Table3.Visible=true;
					Table5.Visible=false;
				}
				else
				{
					Table3.Visible=false;
					Table5.Visible=true;
					Labtxtusername.Text=LoginUserName();
				}
			}
		}

		private void bindata()
		{
			if( Request["userid"] == null )
			{
				Response.Write( "<script>alert('参数错误')</script>" );
				// Returning here skips the profile fields only; Page_Load still goes on to set the
				// table visibility.
				return;
			}
			// A non-numeric userid makes int.Parse throw.
			User_Mst model = User_MstFac.GetUser_Mst( int.Parse( Request["userid"] ) );
			txtHomePage.Text = model.HomePage;
			txtNetName.Text = model.NetName;
			txtPic.ImageUrl = "~/headpic/"+getDictionaryModelComment( model.HeadPic_Type );
			txtSign.Text = model.Remark;
			// The title text is worked out from both the title type and the user's points.
			txtTitle_Type.Text = UserTitleTypeFac.GetUserType( model.Title_Type , model.Point );
			txtType_ID.Text = User_TypeFac.GetUser_Type( model.Type_ID ).TypeName;
			txtUsername.Text = model.Username;
			txtPoint.Text = model.Point.ToString();
			
			hlkLink.NavigateUrl="~/userAskList.aspx?userid="+model.RowID.ToString();
			
			// The id is passed through int.Parse before it goes into the SQL, so only an integer
			// ends up in the query. Answers with isbest=1 are counted separately on the next line.
			txtAnswerNum.Text = commFac.GetCommonSQL("select count(1) from ObraLioAnswer where delflag=0 and AnswerUser ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
			txtUsingNum.Text = commFac.GetCommonSQL("select count(1) from ObraLioAnswer where isbest=1 and delflag=0 and AnswerUser ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
			txtAskNum.Text = commFac.GetCommonSQL("select count(1) from ObraLioContent where delflag=0 and username ="+int.Parse(Request["userid"]).ToString()).Rows[0][0].ToString();
		}

		protected override void OnInit(EventArgs e)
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// The giver cannot be the receiver, and the amount must be positive and no more than the
		/// giver's points. For example, a giver with 50 points who gives 20 ends with 30, the
		/// receiver gains 20, and log entries of +20 and -20 are inserted.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			User_Mst m2 = User_MstFac.GetUser_Mst(int.Parse(Request["userid"]));
			User_Mst m1 = User_MstFac.GetUser_Mst(LoginUserName());
			if(m2.Username == m1.Username)
			{
				msg.Text="无非给自己赠送积分";
				return;
			}

			int x=int.Parse( TextBox1.Text);
			if( x <= 0 )
			{
				msg.Text="赠送失败";
				return;
			}
			int userpoint = m1.Point;

			if(userpoint < x )
			{
				msg.Text="您目前积分不足";
				return;
			}
			
			m2.Point = m2.Point + x;
			m1.Point = m1.Point - x;
			
			ObraLioIntegral i1 = new ObraLioIntegral();
			i1.Integral = x;
			i1.MemberID =m2.RowID;
			i1.OccurResion = m1.Username + "赠送";

			ObraLioIntegral i2 = new ObraLioIntegral();
			i2.Integral = -x;
			i2.MemberID = m1.RowID;
			i2.OccurResion = "赠送" + m2.Username;
			
			// The && chain runs the four writes in order and stops at the first one that returns
			// false; writes already made are not undone here.
			if(User_MstRul.UpdateUser_MstEntity(m2) && ObraLioIntegralRul.InsertObraLioIntegralEntity(i1) && User_MstRul.UpdateUser_MstEntity(m1) && ObraLioIntegralRul.InsertObraLioIntegralEntity(i2))
			{
				msg.Text ="赠送成功";
				// Rebinding shows the receiver's new point total.
				this.bindata();
			}
			else
			{
				msg.Text="赠送失败";
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			
			if( TextBox2.Text == "")
			{
				msg2.Text = "标题不能为空";
				return;
			}
			
			if( TextBox3.Text == "")
			{
				msg2.Text = "内容不能为空";
				return;
			}

			if( !this.checkLogin() )
			{
				if( User_MstFac.CheckUserUsed(Textbox4.Text) )
				{
					// The typed password is passed through Chars.setPassword before it is compared
					// with the stored value.
					if( User_MstFac.checkLogin(Textbox4.Text,Chars.setPassword( txtpassword.Text )) )
					{
						User_Mst model = User_MstFac.GetUser_Mst( Textbox4.Text );
						model.LoginLastIP = Request.ServerVariables["LOCAL_ADDR"];
						model.LoginTimes += 1;
						model.LoginLastTime = DateTime.Now;
						User_MstRul.UpdateUser_MstEntity( model );

						//建立登陆cookies
						int Timeout=int.Parse(ConfigurationSettings.AppSettings["Timeout"]);
						FormsAuthenticationTicket tkt;
						string cookiestr;
						HttpCookie ck;
						// Non-persistent ticket, version 1, that expires Timeout minutes after
						// now; Timeout is read from AppSettings.
						tkt=new FormsAuthenticationTicket(1,Textbox4.Text,DateTime.Now,DateTime.Now.AddMinutes(Timeout),false,"");
						cookiestr=FormsAuthentication.Encrypt(tkt);
						ck=new HttpCookie("LoginIn",cookiestr);
						Response.Cookies.Add(ck);
						// Adding the cookie to the request as well means code that reads this
						// request's cookies later in this handler sees the new login.
						Request.Cookies.Add(ck);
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
			//记入留言
			ObraLio.BusEntity.UserMsg m = new ObraLio.BusEntity.UserMsg();
			// By this point the visitor is logged in, either from before or through the block
			// above, so the sender is the logged-in user's RowID.
			m.MsgFrom = User_MstFac.GetUser_Mst( LoginUserName() ).RowID;
			m.MsgTo = int.Parse( Request["userid"] );
			m.InputTime = DateTime.Now;
			m.MsgTitle = TextBox2.Text;
			m.MsgContent = TextBox3.Text;
			m.IsView = false;
			if( UserMsgRul.InsertEntity( m ) )
			{
				// The label holds a script that shows an alert and then reloads the page, which
				// clears the form.
				msg2.Text ="<script>alert('留言成功');window.location=window.location;</script>";
			}
			else
			{
				msg2.Text = "留言失败";
			}
		}
	}
}
