/*
 * Edits one AskClass record. On first load it reads the ID from the query string, keeps it in view
 * state, and fills the name, parent, flag and meta-keyword controls; when no parent record is
 * found it shows a fixed root label with parent ID 0. The hidden field carries the chosen parent
 * ID across postbacks. The save handler combines it with the view-state ID, refuses a parent for
 * which AskClassRulEntity.IsParChild holds, and writes the edited fields through AskClassRul.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ObraLio.BusRule;


    using FireControl;


    using ObraLio.BusFacade;
    using ObraLio.BusEntity;
    using ObraLio.BusRule;

    using ObraLio.Common;
    public class ModifyClass : UIBase
    {
        protected System.Web.UI.WebControls.TextBox ParID;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        /// <summary>
        /// Instance fields are rebuilt on each request, so the ID is copied to ViewState for the
        /// save postback to read.
        /// </summary>
        protected int RowID;
        protected System.Web.UI.WebControls.CheckBox txtIsHot;
        protected System.Web.UI.WebControls.CheckBox txtIsgroom;
        protected AskClass obj;
        protected System.Web.UI.WebControls.TextBox txtMeta;
        private void Page_Load(object sender, System.EventArgs e)
        {
            // When checkbackwardLogin("5") fails, the message goes to session and checkLogin picks
            // which redirect script is written. Response.End then stops the page, so no record is
            // loaded.
            if (!checkbackwardLogin("5"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                Response.End();
            }
            else if (!IsPostBack)
            {
                try
                {
                    // A missing or non-numeric ID throws here, and a record that is not found
                    // fails when its fields are read. Both cases land in the catch, which
                    // redirects to the list page.
                    RowID = int.Parse(Request.QueryString["ID"]);
                    ViewState["RowID"] = RowID;
                    obj = AskClassFac.GetAskClass(RowID);
                    TextBox1.Text = obj.ClassType;
                    AskClass parent = AskClassFac.GetAskClass(obj.ParID);
                    if (parent != null)
                    {
                        ParID.Text = parent.ClassType;
                        Hidden1.Value = obj.ParID.ToString();
                        // IsGroom and IsHot go through string and int before Convert.ToBoolean, so
                        // 1 checks the box and 0 clears it.
                        txtIsgroom.Checked = Convert.ToBoolean(int.Parse(obj.IsGroom.ToString()));
                        txtIsHot.Checked = Convert.ToBoolean(int.Parse(obj.IsHot.ToString()));
                        txtMeta.Text = obj.MetaKey;
                    }
                    else
                    {
                        // A null parent is shown as the root, and the hidden field gets 0, the
                        // value the save handler treats as root.
                        ParID.Text = "根分类";
                        Hidden1.Value = "0";
                        txtIsgroom.Checked = Convert.ToBoolean(int.Parse(obj.IsGroom.ToString()));
                        txtIsHot.Checked = Convert.ToBoolean(int.Parse(obj.IsHot.ToString()));
                        txtMeta.Text = obj.MetaKey;
                    }
                }
                catch
                {

                    Response.Redirect("AskClassMng.aspx");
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
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Button3_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("AskClassMng.aspx");
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The record is reread by the view-state ID, so only the fields assigned below
                // change.
                RowID = (int)ViewState["RowID"];
                AskClass classobj = AskClassFac.GetAskClass(RowID);
                AskClass parent = AskClassFac.GetAskClass(int.Parse(Hidden1.Value));
                // The IsParChild check is skipped when the target parent is 0, so moving a class
                // to the root is never refused; otherwise a true result stops the save with an
                // alert.
                if (int.Parse(Hidden1.Value) != 0 && AskClassRulEntity.IsParChild(parent, classobj))
                {
                    Response.Write("<script>alert('无法将此目录分配到该父级.');</script>");
                    return;
                }
                classobj.ClassType = TextBox1.Text.Trim();
                classobj.ParID = int.Parse(Hidden1.Value);
                // Convert.ToByte turns a checked box into 1 and an unchecked one into 0.
                classobj.IsGroom = Convert.ToByte(txtIsgroom.Checked);
                classobj.MetaKey = txtMeta.Text;
                classobj.IsHot = Convert.ToByte(txtIsHot.Checked);
                // A false update result is turned into an exception so it shares the catch's error
                // alert.
                if (!AskClassRul.UpdateAskClassEntity(classobj))
                    throw (new Exception("error"));
            }
            catch
            {
                Response.Write("<script>alert('修改出错')</script>");
            }
            finally
            {
                // This runs after success, after the error alert and after the early return above,
                // so the browser always goes back to the list page.
                Response.Write("<script>window.location='AskClassMng.aspx'</script>");
            }

        }
    }
}
