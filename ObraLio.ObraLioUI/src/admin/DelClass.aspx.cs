/*
 * Deletes the ask class whose ID comes from the ID query-string value, then sends the browser back
 * to AskClassMng.aspx, using a script rather than a server redirect.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;

namespace ObraLio.ObraLioUI.admin
{
 public class DelClass : UIBase
 {
  private void Page_Load(object sender, System.EventArgs e)
  {
   if(!this.checkbackwardLogin("5"))
   {
    Session["errmsg"] = "对不起.您没有该权限";
    if (!checkLogin())
     Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
    else
     Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
   }
   else
   {
    try
    {
     // A missing or non-numeric ID makes int.Parse throw, which leads to the error alert. Only
     // RowID is set on the entity passed to the delete rule.
     string classid = Request.QueryString["ID"];
     AskClass ac = new AskClass();
     ac.RowID = int.Parse(classid);
     AskClassRul.DeleteAskClassEntity(ac);
    }
    catch
    {
     Response.Write("<script>alert('删除错误');</script>");
    }
    finally
    {
     // Because it sits in finally, the return script is written whether the delete succeeded or
     // failed.
     Response.Write("<script>window.location='AskClassMng.aspx';</script>");
    }
   }
  }

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
   this.Load += new System.EventHandler(this.Page_Load);
  }
		#endregion
 }
}
