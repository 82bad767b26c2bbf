/*
 * Shows two top-20 lists of questions, bound once on the first request: one ordered by view count
 * and one by number of answers. getClassName and getUserName each take a row value as an object
 * and turn a stored id into a short class label or a linked user name.
 */
namespace ObraLio.UICode
{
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
	
	public class topAsk : ObraLio.UICode.UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid Datagrid3;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				this.DataGrid1.DataSource=commFac.GetCommonSQL( "select top 20 * from ObraLioContent order by viewcount desc");
				this.DataGrid1.DataBind();

				// The inner query picks the 20 questions with the most answer rows. The Replay
				// column recounts answers per question so that the outer query can sort by it.
				this.Datagrid3.DataSource=commFac.GetCommonSQL( "select * , (select count(1) from ObraLioAnswer where ObraLioAnswer.ObraLioID=ObraLioContent.rowid) Replay from ObraLioContent where rowid in( select top 20 a.rowid from ObraLioContent a inner join ObralioAnswer b on a.rowid=b.ObraLioID group by a.rowid order by count(a.rowid) desc) order by Replay desc");
				this.Datagrid3.DataBind();
			}
		}



		protected string getClassName(object ClassID)
		{
			string retstr=AskClassFac.GetAskClass ( int.Parse (ClassID.ToString())).ClassType;
			// Names longer than six characters are cut to six before the brackets are added, so an
			// eight-character name yields its first six characters inside [ ].
			if (retstr.Length>6)
				retstr=retstr.Substring(0,6);
			return "["+retstr+"]";
		}

		protected string getUserName(object UserID)
		{
			return "<a href='userInfo.aspx?userid="+UserID.ToString()+"' target='_blank'>"+ HttpUtility.HtmlEncode(User_MstFac.GetUser_Mst ( int.Parse (UserID.ToString())).Username)+"</a>";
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
