/*
 * Lists users with TypeID 7 in DataGrid2, one page at a time. AspNetPager1 supplies the index and
 * page size and receives the total count. Paging rebinds in place through the PageChanged handler.
 * getUserAnswerCount runs one count query on ObraLioAnswer for each row's user id.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.DataEntity;
using Wuqi.Webdiyer;

namespace ObraLio.UICode
{
	/// <summary>
	/// expert 的摘要说明。
	/// </summary>
	public class expert : ObraLio.UICode.UIBase
		
	{
		#region 控件
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
				binddata();
		}
		#region binddata
		private void binddata()
		{
			long RecordCount=0;
			UsUserSearchKey key=new UsUserSearchKey();
			key.TypeID=7;
			key.PageIndex=AspNetPager1.CurrentPageIndex;
			key.PageSize=AspNetPager1.PageSize;
			DataGrid2.DataSource=User_MstFac.GetUser_MstList(key,out RecordCount);
			DataGrid2.DataBind();	
			// The out count is cast to int so the pager can work out its number of pages.
			AspNetPager1.RecordCount=(int)RecordCount;

		}
		protected string getUserAnswerCount(object obj)
		{
			// The id is passed through int.Parse before it goes into the SQL text, so a
			// non-numeric value throws there. The count is read from the first cell of the first
			// row.
			return commFac.GetCommonSQL("select count(1) from ObraLioAnswer where answeruser=" + int.Parse(obj.ToString()).ToString()).Rows[0][0].ToString();
		}
		#endregion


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
			this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		#region Pager
		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			binddata();
		}
		#endregion
	}
}
