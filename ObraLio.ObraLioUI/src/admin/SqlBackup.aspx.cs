/*
 * Admin page that creates database backups and restores them from files kept in the site's
 * ~/sqlbackup/ folder, usable only when checkbackwardLogin("19") passes. On first load the
 * drop-down is filled with the backup file names. Button3 asks SQLBackUp for a new backup and
 * refreshes the list. Button4 restores the chosen file, rebuilding its full path from the same
 * folder.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

//数据库要求
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using System.IO;
using ObraLio.ObraLioUI.common;
namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// SqlBackup 
	/// </summary>
	public class SqlBackup : UIBase
	{
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button3;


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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Load += new System.EventHandler(this.Page_Load);
        }
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!checkbackwardLogin("19"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                // Response.End stops the request after the alert script, so no click handler runs
                // for a denied user.
                Response.End();
            }
            else
            {
                if (!IsPostBack)
                    initData();
            }
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			SQLBackUp sqlop=new SQLBackUp();
			if(sqlop.DbBackup())
			{
				this.msg.Text="备份成功,文件名:"+sqlop.path ;
				initData ();
			}
			else
				this.msg.Text="备份失败";
		}
		private void initData()
		{
			this.DropDownList1.Items.Clear();
			string[] files=System.IO.Directory.GetFiles(Server.MapPath("~/sqlbackup/"));
			foreach(string f in files )
			{
				// Keeps only the text after the last separator, e.g. D:\site\sqlbackup\a.bak
				// becomes a.bak, and Button4_Click prepends the mapped folder again; with no
				// separator, LastIndexOf gives -1, so 0 characters are removed.
				DropDownList1.Items.Add(f.Remove(0,f.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1));
			}
		}
		private void Button4_Click(object sender, System.EventArgs e)
		{
            // An empty SelectedValue means the folder held no files when the list was last filled.
            if (DropDownList1.SelectedValue == "")
                msg.Text = "没有备份文件.请先备份";
            else
            {
                SQLBackUp sqlop = new SQLBackUp();
                msg.Text = sqlop.DbRestore(Server.MapPath("~/sqlbackup/") + DropDownList1.SelectedValue);
            }
		}
	}
}
