/*
 * Shows, on first load, the top five items from presentFac in DataGrid5 after an order completes.
 * Postbacks do not rebind the grid.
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
	using Minedor.ClassLibrary;

	/// <summary>
	///订单完成
	/// </summary>
	public class OrderSuccess : UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid5;
			
		private void Page_Load(object sender, System.EventArgs e)
		{
			
			if (!IsPostBack)
			{				
				init();
			}
		}
		private void init()
		{
			
			// The argument 5 sets how many items GettopPresent returns for the grid.
			DataGrid5.DataSource=ObraLio.BusFacade.presentFac.GettopPresent(5);

			DataGrid5.DataBind();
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
