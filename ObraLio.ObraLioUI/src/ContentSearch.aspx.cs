/*
 * Search page whose load handler hands the request to template/default/ContentSearch.aspx.
 * bindList pages through undeleted content by title keyword, using the pager's index and size, and
 * stores the total back into the pager. The page change handler sets the new index and rebinds.
 * subTitle and getClassName format fields for data-bound templates.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
  using ObraLio.BusFacade;
  using ObraLio.BusEntity;
  using ObraLio.Common;
  

	/// <summary>
	///		ContentSearch 的摘要说明。
	/// </summary>
	public class ContentSearch : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataList2;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected Wuqi.Webdiyer.AspNetPager Pager;
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Passing true keeps form and query values for the target page, and the transfer ends
      // execution of this page.
      Server.Transfer(@"template/default/ContentSearch.aspx",true);
    }

    private void binddata()
    {
      DataList1.DataSource=AskClassFac.GetAskClassbyParID(0);
      DataList1.DataBind();
    }

    private void bindList()
    {
      long list=0;
      ObraLioContentSearchkey SearchKey=new ObraLioContentSearchkey();
      SearchKey.Pageindex=Pager.CurrentPageIndex;
      SearchKey.PageSize=Pager.PageSize;
      // A missing skey becomes an empty string rather than null.
      SearchKey.AskTitle=Request["skey"]==null?"":Request["skey"];
      SearchKey.DelFlag=0;
      DataList2.DataSource=ObraLioContentFac.GetObraLioContentList(SearchKey,out list);
      DataList2.DataBind();
      Pager.RecordCount=(int)list;
    }


		/// <summary>
		/// Titles of 60 or more characters are cut: a 75-character title becomes its first 60
		/// characters, HTML-formatted, followed by "...".
		/// </summary>
		protected string subTitle(object obj)
		{
			string r=obj.ToString();
			if(r.Length<60)
				return Chars.formathtml(r);
			else
				return Chars.formathtml(r.Substring(0,60))+ "...";  
		}
		
		protected string getClassName(object ClassID)
		{
			int classid=int.Parse(ClassID.ToString());
			AskClass ask=AskClassFac.GetAskClass(classid);
			return ask.ClassType;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Pager_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			Pager.CurrentPageIndex = e.NewPageIndex;
			bindList();
		}
	}
}
