/*
 * Lists the questions the signed-in user has answered, twenty per page; Page_Load forwards every
 * load to the default template's version of this page. databind turns the login name into the
 * user's row id, fetches one page plus the total count, and hands them to the grid and pager. The
 * protected helpers format grid cells: a bracketed category, the time left before a question times
 * out, an advert link and two URL builders.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ObraLio.BusEntity;
using Wuqi.Webdiyer;
    using ObraLio.DataEntity;
    using ObraLio.BusFacade;
    using ObraLio.BusRule;
	
	/// <summary>
	///		MyAnswerMng 的摘要说明。
	/// </summary>
	public class MyAnswerMng : UIBase
	{
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.HyperLink HylnkAll;
		protected System.Web.UI.HtmlControls.HtmlTable Table5;

		private void Page_Load(object sender, System.EventArgs e)
		{
            Server.Transfer("template/default/MyAnswerMng.aspx", true);
		}
        private void databind()
        {
            long tot = 0;
            // The 20 here must match the Pager.PageSize set below, or the pager's page count will
            // not line up with the rows fetched.
            DataGrid1.DataSource = BusFacade.ObraLioContentFac.GetObraLioContentbyAnswer(User_MstFac.GetUser_Mst(LoginUserName()).RowID.ToString(), Pager.CurrentPageIndex, 20, out tot);
            DataGrid1.DataBind();
            Pager.RecordCount = (int)tot;
            Pager.PageSize = 20;

        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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

        private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The index is stored first because databind reads Pager.CurrentPageIndex.
            Pager.CurrentPageIndex =e.NewPageIndex ;
            databind();
        }

        private void DataGrid1_PreRender(object sender, EventArgs e)
        {
            if (DataGrid1.Items.Count > 0)
            {
                // The guard keeps an empty grid from being indexed; only the first row's second
                // cell is widened.
                DataGrid1.Items[0].Cells[1].Width = 300;
            }
        }
         protected string getClassName(object ClassID)
        {
            string strTitle =AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
            // Names over six characters are cut, so ABCDEFGH becomes [ABCDEF].
            if(strTitle.Length > 6) 
            {
                strTitle = strTitle.Substring(0,6);
            } 
            return "[" + strTitle+"]";
        }
        protected string getTimeIn(object LastUpdateTimeObj, object AskStateObj)
		{
			ObraLio.BusEntity.SystemConfig config = new ObraLio.BusEntity.SystemConfig();
            
            DateTime LastUpdateTime = DateTime.Parse(LastUpdateTimeObj.ToString());
            string askstate = AskStateObj.ToString();
            // States 0 and 2 count down to LastUpdate plus config.TimeOutDate days. With a
            // five-day limit and a last update two days and three hours ago, about two days and 21
            // hours remain. A passed deadline reads 已超时 (timed out); a zero span is not below
            // zero, so it is formatted.
            if(askstate== "0" || askstate=="2")
            {
                TimeSpan ts2 = LastUpdateTime.AddDays(config.TimeOutDate)- DateTime.Now;      
                if(ts2< new TimeSpan(0,0,0,0,0))
                {
                    return "已超时";
                }
                return string.Format("{0}天{1}小时{2}分{3}秒",ts2.Days.ToString(),ts2.Hours.ToString(),ts2.Minutes.ToString(),ts2.Seconds.ToString());
            }
            else if (askstate== "1")
            {
                // State 1 reads as timed out, 3 as ended, 4 as suspended, and any other state
                // gives an empty string.
                return "已超时";
            }
            else if (askstate == "3")
            {
                return "已结束";
            }
            else if(askstate == "4")
            {
                return "已挂起";
            }
            else
            {
                return "";
            }
		}
        protected string getLink(object adid)
        {
            ObraLio.BusEntity.Adver adentity = ObraLio.BusFacade.AdverFac.GetEntity(int.Parse (adid.ToString()));

            // Once OverTime has passed, the default link and title replace the advert's own.
            if (adentity.OverTime < System.DateTime.Now)
            {
                return "<a href='"+adentity.DefaultAdURL+"' target='_blank'>"+adentity.DefaultAdTitle+"</a>";
            }
            else
            {
                return "<a href='"+adentity.AdURL+"' target='_blank'>"+adentity.AdTitle+"</a>";
            }


        }
        protected string buildURL(object obj)
        {
            return common.buildURL.buildAskViewListURL(obj);

        }
        protected string buildContentURL(object obj)
        {
            return common.buildURL.buildUsviewContentURL(obj);
        }
    }
}
