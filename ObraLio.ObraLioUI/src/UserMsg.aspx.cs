/*
 * Lists the logged-in user's messages one page at a time and deletes the checked ones. Page_Load
 * transfers each request, with its form data, to the template page. binddata asks UserMsgFac for
 * the pager's current page and size and feeds the returned total back into the pager. The
 * page-change and delete handlers both end by calling binddata.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using Wuqi.Webdiyer;


namespace ObraLio.ObraLioUI
{
	public class UserMsg : UIBase
	{

		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Server.Transfer("template/default/UserMsg.aspx",true);
		}

		private void binddata()
		{
			int						Totals;		
			// The out parameter Totals gives the full record count; assigning it to RecordCount
			// lets the pager compute how many pages to offer.
			System.Data.DataTable	usArticleDB	=	ObraLio.BusFacade.UserMsgFac.GetList(User_MstFac.GetUser_Mst(this.LoginUserName()).RowID,this.AspNetPager1.CurrentPageIndex,this.AspNetPager1.PageSize,out Totals);
			this.DataGrid1.DataSource		=	usArticleDB;
			this.AspNetPager1.RecordCount	=	Totals;
			this.DataGrid1.DataBind();

		}

		protected string getByte(object obj)
		{
			// Returns the character count of the value's string form as text; for example "hello"
			// gives "5".
			return  obj.ToString().Length.ToString();	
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

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			this.binddata();

		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			for(int i =0;i<DataGrid1.Items.Count;i++)
			{
			
				// Column 6 holds the "ChkSel" checkbox and column 7 the message id. Each checked
				// row is deleted separately, and the grid is rebound once after the loop.
				if(((CheckBox)DataGrid1.Items[i].Cells[6].FindControl("ChkSel")).Checked ==true)
				{
			
					UserMsgRul.DeleteEntity( UserMsgFac.GetEntity(int.Parse(DataGrid1.Items[i].Cells[7].Text)));
				}
			}
			this.binddata();
		}


	}
}
