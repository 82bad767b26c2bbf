/*
 * Collects a new member's registration form and inserts the member. Button1_Click checks the user
 * name and copies each dropdown and text field into a User_Mst. Free-text fields go through
 * Chars.CheckInput, every rejection is gathered into one alert, and the user is inserted only when
 * nothing was rejected. On success the starting points are recorded as a ledger entry.
 * getThemeScript emits JavaScript that maps each province name to its cities, LinkButton1_Click
 * opens a user-name check, and Page_Load passes the request to a template page.
 */
using System;

namespace ObraLio.ObraLioUI {
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.DataAccess;
	using ObraLio.Common;

	using System.Data;
	using Minedor.DataAccess;

	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class reg_input : UIBase {
		protected System.Web.UI.WebControls.TextBox txtUsername;
		protected System.Web.UI.WebControls.TextBox txtPowerPwd;
		protected System.Web.UI.WebControls.TextBox txtPowerPwd2;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox txtQuestion;
		protected System.Web.UI.WebControls.TextBox txtAnswer;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.DropDownList txtCard_Type;
		protected System.Web.UI.WebControls.TextBox txtCardID;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
		protected System.Web.UI.WebControls.RadioButtonList txtSex;
		protected System.Web.UI.WebControls.DropDownList txtHeadPic_Type;
		protected System.Web.UI.WebControls.Image imgpreview;
		protected System.Web.UI.WebControls.TextBox txtEmailBack;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator8;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.TextBox txtNetName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator6;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator5;
		protected System.Web.UI.WebControls.DropDownList txtTitle_Type;
		protected System.Web.UI.WebControls.DropDownList txtAreaCity;
		protected System.Web.UI.WebControls.DropDownList txtAreaProvince;
		protected System.Web.UI.WebControls.TextBox txtAreaAddress;
		protected System.Web.UI.WebControls.TextBox txtPhoneMobile;
		protected System.Web.UI.WebControls.TextBox txtAreaPosttlCode;
		protected System.Web.UI.WebControls.TextBox txtPhoneCode;
		protected System.Web.UI.WebControls.TextBox txtQQ;
		protected System.Web.UI.WebControls.TextBox txtMSN;
		protected System.Web.UI.WebControls.TextBox txtHomePage;
		protected FreeTextBoxControls.FreeTextBox txtRemark;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox txtSchool;
		protected System.Web.UI.WebControls.TextBox txtCompany;
		protected System.Web.UI.WebControls.TextBox txtJob;
		protected System.Web.UI.WebControls.DropDownList txtStar_Type;
		protected System.Web.UI.WebControls.DropDownList txtBlood_Type;
		protected System.Web.UI.WebControls.DropDownList txtAnimal_Type;
		protected System.Web.UI.WebControls.DropDownList txtEarning_Type;
		protected System.Web.UI.WebControls.DropDownList txtDegree_Type;
		protected FireControl.DateTimePicker txtBirthday;
		protected System.Web.UI.WebControls.TextBox txtRealName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/reg_input.aspx",true);
		}

		/// <summary>
		/// Builds the script text by concatenation. For each province it starts a fresh arrData,
		/// adds one [city, city] pair per city, then stores the array under the province name in
		/// smallThems, which the page script must already define. Example: province P with cities A
		/// and B gives var arrData=[]; arrData[0]=["A","A"]; arrData[1]=["B","B"];
		/// smallThems["P"]=arrData;
		/// </summary>
		protected string getThemeScript() {
			string vRetStr="";
			DataTable dt2=ObraLio.BusFacade.SystemConfigFac.getProvinceList();
			foreach(DataRow dr2 in dt2.Rows) {
				// Redeclaring arrData with var just points it at a new array, so each province's
				// entry in smallThems keeps its own list.
				vRetStr+="var arrData=[];\n";
				int i=0;
				// Double and single quotes are backslash-escaped so a name cannot end the
				// JavaScript string literals early; the city lookup receives the escaped province
				// name.
				foreach(DataRow dr3 in ObraLio.BusFacade.SystemConfigFac.getCityList(dr2["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\\'")).Rows) {
					vRetStr+="arrData["+i.ToString()+"]=[\""+dr3["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\\'")+"\",\""+dr3["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\\'")+"\"];\n";
					i++;
				}
				vRetStr+="smallThems[\""+dr2["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\\'")+"\"]=arrData;";
			}
			return vRetStr;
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

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			// Backslashes and quotes are removed, and the result is written back to the box,
			// because the name is placed inside a single-quoted JavaScript string in the
			// window.open call.
			txtUsername.Text = txtUsername.Text.Replace("\\","").Replace("'","").Replace("\"","");
			if(txtUsername.Text!="")	this.Page.RegisterClientScriptBlock("openpage","<script>window.open('checkUserName.aspx?name="+this.txtUsername.Text+"');</script>");
			else this.Page.RegisterClientScriptBlock("openpage","<script>alert('请先输入用户名')</script>");
		}

