/*
 * Browses the category tree. "catid" selects the current category, falling back to "0" (the root)
 * when it is absent or empty, and the label shows a breadcrumb built from that category's parent
 * path. The grid lists its direct children, and at PreRender each row whose category has no
 * children of its own has HyperLink1 disabled, which costs one child query per row.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
namespace ObraLio.ObraLioUI.common
{
	public class CatalogSelect : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label CurentClass;
		protected string curid;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["catid"]==null||Request["catid"]=="")
			{
				curid="0";
				this.CurentClass.Text="系统根分类";
			}
			else
			{
				this.curid=Request["catid"];
				this.CurentClass.Text=this.getPath(ObraLio.BusRule.AskClassRulEntity.ParPath(ObraLio.BusFacade.AskClassFac.GetAskClass(int.Parse(curid))));
			}
			this.binddata();
		}
		/// <summary>
		/// Links from the root through each AskClass in list order, every entry ending with
		/// "-&gt;"; for [A(3), B(7)] this gives the root link, then A linking to catid=3, then B
		/// linking to catid=7.
		/// </summary>
		string getPath(ArrayList ary)
		{
			string path="";
			foreach(ObraLio.BusEntity.AskClass ac in ary)
			{
				path=path+"<a href =\"CatalogSelect.aspx?catid="+ac.RowID+"\">"+ac.ClassType+"</a>->";
			}
			return "<a href=\"CatalogSelect.aspx\">根分类</a>->"+path;
		}
	
		private void binddata()
		{
			// curid must be numeric; a non-numeric catid already throws at int.Parse in Page_Load.
			this.DataGrid1.DataSource=ObraLio.BusFacade.AskClassFac.GetAskClassbyParID(int.Parse(curid));
			this.DataGrid1.DataBind();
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
			this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
		}
		#endregion

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			foreach(DataGridItem item in DataGrid1.Items)
			{
				// Cell 0 holds the category id that is tested for children.
				if(ObraLio.BusFacade.AskClassFac.GetAskClassbyParID(int.Parse(item.Cells[0].Text)).Rows.Count<=0)
				{
					((HyperLink)item.FindControl("HyperLink1")).Enabled=false;
				}
			}
		}
	}
}
