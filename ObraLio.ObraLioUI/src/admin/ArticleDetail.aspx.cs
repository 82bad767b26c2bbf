/*
 * Admin form that adds or edits one article. Page_Load rejects callers without an admin login
 * holding right "20", then on first load fills the article-type list and, when the query string
 * carries artid, copies that article into the controls. Button1_Click writes the controls back
 * into either the loaded article or a new one and reports the outcome in msg.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;

namespace ObraLio.ObraLioUI.admin
{
	/// <summary>
	/// Summary description for ArticleDetail.
	/// </summary>
	public class ArticleDetail : UIBase
	{
		protected System.Web.UI.WebControls.TextBox txtAskTitle;
		protected System.Web.UI.WebControls.Label txtAskTime;
		protected System.Web.UI.WebControls.RadioButtonList txtAskState;
		protected FreeTextBoxControls.FreeTextBox txtAskContent;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox txtURL;
		protected System.Web.UI.WebControls.Button Button2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!checkbackwardLogin("20"))
			{
				Session["errmsg"]="对不起.您没有该权限";
				if(!checkLogin())
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
				else
					Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
				// Response.End stops the rest of the request, so no page content follows the alert
				// script.
				Response.End();
			}
			else
			{
				if(!IsPostBack)
				{
				    // The type list has to be bound before binddata sets its SelectedValue, which
				    // needs a matching item.
				    initData();
					if(Request["artid"]!=null && Request["artid"]!="")
						binddata();
					else
						Button1.Text="添加";
				}
			}
		}
		#region 初始化
		private void initData()
		{
			DropDownList1.DataSource=ArticleTypeFac.GetList();
			DropDownList1.DataBind();
		}
		#endregion
		#region 绑定列表
		private void binddata()
		{
			if(Request["artid"]!=null)
			{
				// Any failure here, such as a non-numeric artid, is swallowed and leaves the
				// controls filled only up to the failing step.
				try
				{
					Article art=ArticleFac.GetEntity(int.Parse(Request["artid"]));
					txtAskTitle.Text=art.ArticleTitle;
					txtAskTime.Text=art.InputTime.ToString();
					txtAskState.SelectedValue=art.IsURL?"1":"0";
					txtAskContent.Text=art.Content;
					txtURL.Text=art.URL;
					DropDownList1.SelectedValue=art.ArticleTypeID.ToString();
				}
				catch
				{
				}
			}
		}	
		#endregion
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

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Article Art;
			string opt;
			if(Request["artid"]!=null)
			{
				Art=ArticleFac.GetEntity(int.Parse(Request["artid"]));
				opt="修改";
			}
			else
			{
				Art=new Article();
				opt="增加";
			}
			Art.ArticleTitle=txtAskTitle.Text;
			// InputTime is reset to the current time on every save, including edits.
			Art.InputTime=DateTime.Now;
			// The radio value "1" or "0" is parsed and converted, so "1" becomes true and "0"
			// false.
			Art.IsURL=Convert.ToBoolean(int.Parse(txtAskState.SelectedValue));
			Art.Content=txtAskContent.Text;
			Art.ArticleTypeID=int.Parse(DropDownList1.SelectedValue);
			Art.URL=txtURL.Text;
			// The same artid test as above picks update or insert, and opt gains a success or
			// failure suffix.
			if(Request["artid"]!=null)
				if(ArticleRul.UpdateEntity(Art)) opt+="成功";
				else opt+="失败";
			else
				if(ArticleRul.InsertEntity(Art)) opt+="成功";
				else opt+="失败";
			msg.Text=opt;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ArticleList.aspx");
		}
	}
}
