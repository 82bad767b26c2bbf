/*
 * Admin page that lists user types together with the rights that can be granted to them. On the
 * first request only, it binds the rights grid (DataGrid1) and the user-type grid (DataGrid2).
 * Adding a type joins the codes of the ticked rights into a comma-terminated string and inserts a
 * new type under a generated ID. Deleting looks up the type from the row's first cell. Both
 * actions then redirect to the same URL, so the grids rebind on a fresh GET. PreRender handlers
 * add client-side select-all, row highlighting and a delete confirmation.
 */
using System;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ObraLio.ObraLioUI.admin
{
	public class UserTypeMng : UIBase
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		/// <summary>
		/// When the base-class access check fails, the script written depends on whether the user
		/// is logged in at all, and Response.End stops the page so nothing is bound. Grids are
		/// bound only on the first GET; on postbacks view state restores the rows and the posted
		/// checkbox states that Button1_Click reads.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查后台访问权限
			if (!checkbackwardLogin("9"))
			{
				Session["errmsg"] = "对不起.您没有该权限";
				if(!checkLogin())
					Response.Write ("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write ("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
				return ;
			}
		
			if(!this.IsPostBack)
			{
				this.bindRight();
				this.bindUserType();
			}
		}
	
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches every handler, Page_Load included, during Init, which is
		/// before Load is raised.
		/// </summary>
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
			this.DataGrid2.PreRender += new System.EventHandler(this.DataGrid2_PreRender);
			this.DataGrid2.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_DeleteCommand);
			this.DataGrid1.PreRender += new System.EventHandler(this.Datagrid1_PreRender);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The loop runs Items.Count times over the grid's inner table rows, where index 0 is the
		/// header, so the header branch runs on the first pass.
		/// </summary>
		private void Datagrid1_PreRender(object sender, System.EventArgs e)
		{
			for(int i = 0; i <DataGrid1.Items.Count; i++)
			{
				// Controls[0] is the grid's rendered table, and its Controls include the header
				// row ahead of the data items.
				DataGridItem dgItem = (DataGridItem)DataGrid1.Controls[0].Controls[i];
				if(dgItem.ItemType == ListItemType.Header)
				{
					dgItem.Cells[0].Attributes.Add("width","30");
					dgItem.Cells[2].Attributes.Add("width","150");
					CheckBox cb=(CheckBox)dgItem.FindControl("chkAll");
					StringBuilder js = new System.Text.StringBuilder(
						"<script language='javascript'> \n"
						);
					js.Append("    function checkStatus() { \n");
					js.Append("        var bAll = true; \n");
					js.Append("        bAll = document.all('" + cb.ClientID + "').checked; \n");
					for(int j = 0; j < DataGrid1.Items.Count; j++)
					{
						// Client-side rows[0] is the header, so item j is rows[j+1]; with 3 items
						// the script touches rows 1 to 3.
						int i1=j+1;
						js.Append("if(bAll){document.getElementById('DataGrid1').rows["+i1.ToString()+"].style.backgroundColor='#ffffff'; }\n");
						js.Append("else{document.getElementById('DataGrid1').rows["+i1.ToString()+"].style.backgroundColor=''; }\n");
						js.Append("        document.all('" + ((CheckBox)DataGrid1.Items[j].Cells[0].FindControl("chkSel")).ClientID + "').checked = bAll; \n");
				
					}
					js.Append("    } \n");
					js.Append("</script> \n");
					// The script block is registered once per page under the key checkStatus, and
					// the header checkbox's onclick calls it.
					if(!this.Page.IsClientScriptBlockRegistered("checkStatus"))
						this.Page.RegisterClientScriptBlock("checkStatus",js.ToString());
					cb.Attributes.Add("onclick","checkStatus()");
				}
				DataGrid1.Items[i].Cells[2].Attributes.Add("align","left");
				DataGrid1.Items[i].Attributes.Add("OnMouseOver","this.style.backgroundColor='#ffffff';");
				// On mouse-out the highlight is kept while the row's first checkbox is ticked,
				// matching what checkStatus sets.
				DataGrid1.Items[i].Attributes.Add("OnMouseOut","if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
			}
		}

		/// <summary>
		/// 绑定用户所拥有的权限
		/// </summary>
		private void bindRight()
		{
			DataGrid1.DataSource=ObraLio.BusFacade.SystemConfigFac.GetSystemModel();
			DataGrid1.DataBind();
		}
		/// <summary>
		/// 绑定所有分类
		/// </summary>
		private void bindUserType()
		{
			DataGrid2.DataSource=ObraLio.BusFacade.User_TypeFac.GetUser_TypeList();
			DataGrid2.DataBind();
			// Hidden1 gets one more than the numeric first cell of the last listed type; for
			// example, a last ID of 5 gives "6".
			Hidden1.Value=Convert.ToString(Int32.Parse(DataGrid2.Items[DataGrid2.Items.Count-1].Cells[0].Text)+1);
		}

		/// <summary>
		/// Rights are collected from the second cell of each ticked row, each followed by a comma,
		/// so rows 3 and 7 give "3,7,".
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			string right="";
			foreach (DataGridItem di in DataGrid1.Items)
			{
				CheckBox cb=(CheckBox)di.Cells[0].FindControl("chkSel");
				if(cb.Checked)
					right=right+di.Cells[1].Text+",";
			}
			ObraLio.BusEntity.User_Type obj=new ObraLio.BusEntity.User_Type();
            obj.Type_ID=ObraLio.Common.Common.createNormalID("User_Type","Type_ID").ToString();
              
			obj.TypeName=TextBox1.Text;
			obj.UserRight=right;
			ObraLio.BusRule.User_TypeRul.InsertUser_TypeEntity(obj);
			// Redirecting to the page's own URL rebinds both grids on a GET, and a browser refresh
			// does not repost the insert.
			Response.Redirect(Request.Url.ToString());
		}

		/// <summary>
		/// The entity is reloaded from the ID in the first cell before it is passed to the delete
		/// rule.
		/// </summary>
		private void DataGrid2_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ObraLio.BusEntity.User_Type obj=ObraLio.BusFacade.User_TypeFac.GetUser_Type(e.Item.Cells[0].Text);
			ObraLio.BusRule.User_TypeRul.DeleteUser_TypeEntity(obj);
			Response.Redirect(Request.Url.ToString());
		}

		private void DataGrid2_PreRender(object sender, System.EventArgs e)
		{
			foreach (DataGridItem dgi in DataGrid2.Items)
			{
				// The delete link is the first control in cell 2; if confirm returns false, the
				// postback is cancelled.
				LinkButton lb=(LinkButton)dgi.Cells[2].Controls[0];
				lb.Attributes["onclick"] = "return confirm('确定删除此项?将无法恢复');";
			}
        
		}
	
	}
}
