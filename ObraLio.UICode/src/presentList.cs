/*
 * Lists audited presents in pages, filtered by title text and point cost, using the facade query
 * with an AspNetPager for paging. bindata is the one path that queries and binds. It runs on the
 * first load, when the pager changes page, and when Button1 starts a new search at page 1. The
 * pager's CurrentPageIndex and PageSize go into the query, and the total the query returns sets
 * the pager's RecordCount.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.DataEntity;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using Wuqi.Webdiyer;

namespace ObraLio.UICode
{ 
	public class presentList : UIBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.TextBox txtintNum;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataList DataGrid1;
		protected System.Web.UI.WebControls.TextBox txtpresenttitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!this.IsPostBack)
			{
				bindata();
			}
		}
		private void bindata()
		{
			// -10 is what the query receives when the points box is empty or does not parse.
			int intNum=-10;
			if(this.txtintNum.Text!="")
			{
				try
				{
					intNum=int.Parse(this.txtintNum.Text);
				}
				catch
				{
					// On a parse failure intNum stays -10, and the list is still queried and
					// bound; the only extra effect is the alert script.
					this.Page.RegisterClientScriptBlock("error", "<script>alert('参数错误.积分必须为数字')</script>");
				}
			}
			long intTotal = 0;
			DataGrid1.DataSource = presentFac.GetpresentList(this.txtpresenttitle.Text, intNum, "", (byte)PresentState .AUDITED,(byte)0,this.AspNetPager1.CurrentPageIndex,this.AspNetPager1.PageSize,out intTotal);
			// The out total is narrowed to int for the pager, which uses it to decide how many
			// page links to show.
			this.AspNetPager1.RecordCount=(int)intTotal;
			DataGrid1.DataBind();
		}
		#region Web 窗体设计器生成的代码

		protected override void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的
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
			if ( this.Button1 != null )				   
			this.Button1.Click += new System.EventHandler (this.Button1_Click );		   

			this.AspNetPager1.PageChanged+=new PageChangedEventHandler(AspNetPager1_PageChanged);

			this.Load += new System.EventHandler (this.Page_Load );
		}

		 
		#endregion

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			this.AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			this.bindata();
		}
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Going back to page 1 stops a new filter from keeping the page index of the previous
			// search.
			this.AspNetPager1.CurrentPageIndex=1;
			this.bindata();
		}
	}
}
