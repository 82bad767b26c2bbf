/*
 * Admin page that lists site templates and lets an administrator mark one in use, delete one, or
 * add and edit them, allowed only when checkbackwardLogin("21") passes. binddata reloads the whole
 * list from ObraLio.BusFacade.SystemTemplate into a DataGrid paged by AspNetPager1. Each grid
 * command and each save calls binddata again, so the grid reflects the change. Grid rows and the
 * form are tied by the template name: Select copies a row into the text boxes, and Button1 inserts
 * or updates a template by that name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using System.Data.SqlClient;
namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// SystemTemplate 配置文件
	/// </summary>
	public class SystemTemplate : UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtTname;
		protected System.Web.UI.WebControls.TextBox txtVname;
		protected System.Web.UI.WebControls.TextBox txtDesc;
		protected System.Web.UI.WebControls.Label msg;

        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!checkbackwardLogin("21"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                Response.End();
            }
            else
            {
                if (!IsPostBack)
                {
                    this.binddata();
                }
            }
		}

		private void binddata()
		{
            DataTable dt=ObraLio.BusFacade.SystemTemplate.GetList();
			this.DataGrid1.DataSource=dt;
			this.DataGrid1.DataBind();
            // The pager's record count is the row count of the full list, taken again on every
            // rebind.
            this.AspNetPager1.RecordCount = dt.Rows.Count;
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
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
            this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
        }
		#endregion
        private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The page index is set before binddata because DataBind renders the rows for the
            // current index.
            this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
            binddata();
        }
        protected string getState(object obj)
        {
            // Called from the grid markup with a bound value. A boolean true prints as "True", so
            // only that value gets the red mark, and anything else prints nothing.
            if (obj.ToString() == "True")
                return "<font color='red'>是</font>";
            else
                return "";
        }
		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Use":
					// Cells[0] holds the row's key, the same kind of value Button1_Click passes
					// from txtTname to GetEntity.
					ObraLio.BusEntity.SystemTemplate  sp =ObraLio.BusFacade.SystemTemplate.GetEntity(e.Item.Cells[0].Text);
					ObraLio.BusRule.SystemTemplate.SetInUse (sp);
					binddata();
					break;
				case "Delete":
					ObraLio.BusEntity.SystemTemplate sp2=ObraLio.BusFacade.SystemTemplate.GetEntity(e.Item.Cells[0].Text );
					// A template marked in use is not deleted; an alert is registered as a client
					// script instead.
					if(!sp2.InUse)
					{
						ObraLio.BusRule.SystemTemplate.DeleteEntity (sp2 );
						binddata();
					}
					else
                        Page.RegisterClientScriptBlock("error", "<script>alert('当前模板使用中')</script>");
					break;
				case "Select":
					ObraLio.BusEntity.SystemTemplate sp3=ObraLio.BusFacade.SystemTemplate.GetEntity(e.Item.Cells[0].Text );
					txtDesc.Text =sp3.TemplateDescription ;
					txtTname.Text =sp3.TemplateName ;
					txtVname.Text =sp3.TemplateViewName ;
					break;
				default:
					break;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			if (this.txtTname .Text.Trim ()=="")msg.Text ="模板目录不能为空";
			else if(this.txtVname .Text .Trim ()=="")msg.Text="模板名称不能为空";
			else
			{
				ObraLio.BusEntity.SystemTemplate p1=ObraLio.BusFacade.SystemTemplate.GetEntity(this.txtTname .Text.Trim ());
				// IsEmpty on the returned entity means no template has this name, so a new one is
				// inserted. Otherwise the existing one is updated, and its TemplateName is kept
				// because it is the lookup key.
				if(p1.IsEmpty)
				{
					p1=new ObraLio.BusEntity.SystemTemplate ();
					p1.IsEmpty =false;
					p1.TemplateViewName  =this.txtVname.Text .Trim ();
					p1.TemplateName =this.txtTname .Text.Trim ();
					p1.TemplateDescription =this.txtDesc .Text .Trim ();
					if(ObraLio.BusRule.SystemTemplate.InsertEntity(p1))
					{
						msg.Text="添加成功";
						binddata();
					}
					else
					{
						msg.Text="添加失败";
					}
				}else
				{
					p1.TemplateViewName  =this.txtVname.Text .Trim ();
					p1.TemplateDescription =this.txtDesc .Text .Trim ();
					if(ObraLio.BusRule.SystemTemplate.UpdateEntity (p1))
					{
						msg.Text ="修改成功";
						binddata();

					}
					else
					{
						msg.Text="修改失败";
					}

				}

			}
		}

	}
}
