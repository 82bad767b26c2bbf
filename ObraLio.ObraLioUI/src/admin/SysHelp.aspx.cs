/*
 * Admin page for editing the help text held in SystemConfig.SysHelp with a rich-text editor, open
 * only when checkbackwardLogin("10") passes. The first load copies the stored text into the
 * editor. Button1 saves it and reloads the page, and Button2 drops unsaved edits by redirecting to
 * the same URL.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using FreeTextBoxControls;
using System.Data.SqlClient;
namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// SysHelp 使用帮助管理
	/// </summary>
	public class SysHelp : UIBase
	{
 
		protected System.Web.UI.WebControls.Button Button1;
		protected FreeTextBoxControls.FreeTextBox Summary;
		protected System.Web.UI.WebControls.Button Button2;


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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!checkbackwardLogin("10"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                // Ending the response keeps the editor from loading or saving anything for a
                // denied user.
                Response.End();
            }
            else
            {
                if (!IsPostBack)
                {
                    ObraLio.BusEntity.SystemConfig sc = new ObraLio.BusEntity.SystemConfig();
                    // Filled only on the first GET, so a postback keeps the text the user typed
                    // instead of overwriting it with the stored copy.
                    Summary.Text = sc.SysHelp;
                }
            }
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect(Request.Url.ToString());
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			ObraLio.BusEntity.SystemConfig sc=new ObraLio.BusEntity.SystemConfig();
			sc.SysHelp =Summary.Text;
			try
			{
				SysconfigRul.UpdateSysconfigEntity(sc);
				// The alert script also navigates to the current URL, so the page loads fresh and
				// shows the text as now stored.
				this.Response.Write("<script>alert('修改成功');window.location='"+Request.Url.ToString()+"';</script>");
			}
			catch
			{
				this.Response.Write("<script>alert('更新出错');</script>");
			}
		}
	}
}
