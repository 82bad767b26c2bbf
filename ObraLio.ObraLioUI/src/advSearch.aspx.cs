/*
 * Advanced search page that builds one SQL query from form controls and binds every matching row
 * to a grid. The controls supply the keyword, search mode, state list, optional date range,
 * optional class subtree and sort column. Each question row carries an AnswerCount from a
 * subquery. The pager receives the total row count, and changing page sets the grid's page index
 * and reruns the whole query.
 */
namespace ObraLio.ObraLioUI
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
  using ObraLio.BusEntity;
  using ObraLio.BusFacade; 
  using ObraLio.BusRule;
  using ObraLio.Common;

	/// <summary>
	///		advSearch 的摘要说明。
	/// </summary>
	public class advSearch :TransUI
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
		protected FireControl.DateTimePicker btime;
		protected FireControl.DateTimePicker etime;
		protected System.Web.UI.WebControls.DropDownList drporder;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected string subTitle(object obj)
		{
			string r=obj.ToString();
			if(r.Length<60)
				return Chars.formathtml(r);
			else
				return Chars.formathtml(r.Substring(0,60))+ "...";  
		}
		
		protected string getClassName(object ClassID)
		{
			int classid=int.Parse(ClassID.ToString());
			AskClass ask=AskClassFac.GetAskClass(classid);
			return ask.ClassType;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			  binddata();
		}
		private void binddata()
    {
      // Single quotes are doubled, so a keyword like O'Neil becomes O''Neil and stays inside the
      // quoted LIKE pattern.
      string skey = searchkey.Text.Replace("'","''");
      string type = drptype.SelectedValue;
      string skeystate = drpstate.SelectedValue;
      string time = "";
      string clause ="";
      // With the date box checked, both bounds are inclusive and use the pickers' default string
      // form.
      if(CheckBox1.Checked)
        time =" and ObraLioContent.AskTime>='"+btime.SelectedDateTime.ToString()+"'and  ObraLioContent.AskTime<='"+etime.SelectedDateTime.ToString()+"'";
      if(chkClass.Checked)
      {
        int classID=int.Parse(vClass.Value);
        // GetClassCounts supplies the ID list placed in the IN clause for the chosen class.
        string classlist=BusRule.AskClassRulEntity.GetClassCounts(classID);
        clause = " and ObraLioContent.AskClass in ("+classlist+") ";
      }
      // The state dropdown value is used as an IN list, so it must hold one or more
      // comma-separated values.
      clause = clause+" and ObraLioContent.AskState in ("+skeystate+") ";
			string sql="select ObraLioContent.* ,(select count(1) from ObraLioAnswer where ObraLioAnswer.ObraLioID=ObraLioContent.RowID) as AnswerCount ";			
			string order=drporder.SelectedValue;
			// 按提问 matches title or content. 按回答 joins answers, so a question appears once per
			// matching answer. 按用户 matches the poster's name. All three sort descending by the
			// chosen column.
			switch (type)
			{ 
				case "按提问":
          sql=sql+"from ObraLioContent where ObraLioContent.DelFlag=0 and  (AskTitle like '%"+skey+"%' or AskContent like '%"+skey+"%' ) "
            +time+clause+" order by "+order+" desc";
					break;
				case "按回答":
          sql=sql+"from ObraLioAnswer,ObraLioContent where ObraLioAnswer.ObraLioID=ObraLioContent.RowID and  ObraLioContent.DelFlag=0 and ObraLioAnswer.AnswerContent like '%"+skey+"%'  "
            +time+clause+" order by "+order+" desc";
					break;
				case "按用户":
          sql=sql+"from ObraLioContent where ObraLioContent.DelFlag=0 and Use_Username like '%"+skey+"%'  "
            +time+clause+" order by "+order+" desc";
					break;
			}
			DataTable dt=commFac.GetCommonSQL(sql);
			DataGrid1.DataSource=dt;
			DataGrid1.DataBind();
			// RecordCount is the full result size, because the grid receives every row and pages
			// them itself.
			Pager.RecordCount=dt.Rows.Count;
		}

		private void Pager_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			binddata();
		}
	}
}
