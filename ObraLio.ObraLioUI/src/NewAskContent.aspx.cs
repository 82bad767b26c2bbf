/*
 * Question submission page: Page_Load forwards every load to the default template's submission
 * page, and Button1_Click holds the submit logic. The click first checks the typed verification
 * code against Session["randomNumber"], the same value drawpic renders. It then builds a question
 * and checks that the user can afford the base asking cost plus the offered points. It inserts the
 * question, deducts the points from the user and writes a negative ledger entry. The roleconfig
 * value autoInput chooses between saving straight to the published content or to a separate entity
 * whose confirmation says an administrator must approve it.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusEntity;
namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// NewAskContent 的摘要说明。
	/// </summary>
	public class NewAskContent : UIBase
	{
		protected System.Web.UI.WebControls.TextBox txtAskContent;
		protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.DropDownList txtAskIntegral;
        protected System.Web.UI.WebControls.TextBox txtAskTitle;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.ListBox Class1;
        protected System.Web.UI.WebControls.ListBox Class2;
        protected System.Web.UI.WebControls.ListBox Class3;
        protected System.Web.UI.WebControls.ListBox Class4;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.TextBox txtNumber;
        protected System.Web.UI.WebControls.RadioButtonList RadoMooding;
        protected System.Web.UI.WebControls.TextBox txtAskClass;
        protected System.Web.UI.HtmlControls.HtmlInputHidden vClass;

		private void Page_Load(object sender, System.EventArgs e)
		{
            Server.Transfer("template/default/NewAskcontent.aspx", true);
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

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // A missing session value and a mismatch both fail. The string comparison is exact,
            // and on failure only an alert script is registered and nothing is saved.
            if (Session["randomNumber"] == null || txtNumber.Text != Session["randomNumber"].ToString())
            {
                Page.RegisterClientScriptBlock("error", "<script>alert('验证码错误.')</script>");
            }
            else
            {
                Session["asktitle"] = null;
                // entity is created outside the try so that the catch block can place it in the
                // session.
                ObraLio.BusEntity.ObraLioContent entity = new ObraLio.BusEntity.ObraLioContent();
                try
                {

                    // Only the exact value false selects the manual-review branch; any other
                    // value, including False, takes this auto branch.
                    if (BusFacade.roleconfigFac.Getroleconfig("autoInput").RoleValue != "false")
                    {
                        // int.Parse throws on an empty or non-numeric hidden category value; the
                        // exception is caught below and its message is shown.
                        entity.AskClass = int.Parse(vClass.Value);

                        entity.AskContent = common.buildURL.formatstr(txtAskContent.Text);
                        entity.AskTitle = common.buildURL.formatstr(txtAskTitle.Text);
                        entity.AskIntegral = int.Parse(this.txtAskIntegral.SelectedValue);

                        entity.AskState = 0;
                        entity.AskTime = System.DateTime.Now;
                        entity.LastUpdate = System.DateTime.Now;
                        // Drops the first 18 characters of the selected value and removes every
                        // '/> sequence. A value shorter than 18 characters throws
                        // ArgumentOutOfRangeException, which the catch turns into an alert.
                        entity.Mood = this.RadoMooding.SelectedValue.Remove(0, 18).Replace("'/>", "");
                        entity.Use_Username = LoginUserName();
                        ObraLio.BusEntity.User_Mst user = ObraLio.BusFacade.User_MstFac.GetUser_Mst(LoginUserName());
                        entity.UserName = user.RowID;
                        entity.ViewCount = 0;
                        // The check runs before any insert, so a refused question leaves no
                        // record. Example: 30 points, base cost 5 and an offer of 20 leaves 5 and
                        // passes; an offer of 30 would leave -5 and is refused; ending at exactly
                        // 0 is allowed.
                        if ((user.Point - new SystemConfig().BaseAskNum) - entity.AskIntegral < 0)
                        {
                            Response.Write("<script>alert('对不起.您的积分不足.您可以通过回答别人的问题增加积分');</script>");
                            return;
                        }

                        if (BusRule.ObraLioContentRul.InsertObraLioContentEntity(entity))
                        {
                            // The deduction matches the amount tested above, and the ledger entry
                            // records the same total as a negative number, such as -25 for a base
                            // of 5 plus an offer of 20.
                            user.Point = user.Point - new SystemConfig().BaseAskNum - entity.AskIntegral;
                            BusRule.User_MstRul.UpdateUser_MstEntity(user);
                            ObraLioIntegral IntegralEntity = new ObraLioIntegral();
                            IntegralEntity.Integral = ((new SystemConfig().BaseAskNum + entity.AskIntegral) * -1);
                            IntegralEntity.MemberID = user.RowID;
                            IntegralEntity.OccurDate = DateTime.Now;
                            IntegralEntity.OccurResion = "提问扣分";
                            BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(IntegralEntity);
                            Response.Write("<script>alert('添加成功.');window.location='default.aspx'</script>");

                        }
                        else
                        {
                            // A failed insert changes no points.
                            Response.Write("<script>alert('添加提问失败.');window.location='default.aspx'</script>");
                            return;
                        }
                    }
                    else
                    {
                        ObraLio.BusEntity.ObraLioContentUC entity2 = new ObraLio.BusEntity.ObraLioContentUC();
                        entity2.AskClass = int.Parse(vClass.Value);

                        // Unlike the auto branch, title and content are stored as typed, without
                        // formatstr.
                        entity2.AskContent = txtAskContent.Text;
                        entity2.AskTitle = txtAskTitle.Text;
                        entity2.AskIntegral = int.Parse(this.txtAskIntegral.SelectedValue);
                        entity2.AskState = 0;
                        entity2.AskTime = System.DateTime.Now;
                        entity2.LastUpdate = System.DateTime.Now;
                        entity2.Mood = this.RadoMooding.SelectedValue.Remove(0, 18).Replace("'/>", "");
                        entity2.Use_Username = LoginUserName();

                        ObraLio.BusEntity.User_Mst user = ObraLio.BusFacade.User_MstFac.GetUser_Mst(LoginUserName());

                        entity2.UserName = user.RowID;
                        entity2.ViewCount = 0;
                        if ((user.Point - new SystemConfig().BaseAskNum) - entity2.AskIntegral < 0)
                        {
                            Response.Write("<script>alert('对不起.您的积分不足.您可以通过回答别人的问题增加积分');</script>");
                            return;
                        }

                        if (BusRule.ObraLioContentUCRul.InsertObraLioContentUCEntity(entity2))
                        {
                            user.Point = user.Point - new SystemConfig().BaseAskNum - entity2.AskIntegral;
                            BusRule.User_MstRul.UpdateUser_MstEntity(user);
                            ObraLioIntegral IntegralEntity = new ObraLioIntegral();
                            IntegralEntity.Integral = ((new SystemConfig().BaseAskNum + entity2.AskIntegral) * -1);
                            IntegralEntity.MemberID = user.RowID;
                            IntegralEntity.OccurDate = DateTime.Now;
                            IntegralEntity.OccurResion = "提问扣分";
                            BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(IntegralEntity);

                            Response.Write("<script>alert('添加成功.系统当前设置为手动审核,需要管理员审核后才可以看到');window.location='default.aspx'</script>");

                        }
                        else
                        {
                            Response.Write("<script>alert('添加提问失败.');window.location='default.aspx'</script>");
                            return;
                        }
                    }
                }
                catch (Exception ecs)
                {
                    Session["content"] = entity;
                    Response.Write("<script>alert('" + ecs.Message + "');window.location='default.aspx'</script>");
                    return;
                }
            }
        }
    }
}
