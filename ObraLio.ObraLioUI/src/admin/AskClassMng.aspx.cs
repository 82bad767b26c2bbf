/*
 * Shows ask categories as a tree rendered into an HTML element, rooted at the category chosen in a
 * drop-down of top-level categories. On the first load the drop-down is filled with categories
 * whose parent ID is 0, plus an "all" entry whose value is 0. The root last shown is then restored
 * from Session["curID"]. Changing the selection rebuilds the tree from the chosen ID, and
 * bindClassTable saves that root back to session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusFacade;

namespace ObraLio.ObraLioUI.admin
{
    public class AskClassMng : ObraLio.ObraLioUI.UIBase
    {
        protected System.Web.UI.WebControls.DropDownList drpRootClassList;
        protected System.Web.UI.HtmlControls.HtmlGenericControl AskClass;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!checkbackwardLogin("5"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                Response.End();

            }
            else
            {

                // With view state off, the tree's InnerHtml is not kept across postbacks and is
                // present only when bindClassTable runs during the request.
                this.AskClass.EnableViewState = false;
                if (!IsPostBack)
                {
                    drpRootClassList.DataSource = AskClassFac.GetAskClassbyParID(0);
                    drpRootClassList.DataTextField = "ClassType";
                    drpRootClassList.DataValueField = "RowID";
                    drpRootClassList.DataBind();
                    // This item is added after DataBind so the bind does not replace it, which
                    // makes it the last entry. Its value 0 means the tree starts at the top level.
                    drpRootClassList.Items.Add(new ListItem("+全部分类+", "0"));
                    //默认选择0
                    if (Session["curID"] != null)
                    {
                        // If the stored ID is not among the drop-down values, setting
                        // SelectedValue throws an ArgumentOutOfRangeException.
                        drpRootClassList.SelectedValue = Session["curID"].ToString();
                        bindClassTable(int.Parse(Session["curID"].ToString()));
                    }
                    else
                    {
                        drpRootClassList.SelectedValue = "0";
                        bindClassTable(0);
                    }
                }
            }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.drpRootClassList.SelectedIndexChanged += new System.EventHandler(this.drpRootClassList_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        #region 构造类目表
        /// <summary>
        /// 构造类目表(可根据需要调用到不同的用户控件或服务器控件)
        /// </summary>
        /// <param name="RowID">显示的根节点</param>
        private void bindClassTable(int RowID)
        {
            DataTable dt = AskClassFac.GetAskClassList();
            ObraLio.Common.TreeCatalog TreeCatalog = new ObraLio.Common.TreeCatalog();
            TreeCatalog.DataSouse = dt;
            TreeCatalog.sMotherID = "0";
            TreeCatalog.sMotherFiledName = "ParID";
            TreeCatalog.sNodeID = "RowID";
            TreeCatalog.sNodeText = "ClassType";
            // This value replaces the "0" set above, so the RowID passed in decides the root. For
            // example, the "all" entry passes 0 and starts at the top level.
            TreeCatalog.sMotherID = RowID.ToString();
            this.AskClass.InnerHtml = TreeCatalog.ShowText();
            // Saving the root here lets the next first-time load reopen the same branch.
            Session["curID"] = RowID;
        }
        #endregion

        #region 分类选择
        private void drpRootClassList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is either a RowID from the bind or the "0" of the added item, so
            // int.Parse receives a number.
            bindClassTable(int.Parse(drpRootClassList.SelectedValue));
        }
        #endregion
    }
}
