/*
 * Adds or edits one present record, choosing the mode by whether a presentid request value exists.
 * With it, the first load reads the record through presentFac, fills the form and preview image,
 * and relabels the save button. The save handler then rereads that record, copies the five form
 * fields onto it and calls presentRul.UpdatepresentEntity. Without it, the handler builds a new
 * present from the same fields and calls presentRul.InsertpresentEntity. The outcome is shown in
 * the msg label, and the page stays open.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    using ObraLio.BusFacade;
    using ObraLio.BusEntity;
    using ObraLio.BusRule;


    public class presentAdd : UIBase
    {
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DropDownList txtIsUp;
        protected System.Web.UI.WebControls.TextBox txtIntNum;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtTitle;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Image imagefile;
        protected System.Web.UI.WebControls.TextBox txtCorporation_Img;
        protected System.Web.UI.WebControls.Label msg;
        protected FreeTextBoxControls.FreeTextBox txtBaseRemark;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator1;



        private void Page_Load(object sender, System.EventArgs e)
        {
            //检验权限
            if (!checkbackwardLogin("16"))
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
                // Response.End stops the request, so neither mode runs for a user who fails
                // checkbackwardLogin("16").
                Response.End();
            }
            else if (!IsPostBack && Request["presentid"] != null)
            {
                // presentid is parsed as decimal, so a non-numeric value throws here.
                present entity = presentFac.Getpresent(decimal.Parse(Request["presentid"]));
                txtBaseRemark.Text = entity.BaseRemark;
                txtIntNum.Text = entity.IntNum.ToString();
                txtIsUp.SelectedValue = entity.IsUp_flag.ToString();
                txtCorporation_Img.Text = entity.PresentPic;
                txtTitle.Text = entity.PresentTitle;
                // The preview image gets the stored PresentPic with "../" in front, while the text
                // box keeps the stored value unchanged.
                imagefile.ImageUrl = "../" + entity.PresentPic;
                Button1.Text = "修改";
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
            // The mode test repeats on postback because the query string is kept. After a
            // successful add the URL still has no presentid, so another click inserts again.
            if (Request["presentid"] == null)
            {
                present entity = new present();
                entity.BaseRemark = txtBaseRemark.Text;
                // int.Parse throws on empty or non-numeric text. The dropdown value is parsed to
                // int and then narrowed to byte, so it must lie in 0 to 255.
                entity.IntNum = int.Parse(txtIntNum.Text);
                entity.IsUp_flag = Convert.ToByte(int.Parse(txtIsUp.SelectedValue));
                entity.PresentPic = txtCorporation_Img.Text;
                entity.PresentTitle = txtTitle.Text;
                if (presentRul.InsertpresentEntity(entity))
                    msg.Text = "添加成功";
                else
                    msg.Text = "添加失败";
            }
            else
            {
                // Reloading first means any fields not set below keep their stored values.
                present entity = presentFac.Getpresent(decimal.Parse(Request["presentid"]));
                entity.BaseRemark = txtBaseRemark.Text;
                entity.IntNum = int.Parse(txtIntNum.Text);
                entity.IsUp_flag = Convert.ToByte(int.Parse(txtIsUp.SelectedValue));
                entity.PresentPic = txtCorporation_Img.Text;
                entity.PresentTitle = txtTitle.Text;
                if (presentRul.UpdatepresentEntity(entity))
                    msg.Text = "修改成功";
                else
                    msg.Text = "修改失败";
            }
        }

        /// <summary>
        /// Returns to the present list without saving.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("presentMng.aspx");
        }
    }
}
