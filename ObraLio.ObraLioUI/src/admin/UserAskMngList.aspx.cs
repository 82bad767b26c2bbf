/*
 * Lets an administrator choose which question categories a user type may use. Page_Load checks
 * permission code "3" and loads the user type named by the utype query value. It then renders the
 * category tree as checkboxes, pre-checking those listed in the type's ObralioRight. Button1_Click
 * gathers every posted checkbox value into a comma-separated list and saves it back to
 * ObralioRight.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.ObraLioUI.admin
{
    /// <summary>
    /// UserAskMngList 的摘要说明。
    /// </summary>
    public class UserAskMngList : ObraLio.ObraLioUI.UIBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl AskClass;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Failing the check stores an error message in session and writes script that sends
            // the browser elsewhere. With nobody logged in it goes to the site login in the parent
            // frame, otherwise to adminLogin.aspx, and Response.End stops the page there.
            if (!checkbackwardLogin("3"))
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
                Response.End();
                return;
            }
            // The tree is only built on the first request; after a successful save Button1_Click
            // reloads the page by script, which rebuilds it.
            if (Page.IsPostBack) return;
            if (Request["utype"] == null)
            {
                Response.Redirect("UserTypeMng.aspx");
                return;
            }
            //获取类型
            User_Type type = User_TypeFac.GetUser_Type(Request["utype"]);
            Label1.Text = type.TypeName;
            //自动绑定树
            AskClass.EnableViewState = false;
            // Starting at 0 loads the whole tree. The type's ObralioRight marks which boxes start
            // checked.
            bindClassTable(0, type.ObralioRight);
        }

        /// <summary>
        /// The tree comes from the full category list: rows are linked by ParID to RowID and
        /// labelled by ClassType. RowID ends up as sMotherID, the parent id the tree starts from,
        /// because the later assignment replaces "0".
        /// </summary>
        private void bindClassTable(int RowID, string checkedvalue)
        {
            DataTable dt = AskClassFac.GetAskClassList();
            TreeCatalog tc = new TreeCatalog();
            tc.DataSouse = dt;
            tc.sMotherID = "0";
            tc.sMotherFiledName = "ParID";
            tc.sNodeID = "RowID";
            tc.sNodeText = "ClassType";
            tc.sMotherID = RowID.ToString();
            AskClass.InnerHtml = tc.ShowTextForCheck(checkedvalue);
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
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
            string strkey="";
            // Every posted key containing "classcheck" counts as a ticked box. For example, values
            // 3 and 7 give "3,7," and the trailing comma is cut to "3,7"; with nothing ticked the
            // rights become empty.
            foreach(string keys in Request.Params.AllKeys)
            {
                if(keys.IndexOf("classcheck")>=0)
                {
                    strkey +=Request.Params[keys]+",";

                }
            }
            User_Type ut=User_TypeFac.GetUser_Type(Request["utype"]);
            if(strkey.Length>=1)
                ut.ObralioRight=strkey.Remove(strkey.Length-1,1);
            else
                ut.ObralioRight="";
            // Nothing is shown when the update reports failure.
            if(User_TypeRul.UpdateUser_TypeEntity(ut))
                Response.Write("<script>alert('更新成功');window.location=window.location;</script>");
        }
	
	}
}
