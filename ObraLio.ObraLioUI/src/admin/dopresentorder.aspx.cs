/*
 * Lets an administrator with permission "17" review one present-exchange order, chosen by the
 * rowid request value, and move it between states. init fills labels from the order, its present
 * and its member, then shows only the action buttons allowed for the current State_flag. Button1
 * sets state 1, Button3 state 2 and Button4 state 3. Each handler stamps PassDate, saves the order
 * and redirects to the same URL, so init runs again and the buttons match the new state. Button4
 * also gives the order's points back to the member and records that refund as an integral entry.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;

	/// <summary>
	/// dopresentorder 的摘要说明。
	/// </summary>
	public class dopresentorder : ObraLio.ObraLioUI.UIBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button Button3;

		protected System.Web.UI.WebControls.Label txtpresentID;
		protected System.Web.UI.WebControls.Label txtintNum;
		protected System.Web.UI.WebControls.Label txtUseDate;
		protected System.Web.UI.WebControls.Label txtUserID;
		protected System.Web.UI.WebControls.Label txtRealName;
		protected System.Web.UI.WebControls.Label txtState_flag;
		protected System.Web.UI.WebControls.Label txtPostCode;
		protected System.Web.UI.WebControls.Label txtAddress;
		protected System.Web.UI.WebControls.Label txtTel;
		protected System.Web.UI.WebControls.Label txtPassDate;
		protected System.Web.UI.WebControls.Label txtRowID;
		protected System.Web.UI.WebControls.Label txtEmail;
		protected System.Web.UI.WebControls.Button Button4;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!checkbackwardLogin("17"))
			{
				Session["errmsg"]="对不起.您没有该权限";
				
					if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
					else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
			}
			else
			{
				if(!IsPostBack)
				{
					init();
				}
			}
		}
		private void init()
		{
			// Request["rowid"] searches the query string, form, cookies and server variables; with
			// no rowid the alert script sends the browser to presentorderMng.aspx, but the server
			// still renders the rest of the page.
			if(Request["rowid"]==null)
			{
				Response.Write("<script>alert('参数错误');window.location='presentorderMng.aspx';</script>");
			}
			else
			{
				// decimal.Parse throws on a non-numeric rowid, and init has no catch.
				presentorder pentity=presentorderFac.Getpresentorder(decimal.Parse(Request["rowid"]));
				// The present's title is shown instead of the raw PresentID.
				txtpresentID.Text = ((ObraLio.DataEntity.present)presentFac.Getpresent((decimal)pentity.PresentID)).PresentTitle;
				txtAddress.Text = pentity.Address;
				txtintNum.Text = pentity.IntNum.ToString();
				txtPassDate.Text = pentity.PassDate.ToString();
				txtPostCode.Text = pentity.PostCode;
				txtEmail.Text=pentity.Email;
				txtRealName.Text = pentity.RealName;
				txtRowID.Text = pentity.RowID.ToString();
				// The label shows the text getorderState returns for the flag rather than the
				// number itself.
				txtState_flag.Text =presentorderFac.getorderState(pentity.State_flag);
				txtTel.Text = pentity.Tel;
				txtUseDate.Text = pentity.UseDate.ToString();
				txtUserID.Text = ((User_Mst)User_MstFac.GetUser_Mst(pentity.UserID)).Username;
				// State 0 offers only Button1 (to state 1) and state 1 only Button3 (to state 2);
				// states 2 and 3 hide Button1, Button3 and Button4, and any other flag leaves the
				// buttons as the markup sets them.
				switch(pentity.State_flag)
				{
					case 0: 
						Button1.Visible=true;
						Button3.Visible=false;
						break;
					case 1: 
						Button1.Visible=false;
						Button3.Visible=true;
						break;
					case 2: 
						Button1.Visible=false;
						Button3.Visible=false;
						Button4.Visible=false;
						break;
					case 3: 
						Button1.Visible=false;
						Button3.Visible=false;
						Button4.Visible=false;
						break;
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Each handler reloads the order by rowid instead of reusing what init showed, so it
			// works from the stored record.
			presentorder pentity=presentorderFac.Getpresentorder(decimal.Parse(Request["rowid"]));
			pentity.State_flag=1;
			// PassDate is stored as a string of the server's current time in its default format.
			pentity.PassDate=System.DateTime.Now.ToString();
			presentorderRul.UpdatepresentorderEntity(pentity);
			// Redirecting to the raw URL turns the postback into a fresh GET, so init reads the
			// order again and resets the buttons.
			Response.Redirect(Request.RawUrl);
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			presentorder pentity=presentorderFac.Getpresentorder(decimal.Parse(Request["rowid"]));
			pentity.State_flag=2;
			pentity.PassDate=System.DateTime.Now.ToString();
			presentorderRul.UpdatepresentorderEntity(pentity);
			Response.Redirect(Request.RawUrl);
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			presentorder pentity=presentorderFac.Getpresentorder(decimal.Parse(Request["rowid"]));
			pentity.State_flag=3;
			pentity.PassDate=System.DateTime.Now.ToString();
			presentorderRul.UpdatepresentorderEntity(pentity);
			ObraLioIntegral integral=new ObraLioIntegral();
			integral.AskLink=0;
			// The integral entry records the refunded amount with IntegralType 0 and AskLink 0.
			integral.Integral=pentity.IntNum;
			integral.IntegralType=0;
			integral.MemberID=pentity.UserID;
			integral.OccurDate=System.DateTime.Now;
			integral.OccurResion="兑换商品管理员处理失败";
			ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
			User_Mst member=User_MstFac.GetUser_Mst(pentity.UserID);
			// Points are added to the member's current balance: a Point of 120 with an order
			// IntNum of 50 becomes 170.
			member.Point=member.Point+pentity.IntNum;
			User_MstRul.UpdateUser_MstEntity(member);
			Response.Redirect(Request.RawUrl);
		}

	}
}
