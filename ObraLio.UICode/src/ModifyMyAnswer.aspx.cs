/*
 * Lets a logged-in user edit one of their own answers. On first load Page_Load takes the qid query
 * value as the answer id, stores it in Hidden1, and fills the form from the answer and its
 * question. Button1_Click fetches the answer again by the id in Hidden1 and repeats the login,
 * ownership and question-state checks. It then appends an edit note and saves the answer.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ObraLio.UICode
{
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.Common;
	using ObraLio;

	/// <summary>
	///	允许用户修改自己的回答
	/// </summary>
	public class ModifyMyAnswer : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtRef;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.TextBox txtAskAnswer;
		protected int qid;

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
						// A missing or non-numeric qid makes int.Parse throw, and the catch shows
						// the cannot-modify alert. An empty answer reaches the same alert through
						// the explicit throw.
						qid=int.Parse(Request.QueryString["qid"]);
						Hidden1.Value=qid.ToString();
						ObraLioAnswer ia=ObraLioAnswerFac.GetObraLioAnswer(qid);
						if(ia.IsEmpty) throw new Exception();
						// Only the user named on the answer may edit it; anyone else gets an alert
						// and the window closes.
						if(ia.Username!=LoginUserName())
						{
							Response.Write("<script>alert('您没有权限修改该问题.');window.close();</script>");
							return;
						}
						ObraLioContent ic=ObraLioContentFac.GetObraLioContent(ia.ObraLioID);
						// Editing is allowed only while the question's AskState is 0 or 2; any
						// other state closes the window.
						if(ic.AskState!= 0 && ic.AskState!=2)
						{
							Response.Write("<script>alert('当前提问已终止.无法修改回答');window.close();</script>");
							return;
						}
						Label1.Text=ic.AskTitle;
						txtAskAnswer.Text=ia.AnswerContent;
						txtRef.Text=ia.RefURL;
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
			if(!checkLogin())
			{
				Response.Write("<script>alert('你没有登录.');window.location='login.aspx';</script>");
				return;
			}
			ObraLioAnswer ia=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(Hidden1.Value));
			if(ia.IsEmpty || ia.Username!=LoginUserName())
			{
				Response.Write("<script>alert('您没有权限修改该问题.');window.close();</script>");
				return;
			}
			ObraLioContent ic=ObraLioContentFac.GetObraLioContent(ia.ObraLioID);
			if(ic.AskState!= 0 && ic.AskState!=2)
			{
				Response.Write("<script>alert('当前提问已终止.无法修改回答');window.close();</script>");
				return;
			}
			ia.RefURL=txtRef.Text;
			// Saves the box text plus a grey note with the current time. The box was filled with
			// the stored content, so each edit adds one more note after the earlier ones.
			ia.AnswerContent=txtAskAnswer.Text + "<br><br><font color='#cccccc'>作者由" + DateTime .Now.ToString()+"编辑过.</font>";
			// On success the opener page is reloaded so it shows the edited answer, and this
			// window closes.
			if(ObraLioAnswerRul.UpdateObraLioAnswerEntity(ia))
				Response.Write("<script>alert('修改成功');window.opener.location =window.opener.location; window.close();</script>");
			else
				Response.Write("<script>alert('无法失败');</script>");

		}
	}
}
