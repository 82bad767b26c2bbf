/*
 * Shows and edits one answer, with the type request value choosing the source. "uc" uses
 * ObraLioAnswerUC through ObraLioAnswerUCFac and ObraLioAnswerUCRul; any other value, or none,
 * uses ObraLioAnswer through ObraLioAnswerFac and ObraLioAnswerRul. Both branches fill and save
 * the same controls in the same way. The first load fills the form from the RowID query value. The
 * save button rereads the record by that value, copies the editable fields back and updates it,
 * and the reload button requests the page again for fresh data.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    using ObraLio.BusEntity;
    using ObraLio.BusFacade;
    using ObraLio.BusRule;


    public class ReplayDetail : UIBase
    {
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label txtDelTime;
        protected System.Web.UI.WebControls.RadioButtonList txtDelFlag;
        protected System.Web.UI.WebControls.RadioButtonList txtAskState;
        protected System.Web.UI.WebControls.HyperLink txtUsername;
        protected System.Web.UI.WebControls.Label txtAskTime;
        protected System.Web.UI.WebControls.Label txtVoteCount;
        protected System.Web.UI.WebControls.TextBox txtAskTitle;
        protected System.Web.UI.WebControls.TextBox txtRef;
        /// <summary>
        /// Set only during the request that uses it and not kept between postbacks, so the save
        /// handler loads the record again.
        /// </summary>
        protected ObraLioAnswer askAnswer;
        protected FreeTextBoxControls.FreeTextBox txtAskContent;
        protected ObraLio.ObraLioUI.common.head Head1;
        private void Page_Load(object sender, System.EventArgs e)
        {
            //检验权限
            if (!checkbackwardLogin("4"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                {
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");

                }
                else
                {
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                }
                // Response.End stops the request, so the form is never filled for a user who fails
                // checkbackwardLogin("4").
                Response.End();
            }
            else if (IsPostBack == false)
                try
                {
                    // Request["type"] searches the query string, form, cookies and server
                    // variables, so a missing value takes the non-"uc" branch.
                    if (Request["type"] != "uc")
                    {
                        int rowid = int.Parse(Request.QueryString["RowID"]);
                        askAnswer = ObraLioAnswerFac.GetObraLioAnswer(rowid);
                        txtAskContent.Text = askAnswer.AnswerContent;
                        txtAskTime.Text = askAnswer.AnserDate.ToString();
                        txtAskTitle.Text = askAnswer.AnswerTitle;
                        txtDelFlag.SelectedValue = askAnswer.DelFlag.ToString();
                        txtDelTime.Text = askAnswer.DelTime.ToString();
                        // The link goes to the member page with the answer's AnswerUser as rowID,
                        // while its text shows Username.
                        txtUsername.NavigateUrl = "MemberMng.aspx?rowID=" + askAnswer.AnswerUser;
                        txtUsername.Text = askAnswer.Username;
                        txtAskState.SelectedValue = askAnswer.AlloVote.ToString();
                        txtVoteCount.Text = askAnswer.VotesNum.ToString();
                        txtRef.Text = askAnswer.RefURL;
                        // The header path is the parent question's AskTitle, found by ObraLioID,
                        // followed by a fixed suffix. If that lookup fails, the whole load falls
                        // into the catch.
                        Head1.Path = ObraLioContentFac.GetObraLioContent(askAnswer.ObraLioID).AskTitle + "[回复管理]";
                    }
                    else
                    {
                        int rowid = int.Parse(Request.QueryString["RowID"]);
                        ObraLioAnswerUC askAnswerUC = ObraLioAnswerUCFac.GetObraLioAnswerUC(rowid);
                        txtAskContent.Text = askAnswerUC.AnswerContent;
                        txtAskTime.Text = askAnswerUC.AnserDate.ToString();
                        txtAskTitle.Text = askAnswerUC.AnswerTitle;
                        txtDelFlag.SelectedValue = askAnswerUC.DelFlag.ToString();
                        txtDelTime.Text = askAnswerUC.DelTime.ToString();
                        txtUsername.NavigateUrl = "MemberMng.aspx?rowID=" + askAnswerUC.AnswerUser;
                        txtUsername.Text = askAnswerUC.Username;
                        txtAskState.SelectedValue = askAnswerUC.AlloVote.ToString();
                        txtVoteCount.Text = askAnswerUC.VotesNum.ToString();
                        txtRef.Text = askAnswerUC.RefURL;
                        Head1.Path = ObraLioContentFac.GetObraLioContent(askAnswerUC.ObraLioID).AskTitle + "[回复管理]";
                    }
                }
                catch
                {
                    // Any failure while loading, from a bad RowID to a missing record, writes a
                    // plain message and ends the response.
                    Response.Write("操作出错,可能您要查看的提问不存在");
                    Response.End();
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

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The RowID query value is still on the URL during postback, so it picks the same
            // record the form was filled from.
            int rowid = int.Parse(Request.QueryString["RowID"]);
            if (Request["type"] != "uc")
            {
                askAnswer = ObraLioAnswerFac.GetObraLioAnswer(rowid);
                askAnswer.AnswerContent = txtAskContent.Text;
                askAnswer.AnswerTitle = txtAskTitle.Text;
                // DelFlag and AlloVote take the selected radio values converted to byte.
                askAnswer.DelFlag = Convert.ToByte(txtDelFlag.SelectedValue);
                // DelTime is set to now only when its string form is empty; otherwise the stored
                // time is kept.
                if (askAnswer.DelTime.ToString() == "")
                    askAnswer.DelTime = DateTime.Now;
                askAnswer.AlloVote = Convert.ToByte(txtAskState.SelectedValue);
                askAnswer.RefURL = txtRef.Text;
                try
                {
                    // On success the script reloads the window that opened this page and closes
                    // this one. On a false result or an exception only an alert is shown, and the
                    // form stays open.
                    if (ObraLioAnswerRul.UpdateObraLioAnswerEntity(askAnswer))
                        Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
                    else
                        Response.Write("<script>alert('修改失败');</script>");
                }
                catch
                {
                    Response.Write("<script>alert('参数错误.修改失败');</script>");
                }
            }
            else
            {
                // Same steps as the other branch, against the UC record and its rule class.
                ObraLioAnswerUC askAnswerUC = ObraLioAnswerUCFac.GetObraLioAnswerUC(rowid);
                askAnswerUC.AnswerContent = txtAskContent.Text;
                askAnswerUC.AnswerTitle = txtAskTitle.Text;
                askAnswerUC.DelFlag = Convert.ToByte(txtDelFlag.SelectedValue);
                if (askAnswerUC.DelTime.ToString() == "")
                    askAnswerUC.DelTime = DateTime.Now;
                askAnswerUC.AlloVote = Convert.ToByte(txtAskState.SelectedValue);
                askAnswerUC.RefURL = txtRef.Text;
                try
                {
                    if (ObraLioAnswerUCRul.UpdateObraLioAnswerUCEntity(askAnswerUC))
                        Response.Write("<script>alert('修改成功');window.opener.location=window.opener.location;window.close();</script>");
                    else
                        Response.Write("<script>alert('修改失败');</script>");
                }
                catch
                {
                    Response.Write("<script>alert('参数错误.修改失败');</script>");
                }
            }
        }

        /// <summary>
        /// Redirecting to the same URL makes a fresh GET, so IsPostBack is false and Page_Load
        /// refills every control from the store, dropping unsaved edits.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            //重新加载以得到最新资料.
            Response.Redirect(Request.Url.ToString());
        }
    }
}
