/*
 * Lets the asker of a question accept one answer as the best. Page_Load reads answerid from the
 * query string and keeps it in Hidden1 for the postback. It shows the answer text only when the
 * logged-in user owns the question and the question's AskState is neither 3 nor 4. Button1_Click
 * repeats every check from the hidden id and stores state 3 with the typed comment. It flags the
 * answer IsBest and credits the answerer with MemberBaseNum plus the question's AskIntegral. That
 * credit is written both as an integral record and onto the user's Point total, and any failure
 * shows a single generic alert.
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
	///		ApplyAnswer 的摘要说明。
	/// </summary>
	public class ApplyAnswer : UIBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected FreeTextBoxControls.FreeTextBox txtAskAnswer;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

		protected int answerid;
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
						// A missing or non-numeric answerid throws into the catch below, which
						// shows the "cannot modify" alert.
						answerid = int.Parse(Request.QueryString["answerid"]);
						Hidden1.Value = answerid.ToString();
						ObraLioAnswer answer = ObraLioAnswerFac.GetObraLioAnswer(answerid);
						ObraLioContent content = ObraLioContentFac.GetObraLioContent(answer.ObraLioID);
						// An empty question is turned into an exception so that it reaches the
						// same catch alert as bad input.
						if(content.IsEmpty)
							throw new Exception();
						if(content.Use_Username !=LoginUserName())
						{
							Response.Write("<script>alert('您没有权限修改该问题.');window.close();</script>");
							return ;
						}
						if(content.AskState == 4 || content.AskState==3)
						{
							Response.Write("<script>alert('当前提问已终止.');window.close();</script>");
							return ;
						}
						else
							Label1.Text = answer.AnswerContent;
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
				// The handler works only from the posted hidden id, so every Page_Load check is
				// repeated on the next line before anything is written.
				answerid = int.Parse(Hidden1.Value);
				ObraLioAnswer answer = ObraLioAnswerFac.GetObraLioAnswer(answerid);
				ObraLioContent content = ObraLioContentFac.GetObraLioContent(answer.ObraLioID);
				// A failed check throws rather than returning, so the user sees the same alert as
				// for unparsable input.
				if(!checkLogin() || content.IsEmpty || content.Use_Username != LoginUserName() || content.AskState == 4 || content.AskState == 3)
					throw new Exception();
				// After this, state 3 makes both Page_Load and this handler refuse the question,
				// so an answer can be accepted once.
				content.AskState = 3;
				content.Comment = txtAskAnswer.Text;
				
				answer.IsBest = 1; // 采纳回答

				// The writes run one after another. If a later one throws, the earlier ones have
				// already been made, and the catch still reports failure.
				ObraLioContentRul.UpdateObraLioContentEntity(content);
				ObraLioAnswerRul.UpdateObraLioAnswerEntity(answer);
				//update users
				ObraLio.BusEntity.SystemConfig sysconfig = new SystemConfig();
				ObraLioIntegral point = new ObraLioIntegral();
				point.MemberID = answer.AnswerUser;
				// The same sum is used here and on the Point total below. For example, if
				// MemberBaseNum is 5 and AskIntegral is 20, the record holds 25 and Point grows by
				// 25.
				point.Integral = sysconfig.MemberBaseNum+content.AskIntegral;
				point.OccurResion = "采纳奖励";
				point.OccurDate = DateTime.Now;
				ObraLioIntegralRul.InsertObraLioIntegralEntity(point);
				ObraLio.BusEntity.User_Mst member = ObraLio.BusFacade.User_MstFac.GetUser_Mst(answer.AnswerUser);
				member.Point+= sysconfig.MemberBaseNum+content.AskIntegral;
				ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(member);

				
				// Reloads the opener window so it shows the new state, then closes this popup.
				Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
			}
			catch
			{
				Response.Write("<script>alert('输入有误.修改失败');</script>");
			}
		}
	}
}
