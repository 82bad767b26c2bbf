/*
 * Home page code. On first load binddata sets Image1 to the picture of the top present and binds
 * adList to advert list 1. Both controls are null-checked, so markup that leaves out either one
 * still loads. The protected helpers format values for the page's bound data: a question's
 * remaining time, a short category name and an advert link.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.ObraLioUI.common;

namespace ObraLio.UICode
{
	/// <summary>
	///	程序起始页,
	/// </summary>
	
	public class WebForm1 : ObraLio.UICode.UIBase
	{
		
		#region 控件
		protected System.Web.UI.WebControls.DataGrid DataGrid3;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.DataList adList;
		protected System.Web.UI.WebControls.DataList gonggaolist;
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
				binddata();
		}
		#region binddata
		private void binddata()
		{
			if(Image1!=null)
			{
				DataTable dt=presentFac.GettopPresent(1);
				// Reads only row 0 of GettopPresent(1) and makes the picture path app-relative by
				// prefixing "~/".
				Image1.ImageUrl="~/" + dt.Rows[0]["PresentPic"].ToString();
			}
			if(adList!=null)
			{
				adList.DataSource=AdverFac.GetList(1);
				adList.DataBind();
			}
		}
		/// <summary>
		/// Uses the same rules as in AskViewList. For states "0" and "2" it counts down to
		/// LastUpdateTime plus TimeOutDate days. With TimeOutDate 7 and a last update 8 days ago,
		/// the span is negative and the timed-out text is returned. States "1", "3" and "4" give
		/// fixed texts, and any other state gives an empty string.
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
		
		protected string getClassName(object ClassID)
		{
			// Keeps at most six characters of the class name, then wraps them in square brackets.
			string cn=AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
			if(cn.Length>6) cn=cn.Substring(0,6);
			return "["+cn+"]";
		}
		protected string getLink(object adid)
		{
			Adver adEntity=AdverFac.GetEntity(int.Parse(adid.ToString()));
			// After OverTime has passed, the default URL and title replace the advert's own.
			if(adEntity.OverTime<DateTime.Now) 
				return "<a href='"+adEntity.DefaultAdURL+"' target='_blank'>"+adEntity.DefaultAdTitle+"</a>";
			else
				return "<a href='"+adEntity.AdURL+"' target='_blank'>"+adEntity.AdTitle+"</a>";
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
