/*
 * Changes the rank of one class in a single request. After the permission check it passes the
 * RankID and action query values to AskClassRul.changeRank, then sends the browser back to the
 * referring page.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ObraLio.BusRule;


    using ObraLio.BusFacade;
    using ObraLio.BusEntity;
    using ObraLio.DataEntity;
    using ObraLio.BusRule;
    using ObraLio.Common;
    public class RankClass : UIBase
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            // No Response.End follows these scripts, so the page goes on rendering after them.
            if (!checkbackwardLogin("5"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
            }
            else
            {
                try
                {
                    string action = Request.QueryString["action"];
                    string id = Request.QueryString["RankID"];
                    // A missing or non-numeric RankID throws from int.Parse, and a request with no
                    // referrer throws on UrlReferrer. Either case reaches the catch, which sends
                    // the browser one step back in history.
                    AskClassRul.changeRank(int.Parse(id), action);
                    Response.Redirect(Request.UrlReferrer.ToString());
                }
                catch
                {
                    Response.Write("<script>history.go(-1);</script>");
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
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
