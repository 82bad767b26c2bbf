/*
 * Lets an administrator with permission "6" add a child ask class under an existing one. Page_Load
 * checks access first. On the first load it reads the parent id from the query string, shows that
 * parent's ClassType and keeps the id in Hidden1. Button2_Click builds the new AskClass from the
 * form, uses that id as its parent and inserts it. Button3_Click goes back to AskClassMng.aspx.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;

	/// <summary>
	/// Add 的摘要说明。
	/// </summary>
	public class AddClass : ObraLio.ObraLioUI.UIBase
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.CheckBox txtIsHot;
		protected System.Web.UI.WebControls.CheckBox txtIsgroom;
		protected System.Web.UI.WebControls.TextBox txtMeta;
		protected System.Web.UI.WebControls.TextBox ParID;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!checkbackwardLogin("6"))
			{
				Session["errmsg"]="对不起.您没有该权限";
				
				// A user who is not logged in sends the parent window to the site login page; a
				// logged-in user without right "6" sends this frame to adminLogin.aspx.
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				// Response.End ends the request, so the rest of Page_Load does not run after the
				// script is written.
				Response.End();
			}
			if(!IsPostBack)
			{
				string id=Request.QueryString["id"];
				// Without an id, nothing is loaded and Hidden1 is not set here.
				if(id!=null)
				{
					AskClass acs=AskClassFac.GetAskClass(int.Parse(id));
					ParID.Text=acs.ClassType;
					Hidden1.Value=id;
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("AskClassMng.aspx");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			AskClass ac=new AskClass();
			ac.ClassType=TextBox1.Text.Trim();
			// int.Parse throws unless Hidden1 holds an integer, which Page_Load writes only when
			// the page was opened with an id.
			ac.ParID=int.Parse(Hidden1.Value);
			ac.TaxisID=AskClassRul.getLastSEQ();
			ac.RowID=0;
			// Convert.ToByte on a bool stores 1 for checked and 0 for unchecked.
			ac.IsGroom=Convert.ToByte(txtIsgroom.Checked);
			ac.IsHot=Convert.ToByte(txtIsHot.Checked);
			ac.MetaKey=txtMeta.Text;
			// On success, the confirm either reloads the same URL for another add or goes to
			// AskClassMng.aspx; JavaScriptStringEncode keeps the raw URL inside the quoted script
			// string.
			if(AskClassRul.InsertAskClassEntity(ac))
				Response.Write("<script>if(confirm('添加成功,是否继续添加')){window.location='"+HttpUtility.JavaScriptStringEncode(Request.RawUrl)+"';}else{window.location='AskClassMng.aspx';}</script>");
			else
				Response.Write("<script>alert('添加出错')</script>");
		}
	}
}
