/*
 * Produces cached JavaScript and HTML fragments for class selection. getThemeScript maps each
 * top-level class (parent ID 0) to an array of its child classes as [RowID, ClassType] pairs in
 * smallThems. getBigThemsSelect renders the top-level classes as OPTION elements. Both build their
 * text once and keep it in the application Cache, and Page_Load passes the request to a template
 * page.
 */
using System;

namespace ObraLio.ObraLioUI {
	using ObraLio.BusRule;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.DataAccess;
	using ObraLio.Common;

	using System.Data;
	using Minedor.DataAccess;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	public class ScriptPre : System.Web.UI.Page {
		private void Page_Load(object sender, System.EventArgs e) {
			//启用模板，重定向
			Server.Transfer("template/default/ScriptPre.aspx",true);
		}
		protected string getThemeScript() {
			// Once the text is stored, every later call returns it, so changes to the classes show
			// up only after the ThemeScript entry leaves the cache.
			if(Cache["ThemeScript"]==null) {
				string vRetStr="";
				DataTable dt2=AskClassFac.GetAskClassbyParID(0);
				foreach(DataRow dr2 in dt2.Rows) {
					vRetStr+="var arrData=[];\n";
					int i=0;
					// Each top-level class takes one more query for its children, so the first
					// build costs one query plus one per top-level class.
					foreach(DataRow dr3 in AskClassFac.GetAskClassbyParID(int.Parse(dr2["RowID"].ToString())).Rows) {
						vRetStr+="arrData["+i.ToString()+"]=[\""+dr3["RowID"].ToString()+"\",\""+dr3["ClassType"].ToString()+"\"];\n";
						i++;
					}
					vRetStr+="smallThems[\""+dr2["RowID"].ToString()+"\"]=arrData;";
				}
				Cache["ThemeScript"]=vRetStr;
				return vRetStr;
			}
			return Cache["ThemeScript"].ToString();
		}
		protected string getBigThemsSelect() {
			if(Cache["BigThemsSelect"]==null) {
				string vRetStr="";
				DataTable dt2=AskClassFac.GetAskClassbyParID(0);
				foreach(DataRow dr2 in dt2.Rows) {
					// Example: a top-level row with RowID 3 and ClassType Sports gives <OPTION
					// value="3">Sports</OPTION>.
					vRetStr+=string.Format("<OPTION value=\"{0}\">{1}</OPTION>",dr2["RowID"].ToString(),dr2["ClassType"].ToString());
				}
				Cache["BigThemsSelect"]=vRetStr;
				return vRetStr;
			}
			return Cache["BigThemsSelect"].ToString();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	}
}
