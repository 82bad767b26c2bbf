/*
 * Lists the questions of one category, chosen by the cartid query value, together with its child
 * categories, a breadcrumb path, a page of questions and a list of adverts. Page_Load copies type,
 * cartid and page from the request into fields and builds the filter links. On first load it calls
 * binddata, which binds the child categories and calls bindlist for the question grid, pager and
 * adverts. A page change redirects to a list URL that carries cartid, type and page, so each page
 * is a new request and the fields are refilled from it. The protected helpers format single values
 * for display: class name, remaining time, score, advert link and URLs.
 */
using System;
using System.Collections;
using ObraLio.ObraLioUI.common;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.Common;
using ObraLio;

namespace ObraLio.UICode
{
	/// <summary>
	///	显示某分类所有问题
	/// </summary>
	public class AskViewList : ObraLio.UICode.UIBase
	{
		#region web控件

		protected System.Web.UI.WebControls.DataList DataList1;
		protected Wuqi.Webdiyer.AspNetPager listPager;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataGrid Datagrid1;
		protected System.Web.UI.WebControls.DataList adList;
		protected System.Web.UI.WebControls.Label navText;
		protected System.Web.UI.WebControls.HyperLink hynew;
		protected System.Web.UI.WebControls.HyperLink hyall;
		protected System.Web.UI.WebControls.HyperLink hyover;
		protected System.Web.UI.WebControls.HyperLink hyvote;
		protected System.Web.UI.WebControls.HyperLink hyhot;

		
		protected ActionlessForm.Form Form1;
		#endregion

		/// <summary>
		/// Empty means no state filter. "10" switches bindlist to its special filter and ordering,
		/// and any other value is passed on as AskState.
		/// </summary>
		private string type="";
		private byte istitle=Convert.ToByte(255);
		/// <summary>
		/// Kept as text and parsed with int.Parse in bindlist; it stays "1" when the request has no
		/// page value.
		/// </summary>
		private string page="1";
		/// <summary>
		/// MetaKey and title are filled by binddata and are protected so the page can emit them.
		/// </summary>
		protected string MetaKey="";
		protected string title="";
		protected string cartid="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only a non-empty type replaces the default empty string.
			if(Request["type"]!=null && Request["type"]!="") 
			{	
				type=Request["type"];
				if(type=="10") istitle=1;
			}
			if(Request["cartid"]!=null) cartid=Request["cartid"];
			if(Request["page"]!=null) page=Request["page"];

			// Each link keeps the current cartid and changes only the type; see bindurl for the
			// resulting URL.
			hyall.NavigateUrl=bindurl("");
			hyhot.NavigateUrl=bindurl("10");
			hynew.NavigateUrl=bindurl("0");
			hyover.NavigateUrl=bindurl("3");
			hyvote.NavigateUrl=bindurl("2");
			if(!IsPostBack)
			{
				binddata();

				// An absent or empty cartid gives 0; the class found for it is turned into its
				// ancestor list by ParPath for the breadcrumb.
				int cartid1=(Request["cartid"]!=null && Request["cartid"]!="")?int.Parse(Request["cartid"]):0;
				AskClass ac = AskClassFac.GetAskClass(cartid1);
				navText.Text=getPath(AskClassRulEntity.ParPath(ac));				
			}
		}
		#region bindurl
		private string bindurl(string type)
		{
			// Uses the raw request cartid, and string.Format prints a null argument as empty. So
			// cartid 5 with type "3" gives ~/list5type3.aspx, and no cartid gives
			// ~/listtype3.aspx.
			return string.Format("~/list{0}type{1}.aspx",Request["cartid"],type);
		}
		/// <summary>
		/// Builds the breadcrumb. Every entry except the last becomes a link from buildURL with the
		/// leading "~/" removed, followed by "-&gt;", and the last entry is plain text. The whole
		/// trail starts with a link to list.aspx, so [A, B, C] gives root -&gt; A link -&gt; B link
		/// -&gt; C.
		/// </summary>
		private string getPath(ArrayList ary)
		{
			string str="";
			for(int i=0;i<ary.Count;i++)
			{
				if(i!=ary.Count-1)
					str+="<a href =\"" + buildURL(((AskClass)ary[i]).RowID.ToString()).Replace("~/","") + "\">" + ((AskClass)ary[i]).ClassType + "</a>->";
				else
					str+=((AskClass)ary[i]).ClassType;
			}
			return "<a href=\"list.aspx\">所有提问</a>->" + str;
		}
		#endregion

