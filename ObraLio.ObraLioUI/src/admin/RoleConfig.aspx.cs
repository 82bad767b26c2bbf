/*
 * Admin page that shows the stored scoring and review settings and saves each one back by key. On
 * the first load the values are read from `roleconfigFac.GetroleconfigListArray` into the text
 * boxes; each save button then writes one key through `roleconfigRul.UpdateroleconfigEntity` and
 * reports the outcome in `msg`. The positive-integer handlers parse the input first and save the
 * raw text only if it is above zero. The review toggle relies on `binddata` having put the value
 * to store into the button's `CommandName`.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
namespace ObraLio.ObraLioUI.admin
{
    /// <summary>
    /// RoleConfig:系统积分配置
    /// </summary>
    public class RoleConfig : UIBase
    {
        /// <summary>
        /// Shared status label; every save handler writes its success, failure or validation
        /// message here.
        /// </summary>
        protected System.Web.UI.WebControls.Label msg;

        #region 参数设置
        /// <summary>
        /// The setting each button saves: `Button2` saves hotclicks, `Button3` hotScore, `Button4`
        /// hotAnswerscore, `Button5` hotanswer, `Button6` LoginScore and `Button1` DefaultInput.
        /// </summary>
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.WebControls.Button Button6;


        /// <summary>
        /// Each text box is filled from the setting of the same key in `binddata` and read back by
        /// its save handler.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtDefaultInput;
        protected System.Web.UI.WebControls.TextBox txthotclicks;
        protected System.Web.UI.WebControls.TextBox txthotScore;
        protected System.Web.UI.WebControls.TextBox txthotAnswerscore;
        protected System.Web.UI.WebControls.TextBox txthotanswer;
        #endregion
        protected System.Web.UI.WebControls.TextBox txtLoginScore;

        //是否需要审核
        protected System.Web.UI.WebControls.Button btnAutoInput;
        
        /// <summary>
        /// Shows the current review mode as set by `binddata`.
        /// </summary>
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button Button1;

        /// <summary>
        /// Runs on every request, postbacks included, so the permission check guards the save
        /// handlers too.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!checkbackwardLogin("11"))
            {
                // The session message is set before either redirect script, whichever branch runs.
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                else
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                // Ends the response here, so a user without the permission never reaches
                // `binddata` or any click handler.
                Response.End();
            }
            // Values are bound only on the first request; rebinding on a postback would overwrite
            // what the user typed before the click handler reads it.
            if (!IsPostBack)
                //初始化视图
                binddata();
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void binddata()
        {
            // Every key read below must be present in the table; a missing key yields null, and
            // `ToString` on it throws.
            Hashtable ht = roleconfigFac.GetroleconfigListArray();
            this.txtDefaultInput.Text = ht["DefaultInput"].ToString();
            this.txthotanswer.Text = ht["hotanswer"].ToString();
            this.txthotAnswerscore.Text = ht["hotAnswerscore"].ToString();
            this.txthotclicks.Text = ht["hotclicks"].ToString();
            this.txthotScore.Text = ht["hotScore"].ToString();
            this.txtLoginScore.Text = ht["LoginScore"].ToString();
            //配置审核状态
            if (ht["autoInput"].ToString() == "true")
            {
                // `CommandName` holds the opposite of the current mode, and `btnAutoInput_Click`
                // stores it. The comparison is exact, so only "true" means automatic; "True" or
                // any other value falls to the manual branch.
                btnAutoInput.Text = "手动审核";
                btnAutoInput.CommandName = "false";
                Label1.Text="当前：自动审核";
            }
            else
            {
                btnAutoInput.Text = "自动审核";
                btnAutoInput.CommandName = "true";
                Label1.Text="当前：手动审核";
            }
        }
        #region Web 窗体设计器生成的代码
        /// <summary>
        /// `InitializeComponent` runs before `base.OnInit`, so the click and `Load` handlers are
        /// attached before the page lifecycle fires those events.
        /// </summary>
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
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            this.Button6.Click += new System.EventHandler(this.Button6_Click);
            this.btnAutoInput.Click += new System.EventHandler(this.btnAutoInput_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// 设定初始积分
        /// </summary>
        #region 设定初始积分
        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Unlike the other save handlers, this one stores the text box contents as typed,
            // without parsing.
            roleconfig rc = new roleconfig();
            rc.RoleKey = "DefaultInput";
            rc.RoleValue = this.txtDefaultInput.Text;
            rc.IsEmpty = false;
            // The boolean result alone selects the message; nothing is rebound afterwards, so the
            // text box keeps the submitted value.
            if (roleconfigRul.UpdateroleconfigEntity(rc))
                this.msg.Text = "修改成功";
            else
                this.msg.Text = "修改失败";
        }
        #endregion

        //发设质析迩笮枰的最低积分
        #region 发设质析迩笮枰的最低积分
        private void Button2_Click(object sender, System.EventArgs e)
        {
            int temp = 0;
            try
            {
                // `int.Parse` throws on empty, non-numeric or out-of-range text such as "abc" or
                // "99999999999". The catch turns any of these into the validation message and
                // returns before saving.
                temp = int.Parse(this.txthotclicks.Text);
            }
            catch
            {
                this.msg.Text = "必须为正整数";
                return;
            }

            // Zero and negatives are rejected. For "5" the check passes and the original text "5"
            // is saved, not the parsed number, so "007" is stored as "007".
            if (temp <= 0)
                this.msg.Text = "必须为正整数";
            else
            {
                roleconfig rc = new roleconfig();
                rc.RoleKey = "hotclicks";
                rc.RoleValue = this.txthotclicks.Text;
                rc.IsEmpty = false;
                if (roleconfigRul.UpdateroleconfigEntity(rc))
                    this.msg.Text = "修改成功";
                else
                    this.msg.Text = "修改失败";
            }
        }
        #endregion
        #region 推荐到热点所需积分
        /// <summary>
        /// Same parse, positive check and save as `Button2_Click`, applied to the hotScore key.
        /// </summary>
        private void Button3_Click(object sender, System.EventArgs e)
        {
            int temp = 0;
            try
            {
                temp = int.Parse(this.txthotScore.Text);
            }
            catch
            {
                this.msg.Text = "必须为正整数";
                return;
            }

            if (temp <= 0)
                this.msg.Text = "必须为正整数";
            else
            {
                roleconfig rc = new roleconfig();
                rc.RoleKey = "hotScore";
                rc.RoleValue = this.txthotScore.Text;
                rc.IsEmpty = false;
                if (roleconfigRul.UpdateroleconfigEntity(rc))
                    this.msg.Text = "修改成功";
                else
                    this.msg.Text = "修改失败";
            }
        }
        #endregion
        #region 设定回答要求积分
        /// <summary>
        /// Same validation and save flow, applied to the hotanswer key.
        /// </summary>
        private void Button5_Click(object sender, System.EventArgs e)
        {
            int temp = 0;
            try
            {
                temp = int.Parse(this.txthotanswer.Text);
            }
            catch
            {
                this.msg.Text = "必须为正整数";
                return;
            }

            if (temp <= 0)
                this.msg.Text = "必须为正整数";
            else
            {
                roleconfig rc = new roleconfig();
                rc.RoleKey = "hotanswer";
                rc.RoleValue = this.txthotanswer.Text;
                rc.IsEmpty = false;
                if (roleconfigRul.UpdateroleconfigEntity(rc))
                    this.msg.Text = "修改成功";
                else
                    this.msg.Text = "修改失败";
            }
        }
        #endregion
        #region 回答敬请积分
        /// <summary>
        /// Same validation and save flow, applied to the hotAnswerscore key.
        /// </summary>
        private void Button4_Click(object sender, System.EventArgs e)
        {
            int temp = 0;
            try
            {
                temp = int.Parse(this.txthotAnswerscore.Text);
            }
            catch
            {
                this.msg.Text = "必须为正整数";
                return;
            }

            if (temp <= 0)
                this.msg.Text = "必须为正整数";
            else
            {
                roleconfig rc = new roleconfig();
                rc.RoleKey = "hotAnswerscore";
                rc.RoleValue = this.txthotAnswerscore.Text;
                rc.IsEmpty = false;
                if (roleconfigRul.UpdateroleconfigEntity(rc))
                    this.msg.Text = "修改成功";
                else
                    this.msg.Text = "修改失败";
            }
        }
        #endregion
        /// <summary>
        /// Same validation and save flow, applied to the LoginScore key.
        /// </summary>
        private void Button6_Click(object sender, System.EventArgs e)
        {
            int temp = 0;
            try
            {
                temp = int.Parse(this.txtLoginScore.Text);
            }
            catch
            {
                this.msg.Text = "必须为正整数";
                return;
            }

            if (temp <= 0)
                this.msg.Text = "必须为正整数";
            else
            {
                roleconfig rc = new roleconfig();
                rc.RoleKey = "LoginScore";
                rc.RoleValue = this.txtLoginScore.Text;
                rc.IsEmpty = false;
                if (roleconfigRul.UpdateroleconfigEntity(rc))
                    this.msg.Text = "修改成功";
                else
                    this.msg.Text = "修改失败";
            }
        }

        //是否需要自动审核
        #region 是否需要自动审核
        private void btnAutoInput_Click(object sender, System.EventArgs e)
        {
            roleconfig rc = new roleconfig();
            rc.RoleKey = "autoInput";
            // Uses the value `binddata` set on the earlier request, which the button keeps across
            // the postback. If the current mode is automatic, "false" is stored.
            rc.RoleValue = btnAutoInput.CommandName;
            rc.IsEmpty = false;
            if (roleconfigRul.UpdateroleconfigEntity(rc))
            {
                this.msg.Text = "修改成功";
                // Rebinding after a successful save flips the button text, its `CommandName` and
                // `Label1`, so the next click switches the mode back. On failure nothing is
                // rebound and the button keeps its old state.
                binddata();
            }
            else
                this.msg.Text = "修改失败";
        }
        #endregion
}
}
