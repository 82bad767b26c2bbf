/*
 * Places a gift order paid for with the logged-in user's points. The present is identified by
 * Session["present"], which presentView stores before it redirects here. Button1_Click reloads
 * that present for its cost, checks the user's balance and inserts the order. It then writes a
 * negative point-ledger entry, lowers the user's Point and redirects to OrderSuccess.aspx.
 * Page_Load passes the request to a template page via Server.Transfer.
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


	public class presentOrder : UIBase {
		protected System.Web.UI.WebControls.Label txtpresentTitle;
		protected System.Web.UI.WebControls.Label txtIntNum;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtRealName;
		protected System.Web.UI.WebControls.TextBox txtAddress;
		protected System.Web.UI.WebControls.TextBox txtPostCode;
		protected System.Web.UI.WebControls.TextBox txtTel;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

		private void Page_Load(object sender, System.EventArgs e) {

			//启用模板，重定向
			Server.Transfer("template/default/presentOrder.aspx",true);
		}
		private void init(){
		}
		private void binddata(){
			// Session["present"] holds the present's ID as text; if it is absent, nothing is
			// shown.
			if(Session["present"]!=null)
			{
				present h = presentFac.Getpresent(decimal.Parse(Session["present"].ToString()));
				txtIntNum.Text=h.IntNum.ToString();
				txtpresentTitle.Text = h.PresentTitle;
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
			presentorder h = new presentorder();
			// Angle brackets are stripped from the address, email, post code and phone text before
			// they are stored.
			h.Address = txtAddress.Text.Replace("<","").Replace(">","");
			h.Email = txtEmail.Text.Replace("<","").Replace(">","");
			// The cost is read again from the stored present rather than from the page.
			// Session["present"] must be set here, or calling ToString on its null value throws.
			present p = presentFac.Getpresent(decimal.Parse(Session["present"].ToString()));
			h.IntNum = int.Parse(p.IntNum.ToString());
			h.IsEmpty = false;
			h.PostCode = txtPostCode.Text.Replace("<","").Replace(">","");
			h.PresentID= int.Parse(Session["present"].ToString());
			h.RealName = txtRealName.Text;
			h.State_flag = 0;
			h.Tel = txtTel.Text.Replace("<","").Replace(">","");
			h.UseDate = DateTime.Now;
			User_Mst user = User_MstFac.GetUser_Mst(LoginUserName());
			h.UserID = user.RowID;
			// Example: 500 points and a cost of 300 leave 200, so the order goes ahead. A cost of
			// 600 gives -100, and the method returns with a message before anything is written.
			if(user.Point-h.IntNum<0) {
				msg.Text="您的积分不足.请继续努力";
				return;
			}
			// The ledger row and the balance change are written only after the order row is
			// inserted, in that order; a failed insert leaves both untouched and shows an error.
			if(presentorderRul.InsertpresentorderEntity(h)){
				ObraLioIntegral integral = new ObraLioIntegral();
				integral.OccurResion = "兑换礼品";
				integral.OccurDate = System.DateTime.Now;
				integral.MemberID = h.UserID;
				// The ledger stores the cost as a negative amount, matching the deduction made
				// from user.Point just below.
				integral.Integral = -h.IntNum;
				ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
				user.Point = user.Point-h.IntNum ;
				User_MstRul.UpdateUser_MstEntity(user);
				Response.Redirect("OrderSuccess.aspx");
			}
			else msg.Text = "信息提交失败.请以后再试";
		}

	}
}
