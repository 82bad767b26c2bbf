/*
 * Builds leaderboard grids of users. Page_Load transfers each request to the template page.
 * binddata fills three top-20 grids: one from User_MstFac.gettopUser(20), one by count of
 * ObraLioContent rows and one by count of ObraLioAnswer rows. A fourth grid gets a ten-row user
 * list. Each top-20 grid's PreRender handler overwrites the first column with a rank number.
 * Unlike the other pages shown, this class derives directly from Page rather than UIBase.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ObraLio.ObraLioUI
{
	public class topUser : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgUsertop20;
		protected System.Web.UI.WebControls.DataGrid dgaskcount;
		protected System.Web.UI.WebControls.DataGrid dgansweruser;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Server.Transfer("template/default/topUser.aspx",true);
		}

		private void binddata()
		{
            // Asks the facade for 20 users; the grid displays rows in the order returned.
            dgUsertop20.DataSource = BusFacade.User_MstFac.gettopUser(20);
            dgUsertop20.DataBind();
            // Groups content rows by their username column joined to user_mst.rowid and orders by
            // count, highest first, so row one is the most active asker. The next query does the
            // same with ObraLioAnswer.answeruser.
            dgaskcount.DataSource=BusFacade.commFac.GetCommonSQL("select top 20  a.username,a.rowid ,count(1) as askcount from ObraLioContent b inner join user_mst a on  a.rowid=b.username group by a.username ,a.rowid order by askcount desc");
            dgaskcount.DataBind();
            dgansweruser.DataSource=BusFacade.commFac.GetCommonSQL("select top 20  a.username,a.rowid ,count(1) as answercount from ObraLioAnswer b inner join user_mst a on  a.rowid=b.answeruser group by a.username ,a.rowid order by answercount desc");
            dgansweruser.DataBind();

            BusEntity.UsUserSearchKey					usUserSearchKey = new BusEntity.UsUserSearchKey();								//用户查询条件
            // Fixed search key: type 7, first page, ten rows; the total count written to
            // TotalCount is not displayed.
            usUserSearchKey.TypeID	= 7;
            usUserSearchKey.PageIndex = 1;
            usUserSearchKey.PageSize = 10;
			long TotalCount	= 0;               
			DataGrid2.DataSource = BusFacade.User_MstFac.GetUser_MstList(usUserSearchKey, out TotalCount);
			DataGrid2.DataBind();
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

        private void dgUsertop20_PreRender(object sender, System.EventArgs e)
        {
            int j = 1;
            foreach (DataGridItem i in this.dgUsertop20.Items)
            {
         
                // Rank follows display order, starting at 1. For example, the third row of a grid
                // sorted by count descending shows "↑3", replacing whatever the first cell held.
                i.Cells[0].Text = "↑" + j.ToString();
                j++;

            }
        }

        private void dgaskcount_PreRender(object sender, System.EventArgs e)
        {
            int j = 1;
            foreach (DataGridItem i in this.dgaskcount.Items)
            {

                i.Cells[0].Text = "↑" + j.ToString();
                j++;

            }
        }

        private void dgansweruser_PreRender(object sender, System.EventArgs e)
        {
            int j = 1;
            foreach (DataGridItem i in this.dgansweruser.Items)
            {

                i.Cells[0].Text = "↑" + j.ToString();
                j++;

            }
        }
	}
}
