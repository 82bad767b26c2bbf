/*
 * Shows one present, chosen by the presentID request value, beside a grid of top presents from
 * GettopPresent(5). Visitors who are not logged in see a message and no button. When a user
 * presses Button1 and their Point covers the present's IntNum, the ID is put in Session["present"]
 * and the user goes to presentOrder.aspx, which reads it there.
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
	public class presentView : UIBase
	{
		protected System.Web.UI.WebControls.Label txtpresentTitle;
		protected System.Web.UI.WebControls.Label txtIntNum;
		protected System.Web.UI.WebControls.Image presentPic;
		protected System.Web.UI.WebControls.Label txtBaseRemark;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid5;
		protected System.Web.UI.WebControls.Label msg;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				init();
				binddata();
				if(!checkLogin())
				{
					Button1.Visible=false;
					msg.Text="请先登录.才能兑换礼品";
				}
			}
		}
		private void init()
		{
			// The argument 5 is passed to the facade, and the grid binds whatever rows come back.
			DataGrid5.DataSource=presentFac.GettopPresent(5);
			DataGrid5.DataBind();

		}
		private void binddata()
		{
			if(Request["presentID"]!=null)
			{
				present present=presentFac.Getpresent(decimal.Parse(Request["presentID"]));
				this.txtBaseRemark.Text=present.BaseRemark;
				txtIntNum.Text=present.IntNum.ToString();
				txtpresentTitle.Text=present.PresentTitle;
				// PresentPic is treated as a path relative to the application root.
				this.presentPic.ImageUrl="~/"+present.PresentPic;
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
			User_Mst user=User_MstFac.GetUser_Mst(LoginUserName());
			present present=presentFac.Getpresent(decimal.Parse(Request["presentID"]));
			// Equal points are enough: Point 150 against a cost of 150 goes on to the order page.
			if(user.Point<int.Parse(present.IntNum.ToString()))
			{
				this.msg.Text="您的分数不够兑换本礼品.请继续努力";
			}
			else
			{
				// The session holds the raw request string, and presentOrder parses it again with
				// decimal.Parse and int.Parse.
				this.Session["present"]=Request["presentID"];
				Response.Redirect("presentOrder.aspx");
			}
		}
	}
}
