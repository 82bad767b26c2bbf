using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.Common;
using ObraLio.BusRule;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.DataEntity;
using ObraLio.ObraLioUI.common;
using System.Web.Security;
namespace ObraLio.ObraLioUI.inc
{
	/// <summary>
	///		Contentkey 的摘要说明。
	/// </summary>
	public class Contentkey : System.Web.UI.UserControl
	{
		protected string Copyright;
		protected string description;
		protected string keywords;
		/// <summary>
		/// Public, so the hosting page can set it before Load runs; Load then prefixes it. Example:
		/// WebName Q&amp;A and title Help give Q&amp;A-Help.
		/// </summary>
		public string title="";
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{   		 
				BusEntity.SystemConfig SysConfigBus=new ObraLio.BusEntity.SystemConfig();
				Copyright=  SysConfigBus.CopyRight;
				// description is filled from the site name, not from a separate description
				// setting.
				description= SysConfigBus.WebName;
				keywords= SysConfigBus.KeyWords;
  				title=SysConfigBus.WebName+"-"+title; 
			}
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
