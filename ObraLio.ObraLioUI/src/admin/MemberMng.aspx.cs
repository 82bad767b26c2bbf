/*
 * Shows one front-end member's profile, chosen by the RowID query value, to administrators with
 * permission "2", and lets them change two fields. On the first load Page_Load fills read-only
 * labels, turning coded fields, the title type and the user type id into display text through
 * lookups. Button1_Click writes the deleted flag chosen in txtDel_Flag, and Button2_Click resets
 * the member's PowerPwd. Each handler re-reads RowID from the query, reloads the member and saves
 * the whole entity, so only the field it sets differs from what was loaded.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusEntity;
	using ObraLio.BusFacade;
	using ObraLio.BusRule;
	/// <summary>
	/// 修改前台会员信息
	/// </summary>
	public class MemberMng : ObraLio.ObraLioUI.UIBase
	{

		protected System.Web.UI.WebControls.Label txtUsername;
		protected System.Web.UI.WebControls.Label txtType_ID;
		protected System.Web.UI.WebControls.Label txtPowerPwd;
		protected System.Web.UI.WebControls.Label txtEmailBack;
		protected System.Web.UI.WebControls.Label txtNominate;
		protected System.Web.UI.WebControls.Label txtLoginTimes;
		protected System.Web.UI.WebControls.Label txtLoginLastIP;
		protected System.Web.UI.WebControls.Label txtLoginLastTime;
		protected System.Web.UI.WebControls.Label txtModifyPwdTime;
		protected System.Web.UI.WebControls.Label txtIsAudit_Flag;
		protected System.Web.UI.WebControls.Label txtAuditer;
		protected System.Web.UI.WebControls.Label txtAuditTime;
		protected System.Web.UI.WebControls.Label txtPoint;
		protected System.Web.UI.WebControls.Label txtEMoneyCount;
		protected System.Web.UI.WebControls.Label txtEMoneyCurrent;
		protected System.Web.UI.WebControls.Label txtEMoneyInputLast;
		protected System.Web.UI.WebControls.Label txtEMoneyInputTime;
		protected System.Web.UI.WebControls.Label txtNetName;
		protected System.Web.UI.WebControls.Label txtRealName;
		protected System.Web.UI.WebControls.Label txtAreaProvince;
		protected System.Web.UI.WebControls.Label txtAreaCity;
		protected System.Web.UI.WebControls.Label txtAreaAddress;
		protected System.Web.UI.WebControls.Label txtAreaPosttlCode;
		protected System.Web.UI.WebControls.Label txtPhoneCode;
		protected System.Web.UI.WebControls.Label txtPhoneMobile;
		protected System.Web.UI.WebControls.Label txtBirthday;
		protected System.Web.UI.WebControls.Label txtQQ;
		protected System.Web.UI.WebControls.Label txtMSN;
		protected System.Web.UI.WebControls.Label txtUC;
		protected System.Web.UI.WebControls.Label txtPoPo;
		protected System.Web.UI.WebControls.Label txtDegree_Type;
		protected System.Web.UI.WebControls.Label txtEarning_Type;
		protected System.Web.UI.WebControls.Label txtAnimal_Type;
		protected System.Web.UI.WebControls.Label txtBlood_Type;
		protected System.Web.UI.WebControls.Label txtStar_Type;
		protected System.Web.UI.WebControls.Label txtJob;
		protected System.Web.UI.WebControls.Label txtCompany;
		protected System.Web.UI.WebControls.Label txtSchool;
		protected System.Web.UI.WebControls.Label txtFavourate;
		protected System.Web.UI.WebControls.Label txtSpecial;
		protected System.Web.UI.WebControls.Label txtSign;
		protected System.Web.UI.WebControls.Label txtHomePage;
		protected System.Web.UI.WebControls.Label txtBlog;
		protected System.Web.UI.WebControls.Label txtRemark;
		protected System.Web.UI.WebControls.Label txtTitle_Type;
		protected System.Web.UI.WebControls.Label txtUserTitle;
		protected System.Web.UI.WebControls.Label txtSex;
		protected System.Web.UI.WebControls.RadioButtonList txtDel_Flag;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		/// <summary>
		/// Static, so one value is shared by every instance of this page in the application; each
		/// method that uses it assigns it from the query string and reads it right after.
		/// </summary>
		protected static int RowID;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (this.checkbackwardLogin("2")==false)
			{
				Session["errmsg"]="对不起.您没有该权限";
				
				// A logged-out user is sent to the parent window's login page; a logged-in user
				// without right "2" goes to adminLogin.aspx.
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				
				Response.End();
				return;
			}
			if(!IsPostBack)
			{
				// Parsing RowID, loading the member and every lookup share one try, so any
				// exception they throw ends in the same error text.
				try
				{
					RowID = int.Parse(Request.QueryString["RowID"]);
					User_Mst users = User_MstFac.GetUser_Mst(RowID);
					#region 显示数据
					// Coded fields go through getDictionaryModelComment instead of being shown
					// raw; blood type, degree, earning, star sign and sex are handled the same
					// way.
					txtAnimal_Type.Text = this.getDictionaryModelComment(users.Animal_Type);
					txtAreaAddress.Text = users.AreaAddress;
					txtAreaCity.Text = users.AreaCity;
					txtAreaPosttlCode.Text = users.AreaPosttlCode;
					txtAreaProvince.Text = users.AreaProvince;
					txtAuditer.Text = users.Auditer;
					txtAuditTime.Text = users.AuditTime.ToString();
					txtBirthday.Text = users.Birthday.ToString();
					txtBlog.Text = users.Blog;
					txtBlood_Type.Text = this.getDictionaryModelComment(users.Blood_Type);
					txtCompany.Text = users.Company;
					txtDegree_Type.Text = this.getDictionaryModelComment(users.Degree_Type);
					// The radio list is preselected from Del_Flag as text; if no item has that
					// value, setting SelectedValue throws and the catch takes over.
					this.txtDel_Flag.SelectedValue = users.Del_Flag.ToString();
					txtEarning_Type.Text = this.getDictionaryModelComment(users.Earning_Type);
					txtEmailBack.Text = users.EmailBack;
					txtEMoneyCount.Text = users.EMoneyCount.ToString();
					txtEMoneyCurrent.Text = users.EMoneyCurrent.ToString();
					txtEMoneyInputLast.Text = users.EMoneyInputLast.ToString();
					txtEMoneyInputTime.Text = users.EMoneyInputTime.ToString();
					txtFavourate.Text = users.Favourate;
					txtHomePage.Text = users.HomePage;
					txtIsAudit_Flag.Text = this.Checkbool(users.IsAudit_Flag);
					txtJob.Text = users.Job;
					txtLoginLastIP.Text = users.LoginLastIP;
					txtLoginLastTime.Text = users.LoginLastTime.ToString();
					txtLoginTimes.Text = users.LoginTimes.ToString();
					txtModifyPwdTime.Text = users.ModifyPwdTime.ToString();
					txtMSN.Text = users.MSN;
					txtNetName.Text = users.NetName;
					txtNominate.Text = users.Nominate;
					txtPhoneCode.Text = users.PhoneCode;
					txtPhoneMobile.Text = users.PhoneMobile;
					txtPoint.Text = users.Point.ToString();
					txtPoPo.Text = users.PoPo;
					txtPowerPwd.Text = users.PowerPwd;
					txtQQ.Text = users.QQ;
					txtRealName.Text = users.RealName;
					txtRemark.Text = users.Remark;
					txtSchool.Text = users.School;
					txtSign.Text = users.Sign;
					txtSpecial.Text = users.Special;
					txtStar_Type.Text = this.getDictionaryModelComment(users.Star_Type);
					txtSex.Text = this.getDictionaryModelComment(users.Sex);
					// The title name comes from Title_Type alone, while the next line passes both
					// Title_Type and Point to GetUserType, so the level shown can depend on the
					// member's points.
					txtTitle_Type.Text = UserTitleTypeFac.GetUserTitleType(users.Title_Type).UserTitleName;
					txtUserTitle.Text = UserTitleTypeFac.GetUserType(users.Title_Type,users.Point);
					txtType_ID.Text = User_TypeFac.GetUser_Type(users.Type_ID).TypeName;
					txtUC.Text = users.UC;
					txtUsername.Text = users.Username; 
					#endregion
				}
				catch
				{
					// Any exception above replaces the page with this plain error text and ends
					// the response.
					Response.Write("操作出错,可能您要查看的提问不存在");
					Response.End();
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// RowID is taken from this request's query again, so the update targets the member
			// named in the current URL.
			RowID = int.Parse(Request.QueryString["RowID"]);
			User_Mst users = User_MstFac.GetUser_Mst(RowID);
			// The selected value is parsed as an int and narrowed to a byte; Convert.ToByte throws
			// OverflowException outside 0–255, while a selected value "1" stores 1.
			users.Del_Flag = System.Convert.ToByte(int.Parse(this.txtDel_Flag.SelectedValue));
			// Label1 changes only when the update returns true; on false nothing is shown.
			if(User_MstRul.UpdateUser_MstEntity(users))
				Label1.Text="更新成功";
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			RowID = int.Parse(Request.QueryString["RowID"]);
			User_Mst users = User_MstFac.GetUser_Mst(RowID);
			// PowerPwd is set to the value setPassword returns for a fixed literal, overwriting
			// the stored value; Label2 confirms only on a true result.
			users.PowerPwd = ObraLio.Common.Chars.setPassword("12345");
			if(User_MstRul.UpdateUser_MstEntity(users))
				Label2.Text="更新成功";
		}
	}
}
