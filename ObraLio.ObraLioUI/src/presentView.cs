/*
 * Shows one present's details, chosen by the presentID query value, and lets a logged-in user
 * start an order for it. Button1_Click compares the user's points with the cost shown on the page.
 * When there are enough points, it stores presentID in Session["present"] for presentOrder and
 * redirects there. init fills DataGrid5 with the top five presents, and Page_Load passes the
 * request to a template page.
 */
using System;

namespace ObraLio.ObraLioUI {
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.DataAccess;
	using ObraLio.Common;

	using Minedor.DataAccess;

	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class presentView : UIBase {
		protected System.Web.UI.WebControls.Label txtpresentTitle;
		protected System.Web.UI.WebControls.Label txtIntNum;
		protected System.Web.UI.WebControls.Image presentPic;
		protected System.Web.UI.WebControls.Label txtBaseRemark;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid5;
		protected System.Web.UI.WebControls.Label msg;

		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/presentView.aspx",true);
		}
		private void init(){
			DataGrid5.DataSource = presentFac.GettopPresent(5);
			this.DataGrid5.DataBind();
		}
		private void binddata(){
			if(Request["presentID"]!=null)
			{
				present h =  presentFac.Getpresent(decimal.Parse(Request["presentID"]));
				txtBaseRemark.Text=h.BaseRemark;
				txtIntNum.Text=h.IntNum.ToString();
				txtpresentTitle.Text=h.PresentTitle;
				presentPic.ImageUrl = h.PresentPic;
			}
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

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The cost comes from the txtIntNum label text, so that label must hold a number.
			// Example: 200 points against a cost of 300 shows the message and stores nothing.
			if(User_MstFac.GetUser_Mst(LoginUserName()).Point<int.Parse(txtIntNum.Text))
			{
				msg.Text="您的分数不够兑换本礼品.请继续努力";
			}
			else
			{
				// presentOrder reads the ID from the session, not from the query string, and
				// checks the balance again against the stored cost.
				Session["present"]=Request["presentID"];
				Response.Redirect("presentOrder.aspx");
			}
		}

	}
}
