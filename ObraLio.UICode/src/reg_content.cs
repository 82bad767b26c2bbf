/*
 * Handles the terms page shown before registration. Yes sets a "reg" cookie to "allow" and moves
 * to reg_input.aspx, which checks that cookie both on load and on submit. No drops the cookie from
 * the response and writes a script that closes the window.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
namespace ObraLio.UICode
{
	public class reg_content : UIBase
	{
		protected System.Web.UI.WebControls.Button Yes;
		protected System.Web.UI.WebControls.Button No;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(System.EventArgs e)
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
			this.Yes.Click += new System.EventHandler(this.Yes_Click);
			this.No.Click += new System.EventHandler(this.No_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Yes_Click(object sender, System.EventArgs e)
		{
			// Removing the cookie first leaves only the new "allow" cookie in the outgoing
			// collection.
			Response .Cookies .Remove("reg");
			System.Web.HttpCookie cookie=new HttpCookie("reg");
			cookie.Value="allow";
			Response.Cookies.Add(cookie);
			Response.Redirect("reg_input.aspx");
		}

		private void No_Click(object sender, System.EventArgs e)
		{
			Response.Cookies .Remove("reg");
			Response.Write("<script>window.close();</script>");
		}
	}
}
