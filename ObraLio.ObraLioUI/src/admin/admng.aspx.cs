/*
 * Admin list of advertisements guarded by an admin login with right "18". binddata fills DataGrid1
 * either with every ad or with those matching the dropdown value, and the paging, filter and
 * delete handlers all route through it. getAdtype and getclasstype turn stored numbers into
 * display text for the grid template.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;

namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for admng.
	/// </summary>
	public class admng : UIBase
	{
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;







		void Page_Load(object sender,System.EventArgs e)
		{
			if (!checkbackwardLogin("18"))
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
				binddata();
			}
			
		}
		private void binddata()
		{
				// An empty or blank value means no filter; any other value must parse as an
				// integer or int.Parse throws.
				if(DropDownList1.SelectedValue.Trim()=="")
				DataGrid1.DataSource=AdverFac.GetList();
				else 
				DataGrid1.DataSource =AdverFac.GetList(int.Parse(DropDownList1.SelectedValue));
				DataGrid1.DataBind();
			
		}

		protected string getAdtype(object obj)
		{
			// Types 1, 2 and 3 map to fixed labels; any other number yields an empty string, and
			// non-numeric input throws.
			switch(int.Parse(obj.ToString()))
			{
				case 1:
					return "首页广告";
				case 2:
					return "栏目广告";
				case 3:
					return "提问广告";
				default:
					return "";
			}
		}

		protected string getclasstype(object obj)
		{
			// ClassID 0, which adDetail stores for type 1 ads, shows as empty; other values are
			// looked up as ask classes.
			if(obj.ToString()!="0")
				return AskClassFac.GetAskClass(int.Parse(obj.ToString())).ClassType;
			else
				return "";
		}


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
			DataGrid1.CurrentPageIndex=0;//reset current page
			binddata();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The first cell of each row must hold the ad ID, which adDetail reads as id.
			Response.Redirect("adDetail.aspx?id="+e.Item.Cells[0].Text);
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("adDetail.aspx");
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			AdverRul.DeleteEntity(AdverFac.GetEntity(int.Parse(e.Item.Cells[0].Text)));
			// After a delete the grid returns to page 0, so it does not stay on a page that the
			// shorter list may no longer have.
			DataGrid1.CurrentPageIndex=0;//reset current page
			binddata();
		}
	}
}
