/*
 * Lists questions in a paged grid with their category and a remaining-time or status text.
 * Page_Load transfers each request to the template page. databind loads a page using the serachkey
 * field and sets the pager's record count. Pager_PageChanged writes the new page into both
 * serachkey and the pager before rebinding. getClassName and getTimeIn are protected so the page
 * markup can call them per row.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.DataEntity;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using Wuqi.Webdiyer;



namespace ObraLio.ObraLioUI
{
	public class userAskList : UIBase
	{
		protected System.Web.UI.WebControls.HyperLink HylnkAll;
		protected System.Web.UI.WebControls.HyperLink HylnkIsover;
		protected System.Web.UI.WebControls.HyperLink Hylnkvote;
		protected System.Web.UI.WebControls.HyperLink Hylnksalving;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected System.Web.UI.HtmlControls.HtmlTable Table4;
		protected ObraLio.BusEntity.ObraLioContentSearchkey				serachkey;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Server.Transfer("template/default/userAskList.aspx",true);
		}

		private void databind()
		{
	

			long pagecount = 0;
			this.DataGrid1.DataSource	=	ObraLio.BusFacade.ObraLioContentFac.GetObraLioContentList(serachkey,out pagecount);
			this.DataGrid1.DataBind();
			// The facade returns the count as long; it is narrowed to int for the pager. The page
			// size is fixed at 20 here.
			this.Pager.RecordCount		=	(int)pagecount;
			this.Pager.PageSize			=	20;
		}

		protected string getClassName(object ClassID)
		{
			// Converts the bound class id to int and looks up its category; a non-numeric or
			// unknown id throws.
			return AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
		}
		protected string getTimeIn(object LastUpdateTimeObj,object AskStateObj)
		{
			ObraLio.BusEntity.SystemConfig		systemconfig		=	new ObraLio.BusEntity.SystemConfig();
			DateTime			LastUpdateTime		=	DateTime.Parse(LastUpdateTimeObj.ToString());
			string				AskState			=	AskStateObj.ToString();

			if(AskState =="0" || AskState == "2")
			{
				// For states "0" and "2", the remaining time is the last update plus
				// SystemConfig.TimeOutDate days minus now. For example, with a 3-day limit and an
				// update 1 day 2 hours ago, this yields 1 day 22 hours, formatted as days, hours,
				// minutes and seconds.
				TimeSpan		tp					=  LastUpdateTime.AddDays(systemconfig.TimeOutDate) - DateTime.Now;
				
				// A zero span still counts as time left; only a negative span shows the timed-out
				// text.
				if(tp >=new TimeSpan(0,0,0,0,0))
				{
					return 	string.Format("{0}天{1}小时{2}分{3}秒",tp.Days.ToString(),tp.Hours.ToString(),tp.Minutes.ToString(),tp.Seconds.ToString());
				}
				else
				{
					return	"已超时";
				}
			}
			else if (AskState =="1")
			{
				return "已超时";
			}
			else if (AskState =="3")
			{
				return "已结束";
			}
			else if (AskState =="4")
			{
				return "已挂起";
			}

			// Any state other than "0" to "4" yields an empty string.
			return "";
		}

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			if(DataGrid1.Items.Count >0)
			{
				// The width is set on the first row's second cell only, and only when the grid has
				// rows, so an empty grid is left untouched.
				DataGrid1.Items[0].Cells[1].Width	=	300;
			}
		}

		private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The search key and the pager must both receive the new index: one drives the query
			// and the other the highlighted page.
			this.serachkey.Pageindex = e.NewPageIndex;
			this.Pager.CurrentPageIndex	=	e.NewPageIndex;
			this.databind();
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