		#region binddata
		private void binddata()
		{
			// Parses cartid again into a local that hides the field; absent or empty gives 0.
			int cartid=(Request["cartid"]!=null && Request["cartid"]!="")?int.Parse(Request["cartid"]):0;
			DataList1.DataSource=AskClassFac.GetAskClassbyParID(cartid);
			DataList1.DataBind();
			AskClass ac=AskClassFac.GetAskClass(cartid);
			
			// For cartid 0 the fixed all-categories text is shown instead of a class name. For any
			// other id, ac.ClassType is read directly.
			Label1.Text=cartid==0?"所有分类":ac.ClassType;
			bindlist();
			// title copies the label text after the list is bound. MetaKey becomes empty when no
			// class was found.
			title=Label1.Text;
			MetaKey=ac==null?"":ac.MetaKey;

		}
		/// <summary>
		/// Cuts the class name to its first six characters and wraps it in square brackets, so a
		/// nine-character name keeps six.
		/// </summary>
		protected string getClassName(object ClassID)
		{
			string cn=AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
			if(cn.Length>6) cn=cn.Substring(0,6);
			return "["+cn+"]";
		}
		/// <summary>
		/// For states "0" and "2" it adds sys.TimeOutDate days to LastUpdateTime and subtracts now.
		/// A negative span returns the timed-out text; otherwise it returns days, hours, minutes
		/// and seconds. For example, TimeOutDate 15 with a last update 14 days 2 hours ago leaves 0
		/// days 22 hours. States "1", "3" and "4" return fixed texts, and any other state returns
		/// an empty string.
		/// </summary>
		protected string getTimeIn(object LastUpdateTimeObj,object AskStateObj)
		{
			SystemConfig sys=new SystemConfig();
			DateTime LastUpdateTime=DateTime.Parse(LastUpdateTimeObj.ToString());
			string AskState=AskStateObj.ToString();
			if(AskState=="0" || AskState=="2") 
			{
				TimeSpan ts=LastUpdateTime.AddDays(sys.TimeOutDate)-DateTime.Now;
				if(ts<new TimeSpan(0,0,0,0,0)) 
					return "已超时";
				else
					return string .Format("{0}天{1}小时{2}分{3}秒",ts.Days.ToString(),ts.Hours.ToString(),ts.Minutes.ToString(),ts.Seconds.ToString());
			}
			else if(AskState=="1") 
				return "已超时";
			else if(AskState=="3") 
				return "已结束";
			else if(AskState=="4") 
				return "已挂起";
			else
				return "";
		}
		/// <summary>
		/// Once OverTime is in the past, the default URL and title are used; before that, the
		/// advert's own URL and title are used. The link opens in a new window.
		/// </summary>
		protected string getLink(object adid)
		{
			Adver adEntity=AdverFac.GetEntity(int.Parse(adid.ToString()));
			if(adEntity.OverTime<DateTime.Now) 
				return "<a href='"+adEntity.DefaultAdURL+"' target='_blank'>"+adEntity.DefaultAdTitle+"</a>";
			else
				return "<a href='"+adEntity.AdURL+"' target='_blank'>"+adEntity.AdTitle+"</a>";
		}

		protected string buildURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildAskViewListURL(obj);
		}
		protected string buildContentURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildUsviewContentURL(obj);
		}
		#endregion

		#region bindlist
		/// <summary>
		/// Fills the search key: AskClass gets GetClassCounts for the category, Pageindex comes
		/// from the page field and PageSize from the pager. GetObraLioContentList returns the total
		/// through its out parameter, and that total is cast to int for the pager.
		/// </summary>
		private void bindlist()
		{
			int	cartid=(Request["cartid"]!=null && Request["cartid"]!="")?int.Parse(Request["cartid"]):0;
		
			long RecordCount=0;
			ObraLioContentSearchkey skey=new ObraLioContentSearchkey();
			skey.AskClass=AskClassRulEntity.GetClassCounts(cartid);
			skey.Pageindex=int.Parse(page);
			skey.PageSize=this.listPager.PageSize;
			// Type "10" fixes the state filter at "0,2,3" and sorts by viewcount. Any other type,
			// including empty, goes straight into AskState.
			if(type!="10")
				skey.AskState=type;
			else
			{
				skey.AskState="0,2,3";
				skey.SortColumns="viewcount";
			}
			this.Datagrid1.DataSource=ObraLioContentFac.GetObraLioContentList(skey,out RecordCount);
			Datagrid1.DataBind();
			listPager.RecordCount=(int)RecordCount;
			// Set from the URL value so the pager marks the page that was redirected to.
			listPager.CurrentPageIndex=int.Parse(page);
			adList.DataSource=AdverFac.GetList(2,cartid);
			adList.DataBind();
		}
		/// <summary>
		/// A score of "0" yields nothing; any other value yields the money icon followed by the
		/// value.
		/// </summary>
		protected string getscore(object obj)
		{
			if(obj.ToString()=="0")
				return "";
			else
				return "<img src='images/money.gif' alt='悬赏分数'>" + obj.ToString();
		}
		#endregion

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
			this.listPager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(listPager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}


		/// <summary>
		/// Redirects instead of rebinding. cartid and type are the fields Page_Load filled from the
		/// request, which runs before this handler.
		/// </summary>
		private void listPager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
				Response.Redirect(string.Format("list{0}type{1}page{2}.aspx", cartid,type,e.NewPageIndex.ToString()));
			
		}

		#endregion
	}
}
