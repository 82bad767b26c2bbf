/*
 * Shows the category tree. The top-level categories, those with parent id 0, are bound to
 * DataList1, and getCarts supplies each one's child categories, at most ten of them. getAskCount
 * and buildURL give a category's question count and its list link.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.Common;
using ObraLio;
using ObraLio.ObraLioUI.common;

namespace ObraLio.UICode
{
	/// <summary>
	///	ALL你的问题 树型
	/// </summary>
	public class catalog : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{

				DataList1.DataSource=AskClassFac.GetAskClassbyParID(0);
				DataList1.DataBind();
			}
		}
		protected DataTable getCarts(object id)
		{
			DataTable car=AskClassFac.GetAskClassbyParID(int.Parse(id.ToString()));
			// Marks rows from index 10 onward as deleted; the table's default view, which binding
			// uses, leaves deleted rows out. For example, 14 children keep rows 0 to 9.
			if(car.Rows.Count>10)
			{
				for(int i=10;i<car.Rows.Count;i++)
				{
					car.Rows[i].Delete();
				}
			}
			return car;
		}
		protected string getAskCount(object obj)
		{
			return AskClassRulEntity.getAskCounts(int.Parse(obj.ToString())).ToString();
		}
		protected string buildURL(object obj)
		{
			return ObraLio.ObraLioUI.common.buildURL.buildAskViewListURL(obj);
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
