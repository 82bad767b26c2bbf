/*
 * Page for appending a supplement to an existing question. The click handler loads the content
 * record whose ID is in a hidden field, rejects text that fails Chars.CheckInput, appends the text
 * with a timestamp and saves the record.
 */
namespace ObraLio.ObraLioUI
{
	using System;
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
	///		addAskMore 的摘要说明。
	/// </summary>
	public class addAskMore : TransUI
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.TextBox txtAskAnswer;
    protected int askID=0;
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
        askID=int.Parse(Hidden1.Value);
        ObraLioContent ask=ObraLioContentFac.GetObraLioContent(askID);
        // CheckInput returns a pair: element 0 is "false" on rejection, and element 1 is the
        // offending text shown in the alert.
        if(Chars.CheckInput(txtAskAnswer.Text,false)[0]=="false")
        {
          Response.Write("<script>alert('输入不能包括"+Chars.CheckInput(txtAskAnswer.Text,false)[1]+"');</script>");
          return;
        }
        // The supplement goes after a gray timestamp header, so the earlier content is kept.
        ask.AskContent=ask.AskContent+"<br><br><font color='#eeeeee'>"+DateTime.Now.ToString()+"补充说明:</font><br>"+txtAskAnswer.Text;
        ObraLioContentRul.UpdateObraLioContentEntity(ask);
        // On success the opener window reloads and this popup closes.
        Response.Write("<script>alert('修改成功');window.opener.location = window.opener.location;window.close();</script>");
      }
      catch
      {
        // Any exception, such as a non-numeric hidden ID, ends in this failure alert.
        Response.Write("<script>alert('输入有误.修改失败');</script>");
      }
		}

	}
}
