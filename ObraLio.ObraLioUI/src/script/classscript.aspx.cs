/*
 * Script endpoint that writes a script block filling a select element in the parent window. It
 * fills the select with the child classes of the class given by parid, each as an option of class
 * name and ID.
 */
namespace ObraLio.ObraLioUI.script
{
	using System;
	using System.Data;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
  using ObraLio.BusRule;
  using ObraLio.BusFacade;
  using ObraLio.DataEntity;

	/// <summary>
	///		classscript 的摘要说明。
	/// </summary>
	public class classscript : System.Web.UI.Page
	{
    string objid="";
    int parid=0;
    private void Page_Load(object sender, System.EventArgs e)
    {
      // 在此处放置用户代码以初始化页面
      objid = Request["objid"];
      // parid is parsed with int.Parse, so a missing or non-numeric value throws.
      parid=int.Parse(Request["parid"]);
      DataTable dt=AskClassFac.GetAskClassbyParID(parid);
      buildscript(dt);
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    private void buildscript(DataTable dt)
    {
      StringBuilder str=new StringBuilder();
      str.Append("<script>\n");
      str.Append("var pobj =window.parent.document.getElementById('_ctl0:"+HttpUtility.JavaScriptStringEncode(objid)+"');\n");
      str.Append("if(pobj!=null){\n");
      // Existing options are cleared before refilling.
      str.Append(" pobj.innerHTML='';\n");
      for(int i=0;i<dt.Rows.Count;i++)
      {
        // Two child rows give options[0] and options[1], each with classType as text and rowID as
        // value.
        str.Append("pobj.options["+i.ToString()+"]=new Option('"+dt.Rows[i]["classType"].ToString()+"','"+dt.Rows[i]["rowID"].ToString()+"');\n");
      }
      str.Append("}\n");
      str.Append("</script>\n");
      Response.Write(str.ToString());
    }
	}
}
