/*
 * Admin popup that uploads one file into ~/upload/ under a generated name, allowed only when
 * checkbackwardLogin("15") passes. Page_Load shows the size limit and the allowed types from
 * SystemConfig. When a parID is passed, it also wires Button2 to the client returnValue script
 * with that id. Button1 checks the file's type and size, saves the file and puts its site-relative
 * path in txtWebName.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.Common;
using ObraLio.BusEntity;
using ObraLio.ObraLioUI.common;
using System.Data.SqlClient;
namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// UploadObj 文件上传
	/// </summary>
	public class UploadObj : UIBase
	{
	
		protected System.Web.UI.WebControls.TextBox txtWebName;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label txtUploadSize;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!checkbackwardLogin("15"))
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
           
                if(!IsPostBack )
                {
                    ObraLio.BusEntity.SystemConfig sc=new ObraLio.BusEntity.SystemConfig();
                    txtUploadSize.Text =sc.UploadSize .ToString ();
                    DropDownList1.DataSource =sc .getAllowFiletypes ();
                    DropDownList1.DataBind();
                    // The id is encoded with JavaScriptStringEncode before it is placed inside the
                    // quoted script argument.
                    if(Request.QueryString["parID"] !="")
                        Button2.Attributes["onclick"]="returnValue('"+HttpUtility.JavaScriptStringEncode(Request.QueryString["parID"])+"')";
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

        }
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
            string name = ObraLio.Common.Chars.radomname();
			ObraLio.BusEntity.SystemConfig sc=new ObraLio.BusEntity.SystemConfig();

			try
			{
				// The extension loses its leading dot, e.g. photo.JPG gives JPG, before the type
				// check and before it is reused in the stored name.
				string extname=System.IO.Path.GetExtension(this.File1.PostedFile.FileName).TrimStart('.');
				string fullname="~/upload/"+name+"."+extname;
				if(!sc.IsAllowType(extname))
				{
					Response.Write("<script>alert('不支持的格式');</script>");
					return;
				}
				// Sizes are compared in whole kilobytes using integer division. With a limit of 1,
				// a 2047-byte file gives 1 and passes, while a 2048-byte file gives 2 and is
				// rejected.
				if(sc.UploadSize < File1.PostedFile.ContentLength/1024)
				{
					Response.Write("<script>alert('上传文件超过大小限制');</script>");
					return;
				}
				else	
				{
					File1.PostedFile.SaveAs(Server.MapPath(fullname));
					// Removing ~/ leaves a path such as upload/name.ext, which the logo preview in
					// SystemConfig turns back into ~/upload/name.ext.
					this.txtWebName.Text =fullname.Replace("~/","");
					Response.Write("<script>alert('上传成功');</script>");
				}
			}
			catch
			{
				Response.Write("<script>alert('上传失败');</script>");
			}
		}
	}
}
