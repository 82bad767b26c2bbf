/*
 * Lists the logged-in user's own questions, 20 per page, filtered by the "type" query value into
 * one state tab. The filter is kept in an ObraLioContentSearchkey stored in ViewState, so the
 * state filter and page index survive postbacks. On the first GET, Page_Load chooses the tab
 * styling and the AskState filter, then binds. After that, Pager_PageChanged updates the stored
 * key and rebinds. The template helpers format class names, remaining time, ad links and URLs for
 * each row.
 */
namespace ObraLio.UICode
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
 
	using Minedor.Web;
	using Minedor.Web.ValidateControls;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;

	public class myaskmng : UIBase  
	{
		
		protected System.Web.UI.WebControls.HyperLink Hylnksalving;
		protected System.Web.UI.WebControls.HyperLink Hylnkvote;
		protected System.Web.UI.WebControls.HyperLink Hylnkoverdue;
		protected System.Web.UI.WebControls.HyperLink HylnkIsPause;
		protected System.Web.UI.WebControls.HyperLink HylnkIsover;
		protected System.Web.UI.WebControls.HyperLink HylnkAll;
		protected HtmlTable Table4;
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected DataGrid DataGrid1;
		/// <summary>
		/// This object is shared between Page_Load, databind and Pager_PageChanged. It is stored in
		/// ViewState by reference, so changes made later in the same request are saved with it.
		/// </summary>
		protected ObraLio.BusEntity.ObraLioContentSearchkey serachkey;


		void Page_Load(object sender, EventArgs e)
		{
			// This runs before the ViewState key is touched, so a visitor who is not logged in
			// gets only the redirect script.
			if (!checkLogin())
			{
				Response.Write("<script>alert('您还没有登陆.请先登陆');window.location='default.aspx'</script>");
				return;
			}
			// The first request creates the key, and later requests read back the copy that
			// ViewState restores.
			if (ViewState["searchkey"]==null)
			{
				serachkey=new ObraLioContentSearchkey();
				ViewState["searchkey"]=serachkey;
					
			}
			else
				serachkey=(ObraLioContentSearchkey) ViewState["searchkey"];
			if (!IsPostBack) 
			{
				string cState="";
				// A missing "type" value becomes "", which falls into the all-questions case.
				if (Request.QueryString["type"]!=null)
					cState=Request.QueryString["type"];
				serachkey.PageSize=20;
				serachkey.UserName=User_MstFac.GetUser_Mst(this.LoginUserName()).RowID;
				// Each case highlights one of the six header cells with its "2"-suffixed class and
				// blanks the matching link's NavigateUrl so the current tab is not a link. It also
				// sets the AskState filter. "Isover" uses "3", "IsPause" "4", "overdue" "1",
				// "vote" "2" and "salving" " 0". The "" and default cases leave AskState as the
				// new key has it.
				switch(cState)
				{
					case "":
						// Table4 may be null, so all styling is skipped rather than throwing, and
						// the filter and binding still run.
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd1";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						HylnkAll.NavigateUrl="";
						
						break;
					case "Isover":
						
						
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd22";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						HylnkIsover.NavigateUrl="";
						serachkey.AskState="3";
						
						break;
					case "IsPause":
						
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd22";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						HylnkIsPause.NavigateUrl="";
						serachkey.AskState="4";
						break;
					case "overdue":
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd22";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						Hylnkoverdue.NavigateUrl="";
						serachkey.AskState="1";
						break;
					case "vote":
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd22";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						Hylnkvote.NavigateUrl="";
						serachkey.AskState="2";
						break;
					case "salving":
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd12";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd32";
						}
						Hylnksalving.NavigateUrl="";
						serachkey.AskState=" 0";
						break;
					default:
					
						if (this.Table4!=null)
						{
							this.Table4.Rows[0].Cells[0].Attributes["class"]="TitleTd1";
							this.Table4.Rows[0].Cells[1].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[2].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[3].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[4].Attributes["class"]="TitleTd2";
							this.Table4.Rows[0].Cells[5].Attributes["class"]="TitleTd3";
						}
						HylnkAll.NavigateUrl="";
						break;
					
				}
				databind();
			}
				
			
		}
		private void databind()
		{
			
			long total=0;
			// The search key carries PageSize, UserName, AskState and the page index, and the
			// total is returned through the out parameter.
			DataGrid1.DataSource = ObraLioContentFac.GetObraLioContentList(serachkey,out total);
			DataGrid1.DataBind();
			Pager.RecordCount = (int)total;
			Pager.PageSize =20;
			
			
		}
		protected string getClassName(object ClassID)
		{
			// A class name longer than six characters is shortened, so "ABCDEFGH" is shown as
			// "[ABCDEF]".
			string classtype=ObraLio.BusFacade.AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
			if (classtype.Length > 6)
				classtype=classtype.Substring(0,6);			
			return "[" + classtype + "]";
		}
			
		protected string getTimeIn(object LastUpdateTimeObj,object AskStateObj)
		{
			SystemConfig SysConfig =new SystemConfig();
			DateTime LastUpdateTime = DateTime.Parse(LastUpdateTimeObj.ToString());
			string s = AskStateObj.ToString();
			if (s == "0" || s == "2")
			{
				// The deadline is LastUpdate plus TimeOutDate days. For example, with a 3-day
				// limit and an update 1 day and 2 hours ago, the result reads "1天22小时0分0秒". Once
				// the deadline has passed, the timed-out text is returned.
				TimeSpan ts = LastUpdateTime.AddDays(SysConfig.TimeOutDate)-DateTime.Now;
				if (ts < new TimeSpan(0))
				{
					return "已超时";
				}
				else
				{
					return String.Format("{0}天{1}小时{2}分{3}秒",ts.Days.ToString(),ts.Hours.ToString(),ts.Minutes.ToString(),ts.Seconds.ToString());
				}
			}
			else if (s == "1")
			{
				return "已超时";
			}
			else if (s == "3")
			{
				return "已结束";
			}
			else if (s == "4")
			{
				return "已挂起";
			}
			return "";
		}
		protected string getLink(object adid)
		{
			ObraLio.BusEntity.Adver adObj =ObraLio.BusFacade.AdverFac.GetEntity(int.Parse(adid.ToString()));
			
				

			// After OverTime the default URL and title replace the ad's own, and all values are
			// HTML-encoded into the anchor.
			if (adObj.OverTime<System.DateTime.Now)
				return "<a href=\"" + HttpUtility.HtmlEncode(adObj.DefaultAdURL) + "\" target='_blank'>" + HttpUtility.HtmlEncode(adObj.DefaultAdTitle) + "</a>";
			else
				return "<a href=\"" + HttpUtility.HtmlEncode(adObj.AdURL) + "\" target='_blank'>" + HttpUtility.HtmlEncode(adObj.AdTitle) + "</a>";
		}
		protected string buildURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildAskViewListURL(obj);
		}
		protected string buildContentURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildUsviewContentURL(obj);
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
			this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);

		}
		#endregion

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			
			if (DataGrid1.Items.Count>0)
				DataGrid1.Items[0].Cells[1].Width = 300;
		}

		private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The index is written to the ViewState-held key so that later postbacks keep the
			// page, and to the pager so that it shows the right page.
			serachkey.Pageindex=e.NewPageIndex;
			Pager.CurrentPageIndex=e.NewPageIndex;
			databind();
		}
	}
}
