/*
 * Admin page that manages title categories (DataGrid1) and the titles inside a selected category
 * (DataGrid2). Categories are bound on the first request. The Select command binds that category's
 * titles and records its ID in Hidden1, which every later title add, edit, delete or cancel uses
 * to rebind. Edit mode in both grids works by setting EditItemIndex and rebinding. Each new title
 * takes its lower bound from TextBox2, which PreRender fills from the last listed title, so the
 * ranges follow on from one another.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



namespace ObraLio.ObraLioUI.admin
{
	public class userTitleMng : UIBase
	{
		protected TextBox TextBox1;
		protected Button Button1;
		protected TextBox TextBox2;
		protected TextBox TextBox3;
		protected Button Button2;
		protected RangeValidator RangeValidator1;
		protected HtmlInputHidden Hidden1;
		protected DataGrid DataGrid2;
		protected Label Label1;
		protected TextBox TextBox4;
		protected Label msg;
		protected Label msg2;
		protected DataGrid DataGrid1;
	
	#region Web 窗体设计器生成的代码

		/// <summary>
		/// A failed access check writes a login or permission script and ends the response.
		/// Categories are bound only on the first GET, and postbacks keep them through view state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//检查后台访问权限
			if (!checkbackwardLogin("8"))
			{
				Session["errmsg"] = "对不起.您没有该权限";
				if(!checkLogin())
				Response.Write ("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
				Response.Write ("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
				return ;
			}
		
			if (!this.IsPostBack)
				bindtitleClass();
		
		}
		private void bindtitleClass()
		{
			DataGrid1.DataSource=ObraLio.BusFacade.UserTitleTypeFac.GetUserTitleTypeList();
			DataGrid1.DataBind();
		}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.DataGrid1.PreRender += new System.EventHandler(DataGrid1_PreRender);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.DataGrid2.PreRender += new System.EventHandler(DataGrid2_PreRender);
			this.DataGrid2.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_EditCommand);
			this.DataGrid2.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_UpdateCommand);
			this.DataGrid2.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_CancelCommand);
			this.DataGrid2.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Setting EditItemIndex takes effect only after rebinding, which renders that row with
		/// text boxes.
		/// </summary>
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=  e.Item.ItemIndex ;
			this.bindtitleClass();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Only a blank or whitespace name is rejected; the name is stored untrimmed.
			if(TextBox1.Text.Trim()=="")
			{
				msg2.Text="头衔类别名称不能为空";
				return;
			}
			ObraLio.BusEntity.UserTitleType obj=new ObraLio.BusEntity.UserTitleType();
			obj.UserTitleName=TextBox1.Text;
			if(
				ObraLio.BusRule.UserTitleTypeRul.InsertUserTitleTypeEntity(obj)
			)
				this.bindtitleClass();
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('添加出错')</script>");
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ObraLio.BusEntity.UserTitleType obj=new ObraLio.BusEntity.UserTitleType();
			// The first cell holds the numeric category ID; Int32.Parse throws if it is not a
			// number.
			obj.UserTitleID=Int32.Parse(e.Item.Cells[0].Text);
			if(
				ObraLio.BusRule.UserTitleTypeRul.DeleteUserTitleTypeEntity(obj)
				)
				this.bindtitleClass();
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('删除出错')</script>");
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			this.bindtitleClass();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ObraLio.BusEntity.UserTitleType obj=new ObraLio.BusEntity.UserTitleType();
			obj.UserTitleID=Int32.Parse(e.Item.Cells[0].Text);
			// In edit mode the grid puts a generated TextBox as the first control of cell 1.
			obj.UserTitleName=((TextBox)e.Item.Cells[1].Controls[0]).Text;
			if(ObraLio.BusRule.UserTitleTypeRul.UpdateUserTitleTypeEntity(obj))
			{
				DataGrid1.EditItemIndex=-1;
				bindtitleClass();
			}
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('修改出错')</script>");
		}

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			foreach (DataGridItem dgi in DataGrid1.Items)
			{
				// The link in cell 3 gets a confirm dialog, and returning false cancels the
				// postback.
				LinkButton lb=(LinkButton)dgi.Cells[3].Controls[0];
				lb.Attributes["onclick"] = "return confirm('删除将无法恢复.确定删除?');";
			}
		}

		/// <summary>
		/// ItemCommand fires for every row command, but only Select is handled here; Edit, Update,
		/// Cancel and Delete have their own handlers.
		/// </summary>
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if (e.CommandName=="Select")
			{
				this.bindList(Int32.Parse(e.Item.Cells[0].Text));
			}
		}

		private void bindList(int TypeID)
		{
			DataGrid2.DataSource=ObraLio.BusFacade.UserTitleListFac.GetUserTitleListbyType(TypeID);
			DataGrid2.DataBind();
			// Stores the selected category so that later title postbacks know which list to
			// rebind.
			Hidden1.Value=TypeID.ToString();
			Label1.Text=((ObraLio.DataEntity.UserTitleType)ObraLio.BusFacade.UserTitleTypeFac.GetUserTitleType(TypeID)).UserTitleName;
		}

		private void DataGrid2_PreRender(object sender, System.EventArgs e)
		{
			// The loop stops before the last item, so with 4 titles rows 0 to 2 have their cell 5
			// link disabled and only the last row's link stays enabled.
			for(int i=0;i<DataGrid2.Items.Count-1;i++)
			{
				((LinkButton)DataGrid2.Items[i].Cells[5].Controls[0]).Enabled=false;
			}
			// The lower bound defaults to 0 when the category has no titles; otherwise it is the
			// last row's cell 2, so a last value of 100 makes the next title start at 100.
			TextBox2.Text="0";
			if(DataGrid2.Items.Count>=1)
				TextBox2.Text=(DataGrid2.Items[DataGrid2.Items.Count-1].Cells[2].Text);
		}

		/// <summary>
		/// The checks run in order: a category must be chosen, then an upper bound and a name must
		/// be present. The lower bound must be strictly below the upper bound: 100 and 100 are
		/// rejected, while 100 and 150 are accepted.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(Hidden1.Value=="")
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('没有选择类别');</script>");
				return;
			}
			ObraLio.BusEntity.UserTitleList obj=new ObraLio.BusEntity.UserTitleList();
			if(TextBox3.Text.Trim()=="")
			{
				msg.Text="数字下限不能为空";
				return;
			}
			if(TextBox4.Text.Trim()=="")
			{
				msg.Text="头衔名称不能为空";
				return;
			}
			// Int32.Parse throws on non-numeric input; the bound values come from TextBox3 (upper)
			// and the PreRender-filled TextBox2 (lower).
			obj.UpLeavl=Int32.Parse(TextBox3.Text);
			obj.DownLeavl=Int32.Parse(TextBox2.Text);
			obj.TitleName=TextBox4.Text;
			obj.TitleType=Int32.Parse(Hidden1.Value);
			if(obj.DownLeavl>=obj.UpLeavl)
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('下限数值不能高于上限数值');</script>");
				return;
			}
			if(ObraLio.BusRule.UserTitleListRul.InsertUserTitleListEntity(obj))
				this.bindList(Int32.Parse(Hidden1.Value));
			else
				this.Page.RegisterClientScriptBlock ("error","<script>alert('添加出错');</script>");
		}

		private void DataGrid2_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ObraLio.BusEntity.UserTitleList obj=new ObraLio.BusEntity.UserTitleList();
			obj.RowID=Int32.Parse(e.Item.Cells[0].Text);
			if(ObraLio.BusRule.UserTitleListRul.DeleteUserTitleListEntity(obj))
				this.bindList(Int32.Parse(Hidden1.Value));
			else
				this.Page.RegisterClientScriptBlock ("error","<script>alert('删除出错');</script>");
		}

		private void DataGrid2_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid2.EditItemIndex=e.Item.ItemIndex;
			this.bindList(Int32.Parse(Hidden1.Value));
		}

		private void DataGrid2_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid2.EditItemIndex=-1;
			this.bindList(Int32.Parse(Hidden1.Value));
		}

		private void DataGrid2_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The existing title is loaded first, so only TitleName changes and its bounds and
			// category stay as stored.
			ObraLio.BusEntity.UserTitleList obj=ObraLio.BusFacade.UserTitleListFac.GetUserTitleList(Int32.Parse(e.Item.Cells[0].Text));
			obj.TitleName=((TextBox)e.Item.Cells[3].Controls[0]).Text;

			if(ObraLio.BusRule.UserTitleListRul.UpdateUserTitleListEntity(obj))
			{
				DataGrid2.EditItemIndex=-1;
				bindList(Int32.Parse(Hidden1.Value));
			}
			else
				this.Page.RegisterClientScriptBlock("error","<script>alert('修改出错')</script>");
		}
	
	}
}
