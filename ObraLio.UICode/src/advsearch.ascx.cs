/*
 * Searches questions and lists the matches in DataGrid1 with an AspNetPager. binddata builds one
 * SQL string and binds the whole result, then sets the pager's record count. The inputs are the
 * keyword, the search mode in drptype (question text, answer text or user name), the state list in
 * drpstate, and the sort column in drporder. A date range from the request fields btime and etime
 * applies when CheckBox1 is ticked, and a class subtree from vClass applies when chkClass is
 * ticked. Button1 resets both page indexes to the first page, and the pager's PageChanged event
 * moves both and rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.Common;


namespace ObraLio.UICode
{
	/// <summary>
	///		advSearch 的摘要说明。
	/// </summary>
	public class advSearch : UIBase
	{
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.TextBox txtAskClass;
		protected System.Web.UI.HtmlControls.HtmlInputHidden vClass;
		protected System.Web.UI.WebControls.CheckBox chkClass;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.TextBox searchkey;
		protected System.Web.UI.WebControls.DropDownList drptype;
		protected System.Web.UI.WebControls.DropDownList drpstate;
		protected System.Web.UI.WebControls.DropDownList drporder;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}
		protected string subTitle(object obj)
		{
			string str = obj.ToString();
			// Length is measured before formatting. For example, a 75-character string gives its
			// first 60 characters formatted plus "...", and a 40-character string is formatted
			// whole.
			if(str.Length<60)
				return Chars.formathtml(str);
			return Chars.formathtml(str.Substring(0,60))+"...";
		}
		protected string getClassName(object ClassID)
		{
			return AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// The picker script addresses the fields by the fixed client IDs '_ctl0_txtAskClass'
			// and '_ctl0_vClass', so it only works while the control renders with that prefix.
			chkClass.Attributes["onclick"] = "javascript:OpenPage('common/treeframe.htm','_ctl0_txtAskClass','_ctl0_vClass')";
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
			this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The pager is 1-based and the grid 0-based, which is why the two indexes differ by
			// one here and in Pager_PageChanged.
			Pager.CurrentPageIndex = 1;
			DataGrid1.CurrentPageIndex = 0;
			binddata();
		}
		private void binddata()
		{
			// Single quotes are doubled so the keyword stays inside the SQL string literals built
			// below.
			string key = searchkey.Text.Replace("'","''");
			string state = drpstate.SelectedValue;
			string cont = "";
			string cont2 ="";
			if(CheckBox1.Checked)
			{
				if(Request["btime"]!=null && Request["etime"]!=null &&Request["btime"]!="" &&Request["etime"]!="")
				{
					try
					{
						// Dates are reformatted to a fixed layout. If either date fails to parse,
						// the catch drops the date filter and the search goes on without it.
						string btime = DateTime.Parse(Request["btime"]).ToString("yyyy-MM-dd HH:mm:ss");
						string etime = DateTime.Parse(Request["etime"]).ToString("yyyy-MM-dd HH:mm:ss");
						cont = " and ObraLioContent.AskTime>='"+btime+"'and  ObraLioContent.AskTime<='"+etime+"'";
					}
					catch
					{
					}
				}
			}
			if(chkClass.Checked && vClass.Value!=null && vClass.Value.Trim()!="")
			{
				// A non-numeric vClass throws here and is not caught. GetClassCounts supplies the
				// list placed inside IN (...).
				int tmpclassid = int.Parse(vClass.Value);
				cont2 = " and ObraLioContent.AskClass in ("+AskClassRulEntity.GetClassCounts(tmpclassid)+") ";
			}

			// The state filter is always added, so the selected drpstate value must be a valid IN
			// list.
			cont2 = cont2 +" and ObraLioContent.AskState in ("+state+") ";
			// AnswerCount counts every answer row, including those with a DelFlag set, unlike
			// UIBase.getReplyCount.
			string strSQL =  "select ObraLioContent.* ,(select count(1) from ObraLioAnswer where ObraLioAnswer.ObraLioID=ObraLioContent.RowID) as AnswerCount ";
			string order = drporder.SelectedValue;
			// A drptype value not listed here leaves strSQL without a FROM clause, so the query
			// fails.
			switch ( drptype.SelectedValue)
			{
				case "按提问":
					strSQL +="from ObraLioContent where ObraLioContent.DelFlag=0 and  (AskTitle like '%"+key+"%' or AskContent like '%"+key+"%' ) "+cont+cont2+" order by "+order+" desc";
					break;
				case "按回答":
					// The join yields one row per matching answer, so a question with several
					// matching answers appears several times.
					strSQL +="from ObraLioAnswer,ObraLioContent where ObraLioAnswer.ObraLioID=ObraLioContent.RowID and  ObraLioContent.DelFlag=0 and ObraLioAnswer.AnswerContent like '%"+key+"%'  "+cont+cont2+
						" order by "+order+" desc";
					break;
				case "按用户":
					strSQL +="from ObraLioContent where ObraLioContent.DelFlag=0 and Use_Username like '%"+key+"%'  "+cont+cont2+" order by "+order+" desc";
					break;
			}
			
			DataTable dt = commFac.GetCommonSQL(strSQL);
			DataGrid1.DataSource =  dt;
			DataGrid1.DataBind();
			// All matching rows are fetched on each bind. The record count comes from the full
			// result, while the grid shows the page set by CurrentPageIndex.
			Pager.RecordCount = dt.Rows.Count;
		}
		private void Pager_PageChanged(object src,Wuqi.Webdiyer.PageChangedEventArgs e) 
		{
			Pager.CurrentPageIndex = e.NewPageIndex;
			DataGrid1.CurrentPageIndex = e.NewPageIndex - 1;
			binddata();           
		}

	}
}
