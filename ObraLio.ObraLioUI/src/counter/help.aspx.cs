/*
 * Both handlers are attached in InitializeComponent, which OnInit calls before base.OnInit, so
 * they are in place when the page raises Load and the button's Click.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
namespace counter
{
	/// <summary>
	/// help 的摘要说明：显示 xgcounter 转来的错误信息，计数器管理员在此登录。
	/// </summary>
	public class help : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblmsg;
		protected System.Web.UI.WebControls.TextBox tbadminName;
		protected System.Web.UI.WebControls.TextBox tbadminPass;
		protected System.Web.UI.WebControls.Button btnLogin;
		private void Page_Load(object sender, System.EventArgs e)//页面加载
		{
			// Only on the first request; on a postback the label keeps its view-state text or gets
			// the login result.
			if(!Page.IsPostBack)//显示错误信息
				lblmsg.Text=Server.HtmlEncode(Request["error"]);
		}
		//登录：用户名和密码与 CounterInfo 表的 adminName、adminPass 相同，则设置 Session["master"] 并转向设置页面
		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			// Only the first CounterInfo row is compared; an empty table makes Rows[0] throw.
			DataRow row=SQLConn.ExecuteSqlForDataSet("select adminName,adminPass from CounterInfo").Tables[0].Rows[0];
			if(tbadminName.Text==row["adminName"].ToString() && tbadminPass.Text==row["adminPass"].ToString())
			{
				Session["master"]="master";
				Response.Redirect("xgcounter.aspx");
			}
			else
				lblmsg.Text="用户名或密码错误。";
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
