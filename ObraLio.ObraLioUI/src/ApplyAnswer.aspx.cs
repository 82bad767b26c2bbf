/*
 * Lets the logged-in asker accept one answer to their own question and rewards the answerer. On
 * the button click, the answer id is read from a hidden field, and the answer and its question are
 * loaded. After checks, the question is marked completed with the typed comment and the answer is
 * flagged best. A points record is then inserted and the same amount is added to the answerer's
 * point total.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
  using ObraLio.BusFacade;
  using ObraLio.BusRule;
  using ObraLio.Common;
  using ObraLio.BusEntity;

	/// <summary>
	///		ApplyAnswer 的摘要说明。
	/// </summary>
	public class ApplyAnswer : TransUI
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected FreeTextBoxControls.FreeTextBox txtAskAnswer;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    /// <summary>
    /// Set only in Button1_Click, from Hidden1.
    /// </summary>
    protected int answerid=0;
    private void Page_Load(object sender, System.EventArgs e)
    {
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

    private void Button1_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Throws on an empty or non-numeric hidden value, which falls through to the catch.
        answerid=int.Parse(Hidden1.Value);
        ObraLioAnswer answer = ObraLioAnswerFac.GetObraLioAnswer(answerid); 
        ObraLioContent ask = ObraLioContentFac.GetObraLioContent(answer.ObraLioID); 
        // The click is refused unless the user is logged in, the question exists, the user asked
        // it, and its state is neither 3 nor 4. The bare exception just routes to the failure
        // alert.
        if(!checkLogin() || ask.IsEmpty || ask.Use_Username != LoginUserName() || ask.AskState == 4 || ask.AskState == 3)
          throw new Exception();
        //设置问答是否完成为是
        ask.AskState=3;
        ask.Comment=txtAskAnswer.Text;
        //设置回答是否为采纳答案
        answer.IsBest=1;
        //更新问题实体
        ObraLioContentRul.UpdateObraLioContentEntity(ask);
        //更新答案实体
        ObraLioAnswerRul.UpdateObraLioAnswerEntity(answer);
        //积分实体系统初始化
        SystemConfig conf=new SystemConfig();
        //采纳答案积分加入。
        ObraLioIntegral integral=new ObraLioIntegral();
        integral.MemberID=answer.AnswerUser;
        // For example, AskIntegral 20 and MemberBaseNum 5 give 25, the same amount added to Point
        // below.
        integral.Integral=ask.AskIntegral+conf.MemberBaseNum;
        integral.OccurResion="采纳奖励";
        integral.OccurDate=System.DateTime.Now;
        ObraLioIntegralRul.InsertObraLioIntegralEntity(integral);
        //获得回答者个人信息实体
        User_Mst user=User_MstFac.GetUser_Mst(answer.AnswerUser);
        user.Point=user.Point+(ask.AskIntegral+conf.MemberBaseNum);
        //更新个人实体
        User_MstRul.UpdateUser_MstEntity(user);
        // 成功后跳转
        Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
      }
      catch
      {
        // Every failure in the try, whether parsing, a check or an update, ends in this same
        // alert.
        Response.Write("<script>alert('输入有误.修改失败');</script>");
      }
    }
	}
}
