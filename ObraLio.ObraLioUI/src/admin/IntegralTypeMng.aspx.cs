/*
 * Manages integral types for administrators with permission "7": a DataGrid lists them and a
 * single form handles both adding and editing. Button1 inserts a new type. The grid's edit command
 * copies a row into the form, stores its RowID in Hidden1 and swaps Button1 for Button2, which
 * then updates that row. The grid's delete command removes a row after a client-side confirm that
 * PreRender attaches. Successful writes register a script that reloads the page; that load is not
 * a postback, so the grid is bound again. Button3 redirects to the same URL to leave edit mode.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;

	/// <summary>
	/// IntegralTypeMng 的摘要说明。
	/// </summary>
	public class IntegralTypeMng : ObraLio.ObraLioUI.UIBase
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.TextBox Textbox3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;

		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!checkbackwardLogin("7"))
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
				// The grid is bound only on the first load; on postbacks its rows are restored
				// from view state, which is what lets the edit and delete handlers read Cells[0].
				if(!IsPostBack)
				{
					DataGrid1.DataSource=IntegralTypeFac.GetIntegralTypeList(); 
					DataGrid1.DataBind();
				
				}
			}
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
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect(Request.Url.ToString());
		}
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			// Cell 0 must hold the row id as an integer; int.Parse throws otherwise, and this
			// handler has no catch.
			IntegralType inttypeentity=IntegralTypeFac.GetIntegralType(int.Parse(e.Item.Cells[0].Text));
			Hidden1.Value=inttypeentity.RowID.ToString();
			TextBox1.Text=inttypeentity.IntTypeName;
			Textbox2.Text=inttypeentity.IntNum.ToString();
			Textbox3.Text=inttypeentity.BaseRemark;
			// Hiding Button1 and showing Button2 switches the shared form from add mode to update
			// mode.
			Button1.Visible=false;
			Button2.Visible=true;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			IntegralType inttypeentity=new IntegralType();
			try
			{
				// Hidden1 carries the RowID set by DataGrid1_EditCommand; a parse failure here or
				// in Textbox2 lands in the catch.
				inttypeentity.RowID=int.Parse(Hidden1.Value);
				inttypeentity.BaseRemark=Textbox3.Text;
				inttypeentity.IntTypeName=TextBox1.Text;
				inttypeentity.IntNum=int.Parse(Textbox2.Text);
				IntegralTypeRul.UpdateIntegralTypeEntity(inttypeentity);
				this.Page.RegisterClientScriptBlock("ok","<script>alert('修改成功');window.location =window.location;</script>");
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('修改出错');</script>");
				// The error path keeps update mode so the edited values can be submitted again.
				Button1.Visible=false;
				Button2.Visible=true;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			IntegralType inttypeentity=new IntegralType();
			try
			{
				inttypeentity.BaseRemark=Textbox3.Text;
				inttypeentity.IntTypeName=TextBox1.Text;
				inttypeentity.IntNum=int.Parse(Textbox2.Text);
				// RowID is not set for an insert; any exception, such as a non-numeric Textbox2,
				// shows the add error and keeps add mode.
				IntegralTypeRul.InsertIntegralTypeEntity(inttypeentity);
				this.Page.RegisterClientScriptBlock("ok","<script>alert('添加成功');window.location =window.location;</script>");
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('添加出错');</script>");
				Button1.Visible=true;
				Button2.Visible=false;
			}
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			try
			{
				// The entity is fetched by the id in cell 0 and passed whole to the delete rule.
				IntegralType inttypeentity=IntegralTypeFac.GetIntegralType(int.Parse(e.Item.Cells[0].Text));
				IntegralTypeRul.DeleteIntegralTypeEntity(inttypeentity);
				this.Page.RegisterClientScriptBlock("ok","<script>window.location =window.location;</script>");
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('添加出错');</script>");
			}
		}

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			foreach(DataGridItem dgi in DataGrid1.Items)
			{
				((LinkButton)dgi.Cells[4].Controls[0]).Attributes["onclick"]="return confirm('确定删除"+dgi.Cells[1].Text+"')";
			}
		}

	}
}
