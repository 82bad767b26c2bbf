/*
 * Base page for the admin pages, combining login checks, a rights check and helpers used by
 * data-binding templates. Two forms-authentication cookies are read independently: "LoginIn" for
 * the front-end login and "AdminLoginIn" for the admin login, each holding an encrypted ticket
 * whose Name is the user name. The rights check relies on the front-end login, so
 * checkbackwardLogin(prikey) passes only when both cookies are valid and the right is held. A
 * session ArrayList under "VoteList" holds "id|aid" strings that addVote writes and IsVoted reads.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObraLio.BusFacade;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.Common;

namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// Summary description for UIBase.
	/// </summary>
	public class UIBase:System.Web.UI.Page
	{
		public UIBase()
		{
		}

		public void CheckEnable(System.Web.UI.HtmlControls.HtmlInputButton button)
		{
		}
		/// <summary>
		/// Loads the user named in the front-end ticket, then its user type, and splits UserRight
		/// on commas; the key must equal one entry exactly, so with rights "1,18,20" the key "20"
		/// passes and "2" fails.
		/// </summary>
		public bool CheckEnable(string prikey)
		{
			if(!checkLogin()) return false; //没有登陆
			User_Mst user=User_MstFac.GetUser_Mst(this.LoginUserName());
			string[] rights=User_TypeFac.GetUser_Type(user.Type_ID).UserRight.Split(',');
			foreach(string r in rights)
				if(r==prikey) return true;
			return false;
		}

		/// <summary>
		/// Counts answers with DelFlag 0 for one item; id is converted to a 64-bit integer first,
		/// so a non-numeric value throws before any query runs.
		/// </summary>
		protected string getReplyCount(object id)
		{
			return commFac.GetCommonSQL("select count(1) from ObraLioAnswer where DelFlag=0 and ObraLioID ="+Convert.ToInt64(id).ToString()).Rows[0][0].ToString();
		}	


		/// <summary>
		/// A missing or empty cookie, an empty ticket name, an expired ticket or any exception
		/// during decryption all count as not logged in.
		/// </summary>
		public bool checkLogin()
		{
			try 
			{
				HttpCookie mycookie=Request.Cookies["LoginIn"];
				if(mycookie==null || mycookie.Value==null || mycookie.Value=="") 
					return false;
				FormsAuthenticationTicket userTicket=FormsAuthentication.Decrypt(mycookie.Value);
				if(userTicket!=null &&(userTicket.Name=="" || userTicket.Expired)) 
					return false;
				return true;
			} 
			catch
			{
				return false;
			}
		}


		public bool checkbackwardLogin(string prikey)
		{
			if(checkbackwardLogin() &&CheckEnable(prikey)) return true;
			else return false; 

		}

		public bool checkbackwardLogin()
		{
			try 
			{
				HttpCookie mycookie=Request.Cookies["AdminLoginIn"];
				if(mycookie==null || mycookie.Value==null || mycookie.Value=="") 
					return false;
				
				FormsAuthenticationTicket userTicket=FormsAuthentication.Decrypt(mycookie.Value);
				if(userTicket!=null && (userTicket.Name=="" || userTicket.Expired)) 
					return false;
				return true;
			} 
			catch
			{
				return false;
			}
		}





		/// <summary>
		/// Returns the ticket name without checking expiry; a missing cookie or any decryption
		/// failure yields an empty string.
		/// </summary>
		public string LoginUserName()
		{
			try 
			{

				HttpCookie mycookie=Request.Cookies["LoginIn"];
				if(mycookie==null)
					return "";
				FormsAuthenticationTicket userTicket=FormsAuthentication.Decrypt(mycookie.Value);
				if(userTicket==null) return "";

				 return userTicket.Name;

			} 
			catch
			{
				return "";
			}
		}


		public string LoginAdminUserName()
		{
			try 
			{

				HttpCookie mycookie=Request.Cookies["AdminLoginIn"];
				if(mycookie==null)
					return "";
				FormsAuthenticationTicket userTicket=FormsAuthentication.Decrypt(mycookie.Value);
				if(userTicket==null) return "";

				return userTicket.Name;

			} 
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Despite the name, values live in session state; an absent key returns null.
		/// </summary>
		public object GetCookieParam(string key) 
		{
			if(Session[key]!=null)
				return Session[key];
			else 
				return null;
		}

		public void AddCookieParam(string key,object values)
		{ 
			Session[key]=values; 
		}
	


		protected string Checkbool(object obj)
		{
			if(obj.ToString()=="0")
				return "否";
			else
				return "<font color=red>是</font>";
		}

		protected string CheckboolChar(object obj)
		{
			if(obj.ToString()=="0")
				return "×";
			else
				return "<font color=red>√</font>";
		}

		protected string getDictionaryModelComment(int rowID)
		{
			return SysDictionaryRul.GetModelComment(rowID);
		}

		protected string getDictionaryModelComment(short rowID)
		{
			return SysDictionaryRul.GetModelComment(rowID);
		}

		protected DataTable getDictionaryModelCommentList(string owner)
		{
			return SysDictionaryRul.GetModelCommentList(owner);
		}

		protected string getContentType(object obj)
		{
			switch(obj.ToString())
			{
				case "0":
					return "<img src='images/state0.jpg'/>";

				case "1":
					return "<img src='images/state1.jpg'/>";

				case "2":
					return "<img src='images/state2.jpg'/>";

				case "3":
					return "<img src='images/state3.jpg'/>";

				case "4":
					return "<img src='images/state4.jpg'/>";
			}
			return "";
		}

		protected string getUserTitleName(object userid)
		{
			User_Mst user = User_MstFac.GetUser_Mst(int.Parse(userid.ToString()));
			return UserTitleTypeFac.GetUserType(user.Title_Type, user.Point);
		}

		/// <summary>
		/// Finds the first entry whose part before '|' equals id and puts the part after it in aid,
		/// e.g. entry "12|7" with id "12" gives true and aid "7"; a malformed entry or non-string
		/// element raises an exception that is reported as false.
		/// </summary>
		protected bool IsVoted(string id,out string aid)
		{
			aid="";
			if(Session["VoteList"]==null)
				return false;
			try
			{
				ArrayList list= (ArrayList)Session["VoteList"];
				foreach(string sid in list.ToArray())
				{
					if(sid.Split('|')[0]==id)
					{
						aid=sid.Split('|')[1];
						return true;
					}
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		protected void delVoted(string id)
		{
			if(Session["VoteList"]==null)
				return;
			ArrayList list= (ArrayList)Session["VoteList"];
			// Remove matches the whole stored string, so the argument must equal the "id|aid"
			// entry that addVote stored, not just the id.
			list.Remove(id);

		}

		protected void addVote(string id)
		{
			ArrayList list;
			if(Session["VoteList"]==null)
			{
				list=new ArrayList();
			}
			else
			{
				list= (ArrayList)Session["VoteList"];
			}
			
			list.Add(id);
			Session["VoteList"]=list;
		}
	}
}
