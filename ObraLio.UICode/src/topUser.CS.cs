/*
 * Fills up to four user ranking grids on the first request: top users, users with the most
 * questions, users with the most answers, and a ten-row list from a search key. Each grid is used
 * only if it exists, so the same class serves markup that declares any subset of them. PreRender
 * handlers on three of the grids then overwrite each row's first cell with a rank label.
 */
namespace ObraLio.UICode
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.Common;
	
	public class topUser : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.DataGrid dgUsertop20;
		protected System.Web.UI.WebControls.DataGrid dgaskcount;
		protected System.Web.UI.WebControls.DataGrid dgansweruser;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
				binddata();
		}

		private void binddata()
		{
			if (this.dgUsertop20!=null)
			{
				this.dgUsertop20.DataSource=User_MstFac.gettopUser(20);
				this.dgUsertop20.DataBind();
			}

			if (this.dgaskcount!=null)
			{
				// Counts questions per user; ObraLioContent.username holds the user's rowid, hence
				// the join on a.rowid.
				this.dgaskcount.DataSource=commFac.GetCommonSQL("select top 20  a.username,a.rowid ,count(1) as askcount from ObraLioContent b inner join user_mst a on  a.rowid=b.username group by a.username ,a.rowid order by askcount desc");
				this.dgaskcount.DataBind();
			}

			if (this.dgansweruser!=null)
			{
				// This has the same shape as the question count above, but it counts answers,
				// joining answeruser to the user's rowid.
				this.dgansweruser.DataSource=commFac.GetCommonSQL("select top 20  a.username,a.rowid ,count(1) as answercount from ObraLioAnswer b inner join user_mst a on  a.rowid=b.answeruser group by a.username ,a.rowid order by answercount desc");
				this.dgansweruser.DataBind();
			}

			if (this.DataGrid2!=null)
			{
				// The key asks for page 1 with 10 rows, so only the first ten matching users are
				// bound.
				UsUserSearchKey key=new UsUserSearchKey();
				key.TypeID=7;
				key.PageIndex=1;
				key.PageSize=10;
				long RecordCount=0;
				this.DataGrid2.DataSource=User_MstFac.GetUser_MstList(key,out RecordCount);
				this.DataGrid2.DataBind();
			}
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
			if (this.dgUsertop20!=null) this.dgUsertop20.PreRender += new System.EventHandler(this.dgUsertop20_PreRender);
			if (this.dgaskcount!=null) this.dgaskcount.PreRender += new System.EventHandler(this.dgaskcount_PreRender);
			if (this.dgansweruser!=null) this.dgansweruser.PreRender += new System.EventHandler(this.dgansweruser_PreRender);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region dgUsertop20处理
		/// <summary>
		/// This runs on every request after binding and numbers rows in display order, so the first
		/// row reads ↑1, the second ↑2, and so on. The rank therefore follows the query's sort
		/// order.
		/// </summary>
		private void dgUsertop20_PreRender(object sender, System.EventArgs e)
		{
			int i=1;
			
			foreach(DataGridItem ditem in this.dgUsertop20.Items)
			{
				ditem.Cells[0].Text="↑"+i.ToString();
				i=i+1;
			}
		}
		#endregion

		#region dgaskcount 处理
		private void dgaskcount_PreRender(object sender, System.EventArgs e)
		{
			int i=1;
			
			foreach(DataGridItem ditem in this.dgaskcount.Items)
			{
				ditem.Cells[0].Text="↑"+i.ToString();
				i=i+1;
			}

		}

		#endregion

		#region dgansweruser 处理
		private void dgansweruser_PreRender(object sender, System.EventArgs e)
		{
			int i=1;
			
			foreach(DataGridItem ditem in this.dgansweruser.Items)
			{
				ditem.Cells[0].Text="↑"+i.ToString();
				i=i+1;
			}
		}
		#endregion
	}
}
