/*
 * Regenerates a static home page: the button fetches the site's root URL over HTTP and saves the
 * returned markup as index.htm in the application root.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    public class ReHtmlPage : UIBase
    {
        protected System.Web.UI.WebControls.TextBox txtadtitle;
        protected System.Web.UI.WebControls.Label msg;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.CheckBox UsingHtml;
        protected System.Web.UI.WebControls.Button Button2;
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
            string ok = Request.Url.ToString();
            string ok1 = ok.Substring(0, ok.LastIndexOf('/'));
            ok1 = ok1.Substring(0, ok1.LastIndexOf('/') + 1);
            System.Net.WebRequest wr = System.Net.WebRequest.Create(ok1);
            // GetResponse blocks until the server answers, and it throws on an HTTP error status,
            // which is not caught here.
            System.Net.WebResponse response = wr.GetResponse();
            System.IO.Stream stm = response.GetResponseStream();
            System.IO.StreamReader srd = new System.IO.StreamReader(stm, System.Text.Encoding.UTF8);
            System.IO.StreamWriter ssm;
            // The response is read as UTF-8 but written as UTF-16 (Encoding.Unicode). Append is
            // false, so an existing index.htm is replaced.
            ssm = new System.IO.StreamWriter(Server.MapPath("~/index.htm"), false, System.Text.Encoding.Unicode);
            ssm.Write(srd.ReadToEnd());
            ssm.Flush();
            ssm.Close();
            srd.Close();
        }
    }
}
