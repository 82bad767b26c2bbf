/*
 * Lists present orders in a paged DataGrid filtered by a date range and the IsUp dropdown. bindata
 * reads the filters and pager, calls presentorderFac.GetpresentorderList, sets the record count
 * and binds the grid. It runs on first load, on search from page 1 and on each page change. Two
 * helpers turn a bound value into an order-state string and a username.
 */
namespace ObraLio.ObraLioUI.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    using ObraLio.BusFacade;
    using ObraLio.BusEntity;
    using ObraLio.DataEntity;
    using ObraLio.BusRule;
    using FireControl;


    public class presentorderMng: UIBase
    {
        protected System.Web.UI.WebControls.DropDownList txtIsUp;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected DateTimePicker begintime;
        protected DateTimePicker endTime;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;



        private void Page_Load(object sender, System.EventArgs e)
        {
            //检验权限
            if (!checkbackwardLogin("17"))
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
            }
            else if (IsPostBack == false)
            {
                bindata();

            }
        }

        private void bindata()
        {
            // Each empty picker passes 1900-1-1 as its date. Filled text goes through
            // DateTime.Parse, which uses the current culture and throws on text it cannot read.
            DateTime begindate = DateTime.Parse("1900-1-1");
            DateTime endDate = DateTime.Parse("1900-1-1");
            if (begintime.DateText != "")
                begindate = DateTime.Parse(begintime.DateText);
            if (endTime.DateText != "")
                endDate = DateTime.Parse(endTime.DateText);
            long totcount = 0;
            // The dropdown value is parsed to int and narrowed to byte, so it must lie in 0 to
            // 255.
            DataGrid1.DataSource = presentorderFac.GetpresentorderList(begindate, endDate, Convert.ToByte(int.Parse(txtIsUp.SelectedValue)), AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, out totcount);
            AspNetPager1.RecordCount = (int)totcount;
            DataGrid1.DataBind();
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
            this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion


        private void Button1_Click(object sender, System.EventArgs e)
        {
            AspNetPager1.CurrentPageIndex = 1;
            bindata();
        }

        /// <summary>
        /// Protected so the page markup, which derives from this class, can call it; the mapping
        /// itself is in presentorderFac.getorderState.
        /// </summary>
        protected string getorderState(object obj)
        {
            return presentorderFac.getorderState(obj);
        }

        protected string getUserID(object obj)
        {
            // The bound value is read as an int user ID through its string form, and the result is
            // that user's Username, not the ID.
            return User_MstFac.GetUser_Mst(int.Parse(obj.ToString())).Username;
        }

        private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            bindata();
        }
    }
}
