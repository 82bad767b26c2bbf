/*
 * Admin page that shows and edits the site-wide settings held in a SystemConfig entity, reachable
 * only when checkbackwardLogin("11") passes. On the first GET, Page_Load binds the user-type list
 * and copies each setting into its control. Button2 reads every control back into a new
 * SystemConfig and saves it through SysconfigRul.UpdateSysconfigEntity, and Button3 discards edits
 * by reloading the page. The logo field is filled through a popup opened by HyperLink1, which
 * passes uploadobj.aspx the id txtlogo.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.ObraLioUI.common;
using System.Data.SqlClient;
namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// SystemConfig 系统配置管理文件
	/// </summary>
	public class SystemConfig : UIBase
	{
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox txtWebURL;
		protected System.Web.UI.WebControls.TextBox txtWebName;
		protected System.Web.UI.WebControls.TextBox txtAllowFiletype;
		protected System.Web.UI.WebControls.TextBox txtUploadSize;
		protected System.Web.UI.WebControls.TextBox txtWordssift;
		protected System.Web.UI.WebControls.TextBox txtCopyRight;
		protected System.Web.UI.WebControls.TextBox txtKeyWords;
		protected System.Web.UI.WebControls.TextBox txtBaseAskNum;
		protected System.Web.UI.WebControls.TextBox txtBaseAnswerNum;
		protected System.Web.UI.WebControls.TextBox txtmemberBaseNum;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator3;
		/// <summary>
		/// Radio lists whose selected values are converted with Convert.ToByte on save, so each
		/// item value must be a whole number from 0 to 255.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList txtAllowReg;
		protected System.Web.UI.WebControls.RadioButtonList txtAutoPass;
		protected System.Web.UI.WebControls.TextBox txtlogo;
		protected System.Web.UI.WebControls.TextBox txtErrorPage;
		protected System.Web.UI.WebControls.DropDownList txtNewUserType;
		protected System.Web.UI.WebControls.TextBox txtUserNamesift;
		protected System.Web.UI.WebControls.TextBox txtTimeOutDate;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator4;
		protected System.Web.UI.WebControls.TextBox txtAskBaseNum;
		protected System.Web.UI.WebControls.RadioButtonList txtAllowTimeOut;
		protected System.Web.UI.WebControls.TextBox txtUserNameMin;
		protected System.Web.UI.WebControls.TextBox txtUserNameMax;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Image Imglogo;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator5;

		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!checkbackwardLogin("11"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                // Response.End stops the request after the alert script, so neither the form fill
                // nor the save handler runs for a denied user.
                Response.End();
            }
            else
            {
                if (!IsPostBack)
                {
                    try
                    {
                        // The user types are bound first because setting
                        // txtNewUserType.SelectedValue below needs a matching item to exist. A
                        // stored value with no matching item, like any radio value not in its
                        // list, throws ArgumentOutOfRangeException, which the catch below writes
                        // out as text.
                        this.txtNewUserType.DataSource = User_TypeFac.GetUser_TypeList();
                        this.txtNewUserType.DataBind();
                        ObraLio.BusEntity.SystemConfig sc = new ObraLio.BusEntity.SystemConfig();
                        this.txtAllowFiletype.Text = sc.AllowFiletype;
                        this.txtAllowReg.SelectedValue = sc.AllowReg.ToString();
                        this.txtAllowTimeOut.SelectedValue = sc.AllowTimeOut.ToString();
                        this.txtAskBaseNum.Text = sc.AskBaseNum.ToString();
                        this.txtAutoPass.SelectedValue = sc.AutoPass.ToString();
                        this.txtBaseAnswerNum.Text = sc.BaseAnswerNum.ToString();
                        this.txtBaseAskNum.Text = sc.BaseAskNum.ToString();
                        this.txtCopyRight.Text = sc.CopyRight;
                        this.txtErrorPage.Text = sc.ErrorPage;
                        this.txtKeyWords.Text = sc.KeyWords;
                        this.txtlogo.Text = sc.Logo;
                        this.Imglogo.ImageUrl = sc.Logo.IndexOf("http://") == 0 ? sc.Logo : "~/" + sc.Logo;
                        this.txtmemberBaseNum.Text = sc.MemberBaseNum.ToString();
                        this.txtNewUserType.SelectedValue = sc.NewUserType;
                        this.txtTimeOutDate.Text = sc.TimeOutDate.ToString();
                        this.txtUploadSize.Text = sc.UploadSize.ToString();
                        this.txtUserNameMax.Text = sc.UserNameMax.ToString();
                        this.txtUserNameMin.Text = sc.UserNameMin.ToString();
                        this.txtUserNamesift.Text = sc.UserNamesift;
                        this.txtWebName.Text = sc.WebName;
                        this.txtWebURL.Text = sc.WebURL;
                        this.txtWordssift.Text = sc.Wordssift;
                        // Opens the upload page in a new window and passes txtlogo as parid, which
                        // UploadObj encodes into its Button2 click script.
                        HyperLink1.Attributes["onclick"] = "window.open('uploadobj.aspx?parid=txtlogo')";
                    }
                    catch (Exception except)
                    {
                        // Every assignment after the failing one is skipped, so later controls
                        // keep the values from their markup.
                        Response.Write(except.Message);
                    }
                }
            }

		}




		private void Button2_Click(object sender, System.EventArgs e)
		{
			ObraLio.BusEntity.SystemConfig sysconfig = new ObraLio.BusEntity.SystemConfig();
			sysconfig.AllowFiletype = this.txtAllowFiletype.Text;
			sysconfig.AllowReg =Convert.ToByte(this.txtAllowReg.SelectedValue);
			sysconfig.AllowTimeOut =Convert.ToByte(this.txtAllowTimeOut.SelectedValue);
			// int.Parse throws FormatException on empty or non-numeric text and OverflowException
			// beyond the Int32 range, and this handler has no catch, so these boxes must hold
			// plain integers when the form is posted.
			sysconfig.AskBaseNum =int.Parse(this.txtAskBaseNum.Text );
			sysconfig.AutoPass = Convert.ToByte(this.txtAutoPass.SelectedValue) ;
			sysconfig.BaseAnswerNum =int.Parse(this.txtBaseAnswerNum.Text );
			sysconfig.BaseAskNum = int.Parse(this.txtBaseAskNum.Text );
			sysconfig.CopyRight =this.txtCopyRight.Text;
			sysconfig.ErrorPage =this.txtErrorPage.Text;
			sysconfig.KeyWords =this.txtKeyWords.Text;
			sysconfig.Logo =this.txtlogo.Text ;
			sysconfig.MemberBaseNum =int.Parse(this.txtmemberBaseNum.Text );
			sysconfig.NewUserType =this.txtNewUserType.SelectedValue ;
			sysconfig.TimeOutDate =int.Parse(this.txtTimeOutDate.Text );
			sysconfig.UploadSize =int.Parse(this.txtUploadSize.Text ) ;
			sysconfig.UserNameMax =int.Parse(this.txtUserNameMax.Text) ;
			sysconfig.UserNameMin =int.Parse(this.txtUserNameMin.Text ) ;
			sysconfig.UserNamesift =this.txtUserNamesift.Text ;
			sysconfig.WebName =this.txtWebName.Text;
			sysconfig.WebURL =this.txtWebURL.Text ;
			sysconfig.Wordssift =this.txtWordssift.Text ;

			// On success the script reloads the current URL as a fresh GET, so Page_Load shows the
			// saved values. On failure the alert is registered under the key "error" and the form
			// keeps the posted edits.
			if (SysconfigRul.UpdateSysconfigEntity (sysconfig))
				this.Response.Write("<script>alert('已更新');window.location='"+Request.Url.ToString()+"'</script>");
			else
                this.Page.RegisterClientScriptBlock("error","<script>alert('更新失败')</script>");
		}

		
		private void Button3_Click(object sender, System.EventArgs e)
		{
			// Redirecting to the same URL turns the request into a GET, so IsPostBack is false and
			// Page_Load refills every control from the stored settings, dropping unsaved edits.
			Response.Redirect(Request.Url.ToString());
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


	}
}
