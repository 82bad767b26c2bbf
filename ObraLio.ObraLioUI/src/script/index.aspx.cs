/*
 * Script endpoint that writes GB2312-encoded output built by ObraLioClass. The type parameter
 * chooses between class lists, question lists and a user's question list. Numeric parameters are
 * parsed directly from the request.
 */
namespace ObraLio.ObraLioUI.script
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
  using ObraLio.JsBuilder;

	/// <summary>
	///		index 的摘要说明。
	/// </summary>
	public class index : System.Web.UI.Page
	{
    private void Page_Load(object sender, System.EventArgs e)
    {
      // 在此处放置用户代码以初始化页面
      Response.ContentEncoding=Encoding.GetEncoding("GB2312");
      
      // Any other type value leaves the response body empty.
      if(Request["type"]=="class")
      {
        // With showchild=true the childcount parameter is also read; otherwise it is not.
        if(Request["showchild"]=="true")
        {
          // Flags such as js, ishot and isintro are true only when the value is exactly "1".
          Response.Write(ObraLioClass.BuildClassjs(Request["js"]=="1", int.Parse(Request["parid"]),Request["ishot"]=="1",
            Request["isintro"]=="1",int.Parse(Request["parcount"]),int.Parse(Request["childcount"]),int.Parse(Request["colomcount"])));
        }
        else
        {
          Response.Write(ObraLioClass.BuildSingleClassjs(Request["js"]=="1", int.Parse(Request["parid"]),Request["ishot"]=="1",
            Request["isintro"]=="1",int.Parse(Request["parcount"]),int.Parse(Request["colomcount"])));
        }
      }
      else if(Request["type"]=="ask")
      {
        Response.Write(ObraLioClass.getAskConentList(Request["js"]=="1",Request["parid"],Request["asktype"],
          int.Parse(Request["count"]) ,Request["ishot"]=="1",Request["isintro"]=="1"));
      }
      else if(Request["type"]=="user")
      {
        // The user branch calls an overload taking usrname and a usrNum count.
        Response.Write(ObraLioClass.getAskConentList(Request["js"]=="1",
          Request["usrname"], int.Parse(Request["usrNum"])));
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
