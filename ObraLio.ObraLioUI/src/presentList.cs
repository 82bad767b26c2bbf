/*
 * Shows a paged, filterable list of presents. Both the search button and the pager's page change
 * set AspNetPager1.CurrentPageIndex and then call bindata. bindata queries
 * presentFac.GetpresentList with the title text, the number box and the pager's page index and
 * size, binds the rows to DataGrid1 and gives the total back to the pager. Page_Load hands the
 * request to a template page through Server.Transfer, passing the form values along.
 */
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


	public class presentList : System.Web.UI.Page {
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.TextBox txtintNum;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataList DataGrid1;
		protected System.Web.UI.WebControls.TextBox txtpresenttitle;

		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/presentList.aspx",true);
		}
		private void bindata(){
			// When the number box is empty, -10 is what gets passed; text that is not a number
			// makes int.Parse throw a FormatException.
			int Intnum=-10;
			if(txtintNum.Text!="")
				Intnum=int.Parse(txtintNum.Text);
			long recordCount = 0;
			DataGrid1.DataSource=presentFac.GetpresentList(txtpresenttitle.Text,Intnum,"",1,0,AspNetPager1.CurrentPageIndex,AspNetPager1.PageSize,out recordCount);
			// The pager needs the total across all pages, not just this page's rows, to work out
			// its page count, so the long out value is narrowed to int here.
			this.AspNetPager1.RecordCount=(int)recordCount;
			this.DataGrid1.DataBind();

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

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			this.bindata();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A new search starts again at page 1, so a smaller result set is never asked for a
			// page past its end.
			AspNetPager1.CurrentPageIndex=1;
			bindata();
		}

	}
}
