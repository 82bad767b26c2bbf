/*
 * Admin form that adds or edits one advertisement, guarded by an admin login with right "18". On
 * first load an id in the query string loads that ad into the controls; otherwise the button is
 * relabelled for adding. Button1_Click validates the inputs, copies them into the loaded or new
 * Adver and saves it through AdverRul.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for adDetail.
	/// </summary>
	public class adDetail : UIBase
	{
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox txtadtitle;
		protected System.Web.UI.WebControls.TextBox txtadlink;
		protected System.Web.UI.WebControls.DropDownList drpadtype;
		protected System.Web.UI.WebControls.TextBox txtAskClass;
		protected System.Web.UI.WebControls.TextBox txtDefaultad;
		protected System.Web.UI.WebControls.TextBox txtDefaultadLink;
		protected FireControl.DateTimePicker txtoverTime;
		protected System.Web.UI.HtmlControls.HtmlInputHidden vClass;


		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!checkbackwardLogin("18"))
			{
				Session["errmsg"]="对不起.您没有该权限";
				if(!checkLogin())
					 Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					 Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				Response.End();
				return;
			}
			if(!IsPostBack)
			{
				if(Request["id"]!=null && Request["id"]!="")
					binddata();
				else
					Button1.Text="增加";
			}
		}
		
		private void binddata()
		{
			if(Request["id"]!="")
			{
				Adver ad= AdverFac.GetEntity(int.Parse(Request["id"]));
				txtadlink.Text=ad.AdURL;
				txtadtitle.Text=ad.AdTitle;
				drpadtype.SelectedValue=ad.AdType.ToString();
				// Type 1 ads carry no class, so the class name is looked up only for other types,
				// while the hidden vClass always receives the stored ClassID.
				if(ad.AdType!=1)
					txtAskClass.Text= AskClassFac.GetAskClass(ad.ClassID).ClassType;
				vClass.Value=ad.ClassID.ToString();
				txtDefaultad.Text= ad.DefaultAdTitle;
				txtDefaultadLink.Text=ad.DefaultAdURL;
				// The expiry date is written as text into the picker and parsed back with
				// DateTime.Parse on save.
				txtoverTime.DateText=ad.OverTime.ToString();
				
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("admng.aspx");
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Checks run in order and only the first failing one sets msg: a class for non-type-1
			// ads, then a link, then a title.
			if(drpadtype.SelectedValue !="1" && vClass.Value=="")
				msg.Text="请选择广告显示的栏目";
			else if(txtadlink.Text=="")
				msg.Text="请输入广告连接地址";
			else if(txtadtitle.Text=="")
				msg.Text="请输入广告标题";
			else
			{
				Adver  ad;
				if(Request["id"]!=null && Request["id"]!="")
					ad = AdverFac.GetEntity(int.Parse(Request["id"]));
				else
					ad = new Adver();
				ad.AdURL=txtadlink.Text;
				ad.AdTitle=txtadtitle.Text;
				ad.AdType=int.Parse(drpadtype.SelectedValue);
				// Type 1 stores ClassID 0; for type 2 with vClass "5" the ad gets ClassID 5. admng
				// shows an empty class name for 0.
				if(drpadtype.SelectedValue!="1")
					ad.ClassID=int.Parse(vClass.Value);
				else
					ad.ClassID=0;
				ad.DefaultAdTitle =txtDefaultad.Text;
				ad.DefaultAdURL=txtDefaultadLink.Text;
				// A picker text that is not a valid date throws here, after the other fields are
				// copied but before saving.
				ad.OverTime =DateTime.Parse(txtoverTime.DateText);
				if(Request["id"]!=null && Request["id"]!="")
				{
					if(AdverRul.UpdateEntity(ad)) msg.Text="修改成功";
					else msg.Text="修改失败";
				}
				else
				{
					if(AdverRul.InsertEntity(ad)) msg.Text="添加成功";
					else msg.Text="添加失败";
				}
			}
			
		}
	}
}
