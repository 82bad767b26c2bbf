/*
 * Shows and deletes the logged-in user's favorites in a paged DataGrid. Page_Load transfers each
 * request, with its form data, to the template page. binddata queries UserFavFac by the user's
 * RowID and is called again after a page change or a delete so the grid reflects the new state.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.DataEntity;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.ObraLioUI
{
	public class UserFav : UIBase
	{		
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Server.Transfer("template/default/UserFav.aspx",true);
		}

		private void binddata()
		{
			// The list is keyed by the RowID of the user found through LoginUserName(). The
			// DataGrid does its own paging over the returned list.
			DataGrid1.DataSource	=	UserFavFac.GetList(User_MstFac.GetUser_Mst(this.LoginUserName()).RowID);
			DataGrid1.DataBind();
            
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

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
            binddata();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ObraLio.BusEntity.UserFav			userfavorite;
			// The favorite's id is read from the first cell's text; int.Parse throws if that cell
			// is not numeric. The entity is fetched first because DeleteEntity takes the entity,
			// not the id.
			userfavorite	=	ObraLio.BusFacade.UserFavFac.GetEntity(int.Parse(e.Item.Cells[0].Text));
			ObraLio.BusRule.UserFavRul.DeleteEntity(userfavorite);
			binddata();
		}
	}
}
