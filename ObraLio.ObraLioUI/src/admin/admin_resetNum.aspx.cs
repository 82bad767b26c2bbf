/*
 * Admin statistics page that needs only an admin login, with no right key. On every request,
 * postbacks included, it builds an HTML table of server variables into SysCount and fills user and
 * content counts from the facades.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusFacade;
using ObraLio.BusEntity;

namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for admin_resetNum.
	/// </summary>
	public class admin_resetNum : UIBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataList DataGrid1;
		protected System.Web.UI.WebControls.DataList DataGrid2;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label SysCount;





		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!checkbackwardLogin())
			{
				Session["errmsg"]="对不起.您没有该权限";
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
				return;
			}
			SysCount.Text="<table width = '100%' border ='0'><tr><td><b>参数名</b></td><td><b>参数</b></td></tr>";

			
			// Only variables with a non-empty value under 50 characters are listed; longer values
			// are skipped entirely rather than shortened.
			for(int i=0;i<Request.ServerVariables.Count;i++)
			{
				if(Request.ServerVariables[i]!="" && Request.ServerVariables[i].Length<50)
				{
					SysCount.Text+="<tr>";
					SysCount.Text+="<td>"+Request.ServerVariables.GetKey(i)+":</td><td>"+Request.ServerVariables[i] + "</td>";
					SysCount.Text+="</tr>";
				}
			}

			 SysCount.Text+="</table>";


			// DataGrid1 and DataGrid2 are DataLists bound to per-type counts of users and of
			// content.
			DataGrid1.DataSource=User_MstFac.CountUserbyType();
			DataGrid1.DataBind();
			long count=0;
			UsUserSearchKey us=new UsUserSearchKey();
			// The returned list is discarded; only the total returned through count is used, and
			// count is overwritten by each later call.
			User_MstFac.GetUser_MstList(us,out count);
			this.Label1.Text=count.ToString();
			// The same search key is reused, so the second call counts the same search narrowed to
			// IsAuditFlag 1.
			us.IsAuditFlag=1;
			User_MstFac.GetUser_MstList(us,out count);
			this.Label2.Text=count.ToString();

			DataGrid2.DataSource=ObraLioContentFac.CountContentbyType();
			DataGrid2.DataBind();
			// Fresh, unset search keys give the overall totals of content and answers.
			ObraLioContentSearchkey ics=new ObraLioContentSearchkey();
			ObraLioContentFac.GetObraLioContentList(ics,out count);
			this.Label5.Text=count.ToString();
			ObraLioReplaySearchkey iap= new ObraLioReplaySearchkey();
			ObraLioAnswerFac.GetObraLioAnswerList(iap,out count);
			this.Label6.Text=count.ToString();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
