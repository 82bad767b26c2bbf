/*
 * Lists answer records from ObraLioAnswerUCFac in a paged DataGrid, and lets an admin delete the
 * checked rows or approve them into published answers. binddata fetches one page using the pager's
 * current index and size, then writes the total count back into the pager. Because of this,
 * Pager_PageChanged only has to set the index and rebind. DataGrid1_PreRender decorates the bound
 * rows on every render with hover colours, a double-click popup and a select-all script. Both
 * buttons walk the rows of the current page, act on those whose chkSel box is checked, and rebind
 * at the end.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;

using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;

namespace ObraLio.ObraLioUI.admin
{
    public class AskAnswerUCMng : ObraLio.ObraLioUI.UIBase
	{
        protected AspNetPager Pager;
        protected System.Web.UI.WebControls.Button btndelete;
        protected System.Web.UI.WebControls.Button Button7;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Label mng;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!checkbackwardLogin("4"))
            {
                // The error text is stored in session before the script redirects, and
                // Response.End then stops the page from rendering.
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                Response.End();

            }
            else
            {

                if (!IsPostBack)
                {
                    this.binddata();
                    // Delenquire runs on the client before the postback, and a false return
                    // cancels the delete. The attribute is set only on the first load because
                    // WebControl attributes are kept in view state across postbacks.
                    this.btndelete.Attributes["onclick"] = "return Delenquire();";
                }
            }
        }

        private void binddata()
        {
            // The facade fills RecordCount through the out parameter with the total number of
            // records across all pages. The pager needs this total to work out how many pages to
            // show.
            long RecordCount = 0;
            this.DataGrid1.DataSource=ObraLioAnswerUCFac.GetObraLioAnswerUCList(Pager.CurrentPageIndex,Pager.PageSize,out RecordCount);
            Pager.RecordCount = (int)RecordCount;
            this.DataGrid1.DataBind();
        }



		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}				
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{   
            this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
            this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            this.Button7.Click += new System.EventHandler(this.Button7_Click);
            this.Load += new System.EventHandler(this.Page_Load);


		}
		#endregion

        /// <summary>
        /// This runs after any binding in the request, so the attributes go onto whatever rows the
        /// last bind produced. If there are no items, the loop does not run and no select-all
        /// script is registered.
        /// </summary>
        private void DataGrid1_PreRender(object sender, System.EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                // With a header shown, child 0 of the grid's table is the header row, so the
                // header branch runs on the first pass, when i is 0.
                DataGridItem item = (DataGridItem)DataGrid1.Controls[0].Controls[i];

                if (item.ItemType == ListItemType.Header)
                {
                    ((TableRow)item).Cells[0].Attributes.Add("width", "30");
                    ((TableRow)item).Cells[2].Attributes.Add("width", "300");

                    CheckBox chkAll = (CheckBox)item.FindControl("chkAll");

                    System.Text.StringBuilder sbScript = new System.Text.StringBuilder("<script language='javascript'> \n");

                    sbScript.Append("    function checkStatus() { \n");
                    sbScript.Append("        var bAll = true; \n");

                    // The generated checkStatus reads the select-all box by its ClientID, copies
                    // its state to every row's chkSel box and sets each row's background.
                    sbScript.Append("        bAll = document.all('" + chkAll.ClientID + "').checked; \n");
                    for (int j = 0; j < DataGrid1.Items.Count; j++)
                    {
                        // The client-side row index is j + 1 because rendered row 0 is the header;
                        // for example, item 0 is rows[1].
                        int k = j + 1;
                        sbScript.Append("if(bAll){document.getElementById('DataGrid1').rows[" + k.ToString() + "].style.backgroundColor='#ffffff'; }\n");
                        sbScript.Append("else{document.getElementById('DataGrid1').rows[" + k.ToString() + "].style.backgroundColor=''; }\n");
                        sbScript.Append("        document.all('" + ((TableRow)DataGrid1.Items[j]).Cells[0].FindControl("chkSel").ClientID + "').checked = bAll; \n");
                    }

                    sbScript.Append("    } \n");
                    sbScript.Append("</script> \n");

                    // Registering under the key "checkStatus" stops the function from being
                    // emitted twice in one page.
                    if (!Page.IsClientScriptBlockRegistered("checkStatus"))
                        Page.RegisterClientScriptBlock("checkStatus", sbScript.ToString());

                    chkAll.Attributes.Add("onclick", "checkStatus()");
                }

                ((TableRow)DataGrid1.Items[i]).Cells[2].Attributes.Add("align", "left");

                DataGrid1.Items[i].Attributes.Add("OnMouseOver", "this.style.backgroundColor='#ffffff';");
                // Cell 1 holds the record ID as text. A double-click opens ReplayDetail.aspx with
                // type=uc and that ID in a new window.
                DataGrid1.Items[i].Attributes.Add("onDblclick", "window.open('ReplayDetail.aspx?type=uc&rowid=" + ((TableRow)DataGrid1.Items[i]).Cells[1].Text + "','','top=10,left=10,width=600,height=600,toolbar=yes,status=yes,menubar=yes,scrollbars=yes,resizable=yes');");
                // Mouse-out clears the highlight only when the row's first checkbox is unchecked,
                // so selected rows stay highlighted.
                DataGrid1.Items[i].Attributes.Add("OnMouseOut", "if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
            }
        }

        private void Pager_PageChanged(object src, PageChangedEventArgs e)
        {
            // The new index must be set before binddata so that the fetch reads that page.
            Pager.CurrentPageIndex = e.NewPageIndex;
            binddata();
        }

        #region 删除点击事件
        private void btndelete_Click(object sender, System.EventArgs e)
        {
            ObraLioAnswerUC UCEntity;
            foreach (DataGridItem Row in this.DataGrid1.Items)
            {
                // The ID comes from cell 1's text through int.Parse, so a non-numeric cell throws
                // a FormatException.
                if (((CheckBox)Row.Cells[0].FindControl("chkSel")).Checked)
                {
                    UCEntity = ObraLioAnswerUCFac.GetObraLioAnswerUC(int.Parse(Row.Cells[1].Text));
                    ObraLioAnswerUCRul.DeleteObraLioAnswerUCEntity(UCEntity);
                }
            }
            // Rebinding reloads the same page index, so rows after the deleted ones move up into
            // view.
            this.binddata();
            this.mng.Text = "删除成功";
        }
        #endregion

        #region 审核点击事件
        private void Button7_Click(object sender, System.EventArgs e)
        {
            ObraLioAnswerUC UCEntity;
            ObraLioAnswer answerEntity;
            // A failed insert sets this flag, but the remaining checked rows are still processed.
            // One failure is enough to switch the final message to the failure text.
            bool failed = false;
            foreach (DataGridItem Row in this.DataGrid1.Items)
            {
                if (((CheckBox)Row.Cells[0].FindControl("chkSel")).Checked)
                {
                    // Approval copies the pending answer into a published answer with zero votes,
                    // then removes the pending one once the copy is in.
                    UCEntity = ObraLioAnswerUCFac.GetObraLioAnswerUC(int.Parse(Row.Cells[1].Text));
                    answerEntity = new ObraLioAnswer();
                    answerEntity.AnserDate = UCEntity.AnserDate;
                    answerEntity.AnswerContent = UCEntity.AnswerContent;
                    answerEntity.AnswerTitle = UCEntity.AnswerTitle;
                    answerEntity.AnswerUser = UCEntity.AnswerUser;
                    answerEntity.ObraLioID = UCEntity.ObraLioID;
                    answerEntity.IsEmpty = false;
                    answerEntity.LastUpdateTime = UCEntity.LastUpdateTime;
                    answerEntity.RefURL = UCEntity.RefURL;
                    answerEntity.Username = UCEntity.Username;
                    answerEntity.VotesNum = 0;
                    // When the insert fails, that record is not deleted and still shows after the
                    // rebind.
                    if (ObraLioAnswerRul.InsertObraLioAnswerEntity(answerEntity))
                        ObraLioAnswerUCRul.DeleteObraLioAnswerUCEntity(UCEntity);
                    else
                        failed = true;
                }
            }
            this.binddata();
            this.mng.Text = failed ? "审核失败" : "审核成功";
        }
        #endregion
	}
}
