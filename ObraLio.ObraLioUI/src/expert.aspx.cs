/*
 * Expert list page that forwards each load to the default template's version. binddata asks
 * User_MstFac for one page of users with TypeID 7, using the pager's index and size, and sets the
 * pager's record count from the returned total. Changing page stores the new index before
 * rebinding.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.DataEntity;
using Wuqi.Webdiyer;
	
	/// <summary>
	///		expert 的摘要说明。
	/// </summary>
	public class expert : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.DataGrid DataGrid2;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		
	    private void Page_Load(object sender, System.EventArgs e)
        {
            Server.Transfer("template/default/expert.aspx", true);
        }
        private void binddata()
        {
            long tot = 0;
            UsUserSearchKey q = new UsUserSearchKey();
            q.TypeID = 7;
            q.PageIndex = AspNetPager1.CurrentPageIndex;
            q.PageSize = AspNetPager1.PageSize;
            DataGrid2.DataSource = User_MstFac.GetUser_MstList(q, out tot);
            DataGrid2.DataBind();
            // The long total is cast to int for the pager.
            AspNetPager1.RecordCount = (int)tot;
        }
        protected string getUserAnswerCount(object obj)
        {

            // Convert.ToInt64 makes a non-numeric id throw before any query runs; the count is
            // read from the first cell of the first returned row.
            return commFac.GetCommonSQL("select count(1) from ObraLioAnswer where answeruser=" + Convert.ToInt64(obj).ToString()).Rows[0][0].ToString();
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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
            binddata();
        }
    }
}
