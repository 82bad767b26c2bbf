/*
 * Lists the questions of the user named by the userID request value, optionally filtered by a type
 * query value, in a DataGrid paged by an AspNetPager. The search key is the shared state: the
 * first request builds it and stores it in ViewState, and each postback restores it in Page_Load.
 * Pager_PageChanged then changes only its page index and rebinds through databind.
 */
namespace ObraLio.UICode
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.Common;
	
	public class userAskList : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.HyperLink HylnkAll;
		protected System.Web.UI.WebControls.HyperLink HylnkIsover;
		protected System.Web.UI.WebControls.HyperLink Hylnkvote;
		protected System.Web.UI.WebControls.HyperLink Hylnksalving;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected System.Web.UI.HtmlControls.HtmlTable Table4;
		protected ObraLio.BusEntity.ObraLioContentSearchkey serachkey;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The key is restored before the IsPostBack check because Load runs before the pager's
			// event, so the handler sees the filter chosen on the first request.
			if (ViewState["serachkey"]!=null)
				serachkey=(ObraLioContentSearchkey)ViewState["serachkey"];
			else
				serachkey= new ObraLioContentSearchkey();


			if (!IsPostBack)
			{
				// Request[...] looks at form, cookie and server variables as well as the query
				// string. Without a userID nothing is bound, and a value that is not an integer
				// makes int.Parse throw.
				if (Request[ "userID"]==null)
					Response.Write("<script>alert('参数错误')</script>");
				else
				{

					string _type="";
					if (Request.QueryString["type"]!=null)
						_type=Request.QueryString["type"];
					
					
					// This must agree with the pager's PageSize set in databind, or the pager's
					// page count will not match the rows each page returns.
					serachkey.PageSize=20;
					serachkey.Use_Username=User_MstFac.GetUser_Mst(int.Parse(Request["userID"])).Username;

					// Each tab link keeps the userID and adds its own type. The case for the
					// current type below blanks that link so it no longer navigates, and it sets
					// the matching Table4 header classes.
					string strurl="~/userAskList.aspx?userID="+Request["userID"];
					HylnkAll.NavigateUrl=strurl;
					HylnkIsover.NavigateUrl=strurl+"&type=isover";
					Hylnksalving.NavigateUrl=strurl+"&type=salving";
					Hylnkvote.NavigateUrl=strurl+"&type=vote";

					// An empty or unrecognised type leaves AskState unset, so all questions are
					// listed. The types isover, vote, salving and IsPause set AskState to "3",
					// "2", "0" and "4".
					switch (_type)
					{
						case "":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd1";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							this.HylnkAll.NavigateUrl="";
							break;
						case "isover":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd22";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							this.HylnkIsover.NavigateUrl="";
							serachkey.AskState="3";
							break;
						case "IsPause":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd22";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							serachkey.AskState="4";

							break;
						case "overdue":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							serachkey.AskState=" 1";
							break;
						case "vote":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd22";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							this.Hylnkvote.NavigateUrl="";
							serachkey.AskState="2";
							break;
						case "salving":
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd32";
							}
							this.Hylnksalving.NavigateUrl="";
							serachkey.AskState="0";
							break;
						default:
							if (this.Table4!=null)
							{
								this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd1";
								this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
								this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd3";
							}
							this.HylnkAll.NavigateUrl="";
							break;
					}
					
					// The key is saved only after the switch, so postbacks reuse the chosen filter
					// and page size.
					ViewState["serachkey"]=serachkey;
					databind();
				}
				
			}
		}

		#region 数据区域处理
		private void databind()
		{
			long RecordCount=0;

			this.DataGrid1.DataSource=ObraLioContentFac.GetObraLioContentList(serachkey,out RecordCount);
			this.DataGrid1.DataBind();

			// The total from the facade, not the number of grid rows, sets the pager's page count;
			// 45 records at 20 per page give three pages.
			this.Pager.RecordCount=(int)RecordCount;
			this.Pager.PageSize=20;

		}

		protected  string buildURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildAskViewListURL(obj);
		}

		protected  string buildContentURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildUsviewContentURL(obj);
		}

		protected  string getClassName(object ClassID)
		{
			return AskClassFac.GetAskClass ( int.Parse (ClassID.ToString())).ClassType;
		}

		/// <summary>
		/// States "0" and "2" show the time left until LastUpdateTime plus SystemConfig.TimeOutDate
		/// days. States "1", "3" and "4" map to fixed labels, and any other state maps to an empty
		/// string.
		/// </summary>
		protected  string getTimeIn(object LastUpdateTimeObj , object AskStateObj)
		{
			SystemConfig _SystemConfig= new SystemConfig();
			DateTime LastUpdateTime=DateTime.Parse(LastUpdateTimeObj.ToString());
			string AskState=AskStateObj.ToString();
			
			if(AskState=="0"||AskState=="2")
			{
				// With a TimeOutDate of 15 and a last update ten days and two hours ago, the span
				// is 4 days 22 hours, shown as 4天22小时0分0秒. Once the span is negative, the
				// timed-out label is returned instead.
				TimeSpan timeSpan=LastUpdateTime.AddDays(_SystemConfig.TimeOutDate)- System.DateTime.Now;
				if(timeSpan<new TimeSpan(0,0,0,0,0))
					return "已超时";
				else
					return string.Format("{0}天{1}小时{2}分{3}秒" , timeSpan.Days.ToString() , 
						timeSpan.Hours.ToString() , timeSpan.Minutes.ToString() , timeSpan.Seconds.ToString());
			}
			else if(AskState=="1")
				return "已超时";
			else if(AskState=="3")
				return "已结束";
			else if(AskState=="4")
				return "已挂起";
			else
				return  "";
		}
		#endregion

		#region 页面处理
		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
		}

		private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The key is written back to ViewState so the next page change starts from this page
			// index with the same filter.
			serachkey.Pageindex=e.NewPageIndex;
			ViewState["serachkey"]=serachkey;
			Pager.CurrentPageIndex=e.NewPageIndex;
			databind();
		}
		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
			this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
			this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(Pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
