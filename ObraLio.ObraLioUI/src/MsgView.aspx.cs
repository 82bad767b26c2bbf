/*
 * Message view page that forwards every load to the default template's message view page. Its
 * binddata method shows one message chosen by the id in the request, fills in the sender's user
 * name, and marks the message as viewed.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// MsgView 的摘要说明。
	/// </summary>
	public class MsgView : UIBase
    {
        protected System.Web.UI.WebControls.Label txtTitle;
        protected System.Web.UI.WebControls.Label txtInputTime;
        protected System.Web.UI.WebControls.Label txtcontent;
        protected System.Web.UI.WebControls.Label txtFrom;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

	    private void Page_Load(object sender, System.EventArgs e)
		{
            Server.Transfer("template/default/MsgView.aspx", true);
        }
        private void binddata()
        {
            // int.Parse throws if the id value is missing or is not a whole number, so the request
            // must carry a numeric id.
            ObraLio.BusEntity.UserMsg entity = ObraLio.BusFacade.UserMsgFac.GetEntity(int.Parse(Request["id"]));
            this.txtcontent.Text = entity.MsgContent;
            this.txtFrom.Text = ObraLio.BusFacade.User_MstFac.GetUser_Mst(entity.MsgFrom).Username;
            this.txtInputTime.Text = entity.InputTime.ToString();
            this.txtTitle.Text = entity.MsgTitle;
            // The update is written only the first time a message is opened; later views find
            // IsView already true and skip the save.
            if (!entity.IsView)
            {
                entity.IsView = true;
                BusRule.UserMsgRul.UpdateEntity(entity);
            }
                HyperLink1.NavigateUrl = "userInfo.aspx?userid="+entity.MsgFrom.ToString();
            
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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
