using System;

namespace ObraLio.ObraLioUI {
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.DataAccess;
	using ObraLio.Common;

	using Minedor.DataAccess;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class topAsk : System.Web.UI.Page {
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid Datagrid3;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/topAsk.aspx",true);
		}
		protected string getClassName(object ClassID) 
		{
			string sclassName=AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
			if(sclassName.Length>6)
				sclassName=sclassName.Substring(0,6);
			return "["+sclassName+"]";
		}
		protected string getUserName(object UserID) 
		{
			return "<a href='userInfo.aspx?userid="+UserID.ToString()+"' target='_blank'>"+User_MstFac.GetUser_Mst(int.Parse(UserID.ToString())).Username+"</a>";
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	}
}
