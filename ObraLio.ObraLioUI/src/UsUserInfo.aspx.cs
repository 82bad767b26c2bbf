/*
 * Edits the profile of the logged-in user. Page_Load transfers each request, with its form data,
 * to the template page. Button1_Click loads the user's record and copies dropdown values into it
 * directly. Each free-text field goes through Chars.CheckInput, and a field that fails is left
 * unassigned while its message is added to an accumulated error string. The record is saved only
 * when no field failed. Button2_Click reloads the same URL, and the province dropdown handler
 * refills the city list for the chosen province.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.DataEntity;
using ObraLio.BusFacade;
using ObraLio.Common;

namespace ObraLio.ObraLioUI
{
	public class UsUserInfo : UIBase
	{
		protected System.Web.UI.WebControls.TextBox txtEmailBack;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RadioButtonList txtSex;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
		protected System.Web.UI.WebControls.DropDownList txtHeadPic_Type;
		protected System.Web.UI.WebControls.Image imgpreview;
		protected System.Web.UI.WebControls.TextBox txtNetName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator6;
		protected System.Web.UI.WebControls.DropDownList txtTitle_Type;
		protected System.Web.UI.WebControls.TextBox txtRealName;
		protected FireControl.DateTimePicker txtBirthday;
		protected System.Web.UI.WebControls.DropDownList txtDegree_Type;
		protected System.Web.UI.WebControls.DropDownList txtEarning_Type;
		protected System.Web.UI.WebControls.DropDownList txtAnimal_Type;
		protected System.Web.UI.WebControls.DropDownList txtBlood_Type;
		protected System.Web.UI.WebControls.DropDownList txtStar_Type;
		protected System.Web.UI.WebControls.TextBox txtJob;
		protected System.Web.UI.WebControls.TextBox txtCompany;
		protected System.Web.UI.WebControls.TextBox txtSchool;
		protected System.Web.UI.WebControls.DropDownList txtAreaProvince;
		protected System.Web.UI.WebControls.DropDownList txtAreaCity;
		protected System.Web.UI.WebControls.TextBox txtAreaAddress;
		protected System.Web.UI.WebControls.TextBox txtAreaPosttlCode;
		protected System.Web.UI.WebControls.TextBox txtPhoneCode;
		protected System.Web.UI.WebControls.TextBox txtPhoneMobile;
		protected System.Web.UI.WebControls.TextBox txtQQ;
		protected System.Web.UI.WebControls.TextBox txtMSN;
		protected System.Web.UI.WebControls.TextBox txtHomePage;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator8;
		protected System.Web.UI.WebControls.Label txtUsername;
		protected FreeTextBoxControls.FreeTextBox txtRemark;
		protected System.Web.UI.WebControls.Button Button2;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The true argument preserves the posted form and query string for the template page.
			Server.Transfer("template/default/UsUserInfo.aspx",true);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Redirecting to the current URL makes a fresh GET, which drops any unsaved edits in
			// the form.
			Response.Redirect(Request.Url.ToString());
		}

		/// <summary>
		/// Any parse failure inside the try, from Int16.Parse, Int32.Parse or DateTime.Parse, lands
		/// in the catch below with a generic alert. A city or province dropdown with no selection
		/// also fails there, because SelectedItem is null. In every such case nothing is saved.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Collects one message line per rejected text field; an empty string at the end
				// means every field passed.
				string						_error			=		"";							// 发现非法字符
				string[]					_result			=		null;						// 判断字符串是否合法
				ObraLio.BusEntity.User_Mst						user			=		ObraLio.BusFacade.User_MstFac.GetUser_Mst(this.LoginUserName());//获得登陆的用户
				// Dropdown values are parsed straight into the entity without going through
				// CheckInput.
				user.Animal_Type				=		Int16.Parse(this.txtAnimal_Type .SelectedValue			)		;
			
				
				//地址检测
				_result							=		Chars.CheckInput( txtAreaAddress		.Text		, false );
				// CheckInput returns an array whose first element is "true" when the text is
				// accepted; otherwise the second element holds the rejected content and is quoted
				// in the message.
				if(_result[0]	==	"true")	
				{ 									
					user.AreaAddress				=		txtAreaAddress.Text				;
    			
				}
				else
				{
					// The C# literal "\\n" yields backslash-n, which becomes a line break inside
					// the JavaScript alert string built later.
					_error		=  _error	+	"用户地址内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}
				// The stored value is the city's display text, not its item value.
				user.AreaCity					=		this.txtAreaCity		.SelectedItem.Text	;


				//邮编检测
				_result							=		Chars.CheckInput( txtAreaPosttlCode	.Text		, false );
				if(_result[0] == "true")	
				{ 									
					user.AreaPosttlCode				=		txtAreaPosttlCode.Text			;
				}
				else
				{
					_error		=  _error	+	"用户邮编内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}
				user.AreaProvince               =		this.txtAreaProvince	.SelectedItem.Text	;
				// The date picker's text must parse as a DateTime, or the whole update is
				// abandoned through the catch.
				user.Birthday                   =		DateTime.Parse(this.txtBirthday.DateText)	;
				user.Blood_Type                 =		Int16.Parse(this.txtBlood_Type			.SelectedValue		);
				//公司检测

				_result							=		Chars.CheckInput( txtCompany	.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.Company					=		txtCompany.Text					;
				}
				else
				{
					_error		=  _error	+	"用户公司内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}
				user.Degree_Type                =		Int16.Parse(this.txtDegree_Type			.SelectedValue		);
				user.Earning_Type               =		Int16.Parse(this.txtEarning_Type		.SelectedValue		);

				//邮箱检测

				_result							=		Chars.CheckInput( this.txtEmailBack.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.EmailBack				=		txtEmailBack.Text					;
				}
				else
				{
					_error		=  _error	+	"用户邮箱内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}
				user.HeadPic_Type               =		Int16.Parse(this.txtHeadPic_Type		.SelectedValue		);

				//主页
				_result							=		Chars.CheckInput( this.txtHomePage.Text,false );
				if(_result[0]	==	"true")	
				{ 									
					user.HomePage  					=		this.txtHomePage.Text				;
				}
				else
				{
					_error		=  _error	+	"用户网站内容有字符禁止使用 " +	_result[1]	+ "\\n";
				}

				//工作检测

				_result							=		Chars.CheckInput( txtJob	.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.Job						=		txtJob.Text						;
				}
				else
				{
					_error		=  _error	+	"用户工作内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}

				//MSN检测

				_result							=		Chars.CheckInput( txtMSN	.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.MSN						=		txtMSN.Text						;
				}
				else
				{
					_error		=  _error	+	"用户MSN内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}

				//昵称检测


				_result							=		Chars.CheckInput( txtNetName.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.NetName					=		txtNetName.Text					;
				}
				else
				{
					_error		=  _error	+	"用户网上昵称内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}


				//电话检测
				_result							=		Chars.CheckInput( txtPhoneCode.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.PhoneCode					=		txtPhoneCode.Text					;
				}
				else
				{
					_error		=  _error	+	"用户电话内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}


				//手机检测
				_result							=		Chars.CheckInput( txtPhoneMobile.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.PhoneMobile				=		txtPhoneMobile.Text				;
				}
				else
				{
					_error		=  _error	+	"用户手机内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}


				//QQ检测
				_result							=		Chars.CheckInput( txtQQ	.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.QQ						=		txtQQ.Text						;
				}
				else
				{
					_error		=  _error	+	"用户QQ内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}

				//真实姓名检测
				_result							=		Chars.CheckInput( txtRealName.Text		, false );
				if(_result[0]	==	"true")	
				{ 									
					user.RealName					=		txtRealName.Text				;
				}
				else
				 {
					 _error		=  _error	+	"用户真实姓名内容有字符禁止使用 "	+	_result[1] + "\\n";
				 }



				//用户备注信息
				_result							=		Chars.CheckInput( this.txtRemark.Text,true );
				// Remark and School are checked with true as the second CheckInput argument, while
				// every other text field uses false.
				if(_result[0]	==	"true")	
				{ 									
					user.Remark						=		txtRemark.Text					;
				}
				else
				{
					_error		=  _error	+	"用户签名内容有字符禁止使用 "	+	_result[1]	+ "\\n";
				}      

				//学校信息检测
				_result							=		Chars.CheckInput(txtSchool.Text,true);
				if(_result[0]	==	"true")	
				{ 									
					user.School						=		txtSchool.Text					;
				}
				else
				{
					_error		=  _error	+	"用户学校信息有字符禁止使用 "	+	_result[1]	+ "\\n";
				}      
				// Sex, star and title also come from selected values; Title_Type is parsed as
				// Int32, the others as Int16.
				user.Sex						=		Int16.Parse	(this.txtSex				.SelectedValue		);
				user.Star_Type					=		Int16.Parse(this.txtStar_Type			.SelectedValue		);
				user.Title_Type					=		Int32.Parse(this.txtTitle_Type			.SelectedValue		);


				// The entity already holds the accepted fields at this point, but returning here
				// keeps it from being persisted.
				if(_error	!=	"")
				{
			
					// The accumulated lines are placed after two line breaks in a single alert.
					// For example, a rejected address and QQ would produce two message lines.
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您提交的信息包括了非法字符\\n\\n" + _error + "');</script>");
					return;
				}
		
				// On success the alert sends the browser to login.aspx; a false result from the
				// rule layer shows a failure alert instead.
				if(ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(user))
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('修改成功');window.location='login.aspx';</script>");
				}
				else
				{
					this.Page.RegisterClientScriptBlock("error","<script>alert('修改失败');</script>");
				}
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('参数错误.无法修改信息');</script>");
			}
		
		}

		private void txtAreaProvince_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The city list comes from SystemConfigFac.getCityList keyed by the province's
			// selected value. It is rebound each time, replacing the previous cities.
			this.txtAreaCity.DataSource = SystemConfigFac.getCityList(this.txtAreaProvince.SelectedValue);
			this.txtAreaCity.DataBind();	
		}
	}
}
