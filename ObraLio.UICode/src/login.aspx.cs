/*
 * For a logged-in visitor on first load, shows the user's name, point total, title and UsIntegral
 * records in DataGrid1. Any other visitor is redirected to default.aspx.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusFacade;
using ObraLio.BusEntity;

namespace ObraLio.UICode
{
	/// <summary>
	///	login 的摘要说明。
	/// </summary>
	public class Login : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.Label UserName;
		protected System.Web.UI.WebControls.Label UserPoint;
		protected System.Web.UI.WebControls.Label UserTitle;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				if(checkLogin())
				{
					// Table3 is shown only on this branch; a visitor who is not logged in is
					// redirected before it matters.
					Table3.Visible=true;
				
					UserName.Text=LoginUserName();
					User_Mst dm=User_MstFac.GetUser_Mst(LoginUserName());
					// Zero or negative points are shown in red.
					if(dm.Point<=0)
						UserPoint.Text="<font color='red'>"+ dm.Point.ToString() +"</font>";
					else
						UserPoint.Text=dm.Point.ToString();
					// The title is worked out from both Title_Type and the current point total.
					UserTitle.Text=UserTitleTypeFac.GetUserType(dm.Title_Type,dm.Point);

					DataGrid1.DataSource=dm.UsIntegral();
					DataGrid1.DataBind();
				}
				else
				{
					Response.Redirect("default.aspx");
				}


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
	}
}
