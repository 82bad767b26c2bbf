/*
 * Places a redemption order for the present whose ID is held in Session["present"], which
 * presentView stores before redirecting here. Page_Load shows the present's title and point cost,
 * and hides the submit button for visitors who are not logged in. Button1_Click builds a
 * presentorder from the form and checks the user's points again. It then inserts the order, writes
 * a negative integral record and lowers the user's Point before redirecting to OrderSuccess.aspx.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
namespace ObraLio.UICode
{
	public class presentOrder : UIBase
	{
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

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				init();
				binddata();
				// binddata runs before the login and session checks; binddata itself skips the
				// lookup when the session has no present.
				if(!checkLogin())
				{
					Button1.Visible=false;
					msg.Text="请先登录.才能兑换礼品";
				}
				if(this.Session["present"]==null)
				{
					// Response.Redirect ends the response, so a first visit without a chosen
					// present never renders the page.
					Response.Redirect("~/");
				}
			}
		}
		private void init()
		{
		}
		private void binddata()
		{
			if(this.Session["present"]!=null)
			{
				present present=presentFac.Getpresent(decimal.Parse(this.Session["present"].ToString()));
				txtIntNum.Text=present.IntNum.ToString();
				txtpresentTitle.Text=present.PresentTitle;
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(System.EventArgs e)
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
			if(this.Session["present"]==null)
			{
				Response.Redirect("~/");
				// The return stops the handler from going on to build an order with no present.
				return;
			}
			presentorder po=new presentorder ();
			// Angle brackets are stripped from the address, email, post code and phone, while the
			// real name is stored exactly as typed.
			po.Address=txtAddress.Text.Replace("<","").Replace(">","");
			po.Email=txtEmail.Text.Replace("<","").Replace(">","");
			present present=presentFac.Getpresent(decimal.Parse(this.Session["present"].ToString()));
			// The cost comes from the stored present record, not from the label on the page.
			po.IntNum=int.Parse(present.IntNum.ToString());
			po.IsEmpty=false;
			po.PostCode=txtPostCode.Text.Replace("<","").Replace(">","");
			po.PresentID=int.Parse(this.Session["present"].ToString());
			po.RealName=txtRealName.Text;
			po.State_flag=(byte)PresentOrderState.NOpay;
			po.Tel=txtTel.Text.Replace("<","").Replace(">","");
			po.UseDate=DateTime.Now;
			User_Mst user=User_MstFac.GetUser_Mst(LoginUserName());
			po.UserID=user.RowID;
			// Example: Point 120 against a cost of 150 gives -30, so only the message is shown and
			// nothing is written.
			if(user.Point-po.IntNum<0)
			{
				msg.Text="您的积分不足.请继续努力";
			}
			else
			{
				// Points are deducted only after the order insert succeeds. The integral record is
				// written first and the user row is updated second, and neither result is checked
				// before the redirect.
				if(presentorderRul.InsertpresentorderEntity(po))
				{
					//扣除积分
					ObraLioIntegral integral =new  ObraLioIntegral();
					integral.OccurResion="兑换礼品";
					integral.OccurDate=DateTime.Now;
					integral.MemberID=po.UserID;
					// The value is stored as a negative number so the integral history shows a
					// deduction, for example -150 for a present that costs 150.
					integral.Integral=-po.IntNum;
					ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);

					//更新积分
					user.Point=user.Point-po.IntNum;
					User_MstRul.UpdateUser_MstEntity(user);
					Response.Redirect("OrderSuccess.aspx");
				}	
				else
				{
					msg.Text="信息提交失败.请以后再试";
				}
			}
			

		}
	}
}
