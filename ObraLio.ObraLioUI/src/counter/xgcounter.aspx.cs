/*
 * Admin page that shows the counter settings from the CounterInfo table in a DataList and lets an
 * admin edit and save them. Page_Load checks a session flag, then binds on the first request only.
 * The edit, cancel and update handlers set EditItemIndex and call ListBind again, which reloads
 * the table into the shared static view dv. ItemDataBound reads the first row of dv to preselect
 * the edit dropdowns, so ListBind must fill dv before DataBind runs. The update handler builds one
 * UPDATE statement with no WHERE clause, so it writes to every row of the table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
namespace counter
{
	/// <summary>
	/// xgcounter 的摘要说明。
	/// </summary>
	public class xgcounter : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList counterinfo;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Static, so one view is shared by every request to this page type for all users; ListBind
		/// overwrites it and DataList_ItemDataBound reads its row 0.
		/// </summary>
		public static System.Data.DataView dv;
		private void Page_Load(object sender, System.EventArgs e)//页面加载
		{
			// 在此处放置用户代码以初始化页面
			if(Session["master"]==null)//如果Session["master"]不存在，那么则设置Session["master"]为空值
				Session["master"]="";
			// Any session value other than the exact string master, including the empty string
			// just set above, sends the user to help.aspx with an error message; Redirect with
			// only a URL ends the response, so the binding below does not run.
			if(Session["master"].ToString() !="master")//如果Session["master"]不是“master”，那么则转向help页面，并显示错误信息
				Response.Redirect("help.aspx?error=你不是管理员，无权进入本页面。。");
			// Only the first request binds here; on postbacks the DataList is rebuilt from view
			// state and the command handlers rebind it themselves.
			if(!Page.IsPostBack )//如果页面不处在回传状态下，那么则执行ListBind()
			{
				ListBind();
			}

		}
		//绑定数据
		public void ListBind()
		{
			DataSet myds=new DataSet();
			// Reads the whole table; later code only uses Tables[0] of this result.
			myds=SQLConn.ExecuteSqlForDataSet("select * from CounterInfo");//从数据库取得CounterInfo表的信息
			dv=myds.Tables[0].DefaultView ;
			counterinfo.DataSource=dv;//设置counterinfo的数据源
			// DataBind raises ItemDataBound for each item, and that is where the edit row's
			// dropdowns get their selection.
			counterinfo.DataBind();//将数据绑定到counterinfo上
		}
		//主要针对DataList的EditItemTemplate
		public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
		{
			//找到项的下拉列表=找到模板的下拉列表的ID.ListItemType.EditItem，仅编辑项
			if(e.Item.ItemType == ListItemType.EditItem)
			{
				// Pairs by index: a column whose text is True maps to option value 1, and False
				// maps to 0.
				string[] mstra={"True","False"};//绑定对应于True和False的1和0.
				string[] mstrb={"1","0"};//对应于True和False的1和0.
				for(int i=0;i<2;i++)
				{
					// Always compares against row 0 of dv, not the row being edited. Example: if
					// yesleft prints as False, the first pass clears option 1 and the second
					// selects option 0. The dropdown must contain options valued 1 and 0, since
					// FindByValue gives null for a missing value and setting Selected on it then
					// throws.
					if(mstra[i]==dv[0].Row["yesleft"].ToString() )
						((DropDownList)e.Item.FindControl("dlyesleft")).Items.FindByValue(mstrb[i]).Selected=true;//如果mstra[i]=后台数据库中的yesleft，那么则返回对应的1或0,true或false
					else
						((DropDownList)e.Item.FindControl("dlyesleft")).Items.FindByValue(mstrb[i]).Selected=false;//否则，则不选中
				}
				// yestop holds an integer from 0 to 2, and the option with that value is selected.
				// Example: yestop 2 selects option 2 and clears 0 and 1. A value outside 0 to 2
				// leaves none selected, and non-numeric text makes int.Parse throw.
				for(int i=0;i<3;i++)
				{
					if(i==int.Parse(dv[0].Row["yestop"].ToString()))
						((DropDownList)e.Item.FindControl("dlyestop")).Items.FindByValue(i.ToString()).Selected=true;
					else
						((DropDownList)e.Item.FindControl("dlyestop")).Items.FindByValue(i.ToString()).Selected=false;
				}
				// Same True/False to 1/0 mapping as above, for the yesto column.
				for(int i=0;i<2;i++)
				{
					if(mstra[i]==dv[0].Row["yesto"].ToString() )
						((DropDownList)e.Item.FindControl("dlyesto")).Items.FindByValue(mstrb[i]).Selected=true;
					else
						((DropDownList)e.Item.FindControl("dlyesto")).Items.FindByValue(mstrb[i]).Selected=false;
				}
				// Same mapping for is_ipcheck.
				for(int i=0;i<2;i++)
				{
					if(mstra[i]==dv[0].Row["is_ipcheck"].ToString() )
						((DropDownList)e.Item.FindControl("dlis_ipcheck")).Items.FindByValue(mstrb[i]).Selected=true;
					else
						((DropDownList)e.Item.FindControl("dlis_ipcheck")).Items.FindByValue(mstrb[i]).Selected=false;
				}
				// Same mapping for is_online.
				for(int i=0;i<2;i++)
				{
					if(mstra[i]==dv[0].Row["is_online"].ToString() )
						((DropDownList)e.Item.FindControl("dlis_online")).Items.FindByValue(mstrb[i]).Selected=true;
					else
						((DropDownList)e.Item.FindControl("dlis_online")).Items.FindByValue(mstrb[i]).Selected=false;
				}
			}
		}
		public void DataList_EditCommand(Object sender, DataListCommandEventArgs e)
		{
			// Edit mode only shows after the rebind below, which renders this item with its
			// EditItemTemplate and fires ItemDataBound with ItemType EditItem.
			counterinfo.EditItemIndex = (int)e.Item.ItemIndex;
			ListBind();//将库中的数据绑定
		}

		//DataList的CancelCommand事件
		public void DataList_CancelCommand(Object sender, DataListCommandEventArgs e)
		{
			// -1 means no item is in edit mode, so the rebind renders every item with its normal
			// template.
			counterinfo.EditItemIndex = -1;
			ListBind();//将库中的数据绑定
		}

		//DataList的UpdateCommand事件
		public void DataList_UpdateCommand(Object sender, DataListCommandEventArgs e)
		{
			// Controls are found by their template IDs; an ID missing from the template gives
			// null, and reading Text on it throws.
			string strprogramname = ((TextBox)e.Item.FindControl("tbprogramname")).Text;//获取新修改的值
			// Numeric fields go through int.Parse, so empty or non-numeric text throws a
			// FormatException before any SQL is built, and nothing is saved.
			int intyesleft = int.Parse(((DropDownList)e.Item.FindControl("dlyesleft")).SelectedValue);//获取新修改的值
			int intyestop = int.Parse(((DropDownList)e.Item.FindControl("dlyestop")).SelectedValue);//获取新修改的值
			int intyesto = int.Parse(((DropDownList)e.Item.FindControl("dlyesto")).SelectedValue);//获取新修改的值
			int intwhatcan = int.Parse(((TextBox)e.Item.FindControl("tbwhatcan")).Text);//获取新修改的值
			int intCookieExpires = int.Parse(((TextBox)e.Item.FindControl("tbCookieExpires")).Text);//获取新修改的值
			int intadjtime = int.Parse(((TextBox)e.Item.FindControl("tbadjtime")).Text);//获取新修改的值
			int intold_count = int.Parse(((TextBox)e.Item.FindControl("tbold_count")).Text);//获取新修改的值
			int intis_ipcheck =int.Parse( ((DropDownList)e.Item.FindControl("dlis_ipcheck")).SelectedValue);//获取新修改的值
			int intis_online =int.Parse( ((DropDownList)e.Item.FindControl("dlis_online")).SelectedValue);//获取新修改的值
			string stronlythesite1 = ((TextBox)e.Item.FindControl("tbonlythesite1")).Text;//获取新修改的值
			string stronlythesite2 = ((TextBox)e.Item.FindControl("tbonlythesite2")).Text;//获取新修改的值
			int intFlashWidth = int.Parse(((TextBox)e.Item.FindControl("tbFlashWidth")).Text);//获取新修改的值
			int intFlashHeight = int.Parse(((TextBox)e.Item.FindControl("tbFlashHeight")).Text);//获取新修改的值
			int intmPageSize = int.Parse(((TextBox)e.Item.FindControl("tbmPageSize")).Text);//获取新修改的值
			int intmPrecision = int.Parse(((TextBox)e.Item.FindControl("tbmPrecision")).Text);//获取新修改的值
			string strmyURL = ((TextBox)e.Item.FindControl("tbmyURL")).Text;//获取新修改的值
			string strmyName = ((TextBox)e.Item.FindControl("tbmyName")).Text;//获取新修改的值
			string strmyNameEn = ((TextBox)e.Item.FindControl("tbmyNameEn")).Text;//获取新修改的值
			string stradminName = ((TextBox)e.Item.FindControl("tbadminName")).Text;//获取新修改的值
			string stradminPass = ((TextBox)e.Item.FindControl("tbadminPass")).Text;//获取新修改的值
			string strmasterEmail = ((TextBox)e.Item.FindControl("tbmasterEmail")).Text;//获取新修改的值
			string strSiteBrief = ((TextBox)e.Item.FindControl("tbSiteBrief")).Text;//获取新修改的值
			string strcopyright = ((TextBox)e.Item.FindControl("tbcopyright")).Text;//获取新修改的值


			//拼写更新语句、更新。
			string cmdstr = "Update CounterInfo Set "; 
			// Text values are written as Unicode N'...' literals with each single quote doubled,
			// so for example O'Neil is sent as N'O''Neil'.
			cmdstr=cmdstr+ "programname=N'" + strprogramname.Replace("'","''") + "',";		
			// Integer values are appended in their plain ToString form, without quotes.
			cmdstr=cmdstr+ "yesleft=" + intyesleft + ",";		
			cmdstr=cmdstr+ "yestop=" + intyestop + ",";		
			cmdstr=cmdstr+ "yesto=" + intyesto + ",";		
			cmdstr=cmdstr+ "whatcan=" + intwhatcan + ",";		
			cmdstr=cmdstr+ "CookieExpires=" + intCookieExpires + ",";		
			cmdstr=cmdstr+ "adjtime=" + intadjtime + ",";		
			cmdstr=cmdstr+ "old_count=" + intold_count + ",";		
			cmdstr=cmdstr+ "is_ipcheck=" + intis_ipcheck + ",";		
			cmdstr=cmdstr+ "is_online=" + intis_online + ",";		
			cmdstr=cmdstr+ "onlythesite1=N'" + stronlythesite1.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "onlythesite2=N'" + stronlythesite2.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "FlashWidth=" + intFlashWidth + ",";		
			cmdstr=cmdstr+ "FlashHeight=" + intFlashHeight + ",";		
			cmdstr=cmdstr+ "mPageSize=" + intmPageSize + ",";		
			cmdstr=cmdstr+ "mPrecision=" + intmPrecision + ",";		
			cmdstr=cmdstr+ "myURL=N'" + strmyURL.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "myName=N'" + strmyName.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "myNameEn=N'" + strmyNameEn.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "adminName=N'" + stradminName.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "adminPass=N'" + stradminPass.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "masterEmail=N'" + strmasterEmail.Replace("'","''") + "',";		
			cmdstr=cmdstr+ "SiteBrief=N'" + strSiteBrief.Replace("'","''") + "',";		
			// Only the last assignment has no trailing comma, which closes the SET list.
			cmdstr=cmdstr+ "copyright=N'" + strcopyright.Replace("'","''") + "'";		
			SQLConn.ExecuteSql(cmdstr);//将提交的更新值更新到数据库中
			// Leaves edit mode and rebinds, so the page shows the values just read back from the
			// database.
			counterinfo.EditItemIndex = -1;//设置清除编辑状态
			ListBind();//将数据绑定
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load before base.OnInit runs, so the handler is in
		/// place before the Load event fires.
		/// </summary>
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
			this.counterinfo.SelectedIndexChanged += new System.EventHandler(this.counterinfo_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void counterinfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
	}
}
