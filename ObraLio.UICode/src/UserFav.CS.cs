/*
 * Shows the logged-in user's saved favourites in a paged DataGrid with a delete command. Every
 * load checks the login first, and both paging and deletion rebind from the database.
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
	
	public class UserFav : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.checkLogin())
			{
				Response.Write("<script>alert('您还没有登陆.请先登陆');window.location='login.aspx'</script>");
				Response.End();
			}
			else
			{
				if (!IsPostBack)
					binddata();
			}
		}

		private void binddata()
		{
			// The list is fetched by the user's RowID, which is looked up from the login name on
			// each bind.
			this.DataGrid1.DataSource=UserFavFac.GetList(User_MstFac.GetUser_Mst(LoginUserName()).RowID);
			this.DataGrid1.DataBind();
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
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
		    this.DataGrid1.CurrentPageIndex=e.NewPageIndex;
			binddata();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			BusEntity.UserFav uf=UserFavFac.GetEntity(int.Parse(e.Item.Cells[0].Text));
			UserFavRul.DeleteEntity(uf);
			// If the deleted row was the only one on a later page, the index steps back by one,
			// for example from 2 to 1, so the grid is not bound to a page that no longer exists.
			if (this.DataGrid1.Items.Count==1 && this.DataGrid1.CurrentPageIndex>0)
				this.DataGrid1.CurrentPageIndex--;
			this.binddata();
		}
	}
}
