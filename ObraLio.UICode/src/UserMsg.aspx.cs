/*
 * Lists messages sent to the logged-in user one page at a time and deletes the ones ticked in the
 * grid. binddata fetches the current page of messages and the total count, which the pager uses to
 * draw its page links. Changing the page and deleting both end with a call to binddata, so the
 * grid always shows the stored state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;

namespace ObraLio.UICode
{
	/// <summary>
	/// UserMsg 的摘要说明。
	/// </summary>
	public class UserMsg : UIBase
	{
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if( !IsPostBack )
			{
				// By default Response.Redirect ends the response, so binddata does not run for a
				// visitor who is not logged in.
				if( !checkLogin() )Response.Redirect("~/default.aspx");
				binddata();
			}
		}

		private void binddata()
		{
			int themecount = 0;
			// Messages are looked up by the RowID of the logged-in user's record. The out count
			// becomes RecordCount so the pager knows how many pages exist.
			DataTable dt = UserMsgFac.GetList( User_MstFac.GetUser_Mst(LoginUserName()).RowID ,AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, out themecount );
			DataGrid1.DataSource = dt;
			AspNetPager1.RecordCount = themecount;
			DataGrid1.DataBind();
		}

		protected string getByte(object obj)
		{
			// Counts characters, not bytes, so "你好" gives "2".
			return obj.ToString().Length.ToString();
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
			this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			binddata();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			for( int x=0;x<DataGrid1.Items.Count;x++ )
			{
				// Depends on the grid's column layout: cell 6 holds the ChkSel checkbox and cell 7
				// holds the message id as text.
				if( ((System.Web.UI.WebControls.CheckBox)DataGrid1.Items[x].Cells[6].FindControl("ChkSel")).Checked  )
				{
					UserMsgRul.DeleteEntity(UserMsgFac.GetEntity( int.Parse( DataGrid1.Items[x].Cells[7].Text ) ));
				}
			}
			this.binddata();
		}
	}
}
