/*
 * Each request is handed to a template page, and a button handler edits a stored answer. The
 * handler loads the answer whose id is in the hidden field, then checks login and ownership. If
 * either check fails, it alerts and closes the window. Otherwise it saves the new reference URL
 * and the content, with an edit note added, and writes script that reports the result.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// ModifyMyAnswer 的摘要说明。
	/// </summary>
	public class ModifyMyAnswer : UIBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtRef;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected FreeTextBoxControls.FreeTextBox txtAskAnswer;
       
        protected int qid;

	    private void Page_Load(object sender, System.EventArgs e)
		{
            // The second argument keeps the posted form and query values for the template page,
            // and the transfer ends this page's own processing.
            Server.Transfer("template/default/ModifyMyAnswer.aspx", true);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The hidden field carries the answer id, and int.Parse throws if it is empty or not a
            // number.
            ObraLio.BusEntity.ObraLioAnswer entity = BusFacade.ObraLioAnswerFac.GetObraLioAnswer(int.Parse(Hidden1.Value));
            // The checks run in order: the user must be logged in, the answer must exist, and its
            // author must be the current user.
            if (!checkLogin() || entity.IsEmpty || entity.Username != LoginUserName())
            {
                Response.Write("<script>alert('您没有权限修改该问题.');window.close();</script>");
                return;
            }
            entity.RefURL = this.txtRef.Text;
            // The edit note records the server's local time and is stored as part of the answer
            // content.
            entity.AnswerContent = this.txtAskAnswer.Text + "<br><br><font color='#cccccc'>作者由"+DateTime.Now.ToString()+"编辑过.</font>";
            if (BusRule.ObraLioAnswerRul.UpdateObraLioAnswerEntity(entity))
            {
                // Assigning the opener its own location reloads the parent window before this
                // popup closes.
                Response.Write("<script>alert('修改成功');window.opener.location =window.opener.location; window.close();</script>");
            }
            else
            {
                Response.Write("<script>alert('无法失败');</script>");
            }
        }
    }
}
