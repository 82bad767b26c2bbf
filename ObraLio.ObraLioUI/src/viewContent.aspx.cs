/*
 * Admin page that shows one question record for editing and saves it back. The "type" request
 * value chooses the record kind: "uc" uses ObraLioContentUC with its own facade and rule, and any
 * other value uses ObraLioContent; both branches map the same fields to the same controls.
 * Page_Load checks permission "3" and, on first load, fills the controls from the record whose id
 * is in "RowID". Button1 reloads that record, copies the editable fields back and saves it;
 * Button2 discards edits by reloading the page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	public class ViewContent : UIBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		/// <summary>
		/// Declared static, so one value is shared by all requests of this class; the non-uc save
		/// reads the id from the query string instead.
		/// </summary>
		protected static int RowID;
		protected System.Web.UI.WebControls.TextBox txtAskTitle;
		protected System.Web.UI.WebControls.Label txtAskTime;
		protected System.Web.UI.WebControls.HyperLink txtUsername;
		protected System.Web.UI.WebControls.TextBox txtAskClass;
		protected System.Web.UI.WebControls.RadioButtonList txtAskState;
		protected System.Web.UI.WebControls.CheckBox txtIsSiteTitle;
		protected System.Web.UI.WebControls.CheckBox txtIsTitle;
		protected System.Web.UI.WebControls.RadioButtonList txtDelFlag;
		/// <summary>
		/// Holds the category id, while txtAskClass shows only its name; saving reads the id from
		/// here, so a category change must update this hidden value.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden vClass;
		protected System.Web.UI.WebControls.Label txtDelTime;
		protected System.Web.UI.WebControls.Label txtLastUpdate;
		protected System.Web.UI.WebControls.Label txtViewCount;
		protected System.Web.UI.WebControls.Label txtAskIntegral;
		protected FreeTextBoxControls.FreeTextBox txtAskContent;
		protected FreeTextBoxControls.FreeTextBox Comment;
		/// <summary>
		/// Per-request copy of the record, filled either on first load or again during save.
		/// </summary>
		ObraLio.BusEntity.ObraLioContent askContent;
	
		/// <summary>
		/// Also runs on postbacks before Button1 or Button2, so Response.End in the permission
		/// branch stops any save.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面

			if(!checkbackwardLogin("3"))
			{
				Session["errmsg"]="对不起.您没有该权限" ;
				if(!checkLogin())
				{
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'<"+"/script>"); 
				}
				else
				{
					Response.Write( "<script>alert('您没有该权限.');window.location='adminLogin.aspx'<"+"/script>"); 
				}
				Response.End();
			}
			else
			{
				if(!IsPostBack)
				{
					// Any failure ends the page with a message: a missing or non-numeric RowID, a
					// missing record or category, or a state or flag value that is not an item of
					// its radio list (SelectedValue throws for those).
					try
					{
						// Request[] searches query, form, cookies and server variables; any value
						// other than "uc", including none, takes this branch.
						if(Request["type"]!="uc")
						{
							RowID=int.Parse(Request.QueryString["RowID"]);
							this.askContent=ObraLio.BusFacade.ObraLioContentFac.GetObraLioContent(RowID);
							this.txtAskClass.Text=ObraLio.BusFacade.AskClassFac.GetAskClass(askContent.AskClass).ClassType;
							this.vClass.Value=askContent.AskClass.ToString();
							this.txtAskContent.Text=this.askContent.AskContent;
							this.txtAskState.SelectedValue=this.askContent.AskState.ToString();
							this.txtAskTime.Text=askContent.AskTime.ToString();
							this.txtAskTitle.Text=this.askContent.AskTitle;
							this.txtDelFlag.SelectedValue=this.askContent.DelFlag.ToString();
							this.txtDelTime.Text=this.askContent.DelTime.ToString();
							// Convert.ToBoolean maps any nonzero flag to checked.
							this.txtIsSiteTitle.Checked=Convert.ToBoolean(askContent.IsSiteTitle);
							this.txtIsTitle.Checked=Convert.ToBoolean(askContent.IsTitle);
							this.txtLastUpdate.Text=this.askContent.LastUpdate.ToString();
							this.txtUsername.Text=askContent.Use_Username;
							// The link carries the record's UserName field as rowID, while the
							// visible text is Use_Username.
							this.txtUsername.NavigateUrl="MemberMng.aspx?rowID="+askContent.UserName;
							this.txtViewCount.Text=askContent.ViewCount.ToString();
							this.Comment.Text=askContent.Comment;
						}
						else
						{
							RowID=int.Parse(Request.QueryString["RowID"]);
							ObraLio.BusEntity.ObraLioContentUC askContentuc=ObraLio.BusFacade.ObraLioContentUCFac.GetObraLioContentUC(RowID);
							this.txtAskClass.Text=ObraLio.BusFacade.AskClassFac.GetAskClass(askContentuc.AskClass).ClassType;
							this.vClass.Value=askContentuc.AskClass.ToString();
							this.txtAskContent.Text=askContentuc.AskContent;
							this.txtAskState.SelectedValue=askContentuc.AskState.ToString();
							this.txtAskTime.Text=askContentuc.AskTime.ToString();
							this.txtAskTitle.Text=askContentuc.AskTitle;
							this.txtDelFlag.SelectedValue=askContentuc.DelFlag.ToString();
							this.txtDelTime.Text=askContentuc.DelTime.ToString();
							this.txtIsSiteTitle.Checked=Convert.ToBoolean(askContentuc.IsSiteTitle);
							this.txtIsTitle.Checked=Convert.ToBoolean(askContentuc.IsTitle);
							this.txtLastUpdate.Text=askContentuc.LastUpdate.ToString();
							this.txtUsername.Text=askContentuc.Use_Username;
							this.txtUsername.NavigateUrl="MemberMng.aspx?rowID="+askContentuc.UserName;
							this.txtViewCount.Text=askContentuc.ViewCount.ToString();
							this.Comment.Text=askContentuc.Comment;
						}
					}
					catch
					{
						// Response.End stops rendering, so only the message reaches the browser.
						this.Response.Write("操作出错,可能您要查看的提问不存在");
						this.Response.End();
					}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Redirecting to the same URL makes a fresh GET, so IsPostBack is false and the stored
			// values are reloaded over unsaved edits.
			Response.Redirect(Request.Url.ToString());
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Request["type"]!="uc")
				{
					// The record is fetched again on save because askContent does not survive
					// between requests; only the fields set below change, and AskTime, ViewCount,
					// DelTime and LastUpdate keep their stored values.
					this.askContent=ObraLio.BusFacade.ObraLioContentFac.GetObraLioContent(int.Parse(Request.QueryString["RowID"]));
					this.askContent.AskClass=int.Parse(this.vClass.Value);
					this.askContent.AskContent=this.txtAskContent.Text;
					this.askContent.AskState=int.Parse(this.txtAskState.SelectedValue);
					this.askContent.AskTitle=this.txtAskTitle.Text;
					this.askContent.DelFlag=Convert.ToByte(this.txtDelFlag.SelectedValue);
                    // Convert.ToByte turns the checkbox state into 1 or 0, matching the values
                    // read back through Convert.ToBoolean.
                    this.askContent.IsSiteTitle=Convert.ToByte(this.txtIsSiteTitle.Checked);
                    this.askContent.IsTitle=Convert.ToByte(this.txtIsTitle.Checked);
					this.askContent.Comment=this.Comment.Text;
					// On success, the script reloads the window that opened this page and closes
					// this one; on failure it only alerts.
					if(ObraLio.BusRule.ObraLioContentRul.UpdateObraLioContentEntity(askContent))
						this.Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
					else
						this.Response.Write("<script>alert('修改失败');</script>");
				}
				else
				{
					RowID=int.Parse(Request.QueryString["RowID"]);
					ObraLio.BusEntity.ObraLioContentUC askContentuc=ObraLio.BusFacade.ObraLioContentUCFac.GetObraLioContentUC(RowID);
					askContentuc.AskClass=int.Parse(this.vClass.Value);
					askContentuc.AskContent=this.txtAskContent.Text;
					askContentuc.AskState=int.Parse(this.txtAskState.SelectedValue);
					askContentuc.AskTitle=this.txtAskTitle.Text;
					askContentuc.DelFlag=Convert.ToByte(this.txtDelFlag.SelectedValue);
					askContentuc.IsSiteTitle=Convert.ToByte(this.txtIsSiteTitle.Checked);
					askContentuc.IsTitle=Convert.ToByte(this.txtIsTitle.Checked);
					askContentuc.Comment=this.Comment.Text;
					if(ObraLio.BusRule.ObraLioContentUCRul.UpdateObraLioContentUCEntity(askContentuc))
						this.Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
					else
						this.Response.Write("<script>alert('修改失败');</script>");
				}
			}
			catch
			{
				// A non-numeric RowID, vClass or state value, or a failed lookup, ends here with
				// nothing saved.
				this.Response.Write("<script>alert('参数错误.修改失败');</script>");
			}
		}
	}
}
