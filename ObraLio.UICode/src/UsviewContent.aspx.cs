/*
 * Shows one question, picked by the rowID query value, with its answers, its best answer, vote
 * bars, ads and the asker's action buttons. On first load Page_Load reads the question, marks it
 * expired when the timeout rule says so, sets buttons by AskState, fills the labels, raises the
 * view count and calls binddata to fill the answer list. Postbacks get rowID back from Hidden1.
 * The cancel, close, reward and vote handlers each reload the record by that id, write changes
 * through the Rul classes and then register a script that alerts and reloads the page.
 */
using System;
using System.Collections;
using System.Web;
using ObraLio.BusEntity;
using ObraLio.BusRule;
using ObraLio.BusFacade;
using System.Data;
using ObraLio.ObraLioUI.common;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ObraLio.UICode
{
	/// <summary>
	/// AskState values handled here: 0 allows answers and voting buttons; 1 is shown as expired, 3
	/// as ended and 4 as cancelled. State 2 is set when the asker allows voting on an answer, and
	/// it counts down like state 0.
	/// </summary>
	public  class UsviewContent :UIBase
	{
		protected System.Web.UI.WebControls.Label txtState;
		protected System.Web.UI.WebControls.Label txtUserName;
		protected System.Web.UI.WebControls.Label txtTitle;
		protected System.Web.UI.WebControls.Label txtAskTime;
		protected System.Web.UI.WebControls.Label txtViewCount;
		protected System.Web.UI.WebControls.Label txtReplay;
		protected System.Web.UI.WebControls.Label txtAskContent;
		protected System.Web.UI.WebControls.Label txtAskIntegral;
		protected System.Web.UI.WebControls.Label bestAnswer;
		protected System.Web.UI.WebControls.Label otherAnswer;
		protected System.Web.UI.WebControls.Label bestAnswerUserTitle;
		protected System.Web.UI.WebControls.Label bestAnswerDate;
		protected System.Web.UI.WebControls.Label bestAnswerContent;
		protected System.Web.UI.WebControls.Label bestrefURL;
		protected System.Web.UI.WebControls.Label bestRowID;
		protected System.Web.UI.WebControls.Label bestComment;
		protected System.Web.UI.WebControls.Label bestVotesNum;
		protected System.Web.UI.WebControls.Image Imgmooding;
		protected System.Web.UI.WebControls.Label txtTimer;
		protected DataList DataList1;
		protected System.Web.UI.WebControls.DataList adList;
		/// <summary>
		/// Set from the query string on first load and from Hidden1 on postback, so every later
		/// handler works on the same question.
		/// </summary>
		protected int rowID;
		protected Label State;
		protected ObraLio.UICode.inc.UsAnswer UsAnswer1;
		protected string Title;
		/// <summary>
		/// Carries the question id across postbacks. It is also the prefix of the
		/// "questionId|answerId" keys passed to addVote and delVoted.
		/// </summary>
		protected HtmlInputHidden Hidden1;
		/// <summary>
		/// Sum of VotesNum over answers whose allovote field is not "0". binddata fills it, and
		/// DataList1_PreRender uses it to scale the bars. On a postback binddata does not run, so
		/// it stays 0 and PreRender leaves the bar widths alone.
		/// </summary>
		private float VotesNum=0.0f;
		protected HtmlTable bestVotes;
		protected HtmlTable bestContentTable;
		protected HtmlTable bestAnswerTitle;
		protected LinkButton LinkButton2;
		protected System.Web.UI.WebControls.Button bestVote;
		/// <summary>
		/// Amount the asker adds to the reward. btnaddpoint_Click parses it on the server.
		/// </summary>
		protected HtmlInputHidden Hidden2;
		protected System.Web.UI.WebControls.LinkButton btnaddpoint;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected string comment="";
		protected HyperLink bestAnswerUser;
		protected LinkButton LinkButton3;

		/// <summary>
		/// Only the first request builds the page. Postbacks just restore rowID and leave the rest
		/// to the control event handlers.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{

			
			// Response.Redirect with one argument ends the response, so a missing id stops
			// processing here.
			if (Request.QueryString["rowID"]==null)
			{
				doerror();
			}
			else
			{
				try
				{
					// A non-numeric id goes to the catch block and redirects the same way.
					rowID=int.Parse(Request.QueryString["rowID"]);
					UsAnswer1.AskID=rowID;
					Hidden1.Value=rowID.ToString();
					HyperLink2.NavigateUrl="~/addAskMore.aspx?aid="+rowID.ToString();
				}
				catch
				{
					doerror();
				}
			
  
			

				SystemConfig mysyscon=new SystemConfig();
				// One question record is loaded here and reused for every step below. Its later
				// edits (expiry, view count) are saved together at the final update.
				ObraLioContent obj=ObraLioContentFac.GetObraLioContent(rowID);

				//--------------------------------------------广告---------
				this.adList.DataSource =AdverFac.GetList(3,obj.AskClass);
				this.adList.DataBind();

				//----------------------------------------------------------
			
				//检验是否过期并修改
				if(mysyscon.AllowTimeOut==1)
				{
					if(obj.AskState==0||obj.AskState==2)
					{	
						// getTimeIn returns the expired marker for states 0 and 2 once LastUpdate
						// plus TimeOutDate days has passed. The question is then moved to state 1
						// and saved at once.
						if (this.getTimeIn(obj.LastUpdate,obj.AskState)=="(已过期)")
						{
							obj.AskState=1;
							User_Mst userobj=User_MstFac.GetUser_Mst(obj.UserName);
							ObraLioContentRul.UpdateObraLioContentEntity(obj);
							
						}
					}
				}

				//--------------设置 找到页面上的按扭是否可用--------------
				if(obj.AskState==4)
				{	

					LinkButton2.Text="重新发表";
					btnaddpoint.Enabled=false;
					LinkButton3.Enabled=false;
					HyperLink2.Enabled=false;
				}
				if(obj.AskState==1)
				{	
					LinkButton3.Enabled=false;
					btnaddpoint.Enabled=false;
					HyperLink2.Enabled=false;
				}
			
				//---------------- 查找 以显示------------
				txtTitle.Text=Server.HtmlEncode(obj.AskTitle);
				this.txtState.Text=getContentType(obj.AskState);
				// The question content is assigned as is and not HTML-encoded, unlike the title.
				txtAskContent.Text=obj.AskContent;
				txtAskTime.Text=obj.AskTime.ToString();

				// The link uses the URL-encoded UserName, while the visible text is the
				// HTML-encoded Use_Username.
				txtUserName.Text="<a href='userInfo.aspx?userid="+HttpUtility.UrlEncode(obj.UserName.ToString())+"'>"+Server.HtmlEncode(obj.Use_Username)+"</a>";
				// The label shows the count as read, before the increment below.
				txtViewCount.Text=obj.ViewCount.ToString();;
				txtAskIntegral.Text=obj.AskIntegral.ToString() ;
				Imgmooding.ImageUrl="~/moodimg/"+obj.Mood;
				
				txtTimer.Text=getTimeIn(obj.LastUpdate,obj.AskState);

				Title=Server.HtmlEncode(obj.AskTitle);
				comment=obj.Comment;
				//设置浏览次数
				
				obj.ViewCount+=1;
				// Hot-question bonus. Example with hotclicks = 100: the count goes from 100 to
				// 101, 101 % 100 == 1, and the asker gets hotScore points. The != 1 test skips the
				// first view, where 1 % 100 is also 1. If hotclicks is 1, x % 1 is always 0, so no
				// bonus is ever paid.
				if (obj.ViewCount%int.Parse(roleconfigFac.Getroleconfig("hotclicks").RoleValue)==1&&obj.ViewCount!=1)
				{
					ObraLioIntegral jifenobj=new ObraLioIntegral();
					jifenobj.AskLink=obj.RowID;
					jifenobj.Integral=int.Parse(roleconfigFac.Getroleconfig("hotScore").RoleValue);
					jifenobj.IsEmpty=false;
					jifenobj.MemberID=obj.UserName;
					jifenobj.OccurDate=DateTime.Now;
					jifenobj.OccurResion="热门提问奖励";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(jifenobj);
					User_Mst objmember=User_MstFac.GetUser_Mst(obj.UserName);
					objmember.Point=objmember.Point+jifenobj.Integral;
					User_MstRul.UpdateUser_MstEntity(objmember);


				}

				// Saves the raised view count and any expiry set above in one update.
				ObraLioContentRul.UpdateObraLioContentEntity(obj);
				
				binddata(obj);

				//-----------------------回答处理-------------------
				if (obj.AskState!=0)
				{
					UsAnswer1.Visible=false;
					State.Text="[ 目前提问状态不能进行回答 ]";					
					// Any state other than 0 hides the answer form and disables LinkButton2. The
					// next check turns it back on for state 4, so these two checks must stay in
					// this order.
					this.LinkButton2.Enabled=false;
				}
				if (obj.AskState==4)
				{
					this.LinkButton2.Enabled=true;
				}

				if(obj.AskState ==3)
				{
					this.btnaddpoint.Enabled=false;
					LinkButton3.Enabled=false;
					HyperLink2.Enabled=false;
				}
				// The asker cannot answer their own question. This override comes after the state
				// checks, so its message wins.
				if(obj.Use_Username==LoginUserName())
				{
					UsAnswer1.Visible=false;
					State.Text="[ 您无法回答自己提出的问题 ]";	
				}
			
				ObraLioReplaySearchkey objAnswerKey=new ObraLioReplaySearchkey();
				objAnswerKey.ObraLioID=rowID;
				long rec=0;
				// Answers are fetched again here (binddata already fetched them) to see whether
				// the logged-in user has answered. A match hides the form and replaces the
				// message.
				DataTable dsAnswer=ObraLioAnswerFac.GetObraLioAnswerList(objAnswerKey,out rec);
				foreach (DataRow drr in dsAnswer.Rows)
				{
					if(drr["Username"].ToString()==LoginUserName())
					{
						UsAnswer1.Visible =false;
						State.Text="[ 您已经回答过该问题.您可以修改您的答案 ]";
					}
				}
				//-----------------------------------------------

				if (btnaddpoint.Enabled)
				{
					// A client onclick that returns false cancels the postback, so the reward
					// button posts only when inputValue() allows it.
					btnaddpoint.Attributes.Add("onClick","return inputValue()");
				}
				// Runs last, so a restricted logged-in user sees this message even if an earlier
				// check set another.
				if(!CheckEnable("13") && checkLogin())
				{
					UsAnswer1.Visible=false;
					State.Text="[ 对不起,您的回答权限已经被限制．无法回答提问,请与管理员联系 ]";
				}
		}	
		}
			else
			{
				// On postback rowID comes from Hidden1, which was written on the first load.
				rowID=int.Parse(Hidden1.Value);
			}
			


		

		}

		/// <summary>
		/// Builds the breadcrumb. It loads the question again by rowID and passes the class path
		/// from ParPath to getPath.
		/// </summary>
		protected string showNav()
		{
			ObraLioContent objObraLioContent=ObraLioContentFac.GetObraLioContent(rowID);
			return getPath(AskClassRulEntity.ParPath(AskClassFac.GetAskClass(objObraLioContent.AskClass))  );
		}

		/// <summary>
		/// Each class in the list becomes a link followed by "-&gt;". The encoded question title
		/// ends the path, and a fixed link to the full question list is put in front.
		/// </summary>
		private string getPath(ArrayList ary)
		{
			string pathStr="";
			for(int i=0;i<ary.Count;i++)
			{
				// Removing "~/" turns the built URL into a relative href, since a raw string in
				// markup is not resolved the way server controls resolve "~/".
				pathStr+="<a href =\""+ObraLio.ObraLioUI.common.buildURL.buildAskViewListURL(((AskClass)ary[i]).RowID.ToString()).Replace("~/","")+"\">"+((AskClass)ary[i]).ClassType+"</a>->";
			}
			
			ObraLioContent objObraLioContent=ObraLioContentFac.GetObraLioContent(rowID);
			
			pathStr+=Server.HtmlEncode(objObraLioContent.AskTitle);
			return "<a href=\"AskViewList.aspx\">所有提问</a>->"+pathStr;
		}
		
		/// <summary>
		/// Fills the best-answer panel and binds the remaining answers to DataList1. rec receives
		/// the total answer count from the query and is shown in txtReplay, which LinkButton2_Click
		/// later reads back.
		/// </summary>
		private void binddata(ObraLioContent obj)
		{
			
			long rec=0;
			ObraLioReplaySearchkey objAnswerKey=new ObraLioReplaySearchkey();
			objAnswerKey.ObraLioID=rowID;
			DataTable dsAnswer=ObraLioAnswerFac.GetObraLioAnswerList(objAnswerKey,out rec);

			DataRow objAnswerbest=null;
			bool ifavbest=false;
			
		 for(int i=0;i<dsAnswer.Rows.Count;i++)
			{
				// Only answers whose allovote is not "0" count toward the total used for the bars.
				if(dsAnswer.Rows[i]["allovote"].ToString()!="0")
				VotesNum+= float.Parse(dsAnswer.Rows[i]["VotesNum"].ToString());
				// For the row flagged IsBest, the best panel is filled and the row is removed from
				// the table, so DataList1 does not show it a second time.
				if(dsAnswer.Rows[i]["IsBest"].ToString()=="1")
				{
					ifavbest=true;
					objAnswerbest=dsAnswer.Rows[i];
					bestAnswerUser.Text=Server.HtmlEncode(objAnswerbest["UserName"].ToString());
					bestAnswerUser.NavigateUrl="UserInfo.aspx?userid="+objAnswerbest["AnswerUser"].ToString();
					bestAnswerDate.Text=objAnswerbest["AnserDate"].ToString();
					bestAnswerUserTitle.Text=getUserTitleName(objAnswerbest["AnswerUser"]);
					bestAnswerContent.Text=objAnswerbest["AnswerContent"].ToString();
					bestRowID.Text=objAnswerbest["RowID"].ToString();
					bestrefURL.Text=objAnswerbest["refURL"].ToString();
					bestComment.Text=obj.Comment;
					bestVotesNum.Text=objAnswerbest["VotesNum"].ToString();
					// The bar width is this answer's votes over VotesNum as summed up to this
					// point in the loop, times 400. Example: 3 of 4 votes gives a width of 300.
					float  barnumfloat=(int.Parse(objAnswerbest["VotesNum"].ToString())/VotesNum)*400.0f;
					bestVotes.Attributes["Width"]=barnumfloat.ToString();
					dsAnswer.Rows.Remove(dsAnswer.Rows[i]);
				}
        	}

			// Only an ended question (state 3) shows the best-answer heading. If no answer is
			// flagged best, the "no suitable answer" text replaces the panel.
			if(obj.AskState==3)
			{
				if(!ifavbest)
				{
					bestAnswer.Text="没有合适答案";
					bestContentTable.Visible =false;
					bestAnswerTitle.Visible =false;
				}
				otherAnswer.Text="其他回答";
			}
			else
			{
				bestAnswerTitle.Visible =false;
			}
				

			//-----------------------------------------
			DataList1.DataSource=dsAnswer;
			// Shows the count from the query, not the number of rows left after removing the best
			// answer.
			txtReplay.Text=rec.ToString();
			
			
			DataList1.DataBind();
			


		}

	
		

	

		/// <summary>
		/// Sends the browser to the error page set in SystemConfig.
		/// </summary>
		private void doerror()
		{
			
			SystemConfig obj=new SystemConfig();
			
			Response.Redirect(obj.ErrorPage);
		}

		/// <summary>
		/// Once the ad's OverTime has passed, it shows the default URL and title instead of the
		/// ad's own ones.
		/// </summary>
		protected string getLink(object adid)
		{
			Adver objad=AdverFac.GetEntity(int.Parse(adid.ToString()));
			if(objad.OverTime<DateTime.Now)
			{
				return "<a href='"+objad.DefaultAdURL+"' target='_blank'>"+objad.DefaultAdTitle+"</a>";
			}
			else
			{
				return "<a href='"+objad.AdURL+"' target='_blank'>"+objad.AdTitle+"</a>";
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load and control handlers are
			// wired before page initialisation goes on.
			base.OnInit(e);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
			this.DataList1.PreRender += new System.EventHandler(this.DataList1_PreRender);
			this.DataList1.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_ItemCommand);
			this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
			this.LinkButton3.Click += new System.EventHandler(this.LinkButton3_Click);
			this.btnaddpoint.Click += new System.EventHandler(this.btnaddpoint_Click);
			this.bestVote.Click += new System.EventHandler(this.bestVote_Click);

		}
		#endregion

		private void DataList1_PreRender(object sender, System.EventArgs e)
		{
			//这样做是当数据未绑定或还没有数据(例如回复)的情况下不显示(这正好相反)
			float barnumfloat;
			// For each answer row, the branch is chosen by the text of Label8: "0" hides TABLE9.
			// Any other value keeps it, but Button1 stays visible only when the value is "1".
			foreach(DataListItem dli in this.DataList1.Items)
			{
				if(((Label)dli.FindControl("Label8")).Text=="0")
				{
			       ((HtmlTable)dli.FindControl("TABLE9")).Visible=false;
				}
				else
				{
					//非有效回答不出现投票按钮
					if(((Label)dli.FindControl("Label8")).Text!="1")
					{
						((Button)dli.FindControl("Button1")).Visible=false;
					}
					//投票之后设置为不能点击第二次
					((LinkButton)dli.FindControl("LinkButton1")).Enabled=false;
					//设置条形图
					if(VotesNum!=0)
					{
					// Example: Label6 = 2 and VotesNum = 8 gives a width of 2/8 × 200 = 50. The
					// VotesNum != 0 check above keeps this from dividing by zero.
					barnumfloat=(float.Parse(((Label)dli.FindControl("Label6")).Text)/VotesNum)*200f;
					((HtmlTable)dli.FindControl("TABLE10")).Attributes["Width"]=barnumfloat.ToString();
					}

				}
			}

		}

		/// <summary>
		/// Handles two row commands. "Votethis" adds a vote to the answer whose id is in Label7.
		/// "allowvote" lets the asker open an answer for voting.
		/// </summary>
		private void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			if(e.CommandName=="Votethis")
			{
				string userid="";
				ObraLioAnswer objanswerU;
				ObraLioAnswer objanswer=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(((Label)e.Item.FindControl("Label7")).Text));
				// The hot-answer bonus is checked against the vote count read before this vote is
				// added. Example with hotanswer = 10: an answer that already has 11 votes pays
				// hotAnswerscore to its author.
				if (objanswer.VotesNum%int.Parse(roleconfigFac.Getroleconfig("hotanswer").RoleValue)==1&&objanswer.VotesNum!=1)
				{
					ObraLioIntegral jifenobj=new ObraLioIntegral();
					jifenobj.AskLink=objanswer.ObraLioID;
					jifenobj.Integral=int.Parse(roleconfigFac.Getroleconfig("hotAnswerscore").RoleValue);
					jifenobj.IsEmpty=false;
					jifenobj.MemberID=objanswer.AnswerUser;
					jifenobj.OccurDate=DateTime.Now;
					jifenobj.OccurResion="热门回答奖励";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(jifenobj);
					User_Mst objmember=User_MstFac.GetUser_Mst(objanswer.AnswerUser);
					objmember.Point=objmember.Point+jifenobj.Integral;
					User_MstRul.UpdateUser_MstEntity(objmember);


				}
				// When IsVoted reports an earlier vote for this question, its out value is parsed
				// as that answer's id. The vote is moved: +1 here, −1 there, the old key is
				// dropped and the new key is added.
				if(this.IsVoted(this.Hidden1.Value,out userid))
				{
					objanswer.VotesNum+=1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswer);
					objanswerU=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(userid));
					objanswerU.VotesNum-=1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswerU);
					this.delVoted(this.Hidden1.Value+"|"+userid);
					addVote(Hidden1.Value+"|"+((Label)e.Item.FindControl("Label7")).Text);
					Page.RegisterClientScriptBlock("error","<script>alert('投票转移到新的回答');window.location=window.location;</script>");

				}
				else
				{
					objanswer.VotesNum+=1;
                    addVote(Hidden1.Value+"|"+((Label)e.Item.FindControl("Label7")).Text);
					
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswer);
					Page.RegisterClientScriptBlock("ok","<script>alert('投票成功.谢谢您的参与');window.location=window.location</script>");
				}
			}
			else if(e.CommandName=="allowvote")
			{
				// Only the asker may allow voting. The answer gets AlloVote = 1, and the question
				// moves to state 2 with LastUpdate reset, which restarts the getTimeIn countdown.
				ObraLioContent objct=ObraLioContentFac.GetObraLioContent(int.Parse(Request["rowID"]));
				if (LoginUserName()==objct.Use_Username)
				{
					ObraLioAnswer objA=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(((Label)e.Item.FindControl("Label7")).Text));
					objA.AlloVote=(byte)1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(objA);
					ObraLioContent objC=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
					objC.AskState=2;
					objC.LastUpdate=System.DateTime.Now;
					ObraLioContentRul.UpdateObraLioContentEntity(objC);
					this.Page.RegisterClientScriptBlock("ok","<script>window.location=window.location</script>");
				}
				else
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");

				
			}
			
		}

		/// <summary>
		/// Works as a toggle. In state 0 the asker cancels (state 4) and gets BaseAskNum back. In
		/// state 4 the asker republishes (state 0) and BaseAskNum is taken again. Both are refused
		/// when the reply count in txtReplay exceeds BaseAskNum: with BaseAskNum = 5, six replies
		/// block the action and five do not.
		/// </summary>
		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			SystemConfig  mysyscon=new SystemConfig();
			ObraLioContent obj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
			if (obj.AskState!=4)
			{
				if (obj.AskState!=0)
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问状态不允许取消.');</script>");
				}
				else
				{

					if (obj.Use_Username==LoginUserName())
					{
						if(mysyscon.BaseAskNum<int.Parse(txtReplay.Text))
							this.Page.RegisterClientScriptBlock("ok","<script>alert('已有超过提问积分的用户回答.无法取消该提问.');</script>");
						else
						{
							obj.AskState=4;
							obj.LastUpdate=DateTime.Now;
							ObraLioContentRul.UpdateObraLioContentEntity(obj);
							User_Mst objuser=User_MstFac.GetUser_Mst(obj.UserName);
							objuser.Point+=mysyscon.BaseAskNum;
							ObraLioIntegral objintegral=new ObraLioIntegral();
							objintegral.Integral=mysyscon.BaseAskNum;
							objintegral.MemberID= objuser.RowID;
							objintegral.OccurDate=DateTime.Now;
							objintegral.OccurResion="取消提问";
							ObraLioIntegralRul.InsertObraLioIntegralEntity(objintegral);
							User_MstRul.UpdateUser_MstEntity(objuser);
							this.Page.RegisterClientScriptBlock("ok","<script>alert('已取消.');window.location=window.location;</script>");
						}
					}
					else
						this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
				}
			}
			else
			{
				if (obj.Use_Username==LoginUserName())
				{
					if(mysyscon.BaseAskNum<int.Parse(txtReplay.Text))
						this.Page.RegisterClientScriptBlock("ok","<script>alert('已有超过提问积分的用户回答.无法取消该提问.');</script>");
					else
					{
						obj.AskState=0;
						obj.LastUpdate=DateTime.Now;
						ObraLioContentRul.UpdateObraLioContentEntity(obj);
						User_Mst objuser=User_MstFac.GetUser_Mst(obj.UserName);
						objuser.Point-=mysyscon.BaseAskNum;
						ObraLioIntegral objintegral=new ObraLioIntegral();
						// The ledger entry is negative to match the deduction from the user's
						// points.
						objintegral.Integral=-mysyscon.BaseAskNum;
						objintegral.MemberID= objuser.RowID;
						objintegral.OccurDate=DateTime.Now;
						objintegral.OccurResion="提问扣分";
						ObraLioIntegralRul.InsertObraLioIntegralEntity(objintegral);
						User_MstRul.UpdateUser_MstEntity(objuser);
						this.Page.RegisterClientScriptBlock("ok","<script>alert('已重新发布.');window.location=window.location;</script>");
					}
				}
				else
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
			}
		}
		//user加分
		private void btnaddpoint_Click(object sender, System.EventArgs e)
		{
			// Moves Hidden2 points from the asker's balance into the question's reward. Checks run
			// in order (enough points, asker is logged in, amount above zero), and each failure
			// returns with an alert. Any exception, such as a non-numeric Hidden2, goes to the
			// catch block and gives a generic error alert.
			try
			{
				SystemConfig mysyscon=new SystemConfig();
				ObraLioContent obj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
				User_Mst users=User_MstFac.GetUser_Mst(obj.UserName);
				if(users.Point-int.Parse(Hidden2.Value)<0)
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('对不起.您的积分不足.');</script>");
					return;
				}
				if (obj.Use_Username!=LoginUserName())
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
					return;
				}
				if (int.Parse(Hidden2.Value)<=0)
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您输入有误.');</script>");
					return;
				}
				obj.AskIntegral+=int.Parse(Hidden2.Value);
				obj.LastUpdate=DateTime.Now;
				ObraLioContentRul.UpdateObraLioContentEntity(obj);
				users.Point-=int.Parse(Hidden2.Value);
				User_MstRul.UpdateUser_MstEntity(users);
				ObraLioIntegral objintegral=new ObraLioIntegral();
				objintegral.Integral=-int.Parse(Hidden2.Value);
				objintegral.MemberID= users.RowID;
				objintegral.OccurDate=DateTime.Now;
				objintegral.OccurResion="增加悬赏";
				ObraLioIntegralRul.InsertObraLioIntegralEntity(objintegral);
				this.Page.RegisterClientScriptBlock("ok","<script>alert('增加悬赏成功.');window.location=window.location;</script>");
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("ok","<script>alert('增加悬赏出错，请与管理员联系.');</script>");
			}
		}

		/// <summary>
		/// Takes objects and parses their ToString text, so it accepts boxed values as well as
		/// entity fields. Example with TimeOutDate = 7 and LastUpdate 3 days 2 hours ago: ts is
		/// about 3 days 22 hours, and a countdown is shown when AllowTimeOut is 1.
		/// </summary>
		protected string getTimeIn(object LastUpdateTimeObj,object AskStateObj)
		{
			SystemConfig mysyscon=new SystemConfig();
			DateTime LastUpdateTime=DateTime.Parse(LastUpdateTimeObj.ToString());
			string AskState=AskStateObj.ToString();
			if (AskState=="0"||AskState=="2")
			{
				TimeSpan ts=LastUpdateTime.AddDays(mysyscon.TimeOutDate)-DateTime.Now;
			
				// A negative remaining time returns the expired marker whatever AllowTimeOut is.
				// Page_Load tests for that exact string.
				if (ts<new TimeSpan(0))
				{
					return "(已过期)";
				}
				else
				if(mysyscon.AllowTimeOut==1)
				{
					return string.Format("(离问题结束还有:{0}天{1}小时{2}分{3}秒)",ts.Days.ToString(),ts.Hours.ToString(),ts.Minutes.ToString(),ts.Seconds.ToString());
				}
				else
				{
					return "";
				
				}
			}
			else if (AskState=="1")
			{
				return "(已过期)";
			}
			else if(AskState=="3")
			{
				return "(已结束)";
			}
			else if(AskState=="4")
			{
				return "(已取消)";
			}
			else
				return "";
			
		}

		private void DataList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
	
		/// <summary>
		/// Looks up a user by name and returns the user's RowID as text.
		/// </summary>
		protected string getUserID(string uname)
		{
			return User_MstFac.GetUser_Mst(uname).RowID.ToString();
		}
		//关闭
		private void LinkButton3_Click(object sender, System.EventArgs e)
		{
			// Closes an open or voting question (state 0 or 2) with no best answer. It sets state
			// 3 and gives the asker back BaseAskNum plus the whole AskIntegral reward, with a
			// matching positive ledger entry. Cancelled, expired and ended questions are refused.
			SystemConfig mysyscon=new SystemConfig();
			ObraLioContent obj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
			if(obj.AskState==4)
			{
				this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问已取消..');</script>");
			}
			else if(obj.AskState==1||obj.AskState==3)
			{
				this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问状态不允许结束.');</script>");
			}
			else
			{

				if (obj.Use_Username==LoginUserName())
				{
					obj.AskState=3;
					obj.LastUpdate=DateTime.Now;
					ObraLioContentRul.UpdateObraLioContentEntity(obj);
					User_Mst objuser=User_MstFac.GetUser_Mst(obj.UserName);
					objuser.Point=objuser.Point+mysyscon.BaseAskNum+obj.AskIntegral;
					ObraLioIntegral objintegral=new ObraLioIntegral();
					objintegral.Integral=mysyscon.BaseAskNum+obj.AskIntegral;
					objintegral.MemberID= objuser.RowID;
					objintegral.OccurDate=DateTime.Now;
					objintegral.OccurResion="无满意回答";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(objintegral);
					User_MstRul.UpdateUser_MstEntity(objuser);
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已结束.');window.location=window.location;</script>");
				}
				else
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
			}
		}
		/// <summary>
		/// Same vote flow as the "Votethis" command, but for the best answer, whose id comes from
		/// bestRowID and not from a row label.
		/// </summary>
		private void bestVote_Click(object sender, System.EventArgs e)
		{
			string userid="";
			ObraLioAnswer objanswerU;
			ObraLioAnswer objanswer=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(bestRowID.Text));
			if (objanswer.VotesNum%int.Parse(roleconfigFac.Getroleconfig("hotanswer").RoleValue)==1&&objanswer.VotesNum!=1)
			{
				ObraLioIntegral jifenobj=new ObraLioIntegral();
				jifenobj.AskLink=objanswer.ObraLioID;
				jifenobj.Integral=int.Parse(roleconfigFac.Getroleconfig("hotAnswerscore").RoleValue);
				jifenobj.IsEmpty=false;
				jifenobj.MemberID=objanswer.AnswerUser;
				jifenobj.OccurDate=DateTime.Now;
				jifenobj.OccurResion="热门回答奖励";
				ObraLioIntegralRul.InsertObraLioIntegralEntity(jifenobj);
				User_Mst objmember=User_MstFac.GetUser_Mst(objanswer.AnswerUser);
				objmember.Point=objmember.Point+jifenobj.Integral;
				User_MstRul.UpdateUser_MstEntity(objmember);


			}
			if(this.IsVoted(this.Hidden1.Value,out userid))
			{
				objanswer.VotesNum+=1;
				ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswer);
				objanswerU=ObraLioAnswerFac.GetObraLioAnswer(int.Parse(userid));
				objanswerU.VotesNum-=1;
				ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswerU);
				this.delVoted(this.Hidden1.Value+"|"+userid);
				addVote(Hidden1.Value+"|"+bestRowID.Text);
				Page.RegisterClientScriptBlock("error","<script>alert('投票转移到新的回答');window.location=window.location;</script>");

			}
			else
			{
				objanswer.VotesNum+=1;
				addVote(Hidden1.Value+"|"+bestRowID.Text);
					
				ObraLioAnswerRul.UpdateObraLioAnswerEntity(objanswer);
				Page.RegisterClientScriptBlock("ok","<script>alert('投票成功.谢谢您的参与');window.location=window.location</script>");
			}

		}

	}
}
