/*
 * Lets the asker of a question append extra text to it. Page_Load reads aid from the query string,
 * keeps it in Hidden1, and shows the current question text only when the logged-in user owns the
 * question and its AskState is not 3. Button1_Click repeats those checks from the hidden value and
 * rejects text that fails Chars.CheckInput. Accepted text is appended to AskContent as a
 * timestamped block before the question is saved.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.Common;

namespace ObraLio.UICode
{
	/// <summary>
	///		addAskMore 的摘要说明。
	/// </summary>
	public class addAskMore : UIBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.TextBox txtAskAnswer;

		protected int askID;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				if(!checkLogin())
					Response.Write("<script>alert('你没有登录.');window.location='login.aspx';</script>");
				else
				{
					try 
					{
						// A missing or non-numeric aid throws into the catch, which shows the
						// "cannot modify" alert.
						askID = int.Parse(Request.QueryString["aid"]);
						Hidden1.Value = askID.ToString();
						ObraLioContent content = ObraLioContentFac.GetObraLioContent(askID);
						if(content.IsEmpty)
							throw new Exception();
						if(content.Use_Username !=LoginUserName())
						{
							Response.Write("<script>alert('您没有权限修改该问题.');window.close();</script>");
							return ;
						}
						// Only state 3 blocks editing here, whereas ApplyAnswer also blocks state
						// 4.
						if(content.AskState == 3)
						{
							Response.Write("<script>alert('当前提问已终止.');window.close();</script>");
							return ;
						}
						else
							Label1.Text = content.AskContent;
					}
					catch
					{
						Response.Write("<script>alert('无法修改.');window.close();</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				askID = int.Parse(Hidden1.Value);
				ObraLioContent content = ObraLioContentFac.GetObraLioContent(askID);
				if(!checkLogin() || content.IsEmpty || content.Use_Username != LoginUserName() || content.AskState == 3)
				{
					Response.Write("<script>alert('无法修改.');</script>");
					return;
				}
				// CheckInput returns a string array. Element 0 "false" means the text is rejected,
				// and element 1 is shown as the disallowed content; the call is made twice on the
				// same text.
				if(ObraLio.Common.Chars.CheckInput(txtAskAnswer.Text,false)[0] == "false")
				{
					Response.Write("<script>alert('输入不能包括"+ObraLio.Common.Chars.CheckInput(txtAskAnswer.Text,false)[1]+"');</script>");
					return;
				}
				// The text is appended, not replaced. For example, content "A" becomes "A", two
				// line breaks, a grey timestamp label and then the typed text as-is.
				content.AskContent += "<br><br><font color='#eeeeee'>"+DateTime.Now.ToString()+"补充说明:</font><br>"+txtAskAnswer.Text;
				ObraLioContentRul.UpdateObraLioContentEntity(content);
				Response.Write("<script>alert('修改成功');window.opener.location = window.opener.location;window.close();</script>");
			}
			catch
			{
				Response.Write("<script>alert('输入有误.修改失败');</script>");
			}
		}
	}
}
