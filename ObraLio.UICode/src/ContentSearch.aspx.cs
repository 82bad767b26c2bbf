/*
 * Searches questions by title using the skey query value and shows one page of results. bindList
 * fills a search key from the pager's current index and size, the title text and a DelFlag of 0.
 * It binds the result to DataList2 and gives the total count to the pager. Paging happens in
 * place: the PageChanged handler stores the new index and calls bindList again.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.Common;
using ObraLio.DataEntity;
using Wuqi.Webdiyer;

namespace ObraLio.UICode
{
	/// <summary>
	///	ContentSearch 的摘要说明。
	/// </summary>
	public class ContentSearch : ObraLio.UICode.UIBase
	{
		#region 控件
		protected System.Web.UI.WebControls.DataList DataList2;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected Wuqi.Webdiyer.AspNetPager Pager;
		#endregion
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				bindList();
			}
		}
		private void bindList()
		{
			long RecordCount=0;
			ObraLioContentSearchkey key=new ObraLioContentSearchkey();
			key.Pageindex=Pager.CurrentPageIndex;
			key.PageSize=Pager.PageSize;
			// A missing skey becomes an empty title.
			key.AskTitle=(Request["skey"]==null)?"":Request["skey"];
			key.DelFlag=0;
			DataList2.DataSource=ObraLioContentFac.GetObraLioContentList(key,out RecordCount);
			DataList2.DataBind();
			Pager.RecordCount=(int)RecordCount;		
		}
		protected string subTitle(object obj)
		{
			string Title=obj.ToString();
			// A title of 60 characters or more is cut to 60 and gets "..." appended; formathtml is
			// applied only to the kept part.
			if(Title.Length<60)
				return Chars.formathtml(Title);
			else
				return Chars.formathtml(Title.Substring(0,60))+"...";
		}
		protected string getClassName(object ClassID)
		{
			return AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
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
			this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
	
		private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			Pager.CurrentPageIndex=e.NewPageIndex;
			bindList();
		}
		#endregion
	}
}
