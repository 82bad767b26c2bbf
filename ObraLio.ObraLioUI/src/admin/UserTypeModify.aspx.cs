/*
 * Admin page that edits one user type, chosen by the typeid query string. On the first request, a
 * missing or empty typeid, or a failed lookup, sends the user back to UserTypeMng.aspx. Otherwise
 * the ID is kept in Hidden1 and the rights grid is bound. On every request Page_Load reloads the
 * entity into userType from Hidden1. DataGrid1_PreRender then ticks the rights listed in its
 * UserRight string. Saving rebuilds that string from the ticked rows and updates the entity;
 * Button2 only returns to the list.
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
	public class UserTypeModify : UIBase
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
	
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.Button Button2;
		protected static ObraLio.BusEntity.User_Type obj=null;
		/// <summary>
		/// Filled per request in Page_Load. It stays null if no lookup took place, and PreRender
		/// skips its work in that case.
		/// </summary>
		private ObraLio.BusEntity.User_Type userType=null;
	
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
				// Response.Redirect with a single argument ends the response, so nothing below
				// runs for a missing typeid.
				if(Request.QueryString["typeid"]==null || Request.QueryString["typeid"]==""){Response.Redirect("UserTypeMng.aspx");}
				// Postbacks read the type ID from this hidden field, not from the query string.
				Hidden1.Value=Request.QueryString["typeid"];
				// Any exception, including a null result making TypeName throw, returns the user
				// to the list page.
				try
				{
					userType=ObraLio.BusFacade.User_TypeFac.GetUser_Type(Hidden1.Value);
					TextBox1.Text=userType.TypeName;
					bindRight();
				}
				catch
				{Response.Redirect("UserTypeMng.aspx");}
			}
			else
			{
				try
				{
					userType=ObraLio.BusFacade.User_TypeFac.GetUser_Type(Hidden1.Value);
				}
				catch
				{Response.Redirect("UserTypeMng.aspx");}
			}
		}
	
		private void bindRight()
		{
			DataGrid1.DataSource=ObraLio.BusFacade.SystemConfigFac.GetSystemModel();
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
			this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	
		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			// Nothing is ticked or scripted when no entity was loaded for this request.
			if(userType==null)
				return;
			string right=userType.UserRight;
			// A stored value such as "3,7," splits into "3", "7" and a trailing empty entry, which
			// only matches a row whose cell 1 is empty.
			string[] rights=right.Split(',');
			foreach (DataGridItem DI in DataGrid1.Items)
			{
				for(int i=0;i<rights.Length;i++)
				{
					// Matching compares the exact text of cell 1, so the stored codes must have
					// the same format as the grid shows.
					if(DI.Cells[1].Text==rights[i])
					{
						((CheckBox)(DI.Cells[0].FindControl("chkSel"))).Checked=true;
					}
				}
			}
			// Setting Checked only to true keeps any boxes the user ticked on a postback;
			// PreRender runs after Button1_Click, so it sees the rights just saved.
			for(int i = 0; i <DataGrid1.Items.Count; i++)
			{
				// Index 0 of the grid's inner table is the header row, so the header branch runs
				// on the first pass.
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
						// Client-side rows[0] is the header, so item j maps to rows[j+1].
						int i1=j+1;
						js.Append("if(bAll){document.getElementById('DataGrid1').rows["+i1.ToString()+"].style.backgroundColor='#ffffff'; }\n");
						js.Append("else{document.getElementById('DataGrid1').rows["+i1.ToString()+"].style.backgroundColor=''; }\n");
						js.Append("        document.all('" + ((CheckBox)DataGrid1.Items[j].Cells[0].FindControl("chkSel")).ClientID + "').checked = bAll; \n");
				
					}
					js.Append("    } \n");
					js.Append("</script> \n");
					if(!this.Page.IsClientScriptBlockRegistered("checkStatus"))
						this.Page.RegisterClientScriptBlock("checkStatus",js.ToString());
					cb.Attributes.Add("onclick","checkStatus()");
				}
				DataGrid1.Items[i].Cells[2].Attributes.Add("align","left");
				DataGrid1.Items[i].Attributes.Add("OnMouseOver","this.style.backgroundColor='#ffffff';");
				DataGrid1.Items[i].Attributes.Add("OnMouseOut","if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("UserTypeMng.aspx");
		}

		/// <summary>
		/// Relies on userType having been reloaded by Page_Load earlier in this same postback.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			userType.TypeName=TextBox1.Text;
			string right="";
			foreach (DataGridItem di in DataGrid1.Items)
			{
				CheckBox cb=(CheckBox)di.Cells[0].FindControl("chkSel");
				if(cb.Checked)
					right=right+di.Cells[1].Text+",";
			}
			userType.UserRight=right;
			// The rule returns a success flag, and either outcome shows an alert and then
			// navigates back to UserTypeMng.aspx.
			if(ObraLio.BusRule.User_TypeRul.UpdateUser_TypeEntity(userType))
				Response.Write("<script>alert('修改成功');window.location='UserTypeMng.aspx';</script>");
			else
				Response.Write("<script>alert('修改失败');window.location='UserTypeMng.aspx';</script>");
		}
	}
}
