/*
 * Builds two client-side fragments from the ask-class tree and caches each in the application
 * Cache under its own key, so the database is read only when that entry is missing. getThemeScript
 * emits JavaScript that maps each top-level class to its child classes, and getBigThemsSelect
 * emits option tags for the top-level classes. Neither entry is given an expiry, so changes to the
 * classes appear only after the entry is dropped from the cache.
 */
namespace ObraLio.UICode
{
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.DataEntity;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.Common;

	public class ScriptPre : ObraLio.UICode.UIBase
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// For a parent 5 with children 8 "A" and 9 "B", the output is var arrData=[];
		/// arrData[0]=["8","A"]; arrData[1]=["9","B"]; smallThems["5"]=arrData; and the emitted
		/// code writes into smallThems, so the page must define it first.
		/// </summary>
		protected   string getThemeScript()
		{
			if (this.Cache["ThemeScript"]==null)
			{
				string script="";
				DataTable dt=AskClassFac.GetAskClassbyParID(0);
				foreach(DataRow dr in dt.Rows)
				{
					script+="var arrData=[];\n";
					int i=0;
					foreach(DataRow ddr in AskClassFac.GetAskClassbyParID(int.Parse(dr["RowID"].ToString())).Rows)
					{
						script+="arrData["+i.ToString()+"]=[\""+ddr["RowID"].ToString()+"\",\""+ddr["ClassType"].ToString()+"\"];\n";
						i++;
					}
					script+="smallThems[\""+dr["RowID"].ToString()+"\"]=arrData;";
				}
				this.Cache["ThemeScript"]=script;
				return script;
			}
			else
				return this.Cache["ThemeScript"].ToString();
		}

		protected  string getBigThemsSelect()
		{
			if (this.Cache["BigThemsSelect"]==null)
			{
				string script="";
				DataTable dt=AskClassFac.GetAskClassbyParID(0);
				foreach(DataRow dr in dt.Rows)
					script+=string.Format("<OPTION value=\"{0}\">{1}</OPTION>",dr["RowID"].ToString(),dr["ClassType"].ToString());
				this.Cache["BigThemsSelect"]=script;
				return script;
			}
			else
				return this.Cache["BigThemsSelect"].ToString();
		}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
