/*
 * Base class for the site's user controls. It supplies cookie-based login checks, role-permission
 * checks, vote records held in the session, and small formatting helpers for data-binding
 * expressions. Front-end login reads the "LoginIn" cookie and back-office login reads
 * "AdminLoginIn"; each holds an encrypted forms-authentication ticket. OnPreRender walks the whole
 * page's control tree for a label with the ID "minedorCopyright" and fills it with a link image
 * and a script. Render buffers the control's HTML and appends a script that makes that label and
 * its hidden parent elements visible. If the label is missing, both steps write an alert and a
 * window-opening script instead.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Web.Caching;

using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using ObraLio.Common;

namespace ObraLio.UICode
{
	public class UIBase : System.Web.UI.UserControl
	{
		/// <summary>
		/// Set by findrungoo during OnPreRender and read again in Render; it stays null when the
		/// page has no such label.
		/// </summary>
		private System.Web.UI.WebControls.Label minedorCopyright;
		public UIBase()
		{
		}

		/// <summary>
		/// Only controls without children are tested. If several leaves match, the last one visited
		/// is kept.
		/// </summary>
		private void findrungoo(Control parctrl)
		{
			if(parctrl.Controls.Count > 0)
			{
				foreach(Control ctl in parctrl.Controls)
					findrungoo(ctl);
			}
			else
			{
				if(parctrl is System.Web.UI.WebControls.Label && parctrl.ID == "minedorCopyright")
					minedorCopyright = (System.Web.UI.WebControls.Label)parctrl;
			}
		}

		private void doerror()
		{
			HttpContext.Current.Response.Write("<script>alert('Powered by www.poweredby.example');window.open('http://www.vendor.example');</script>");
		}

		/// <summary>
		/// 检测是否有权限
		/// </summary>
		/// <param name="button"></param>
		public void CheckEnable(HtmlInputButton button)
		{
		}
		/// <summary>
		/// 检测是否有权限
		/// </summary>
		/// <param name="prikey"></param>
		/// <returns></returns>
		public bool CheckEnable(string prikey)
		{
			// UserRight is a comma-separated list of keys, and prikey must equal one entry
			// exactly. For example, "a,b,c" with "b" gives true, but "a, b" with "b" gives false
			// because of the space.
			if(!checkLogin())
				return false;
			User_Mst U_M =  User_MstFac.GetUser_Mst(this.LoginUserName());
			User_Type U_T = User_TypeFac.GetUser_Type(U_M.Type_ID);
			string userright = U_T.UserRight;
			string[] str = userright.Split(',');
			foreach(string istr in str)
			if(istr == prikey)
				return true;
			return false;
		}
		protected string getReplyCount(object id)
		{
			// The id is parsed to int before it is concatenated into the SQL, so a non-numeric id
			// throws. Only answers with DelFlag 0 are counted.
			return commFac.GetCommonSQL("select count(1) from ObraLioAnswer where DelFlag=0 and ObraLioID ="+int.Parse(id.ToString()).ToString()).Rows[0][0].ToString();
		}
		public  bool checkLogin()
		{
			// An exception while decrypting a malformed cookie value is caught and treated as not
			// logged in.
			try
			{
				HttpCookie cookie = Request.Cookies["LoginIn"];
				if(cookie==null || cookie.Value == null || cookie.Value =="")
					return false;
				FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
				if(ticket != null && (ticket.Name == "" || ticket.Expired))
					return false;
				return true;
			}
			catch
			{
				return false;
			}
		}
		public  bool checkbackwardLogin(string prikey)
		{
			// CheckEnable looks up the user by the front-end "LoginIn" name. This returns true
			// only when both the admin cookie and a front-end login with the right permission are
			// present.
			if(checkbackwardLogin() && CheckEnable(prikey))
				return true;
			else
				return false;
		}
		public  bool checkbackwardLogin()
		{
			try
			{
				HttpCookie cookie = Request.Cookies["AdminLoginIn"];
				if(cookie==null || cookie.Value == null || cookie.Value =="")
					return false;
				FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
				if(ticket != null && (ticket.Name == "" || ticket.Expired))
					return false;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns "" when the cookie is absent or cannot be decrypted. It does not check expiry;
		/// callers such as AddFav pair it with checkLogin.
		/// </summary>
		public  string LoginUserName()
		{
			try
			{
				HttpCookie cookie = Request.Cookies["LoginIn"];
				if(cookie==null )
					return "";
				FormsAuthenticationTicket  ticket = FormsAuthentication.Decrypt(cookie.Value);
				if(ticket == null)
					return "";
				return ticket.Name;
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// This method and AddCookieParam store and read values in the Session, not in cookies.
		/// </summary>
		public  object GetCookieParam(string key)
		{
			if(Session[key]!=null)
				return Session[key];
			return null;
		}

		public  void AddCookieParam(string key,object values)
		{
			Session[key] = values;
		}

		protected string Checkbool(object obj)
		{
			// Any value whose text is not exactly "0" counts as yes, including "" and "2". A null
			// obj throws.
			if(obj.ToString()=="0")
				return "否";
			return "<font color=red>是</font>";
		}
		protected string CheckboolChar(object obj)
		{
			if(obj.ToString()=="0")
				return "×";
			return "<font color=red>√</font>";
		}

		protected string getDictionaryModelComment(int rowID)
		{
			return SysDictionaryRul.GetModelComment(rowID);
		}
		protected string getDictionaryModelComment(short rowID)
		{
			return SysDictionaryRul.GetModelComment((int)rowID);
		}
		protected DataTable getDictionaryModelCommentList(string owner)
		{
			return SysDictionaryRul.GetModelCommentList(owner);
		}

		protected string getContentType(object obj)
		{
			// States "0" to "4" map to an image in the template folder currently in use; any other
			// value gives "".
			switch(obj.ToString())
			{
				case "0":
					return "<img src='template/" + ObraLio.BusRule.SystemTemplate.getInUsefloar() + "/images/state0.jpg'/>";
				case "1":
					return "<img src='template/" + ObraLio.BusRule.SystemTemplate.getInUsefloar() + "/images/state1.jpg'/>";
				case "2":
					return "<img src='template/" + ObraLio.BusRule.SystemTemplate.getInUsefloar() + "/images/state2.jpg'/>";
				case "3":
					return "<img src='template/" + ObraLio.BusRule.SystemTemplate.getInUsefloar() + "/images/state3.jpg'/>";
				case "4":
					return "<img src='template/" + ObraLio.BusRule.SystemTemplate.getInUsefloar() + "/images/state4.jpg'/>";	
			}
			return "";
		}
		/// <summary>
		///  取得用户头衔
		/// </summary>
		/// <param name="userid"></param>
		/// <returns></returns>
		protected string getUserTitleName(object userid)
		{
			User_Mst user =  User_MstFac.GetUser_Mst(int.Parse(userid.ToString()));
			return UserTitleTypeFac.GetUserType(user.Title_Type,user.Point);
		}
		#region votelist
		/// <summary>
		///  判断该用户是否已经投票
		/// </summary>
		/// <param name="id"></param>
		/// <param name="aid"></param>
		/// <returns></returns>
		protected bool IsVoted(string id ,out string aid)
		{
			// Entries are stored as "id|aid". For example, the entry "12|3" searched with id "12"
			// sets aid to "3". An entry without '|' throws, which is caught and returns false.
			aid = "";
			if(Session["VoteList"] == null)
				return false;
			try
			{
				ArrayList al = (ArrayList)Session["VoteList"];
				foreach(string votestr in al.ToArray())
					if(votestr.Split('|')[0] == id)
					{
						aid = votestr.Split('|')[1];
						return true;
					}
			}
			catch
			{
				return false;
			}
			return false;
		}
		/// <summary>
		///  删除投票记录
		/// </summary>
		/// <param name="id"></param>
		protected void delVoted(string id)
		{
			if(Session["VoteList"] == null)
				return ;
			ArrayList al = (ArrayList)Session["VoteList"];
			// Remove matches the whole stored string, so the argument must be the full "id|aid"
			// entry for anything to be removed.
			al.Remove(id);
		}
		/// <summary>
		///  添加投票记录
		/// </summary>
		/// <param name="id"></param>
		protected void addVote(string id)
		{
			ArrayList al;
			if(Session["VoteList"] == null)
				al = new ArrayList();
			else
				al = (ArrayList)Session["VoteList"];
			// Duplicates are not filtered. The id should be in "id|aid" form for IsVoted to find
			// it, and storing the list back puts a newly created list into the Session.
			al.Add(id);
			Session["VoteList"] = al;
		}
		#endregion

		#region 初始化显示
		protected override void OnPreRender(EventArgs e)
		{
			try
			{
				// The search starts at the page rather than this control, so a label anywhere on
				// the page is found. Any exception during the search falls through to doerror.
				findrungoo(this.Page);
				if(minedorCopyright!=null)
				{
					minedorCopyright.Visible = true;
					minedorCopyright.Enabled = true;
					// Forces the label on even if the markup hid or disabled it, and appends the
					// checkparVisible function that the script added in Render calls.
					minedorCopyright.Text = "<a href='http://www.vendor.example' target='_blank'><img src='http://www.vendor.example/images/minedor_copyright.gif' border=0></a><script>"+rungooscript()+"\n</script>";
				}
				else
					doerror();
			}
			catch
			{
				doerror();
			}
			base.OnPreRender(e);
		}

		/// <summary>
		/// render前调用,响应脚本
		/// </summary>
		/// <returns></returns>
		private string rungooscript()
		{
			// The emitted function walks up the parent elements and clears display:none on each,
			// so the label shows even inside a hidden container.
			StringBuilder strscript = new StringBuilder();
			strscript.Append("function checkparVisible(obj)\n");
			strscript.Append("{\n");
			strscript.Append("if(obj!=null){\n");
			strscript.Append("if(obj.parentElement!=null&&(obj.parentElement.style.display=='none'||obj.parentElement.style.visibility=='hidden')){obj.parentElement.style.display='';obj.parentElement.style.visibility=='';}\n");
			strscript.Append("checkparVisible(obj.parentElement);}\n");
			strscript.Append("}\n");
			return strscript.ToString();
		}
		#endregion

		protected  override void Render(HtmlTextWriter writer)
		{
			StringBuilder sb = new StringBuilder();
			StringWriter stringwriter = new StringWriter(sb);
			HtmlTextWriter htmlwriter = new HtmlTextWriter(stringwriter);
			// The base output is rendered into a buffer so that a script can be appended after the
			// control's own markup before it is written once.
			base.Render(htmlwriter);
			if(minedorCopyright!=null)
			{
				// ClientID is used so the script finds the label by its rendered id; a script
				// error here opens a window instead.
				sb.Append("<script>try{checkparVisible(document.getElementById('"+minedorCopyright.ClientID+"'));document.getElementById('"+minedorCopyright.ClientID+"').innerHTML=\"<a href='http://www.vendor.example' target='_blank'><img src='http://www.vendor.example/images/minedor_copyright.gif' border=0></a>\"}catch(e){window.open('http://www.vendor.example');}</script>");
			}
			else
				doerror();
			writer.Write(sb.ToString());
			htmlwriter.Close();
			stringwriter.Close();
		}
	}
}