		private void txtAreaProvince_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Any exception in the body, such as short.Parse on a dropdown value or DateTime.Parse
			// on the birthday text, is caught and shows the same generic alert.
			try
			{
			    string warnMsg="";
				SystemConfig config = new SystemConfig();
				// CheckUserName returns a pair: element 0 is the text "true" or "false", and
				// element 1 is the reason shown in the alert when the name is rejected.
				string[] tmpVar=Chars.CheckUserName(txtUsername.Text);
				if(tmpVar[0]=="false")
				{
					this.Page.RegisterClientScriptBlock("openpage","<script>alert('用户名不符合要求:"+tmpVar[1]+"')</script>");
					return;
				}
				User_Mst user = new User_Mst();
				user.Username = this.txtUsername.Text;
				user.Animal_Type=short.Parse(this.txtAnimal_Type.SelectedValue);
				 
				// Each free-text field follows this pattern. When CheckInput returns "true" the
				// text is copied; otherwise a line is added to warnMsg and checking goes on, so
				// the user sees every rejected field at once. The \\n in C# becomes a literal \n
				// inside the JavaScript string, which alert shows as a line break.
				tmpVar=Chars.CheckInput(this.txtAnswer.Text,false);
				if(tmpVar[0]=="true")
					user.Answer = this.txtAnswer.Text;
				else
					warnMsg+="用户提问答案内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtAreaAddress.Text,false);
				if(tmpVar[0]=="true")
					user.AreaAddress = this.txtAreaAddress.Text;
				else
					warnMsg+="用户地址内容有字符禁止使用 "+tmpVar[1]+"\\n";
				// The city comes from the raw posted form value, not from the txtAreaCity control,
				// and becomes an empty string when it was not posted.
				user.AreaCity = (Request["txtAreaCity"]==null)?"":Request["txtAreaCity"];
				tmpVar=Chars.CheckInput(this.txtAreaPosttlCode.Text,false);
				if(tmpVar[0]=="true")
					user.AreaPosttlCode = this.txtAreaPosttlCode.Text;
				else
					warnMsg+="用户邮编内容有字符禁止使用 "+tmpVar[1]+"\\n";
				user.AreaProvince = this.txtAreaProvince.SelectedItem.Text;

				//自动注册

					if(config.AutoPass==1) {
					// With AutoPass equal to 1, the account is marked audited at once, with
					// "autoPass" as auditor and the current time; any other value leaves
					// IsAudit_Flag at 0.
					user.Auditer="autoPass";
					user.AuditTime=System.DateTime.Now;
					user.IsAudit_Flag=1;
				} else {
					user.IsAudit_Flag=0;
				}

				// DateTime.Parse throws on an empty or unreadable birthday, and the catch turns
				// that into the generic alert.
				user.Birthday = DateTime.Parse(txtBirthday.DateText);
				user.Blood_Type=short.Parse(this.txtBlood_Type.SelectedValue);
				user.Card_Type=short.Parse(this.txtCard_Type.SelectedValue);
				tmpVar=Chars.CheckInput(this.txtCardID.Text,false);
				if(tmpVar[0]=="true")
					user.CardID=this.txtCardID.Text;
				else
					warnMsg+="用户证件号码内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtCompany.Text,false);
				if(tmpVar[0]=="true")
					user.Company=this.txtCompany.Text;
				else
					warnMsg+="用户公司内容有字符禁止使用 "+tmpVar[1]+"\\n";;
				user.Degree_Type=short.Parse(this.txtDegree_Type.SelectedValue);
				user.Del_Flag=0;
				user.Earning_Type=short.Parse(this.txtEarning_Type.SelectedValue);
				tmpVar=Chars.CheckInput(this.txtEmailBack.Text,false);
				if(tmpVar[0]=="true")
					user.EmailBack=this.txtEmailBack.Text;
				else
					warnMsg+="用户邮箱内容有字符禁止使用 "+tmpVar[1]+"\\n";
				user.HeadPic_Type=short.Parse(this.txtHeadPic_Type.SelectedValue);
				tmpVar=Chars.CheckInput(this.txtHomePage.Text,false);
				if(tmpVar[0]=="true")
					user.HomePage=this.txtHomePage.Text;
				else
					warnMsg+="用户网站内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtJob.Text,false);
				if(tmpVar[0]=="true")
					user.Job=this.txtJob.Text;
				else
					warnMsg+="用户工作内容有字符禁止使用 "+tmpVar[1]+"\\n";
				user.LoginLastIP=Request.ServerVariables["LOCAL_ADDR"];
				user.LoginLastTime=System.DateTime.Now;
				user.LoginTimes=1;
				tmpVar=Chars.CheckInput(this.txtMSN.Text,false);
				if(tmpVar[0]=="true")
					user.MSN=this.txtMSN.Text;
				else
					warnMsg+="用户MSN内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtNetName.Text,false);
				if(tmpVar[0]=="true")
					user.NetName=this.txtNetName.Text;
				else
					warnMsg+="用户网上昵称内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtPhoneCode.Text,false);
				if(tmpVar[0]=="true")
					user.PhoneCode=this.txtPhoneCode.Text;
				else
					warnMsg+="用户电话内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtPhoneMobile.Text,false);
				if(tmpVar[0]=="true")
					user.PhoneMobile=this.txtPhoneMobile.Text;
				else
					warnMsg+="用户手机内容有字符禁止使用 "+tmpVar[1]+"\\n";
				// The starting balance comes from config.AskBaseNum. The same amount is written to
				// the ledger after a successful insert, so the ledger and Point agree.
				user.Point = config.AskBaseNum;
				// Only the value returned by Chars.setPassword is stored, not the typed text.
				user.PowerPwd=Chars.setPassword(this.txtPowerPwd.Text);
				tmpVar=Chars.CheckInput(this.txtQQ.Text,false);
				if(tmpVar[0]=="true")
					user.QQ=this.txtQQ.Text;
				else
					warnMsg+="用户QQ内容有字符禁止使用 "+tmpVar[1]+"\\n";

				tmpVar=Chars.CheckInput(this.txtQuestion.Text,false);
				if(tmpVar[0]=="true")
					user.Question=this.txtQuestion.Text;
				else
					warnMsg+="用户自定义提问内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtRealName.Text,false);
				if(tmpVar[0]=="true")
					user.RealName=this.txtRealName.Text;
				else
					warnMsg+="用户真实姓名内容有字符禁止使用 "+tmpVar[1]+"\\n";
				// Remark and School pass true as CheckInput's second argument, while every other
				// checked field passes false.
				tmpVar=Chars.CheckInput(this.txtRemark.Text,true);
				if(tmpVar[0]=="true")
					user.Remark=this.txtRemark.Text;
				else
					warnMsg+="用户签名内容有字符禁止使用 "+tmpVar[1]+"\\n";
				tmpVar=Chars.CheckInput(this.txtSchool.Text,true);
				if(tmpVar[0]=="true")
					user.School=this.txtSchool.Text;
				else
					warnMsg+="用户学校信息有字符禁止使用 "+tmpVar[1]+"\\n";
				user.Sex=short.Parse(this.txtSex.SelectedValue);
				user.Star_Type=short.Parse(this.txtStar_Type.SelectedValue);
				user.Title_Type=int.Parse(this.txtTitle_Type.SelectedValue);
				user.Type_ID=config.NewUserType;

				// Nothing is inserted while any field was rejected; the alert lists every
				// collected message.
				if(warnMsg!="")
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您提交的信息包括了非法字符\\n\\n"+warnMsg+"');</script>");
					return;
				}

				// The success script is registered before the ledger entry is written, and takes
				// effect when the page renders.
				if(User_MstRul.InsertUser_MstEntity(user)) {
					this.Page.RegisterClientScriptBlock("ok","<script>alert('注册成功');window.location='default.aspx';</script>");

					/////////////////注册入库操作//////////
					ObraLioIntegral integral = new ObraLioIntegral();
					integral.Integral = config.AskBaseNum;
					integral.OccurDate= DateTime.Now;
					integral.OccurResion = "注册送分";
					// The new member's RowID is known only after the insert, so the user is read
					// back by Username to link the ledger entry.
					integral.MemberID = ObraLio.BusFacade.User_MstFac.GetUser_Mst(user.Username).RowID;
					ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
				}
				else
					this.Page.RegisterClientScriptBlock("error","<script>alert('注册失败');</script>");
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('参数错误.无法添加新用户');</script>");
			}
		}

		/// <summary>
		/// Returns to reg_content.aspx, where Yes_Click sets the reg cookie again before coming
		/// back here.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(Request.Cookies["reg"]!=null) Request.Cookies.Remove("reg");
			Response.Redirect("reg_content.aspx");
		}

	}
}
