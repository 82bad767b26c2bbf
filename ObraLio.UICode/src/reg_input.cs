/*
 * Registration form that builds a User_Mst from the posted fields and inserts it. On the first
 * request, Page_Load writes an alert that sends the browser back to the terms page when the "reg"
 * cookie is not "allow" or AllowReg is not 1. It then fills the drop-downs from dictionary lists,
 * user title types and provinces. getThemeScript emits JavaScript arrays of the cities in each
 * province for the client-side city list. Button1_Click repeats the cookie and config checks and
 * runs the free-text fields through CheckInput, gathering every rejection into one alert. Only
 * when no field is rejected does it insert the user and a starting integral record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using FreeTextBoxControls;
namespace ObraLio.UICode
{
	public class reg_input : UIBase
	{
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
		protected System.Web.UI.WebControls.TextBox txtRealName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
	
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// This only writes an alert-and-redirect script; the server code carries on and
				// the form is still bound, so leaving the page is left to the browser.
				if(Request.Cookies["reg"]==null || Request.Cookies["reg"].Value!="allow")
				{
					Response.Write("<script>alert('请先阅读服务条款');window.location='reg_content.aspx'</script>");
				}
				SystemConfig  OBRALIO_conifg=new SystemConfig ();
				// As with the cookie check, a value other than 1 writes the script but does not
				// stop the rest of the load.
				if(OBRALIO_conifg.AllowReg!=1)
				{
					Response.Write("<script>alert('系统目前不允许注册.请以后再试');window.location='reg_content.aspx'</script>");
				}
				txtCard_Type.DataSource=getDictionaryModelCommentList("Card_Type");
				txtCard_Type.DataBind();
				txtSex.DataSource=getDictionaryModelCommentList("sex");
				txtSex.DataBind();
				// Selecting the first option makes the radio list always post a value for
				// short.Parse in Button1_Click; an empty sex list would make Items[0] throw.
				txtSex.Items[0].Selected=true;
				txtHeadPic_Type.DataSource=getDictionaryModelCommentList("HeadPic_Type");
				txtHeadPic_Type.DataBind();
				// Each item's text is used as a file name under headpic/, and the preview starts
				// on the first one; the prvimg script changes it when the selection changes.
				imgpreview.ImageUrl="headpic/"+txtHeadPic_Type.Items[0].Text;
				txtHeadPic_Type.Attributes["onChange"]="prvimg()";
				txtDegree_Type.DataSource=getDictionaryModelCommentList("Degree_Type");
				txtDegree_Type.DataBind();
				txtEarning_Type.DataSource=getDictionaryModelCommentList("Earning_Type");
				txtEarning_Type.DataBind();
				txtAnimal_Type.DataSource=getDictionaryModelCommentList("Animal_Type");
				txtAnimal_Type.DataBind();
				txtBlood_Type.DataSource=getDictionaryModelCommentList("Blood_Type");
				txtBlood_Type.DataBind();
				txtStar_Type.DataSource=getDictionaryModelCommentList("Star_Type");
				txtStar_Type.DataBind();
				
				txtTitle_Type.DataSource=UserTitleTypeFac.GetUserTitleTypeList();
				txtTitle_Type.DataBind();

				txtAreaProvince.DataSource=SystemConfigFac.getProvinceList();
				txtAreaProvince.DataBind();
				// Cities are filled on the client by selectchange from the getThemeScript arrays,
				// which is why Button1_Click reads the city from the raw request rather than from
				// the control.
				txtAreaProvince.Attributes["onchange"]="selectchange(this.value)";
				//自定义脚本
				Button1.Attributes["onclick"]="return checkform();";
			}
		}
		/// <summary>
		/// Builds one script string. For each province, a fresh arrData holds a [name, name] pair
		/// for each city, and then smallThems[province] is set to that array. Example: province P
		/// with cities A and B yields arrData[0]=["A","A"]; arrData[1]=["B","B"];
		/// smallThems["P"]=arrData;. Double quotes and apostrophes are backslash-escaped so names
		/// cannot end the JavaScript string literals, and getCityList is called with the escaped
		/// province name.
		/// </summary>
		protected string getThemeScript()
		{
			string str="";
			// The province list is queried once, then each province runs its own city query, so
			// the cost grows with the number of provinces.
			foreach(System.Data.DataRow dr in SystemConfigFac.getProvinceList().Rows)
			{
				str+="var arrData=[];\n";
				int i=0;
				foreach(System.Data.DataRow drow in SystemConfigFac.getCityList(dr["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")).Rows)
				{
					str+="arrData["+i.ToString()+"]=[\""+drow["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\",\""+drow["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\"];\n";
					i++;
				}
				str+="smallThems[\""+  dr["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\"]=arrData;";
			}
			return str;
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
			if(this.LinkButton1!=null)
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			// Backslashes and both kinds of quote are removed from the textbox itself before the
			// name is placed in the window.open URL inside a quoted script string; a name that
			// ends up empty gets the alert instead.
			this.txtUsername.Text=this.txtUsername.Text.Replace("\\","").Replace("'","").Replace("\"","");
			if(this.txtUsername.Text!="")
			{
				Page.RegisterClientScriptBlock("openpage","<script>window.open('checkUserName.aspx?name="+this.txtUsername.Text+"','','width=300,height=200;');</script>");
			}
			else
			{
				Page.RegisterClientScriptBlock("openpage","<script>alert('请先输入用户名')</script>");
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strErr="";
				SystemConfig myconfig=new SystemConfig();
				// The checks are repeated because a postback reaches this handler no matter what
				// the first-load script did, and unlike Page_Load these checks return before
				// anything is saved.
				if(Request.Cookies["reg"]==null || Request.Cookies["reg"].Value!="allow")
				{
					Page.RegisterClientScriptBlock("error","<script>alert('请先阅读服务条款');window.location='reg_content.aspx'</script>");
					return;
				}
				if(myconfig.AllowReg!=1)
				{
					Page.RegisterClientScriptBlock("error","<script>alert('系统目前不允许注册.请以后再试');window.location='reg_content.aspx'</script>");
					return;
				}
				User_Mst  user=new User_Mst ();
				// short.Parse throws on an empty or non-numeric value, and the outer catch turns
				// any such failure into the generic alert.
				user.Animal_Type=short.Parse(txtAnimal_Type.SelectedValue);
				string[] check;
				// When check[0] is not "true", check[1] is added to the message; every field here
				// passes false as the second argument except Remark and School, which pass true.
				check=ObraLio.Common.Chars.CheckInput(this.txtAnswer.Text,false);
				if(check[0]!="true")
				{
					// Each error ends with an escaped \n so the final alert shows one per line. A
					// rejected field stays unset on user while checking goes on.
					strErr+="用户提问答案内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.Answer=this.txtAnswer.Text;
				}
				// formathtml runs before CheckUserName, so the name that is checked and stored is
				// the formatted one, not the raw text.
				user.Username=ObraLio.Common.Chars.formathtml(txtUsername.Text);
				check=ObraLio.Common.Chars.CheckUserName(user.Username);
				if(check[0]!="true")
				{
					strErr+=check[1]+"\\n";
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtAreaAddress.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户地址内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.AreaAddress=txtAreaAddress.Text;
				
				}
				// The city is read from the posted form by UniqueID because its options come from
				// client script; a missing key gives "".
				user.AreaCity=Request[txtAreaCity.UniqueID]==null?"":Request[txtAreaCity.UniqueID];
				check=ObraLio.Common.Chars.CheckInput(this.txtAreaPosttlCode.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户邮编内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.AreaPosttlCode=txtAreaPosttlCode.Text;
				
				}
				// The province is stored as the selected item's text rather than its value.
				user.AreaProvince=txtAreaProvince.SelectedItem.Text;
				// With AutoPass equal to 1, the account is marked audited at once with "autoPass"
				// as the auditor; otherwise it is left unaudited and Auditer and AuditTime stay
				// unset.
				if(myconfig.AutoPass==1)
				{
					user.Auditer="autoPass";
					user.AuditTime=DateTime.Now;
					user.IsAudit_Flag=(byte)UserState.AUDITED;
				}
				else
				{
					user.IsAudit_Flag=(byte)UserState.NOAUDITED;
				}
				// The birthday is read under a fixed form field name, not from a declared control;
				// a missing or unparsable value leaves Birthday unset and raises no error.
				if(Request["_ctl0_txtBirthday"]!=null)
				{
					try
					{
						user.Birthday=DateTime.Parse(Request["_ctl0_txtBirthday"]);
					}
					catch
					{
						;
					}
				}
				user.Blood_Type=short.Parse(txtBlood_Type.SelectedValue);
				user.Card_Type=short.Parse(txtCard_Type.SelectedValue);
				check=ObraLio.Common.Chars.CheckInput(this.txtCardID.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户证件号码内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.CardID=txtCardID.Text;
				
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtCompany.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户公司内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.Company=txtCompany.Text;
				}
				user.Degree_Type=short.Parse(txtDegree_Type.SelectedValue);
				user.Del_Flag=(byte)UserState.NODELETED;
				user.Earning_Type=short.Parse(txtEarning_Type.SelectedValue);

				check=ObraLio.Common.Chars.CheckInput(this.txtEmailBack.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户邮箱内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.EmailBack=txtEmailBack.Text;
				}
				// The stored head picture is the selected value, while the preview in Page_Load
				// uses the item text.
				user.HeadPic_Type=short.Parse(txtHeadPic_Type.SelectedValue);
				check=ObraLio.Common.Chars.CheckInput(this.txtHomePage.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户网站内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.HomePage=txtHomePage.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtJob.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户工作内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.Job=txtJob.Text;
				}
				user.LoginLastIP=Request.ServerVariables["LOCAL_ADDR"];
				user.LoginLastTime=DateTime.Now;
				// New accounts start with one login already counted.
				user.LoginTimes=1;
				check=ObraLio.Common.Chars.CheckInput(this.txtMSN.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户MSN内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.MSN=txtMSN.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtNetName.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户网上昵称内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.NetName=txtNetName.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtPhoneCode.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户电话内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.PhoneCode=txtPhoneCode.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtPhoneMobile.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户手机内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.PhoneMobile=txtPhoneMobile.Text;
				}
				// AskBaseNum is the starting balance, and the same amount is written as an
				// integral entry after the insert so Point and the integral history agree.
				user.Point=myconfig.AskBaseNum;
				// The password is stored as setPassword returns it, and no CheckInput runs on it.
				user.PowerPwd=ObraLio.Common.Chars.setPassword(txtPowerPwd.Text);
				check=ObraLio.Common.Chars.CheckInput(this.txtQQ.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户QQ内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.QQ=txtQQ.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtQuestion.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户自定义提问内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.Question=txtQuestion.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtRealName.Text,false);
				if(check[0]!="true")
				{
					strErr+="用户真实姓名内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.RealName=txtRealName.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtRemark.Text,true);
				if(check[0]!="true")
				{
					strErr+="用户签名内容有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.Remark=txtRemark.Text;
				}
				check=ObraLio.Common.Chars.CheckInput(this.txtSchool.Text,true);
				if(check[0]!="true")
				{
					strErr+="用户学校信息有字符禁止使用 "+check[1]+"\\n";
				}
				else
				{
					user.School=txtSchool.Text;
				}
				user.Sex=short.Parse(txtSex.SelectedValue);
				user.Star_Type=short.Parse(txtStar_Type.SelectedValue);
				// Title_Type is parsed as int, while the other type lists are parsed as short.
				user.Title_Type=int.Parse(txtTitle_Type.SelectedValue);
				// The user type comes from configuration, not from the form.
				user.Type_ID=myconfig.NewUserType;
			
				// Nothing is saved when any field was rejected, and all the messages go out in a
				// single alert.
				if(strErr!="")
				{
					Page.RegisterClientScriptBlock("ok","<script>alert('您提交的信息包括了非法字符\\n\\n"+strErr+"');</script>");
					return;
				}
				if(User_MstRul.InsertUser_MstEntity(user))
				{
					// The script is only registered here, so the browser runs it after this
					// handler has also written the integral record.
					Page.RegisterClientScriptBlock("ok","<script>alert('注册成功');window.location='default.aspx';</script>");
					//增加积分
					ObraLioIntegral integral=new ObraLioIntegral();
					integral.Integral=myconfig.AskBaseNum;
					integral.OccurDate=DateTime.Now;
					integral.OccurResion="注册送分";
					// The new row's ID is found by looking up the username, because the insert
					// returns only success or failure.
					integral.MemberID=User_MstFac.GetUser_Mst(user.Username).RowID;
					ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
				}
				else
				{
					Page.RegisterClientScriptBlock("error","<script>alert('注册失败');</script>");
				}
			}
			catch
			{
				// Any exception while building or saving the user, parse errors included, ends in
				// this same alert, and the steps after the failing one do not run.
				Page.RegisterClientScriptBlock("error","<script>alert('参数错误.无法添加新用户');</script>");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			//返回用户注册
			if(Request.Cookies["reg"]!=null)
			{
				// Removes "reg" from the incoming cookie collection before returning to the terms
				// page.
				Request.Cookies.Remove("reg");
			}
			Response.Redirect("reg_content.aspx");
		
		}
	}
}
