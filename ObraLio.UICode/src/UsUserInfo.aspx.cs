/*
 * Lets a logged-in user view and edit their own profile. On the first request, Page_Load fills
 * every dropdown from dictionary lists, user title types and the province list, then loads the
 * user's record by login name and copies each field into the form. getThemeScript emits JavaScript
 * that maps each province name to its cities, so the city list can change in the browser.
 * Button1_Click reloads the same record, runs each free-text field through Chars.CheckInput and
 * saves the record only when no field was rejected. Button2_Click discards unsaved edits by
 * reloading the page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.UICode
{
	/// <summary>
	/// UsUserInfo 的摘要说明。
	/// </summary>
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
		protected System.Web.UI.WebControls.DropDownList txtDegree_Type;
		protected System.Web.UI.WebControls.DropDownList txtEarning_Type;
		protected System.Web.UI.WebControls.DropDownList txtAnimal_Type;
		protected System.Web.UI.WebControls.DropDownList txtBlood_Type;
		protected System.Web.UI.WebControls.DropDownList txtStar_Type;
		protected System.Web.UI.WebControls.TextBox txtJob;
		protected System.Web.UI.WebControls.TextBox txtCompany;
		protected System.Web.UI.WebControls.TextBox txtSchool;
		protected System.Web.UI.WebControls.DropDownList txtAreaProvince;
		/// <summary>
		/// Its items are bound on the server from the selected province, but Button1_Click reads
		/// the raw posted value from Request.Form instead of SelectedValue.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList txtAreaCity;
		protected System.Web.UI.WebControls.TextBox txtAreaAddress;
		protected System.Web.UI.WebControls.TextBox txtAreaPosttlCode;
		protected System.Web.UI.WebControls.TextBox txtPhoneCode;
		protected System.Web.UI.WebControls.TextBox txtPhoneMobile;
		protected System.Web.UI.WebControls.TextBox txtQQ;
		protected System.Web.UI.WebControls.TextBox txtMSN;
		protected System.Web.UI.WebControls.TextBox txtHomePage;
		protected System.Web.UI.WebControls.TextBox txtBirthday;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator8;
		protected System.Web.UI.WebControls.Label txtUsername;
		/// <summary>
		/// Rich-text editor for the signature. Its text is checked with CheckInput's second
		/// argument set to true, like txtSchool and unlike the other text fields.
		/// </summary>
		protected FreeTextBoxControls.FreeTextBox txtRemark;
		protected System.Web.UI.WebControls.Button Button2;	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.checkLogin())
			{
				// The script shows an alert and sends the browser to login.aspx; the return stops
				// the form from being bound for an anonymous visitor.
				Response.Write("<script>alert('您还没有登陆.请先登陆');window.location='login.aspx'</script>");
				return;
			}
			// Binding runs only on the first request. On a postback the controls keep their posted
			// and view-state values, and rebinding here would overwrite the user's edits before
			// Button1_Click reads them.
			if(!this.IsPostBack)
			{
				SystemConfig sc=new SystemConfig();

				txtSex.DataSource = this.getDictionaryModelCommentList("sex");
				txtSex.DataBind();

				txtHeadPic_Type.DataSource=this.getDictionaryModelCommentList("HeadPic_Type");
				txtHeadPic_Type.DataBind();
				// Changing the head-picture choice calls the page's client-side prvimg function,
				// which previews the picture without a postback.
				txtHeadPic_Type.Attributes["onChange"]="prvimg()";
		
				txtDegree_Type.DataSource = this.getDictionaryModelCommentList("Degree_Type");
				txtDegree_Type.DataBind();

				txtEarning_Type.DataSource=this.getDictionaryModelCommentList("Earning_Type");
				txtEarning_Type.DataBind();

				txtAnimal_Type.DataSource=this.getDictionaryModelCommentList("Animal_Type");
				txtAnimal_Type.DataBind();

				txtBlood_Type.DataSource=this.getDictionaryModelCommentList("Blood_Type");
				txtBlood_Type.DataBind();

				txtStar_Type.DataSource=this.getDictionaryModelCommentList("Star_Type");
				txtStar_Type.DataBind();

				
				txtTitle_Type.DataSource= UserTitleTypeFac.GetUserTitleTypeList();
				txtTitle_Type.DataBind();

		

				txtAreaProvince.DataSource = SystemConfigFac.getProvinceList();
				txtAreaProvince.DataBind();

				// The button submits only when the client-side checkform returns true.
				Button1.Attributes["onclick"]="return checkform();";

				txtAreaProvince.Attributes["onchange"]="selectchange(this.value)";

				User_Mst user = User_MstFac.GetUser_Mst( this.LoginUserName() );
		
				// Each stored code must match a value in the list bound above, because setting
				// SelectedValue to a value missing from Items throws.
				this.txtAnimal_Type.SelectedValue = user.Animal_Type.ToString();
				this.txtAreaAddress.Text = user.AreaAddress;
				// The province is selected before the city list is bound, because the cities come
				// from the province's SelectedValue.
				this.txtAreaProvince.SelectedValue = user.AreaProvince;
				this.txtAreaCity.DataSource = SystemConfigFac.getCityList( this.txtAreaProvince.SelectedValue);
				this.txtAreaCity.DataBind();
				// An empty stored city leaves the first bound city selected.
				if( user.AreaCity != "")
					this.txtAreaCity.SelectedValue = user.AreaCity;
				this.txtAreaPosttlCode.Text = user.AreaPosttlCode;
				// The date is shown as yyyy-MM-dd, for example 1990-03-07, and Button1_Click reads
				// it back with DateTime.Parse.
				this.txtBirthday.Text = user.Birthday.ToString("yyyy-MM-dd");
				this.txtBlood_Type.SelectedValue = user.Blood_Type.ToString();
				this.txtCompany.Text = user.Company;
				this.txtDegree_Type.SelectedValue = user.Degree_Type.ToString();
				this.txtEarning_Type.SelectedValue = user.Earning_Type.ToString();
				this.txtEmailBack.Text = user.EmailBack;
				this.txtHeadPic_Type.SelectedValue = user.HeadPic_Type.ToString();
				this.txtHomePage.Text = user.HomePage;
				this.txtJob.Text = user.Job;
				this.txtMSN.Text = user.MSN;
				this.txtNetName.Text = user.NetName;
				this.txtPhoneCode.Text = user.PhoneCode;
				this.txtPhoneMobile.Text = user.PhoneMobile;
				this.txtQQ.Text = user.QQ;
				this.txtRealName.Text = user.RealName;
				this.txtRemark.Text = user.Remark;
				this.txtSchool.Text = user.School;
				this.txtSex.SelectedValue = user.Sex.ToString();
				this.txtStar_Type.SelectedValue = user.Star_Type.ToString();
				this.txtTitle_Type.SelectedValue = user.Title_Type.ToString();
				this.txtUsername.Text = user.Username;
				// Runs after HeadPic_Type is selected. The image path uses the selected item's
				// text, not its value, so a text of x.gif gives ~/headpic/x.gif.
				this.imgpreview.ImageUrl = "~/headpic/"+this.txtHeadPic_Type.SelectedItem.Text;
			}
		}
		
		/// <summary>
		/// Builds one JavaScript block with a separate query for each province. For province P with
		/// cities A and B it returns var arrData=[]; arrData[0]=["A","A"]; arrData[1]=["B","B"];
		/// smallThems["P"]=arrData; with a newline after each statement except the last. Double
		/// quotes and apostrophes in names are escaped with a backslash. smallThems is assigned to
		/// but not declared here.
		/// </summary>
		protected string getThemeScript()
		{
			
			string strReturn = "";
			DataTable RAMtable = SystemConfigFac.getProvinceList();
			
			foreach( DataRow item in RAMtable.Rows )
			{
				// Each province starts a new array, so the array already stored under the previous
				// key is not changed by later assignments.
				strReturn += "var arrData=[];\n";
				int index = 0;
				foreach( DataRow i2 in SystemConfigFac.getCityList( item["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'") ).Rows )
				{
					// Each city becomes a pair whose two entries are both the city name.
					strReturn += "arrData["+index.ToString()+"]=[\""+i2["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\",\""+i2["CityChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\"];\n";
					index++;
				}
				strReturn +="smallThems[\""+item["ProvinceChineseName"].ToString().Replace("\"","\\\"").Replace("'","\\'")+"\"]=arrData;";
			}


			return strReturn;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load and click handlers are
			// attached before those events fire.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.txtAreaProvince.SelectedIndexChanged += new System.EventHandler(this.txtAreaProvince_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		///重新更新，刷新页面
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Redirecting to the same URL makes a fresh GET request. IsPostBack is then false, so
			// Page_Load refills the form from the stored record and drops unsaved edits.
			Response.Redirect( Request.Url.ToString() ); 
		}
		
		/// <summary>
		/// Starts from the stored record, so fields this form does not show keep their values. A
		/// rejected field does not stop the others from being checked, so one alert can list every
		/// rejected field. Any exception, such as a dropdown value that short.Parse cannot read,
		/// goes to the generic alert in the catch block.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				string wrongwork = "";
				User_Mst model = User_MstFac.GetUser_Mst( this.LoginUserName() );
				
				model.Animal_Type = short.Parse(this.txtAnimal_Type.SelectedValue);
	
				string[] checkstr ;
				// CheckInput returns an array. Element 0 is "true" when the text passes, and
				// element 1 holds the text that goes into the rejection message.
				checkstr = Chars.CheckInput( this.txtAreaAddress.Text,false );

				if( checkstr[0] == "true" )
				   model.AreaAddress = this.txtAreaAddress.Text;
				else
						wrongwork += "用户地址内容有字符禁止使用 "+checkstr[1]+"\\n"; 
				
				// A null value means the city field was not posted, so the stored city is kept.
				if( Request.Form[txtAreaCity.UniqueID]!=null )
					model.AreaCity = Request.Form[txtAreaCity.UniqueID];
		
                   
				checkstr = Chars.CheckInput( this.txtAreaPosttlCode.Text ,false);
				if( checkstr[0] == "true" )
					model.AreaPosttlCode = this.txtAreaPosttlCode.Text;
				else
					wrongwork += "用户邮编内容有字符禁止使用 "+checkstr[1]+"\\n";
				
				
			
				// The province is saved as the item's text, while Page_Load restores it by value.
				// The two match only when the province list uses the same string for both.
				model.AreaProvince = this.txtAreaProvince.SelectedItem.Text;

				// Request also searches the query string, cookies and server variables. A date
				// that cannot be parsed is ignored, and the stored birthday is kept.
				if(Request[txtBirthday.UniqueID]!=null)
				{
				    try
				    {
						model.Birthday  = DateTime.Parse( Request[txtBirthday.UniqueID] );
				    }
				    catch
				    {}
				}
		
				model.Blood_Type = short.Parse(this.txtBlood_Type.SelectedValue);
				

				checkstr = Chars.CheckInput( this.txtCompany.Text ,false);
				if( checkstr[0] == "true" )
					model.Company = this.txtCompany.Text;
				else
					wrongwork += "用户公司内容有字符禁止使用 "+checkstr[1]+"\\n";
				
			
				




				model.Degree_Type = short.Parse(this.txtDegree_Type.SelectedValue);

				model.Earning_Type = short.Parse(this.txtEarning_Type.SelectedValue);



				checkstr = Chars.CheckInput( this.txtEmailBack.Text,false );
				if( checkstr[0] == "true" )
					model.EmailBack = this.txtEmailBack.Text;
				else
					wrongwork += "用户邮箱内容有字符禁止使用 "+checkstr[1]+"\\n";
				
				




				model.HeadPic_Type = short.Parse(this.txtHeadPic_Type.SelectedValue);

                checkstr = Chars.CheckInput( this.txtHomePage.Text ,false);
				if( checkstr[0] == "true" )
					model.HomePage = this.txtHomePage.Text;
				else
					wrongwork += "用户网站内容有字符禁止使用 "+checkstr[1]+"\\n";
				
				checkstr = Chars.CheckInput( this.txtJob.Text ,false);
				if( checkstr[0] == "true" )
					model.Job = this.txtJob.Text;
				else
					wrongwork += "用户工作内容有字符禁止使用 "+checkstr[1]+"\\n";
		
				checkstr = Chars.CheckInput( this.txtMSN.Text ,false);
				if( checkstr[0] == "true" )
					model.MSN = this.txtMSN.Text;
				else
					wrongwork += "用户MSN内容有字符禁止使用 "+checkstr[1]+"\\n";
				
             	checkstr = Chars.CheckInput( this.txtNetName.Text  ,false);
				if( checkstr[0] == "true" )
					model.NetName = this.txtNetName.Text;
				else
					wrongwork += "用户网上昵称内容有字符禁止使用 "+checkstr[1]+"\\n";
				
				checkstr = Chars.CheckInput( this.txtPhoneCode.Text ,false);
				if( checkstr[0] == "true" )
					model.PhoneCode = this.txtPhoneCode.Text;
				else
					wrongwork += "用户电话内容有字符禁止使用 "+checkstr[1]+"\\n";
				
               	checkstr = Chars.CheckInput( this.txtPhoneMobile.Text  ,false);
				if( checkstr[0] == "true" )
					model.PhoneMobile = this.txtPhoneMobile.Text;
				else
					wrongwork += "用户手机内容有字符禁止使用 "+checkstr[1]+"\\n";
				
			    checkstr = Chars.CheckInput( this.txtQQ.Text,false );
				if( checkstr[0] == "true" )
					model.QQ = this.txtQQ.Text;
				else
					wrongwork += "用户QQ内容有字符禁止使用 "+checkstr[1]+"\\n";


				checkstr = Chars.CheckInput( this.txtRealName.Text ,false);
				if( checkstr[0] == "true" )
					model.RealName = this.txtRealName.Text;
				else
					wrongwork += "用户真实姓名内容有字符禁止使用 "+checkstr[1]+"\\n";
				

				// The signature and school fields are checked with the second argument set to
				// true.
				checkstr = Chars.CheckInput( this.txtRemark.Text,true );
				if( checkstr[0] == "true" )
					model.Remark = this.txtRemark.Text;
				else
					wrongwork += "用户签名内容有字符禁止使用 "+checkstr[1]+"\\n";
				

				checkstr = Chars.CheckInput( this.txtSchool.Text ,true);
				if( checkstr[0] == "true" )
					model.School = this.txtSchool.Text;
				else
					wrongwork += "用户学校信息有字符禁止使用 "+checkstr[1]+"\\n";
				
			
			

				model.Sex = short.Parse(this.txtSex.SelectedValue);
	
				model.Star_Type = short.Parse(this.txtStar_Type.SelectedValue);
		
				


				// The title type is parsed as int, while the other dictionary fields use short.
				model.Title_Type = int.Parse(this.txtTitle_Type.SelectedValue);




				// Any rejection ends the handler before the update, so accepted fields exist only
				// in this in-memory model and nothing is saved.
				if( wrongwork !="" )
				{
					// In C# the \\n becomes \n in the script, which puts a line break in the
					// JavaScript alert between messages.
					this.Page.RegisterClientScriptBlock("ok" ,"<script>alert('您提交的信息包括了非法字符\\n\\n"+wrongwork+"');</script>" );

					return;
				}
		
				if( User_MstRul.UpdateUser_MstEntity( model ) )
				{
					// After a successful update, the alert is followed by navigation to
					// login.aspx.
					this.Page.RegisterClientScriptBlock("ok" ,"<script>alert('修改成功');window.location='login.aspx';</script>" );
				}
				else
				{
					this.Page.RegisterClientScriptBlock("error" ,"<script>alert('修改失败');</script>" );
				}
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error" ,"<script>alert('参数错误.无法修改信息');</script>" );
			}
			
		
		}

		private void txtAreaProvince_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtAreaCity.DataSource = SystemConfigFac.getCityList( this.txtAreaProvince.SelectedValue);
			this.txtAreaCity.DataBind();
		}
	}
}
