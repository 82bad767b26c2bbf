/*
 * Password reset page. Its load handler transfers to template/default/changePwd.aspx, and its
 * click handler sets a new password for the user name held in session by an earlier check.
 */
namespace ObraLio.ObraLioUI
{
  using System;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using ObraLio.BusFacade;
  using ObraLio.BusRule;
  using ObraLio.BusEntity;
	/// <summary>
	/// changePwd 的摘要说明。
	/// </summary>
  public class changePwd : System.Web.UI.Page
  {
    protected System.Web.UI.WebControls.TextBox txtpwd;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.HtmlControls.HtmlTable Table2;
    protected System.Web.UI.WebControls.TextBox txtrepwd;
    protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
    private void Page_Load(object sender, System.EventArgs e)
    {
      Server.Transfer(@"template/default/changePwd.aspx",true);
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
      this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Button1_Click(object sender, System.EventArgs e)
    {
      // Both session values must be present: the user name, and a checkanswer flag that converts
      // to true. A null flag converts to false and sends the user back to forgetpwd.aspx.
      if(Session["forgetkeyuser"]==null||!System.Convert.ToBoolean(Session["checkanswer"]))
      {
        Response.Write("<script>alert('用户名不存在.');window.location='forgetpwd.aspx';</script>");
        return;
      }
      string user=Session["forgetkeyuser"].ToString();
      User_Mst u=User_MstFac.GetUser_Mst(user);
      // The password is stored as Chars.setPassword of the input, the same form the login control
      // passes to checkLogin.
      u.PowerPwd=ObraLio.Common.Chars.setPassword(txtpwd.Text);
      if(User_MstRul.UpdateUser_MstEntity(u))
      {
        // Both keys are cleared on success and on failure, so another reset needs the whole check
        // again.
        Session["forgetkeyuser"]=null;
        Session["checkanswer"]=null;
        Response.Write("<script>alert('修改成功');window.location='login.aspx'</script>");
      }
      else
      {
        Session["forgetkeyuser"]=null;
        Session["checkanswer"]=null;
        Response.Write("<script>alert('修改失败');window.location='login.aspx'</script>");
      }
    }
  }
}
