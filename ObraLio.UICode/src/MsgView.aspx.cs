/*
 * Shows one inbox message, chosen by the id query value, only to the user it was sent to.
 * Page_Load redirects to default.aspx when id is missing, the visitor is not logged in, or the
 * message's MsgTo user is not the logged-in user. Otherwise binddata fills the labels, marks the
 * message as viewed and links to the sender's profile.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ObraLio.UICode
{
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.UICode;
	/// <summary>
	///	msgview查看自己收件箱消息的界面
	/// </summary>
	public class MsgView : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.Label txtTitle;
		protected System.Web.UI.WebControls.Label txtInputTime;
		protected System.Web.UI.WebControls.Label txtcontent;
		protected System.Web.UI.WebControls.Label txtFrom;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// Response.Redirect ends the response, so the later checks do not run for a
				// redirected request.
				if(Request["id"]==null || Request["id"]=="")
					Response.Redirect("default.aspx");
				if(!checkLogin())
					Response.Redirect("default.aspx");
				else if(LoginUserName()!= User_MstFac.GetUser_Mst(UserMsgFac.GetEntity(int.Parse( Request["id"])).MsgTo).Username)
					Response.Redirect("default.aspx");
				else
					binddata();
			}

		}
		private void binddata()
		{
			ObraLio.BusEntity.UserMsg um=UserMsgFac.GetEntity(int.Parse( Request["id"]));
			txtcontent.Text=um.MsgContent;
			txtFrom.Text=User_MstFac.GetUser_Mst(um.MsgFrom).Username;
			txtInputTime.Text=um.InputTime.ToString();
			txtTitle.Text=um.MsgTitle;
			// Only an unread message is written back, so later views of it cause no further
			// update.
			if(!um.IsView)
			{
				um.IsView=true;
				UserMsgRul.UpdateEntity(um);
			}
			// Links to the sender's profile by the numeric MsgFrom id.
			HyperLink1.NavigateUrl="~/userInfo.aspx?userid=" + um.MsgFrom.ToString();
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
	}
}
