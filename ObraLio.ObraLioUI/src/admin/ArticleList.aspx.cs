/*
 * Admin list of articles with a type filter, paging, edit and delete. Access requires an admin
 * login with right "20". Every handler that changes the view ends by calling binddata, which reads
 * the filter from DropDownList1 and rebinds DataGrid1 at its current page index.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;


namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for ArticleList.
	/// </summary>
	public class ArticleList : UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!checkbackwardLogin("20"))
			{
				Session["errmsg"]="对不起.您没有该权限";
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
			}
			else
			{
				if(!IsPostBack)
				{
					initdata();
					binddata();
				}
			}
		}
		#region 初始化数据
		private void initdata()
		{
			 DropDownList1.DataSource=ArticleTypeFac.GetList();
			 DropDownList1.DataBind();
			 // The inserted item has the same text and value, and binddata compares against that
			 // text to mean no filter.
			 DropDownList1.Items.Insert(0,"所有类别");
		}
		#endregion
		#region 绑定列表数据
		private void binddata()
		{
			// Any other value is a type ID bound from ArticleTypeFac and is parsed as an integer.
			if(DropDownList1.SelectedValue=="所有类别")
				DataGrid1.DataSource=ArticleFac.GetList();
			else
				DataGrid1.DataSource=ArticleFac.GetList(int.Parse(DropDownList1.SelectedValue));
			DataGrid1.DataBind();
		}
		#endregion
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.DataGrid1.CurrentPageIndex=e.NewPageIndex;
			binddata();
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Starting from page 0 keeps the index within the page count of the newly filtered
			// list.
			DataGrid1.CurrentPageIndex=0;//resetpage
			binddata();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The first cell of each row must hold the article ID; it becomes the artid that
			// ArticleDetail loads.
			Response.Redirect("ArticleDetail.aspx?artid="+e.Item.Cells[0].Text);
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ArticleDetail.aspx");
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The article is loaded by ID and then passed to the delete rule; the grid keeps its
			// current page.
			ArticleRul.DeleteEntity(ArticleFac.GetEntity(int.Parse(e.Item.Cells[0].Text)));
			binddata();
		}
	}
}
