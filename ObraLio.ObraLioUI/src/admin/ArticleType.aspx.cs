/*
 * Lets an admin list, add, rename and delete article types in a DataGrid with inline editing.
 * Page_Load first checks back-office permission, then binds the grid only on the first request.
 * The add button and each grid command either change EditItemIndex or call ArticleTypeRul, then
 * rebind through binddata, so the grid shows the facade's current list after each change.
 */
using System;
using System.Web;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.DataEntity;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio;
using ObraLio.Common;


namespace ObraLio.ObraLioUI.admin
{
	public class ArticleType : ObraLio.ObraLioUI.UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.TextBox txttypename;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label msg;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!checkbackwardLogin("20"))
			{
				// The message is stored in session under "errmsg" before the script sends the
				// browser elsewhere.
				Session["errmsg"]="对不起.您没有该权限";
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");  		
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>"); 
				// Ending the response here stops any grid data from rendering for a user who
				// failed the permission check.
				Response.End();
			}
			else
			{
				if(!IsPostBack)
					this.binddata();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid1.CancelCommand += new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 添加文章类型
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Only an exactly empty string is rejected, so a name made only of spaces still goes
			// to InsertEntity.
			if(this.txttypename.Text=="")
				this.msg.Text="标题不能为空";
			else
			{
				ObraLio.BusEntity.ArticleType ArtEnity=new ObraLio.BusEntity.ArticleType();
				ArtEnity.ArticleType=this.txttypename.Text;
				if(ObraLio.BusRule.ArticleTypeRul.InsertEntity(ArtEnity))
				{
					this.msg.Text="添加成功";
					// The grid is rebound only on success, so the new type appears; on failure the
					// grid stays as it was.
					this.binddata();
				}
				else
					this.msg.Text="添加失败";
			}
		}



		private void binddata()
		{
			this.DataGrid1.DataSource=ArticleTypeFac.GetList();
			this.DataGrid1.DataBind();
		}


		
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Setting EditItemIndex does not redraw the row by itself; the rebind renders that
			// row's cells as text boxes.
			this.DataGrid1.EditItemIndex=e.Item.ItemIndex;
			this.binddata();
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			this.DataGrid1.EditItemIndex=-1;
			this.binddata();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// In edit mode the first control of cell 1 is the TextBox. Cell 0 keeps the row ID as
			// plain text, which is parsed below.
			if(((TextBox)e.Item.Cells [1].Controls [0]).Text=="")
				this.msg.Text="标题不能为空";
			else
			{
				// The full entity is reloaded by ID, so only the type name changes before the
				// update.
				ObraLio.BusEntity.ArticleType ArtEntity=ArticleTypeFac.GetEntity(int.Parse(e.Item.Cells [0].Text));
				ArtEntity.ArticleType =((TextBox)e.Item.Cells [1].Controls [0]).Text;
				if(ObraLio.BusRule.ArticleTypeRul.UpdateEntity(ArtEntity))
				{
					this.msg.Text="修改成功";
					// Edit mode is left only after a successful update, so a failed update keeps
					// the row editable.
					this.DataGrid1.EditItemIndex=-1;
					this.binddata();
				}
				else
					this.msg.Text="修改失败";
			}
		}
        #endregion

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// On failure the message tells the user to delete the type's articles first.
			if(ObraLio.BusRule.ArticleTypeRul.DeleteEntity(ArticleTypeFac.GetEntity(int.Parse(e.Item.Cells [0].Text))))
			{
				this.msg.Text="删除成功";
				this.binddata();
			}
			else
				this.msg.Text="删除失败,请先删除栏目内文章";
		}
	}
}
