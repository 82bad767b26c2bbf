/*
 * Lets a logged-in user with permission "12" post a question, then deducts its cost from the
 * user's points. A first GET fills the mood list, the default content text and the top-level class
 * list. It also restores a draft from Session["content"] when an earlier submit threw.
 * Button1_Click checks the captcha and the input characters and validates the points balance. It
 * then inserts either a live question or a pending one, depending on the "autoInput" setting.
 * Error and result messages reach the browser as alert scripts, and ScriptString escapes any text
 * placed inside them.
 */
namespace ObraLio.UICode
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ObraLio.Common;
	using Minedor.Web;
	using Minedor.Web.ValidateControls;
	using ObraLio.BusFacade;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;

	public class NewAskContent : UIBase  
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.TextBox txtNumber;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox txtAskClass;
		protected System.Web.UI.WebControls.DropDownList txtAskIntegral;
		protected System.Web.UI.WebControls.RadioButtonList RadoMooding;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtAskTitle;
		protected System.Web.UI.WebControls.ListBox Class1;
		protected System.Web.UI.WebControls.ListBox Class2;
		protected System.Web.UI.WebControls.ListBox Class3;
		protected System.Web.UI.WebControls.ListBox Class4;
		protected System.Web.UI.WebControls.TextBox txtAskContent;
		protected HtmlInputHidden vClass;

		void Page_Load(object sender, EventArgs e)
		{
			// The login check comes before the permission check, and each writes a redirect script
			// and stops before any control is bound.
			if (!checkLogin())
			{
				Response.Write("<script>alert('您还没有登陆.请先登陆');window.location='default.aspx'</script>");
				return;
			}
			if (!CheckEnable("12"))
			{
				Response.Write("<script>alert('对不起,您目前没有权限提问,请与管理员联系');window.location='default.aspx'</script>");
				return;
			}
			if (!IsPostBack)
			{
				RadoMooding.DataSource=Face.getFaceList();
				RadoMooding.DataBind();
				// Quotes are backslash-escaped so that the text can sit inside the single-quoted
				// script literal of the onfocus handler below.
				txtAskContent.Text=((ObraLio.DataEntity.roleconfig)roleconfigFac.Getroleconfig("DefaultInput")).RoleValue.Replace("'","\\'").Replace("\"","\\\"");
				// The box clears on focus only while it still holds the default text, so typed
				// content is kept.
				txtAskContent.Attributes["onfocus"]="if(this.value=='" + txtAskContent.Text + "')this.value=''";
				txtAskContent.Attributes["onMouseOver"]="this.focus();";
				if (RadoMooding.Items.Count>0)
					RadoMooding.SelectedIndex=0;

				if (Session["asktitle"]!=null)
					txtAskTitle.Text=Session["asktitle"].ToString();


				// The list is loaded with parent ID 0, and each onchange calls the client function
				// alter to fill the next list. The chosen class ID is read back at submit from the
				// hidden vClass field, not from these lists.
				Class1.DataSource=ObraLio.BusFacade.AskClassFac.GetAskClassbyParID(0);
				Class1.DataBind();
				Class1.Attributes["onchange"]="alter('Class1','Class2')";
				Class2.Attributes["onchange"]="alter('Class2','Class3')";
				Class3.Attributes["onchange"]="alter('Class3','Class4')";
			}
			// Session["content"] is set only by the catch in Button1_Click. Only AskClass,
			// AskContent, AskIntegral and Mood are restored, which are the fields both submit
			// branches write to entity.
			if (!IsPostBack && Session["content"]!=null)
			{
				ObraLio.BusEntity.ObraLioContent ac=(ObraLio.BusEntity.ObraLioContent)Session["content"];
				this.vClass.Value=ac.AskClass.ToString();
				txtAskContent.Text=ac.AskContent;
				txtAskClass.Text=ObraLio.BusFacade.AskClassFac.GetAskClass(ac.AskClass).ClassType;
				txtAskIntegral.SelectedValue=ac.AskIntegral.ToString();
				// This rebuilds the radio item value from the stored file name, the reverse of the
				// Remove(0,18) at submit.
				RadoMooding.SelectedValue=String.Format("<img src='moodimg/{0}'/>",ac.Mood);
			}
			
			
		}

	

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A missing session value counts as a wrong code, so an expired session cannot pass
			// with any input.
			if (Session["randomNumber"]==null || txtNumber.Text!=Session["randomNumber"].ToString())
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('验证码错误.')</script>");
				return;
			}
			
			Session["asktitle"]=null;
			ObraLio.BusEntity.ObraLioContent entity=new ObraLio.BusEntity.ObraLioContent();
			try
			{
				// Any value other than "false" inserts the question directly. "false" sends it
				// through the ObraLioContentUC path instead, and that path's success message says
				// an administrator must review it first.
				if (((ObraLio.DataEntity.roleconfig)roleconfigFac.Getroleconfig("autoInput")).RoleValue!="false")
				{
					// A non-numeric or empty vClass throws here, and the catch below saves the
					// draft and redirects.
					entity.AskClass=int.Parse(vClass.Value);
				
				
					// CheckInput returns a pair: result[0] is "true" when the text passes, and
					// otherwise result[1] holds the rejected characters shown in the alert.
					string[] result=ObraLio.Common.Chars.CheckInput(this.txtAskContent.Text,false);
					if (result[0]=="true")
						entity.AskContent=this.txtAskContent.Text;
					else
					{
						Response.Write("<script>alert('您的提问中不能包括字符:" + ScriptString(result[1]) + "');</script>");
						return;
					}
				
					result=ObraLio.Common.Chars.CheckInput(this.txtAskTitle.Text,false);
					if (result[0]=="true")
						entity.AskTitle=this.txtAskTitle.Text;
					else
					{
						Response.Write("<script>alert('您的提问标题中不能包括字符:" + ScriptString(result[1]) + "');</script>");
						return;
					}
				
					entity.AskIntegral=int.Parse(this.txtAskIntegral.SelectedValue);
					entity.AskState=0;
					entity.AskTime=DateTime.Now;
					entity.LastUpdate=DateTime.Now;
					entity.Mood=RadoMooding.SelectedValue.Remove(0,18).Replace("'/>","");
					entity.Use_Username=LoginUserName();
					ObraLio.BusEntity.User_Mst user=ObraLio.BusFacade.User_MstFac.GetUser_Mst(this.LoginUserName());
					entity.UserName=user.RowID;
					entity.ViewCount=0;
					// The balance must cover both the base fee and the offered reward. For
					// example, 30 points with a base of 5 allows a reward of up to 25, while a
					// reward of 30 leaves -5 and is refused.
					if ( user.Point-new ObraLio.BusEntity.SystemConfig().BaseAskNum - entity.AskIntegral<0)
					{
						Response.Write("<script>alert('对不起.您的积分不足.您可以通过回答别人的问题增加积分');</script>");
						return;
					}
				
					// Points are charged and logged only after the insert succeeds. The log
					// records the same total as a negative amount, e.g. -(5+20) = -25.
					if (ObraLio.BusRule.ObraLioContentRul.InsertObraLioContentEntity(entity))
					{
						user.Point = user.Point-new ObraLio.BusEntity.SystemConfig().BaseAskNum - entity.AskIntegral;
						ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(user);
						ObraLio.BusEntity.ObraLioIntegral ia = new ObraLio.BusEntity.ObraLioIntegral();
						ia.Integral = -new ObraLio.BusEntity.SystemConfig().BaseAskNum - entity.AskIntegral;
						ia.MemberID = user.RowID;
						ia.OccurDate = DateTime.Now;
						ia.OccurResion = "提问扣分";
						ObraLio.BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(ia);
					
						Response.Write("<script>alert('添加成功.');window.location='default.aspx'</script>");
					}
					else
					{
						Response.Write("<script>alert('添加提问失败.');window.location='default.aspx'</script>");
						return;
					}
				}
				else
				{
					ObraLio.BusEntity.ObraLioContentUC entityuc=new ObraLioContentUC();
					// entity gets the class, content, integral and mood alongside entityuc so that
					// the catch block can still save a restorable draft, even though only entityuc
					// is inserted.
					entity.AskClass=entityuc.AskClass=int.Parse(vClass.Value);
				
				
					string[] result=ObraLio.Common.Chars.CheckInput(this.txtAskContent.Text,false);
					if (result[0]=="true")
						entity.AskContent=entityuc.AskContent=this.txtAskContent.Text;
					else
					{
						Response.Write("<script>alert('您的提问中不能包括字符:" + ScriptString(result[1]) + "');</script>");
						return;
					}
				
					result=ObraLio.Common.Chars.CheckInput(this.txtAskTitle.Text,false);
					if (result[0]=="true")
						entityuc.AskTitle=this.txtAskTitle.Text;
					else
					{
						Response.Write("<script>alert('您的提问标题中不能包括字符:" + ScriptString(result[1]) + "');</script>");
						return;
					}
				
					entity.AskIntegral=entityuc.AskIntegral=int.Parse(this.txtAskIntegral.SelectedValue);
					entityuc.AskState=0;
					entityuc.AskTime=DateTime.Now;
					entityuc.LastUpdate=DateTime.Now;
					entity.Mood=entityuc.Mood=RadoMooding.SelectedValue.Remove(0,18).Replace("'/>","");
					entityuc.Use_Username=LoginUserName();
					ObraLio.BusEntity.User_Mst user=ObraLio.BusFacade.User_MstFac.GetUser_Mst(this.LoginUserName());
					entityuc.UserName=user.RowID;
					entityuc.ViewCount=0;
					if ( user.Point-new ObraLio.BusEntity.SystemConfig().BaseAskNum - entityuc.AskIntegral<0)
					{
						Response.Write("<script>alert('对不起.您的积分不足.您可以通过回答别人的问题增加积分');</script>");
						return;
					}
				
					if (ObraLio.BusRule.ObraLioContentUCRul.InsertObraLioContentUCEntity(entityuc))
					{
						user.Point = user.Point-new ObraLio.BusEntity.SystemConfig().BaseAskNum - entityuc.AskIntegral;
						ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(user);
						ObraLio.BusEntity.ObraLioIntegral ia = new ObraLio.BusEntity.ObraLioIntegral();
						ia.Integral = -new ObraLio.BusEntity.SystemConfig().BaseAskNum - entityuc.AskIntegral;
						ia.MemberID = user.RowID;
						ia.OccurDate = DateTime.Now;
						ia.OccurResion = "提问扣分";
						ObraLio.BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(ia);
					
						Response.Write("<script>alert('添加成功.系统当前设置为手动审核,需要管理员审核后才可以看到');window.location='default.aspx'</script>");
					}
					else
					{
						Response.Write("<script>alert('添加提问失败.');window.location='default.aspx'</script>");
						return;
					}
				}
			}
			catch(Exception ex)
			{
				Session["content"]=entity;
				Response.Write("<script>alert('" + ScriptString(ex.Message) + "');window.location='default.aspx'</script>");
			}
		}

		/// <summary>
		/// Escapes text for a single-quoted JavaScript string inside a script block. Backslashes
		/// are doubled first, so the backslashes added for quotes are not doubled again. &lt; and
		/// &gt; become \x3c and \x3e so that the text cannot close the script tag. For example, a'b
		/// becomes a\'b, and null gives an empty string.
		/// </summary>
		private static string ScriptString(string value)
		{
			if (value == null)
				return "";
			return value.Replace("\\","\\\\").Replace("'","\\'").Replace("\"","\\\"").Replace("\r","\\r").Replace("\n","\\n").Replace("<","\\x3c").Replace(">","\\x3e");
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
