/*
 * Renders a question-and-answer detail page and handles the actions on it. Page_Load hands every
 * request to the default template page, while the other members build the breadcrumb, fill the
 * best-answer panel and answer list, format deadline and ad markup, and process votes,
 * cancellation, closing and reward increases. binddata sums the votes into VotesNum, and both the
 * best-answer bar and DataList1_PreRender divide by it, so binddata must run earlier in the same
 * request. Each handler that changes state reloads the question or answer, saves it through the
 * Rul classes, and writes an ObraLioIntegral record whenever points move. It then registers a
 * script that alerts and usually reloads the page.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObraLio.BusRule;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.ObraLioUI.common;
using Minedor.ClassLibrary;

namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// UsviewContent 的摘要说明。
	/// </summary>
	public class UsviewContent : UIBase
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
    protected System.Web.UI.WebControls.DataList DataList1;
    protected System.Web.UI.WebControls.DataList adList;
    /// <summary>
    /// Question id that showNav, getPath and binddata use to load the question and its answers.
    /// </summary>
    protected int rowID;
    protected System.Web.UI.WebControls.Label State;
    protected ObraLio.ObraLioUI.inc.UsAnswer UsAnswer1;
    protected System.Web.UI.WebControls.Label Label2;
    /// <summary>
    /// Running total of VotesNum over the answers whose allovote column isn't "0". binddata fills
    /// it, and it is the denominator for the 400-unit-wide vote bars. As a page field it starts at
    /// 0 on every request.
    /// </summary>
    private float VotesNum = 0;
    protected string comment="";
    protected string Title;
    /// <summary>
    /// Holds the question id. Handlers parse it to reload the question and use it as the prefix of
    /// the "question|answer" keys passed to addVote and delVoted.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
    protected System.Web.UI.HtmlControls.HtmlTable bestVotes;
    protected System.Web.UI.HtmlControls.HtmlTable bestContentTable;
    protected System.Web.UI.HtmlControls.HtmlTable bestAnswerTitle;
    protected System.Web.UI.WebControls.LinkButton LinkButton2;
    protected System.Web.UI.WebControls.Button bestVote;
    /// <summary>
    /// Amount the author wants to add to the question's reward, parsed by btnaddpoint_Click.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
    protected System.Web.UI.WebControls.LinkButton btnaddpoint;
    protected System.Web.UI.WebControls.HyperLink HyperLink2;
    protected System.Web.UI.WebControls.HyperLink bestAnswerUser;
    protected System.Web.UI.WebControls.LinkButton LinkButton3;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
      // Passing true keeps the posted form and query string available to the template page, which
      // does the rendering.
      Server.Transfer("template/default/UsviewContent.aspx",true);
		}//Page_Load()
    /// <summary>
    /// Gets the question's class chain from ParPath and leaves the breadcrumb markup to getPath.
    /// </summary>
    protected string showNav()
    {
      //载入问题路径
      ObraLioContent obj = ObraLioContentFac.GetObraLioContent(rowID);
      return getPath(AskClassRulEntity.ParPath(AskClassFac.GetAskClass(obj.AskClass)));
    }

    /// <summary>
    /// Writes each class in ary as a link followed by "-&gt;", puts a root link to AskViewList.aspx
    /// in front and ends with the question title as plain text. Two classes A and B give
    /// root-&gt;A-&gt;B-&gt;title, and an empty list gives root-&gt;title.
    /// </summary>
    private string getPath(ArrayList ary)
    {
      string str = "";
      for (int i = 0; i < ary.Count; i++)
      {
        str = str 
          + "<a href =\""
          + buildURL.buildAskViewListURL(((BusEntity.AskClass)ary[i]).RowID.ToString()).Replace("~/","").ToString()
          + "\">"
          + ((BusEntity.AskClass)ary[i]).ClassType
          + "</a>->";
      }
      // Reloads the question by rowID to get its title instead of receiving it from showNav.
      str = str + ObraLioContentFac.GetObraLioContent(rowID).AskTitle;
      return "<a href=\"AskViewList.aspx\">所有提问</a>->" + str;
    }

    /// <summary>
    /// Loads all answers for rowID, moves the one flagged IsBest into the best-answer labels and
    /// binds the rest to DataList1. txtReplay shows totalRecords from the facade, so its count
    /// still includes the best answer removed from the table.
    /// </summary>
    private void binddata(ObraLioContent obj)
    {
        long totalRecords=0;
        //生成数据表格
        ObraLioReplaySearchkey key=new ObraLioReplaySearchkey();
        key.ObraLioID = rowID;
        DataTable dt = ObraLioAnswerFac.GetObraLioAnswerList(key, out totalRecords);
        bool hasbest = false;
        for(int i=0; i<dt.Rows.Count; i++)
        {
          // Answers whose allovote is "0" are left out of the total, so their votes don't widen
          // any bar.
          if(dt.Rows[i]["allovote"].ToString()!="0")
            VotesNum +=float.Parse(dt.Rows[i]["VotesNum"].ToString());
          if(dt.Rows[i]["IsBest"].ToString()=="1")
          {
            hasbest=true;
            DataRow dr = dt.Rows[i];
            bestAnswerUser.Text=dr["UserName"].ToString();
            bestAnswerUser.NavigateUrl="UserInfo.aspx?userid="+ dr["AnswerUser"].ToString();
            bestAnswerDate.Text=dr["AnserDate"].ToString();
            bestAnswerUserTitle.Text=getUserTitleName( dr["AnswerUser"]);
            bestAnswerContent.Text=dr["AnswerContent"].ToString();
            bestRowID.Text=dr["RowID"].ToString();
            bestrefURL.Text = dr["refURL"].ToString();
            bestComment.Text = obj.Comment;
            bestVotesNum.Text = dr["VotesNum"].ToString();
            // Width is votes divided by VotesNum, times 400. VotesNum here is the running total at
            // this row, covering only this row and earlier ones. For example, 6 votes out of 24
            // give a width of 100.
            float aa = int.Parse(dr["VotesNum"].ToString())/VotesNum*400;
            bestVotes.Attributes["Width"]=aa.ToString();

            // Removing the best row shifts later rows down, so i steps back to avoid skipping the
            // next row. The DataList then shows only the other answers.
            dt.Rows.Remove(dt.Rows[i]);
            i--;
          }
          
        }
        // State 3 is the closed state that LinkButton3_Click sets. Without a best answer, the
        // panel shows the no-suitable-answer text instead of empty content. Any other state hides
        // the best-answer heading table.
        if(obj.AskState == 3)
        {
          if(!hasbest)
          {
            bestAnswer.Text="没有合适答案";
            bestContentTable.Visible=false;
          }
          otherAnswer.Text="其他回答";
        }
        else 
        {
          bestAnswerTitle.Visible=false;
        }
        DataList1.DataSource=dt;
        txtReplay.Text=totalRecords.ToString();
      
        DataList1.DataBind(); 
    }

    private void doerror()
    {
      Response.Redirect(new BusEntity.SystemConfig().ErrorPage);
    }

    /// <summary>
    /// Builds a status suffix for a question. States 0 and 2 count down from LastUpdateTime plus
    /// cfg.TimeOutDate days. State 1 reports expired, 3 ended and 4 cancelled, and any other state
    /// gives an empty string.
    /// </summary>
    protected string getTimeIn(object LastUpdateTimeObj, object AskStateObj)
    {
      ObraLio.BusEntity.SystemConfig cfg = new ObraLio.BusEntity.SystemConfig();
      DateTime LastUpdateTime = DateTime.Parse(LastUpdateTimeObj.ToString());
      string AskState = AskStateObj.ToString();
      if(AskState=="0" || AskState =="2")
      {
        // Example: with TimeOutDate 15 and the last update 9 days and 2 hours ago, ts is 5 days 22
        // hours. Once the deadline passes, ts is negative and the expired text is returned.
        TimeSpan ts = LastUpdateTime.AddDays(cfg.TimeOutDate)-DateTime.Now;
        if(ts<(new TimeSpan(0,0,0,0,0)))
        {
          return "(已过期)";
        }
        else
        {
          // The countdown appears only when AllowTimeOut is 1; otherwise an open question gets no
          // suffix.
          if(cfg.AllowTimeOut==1)
            return "((离问题结束还有:"+ts.Days.ToString() +"天"+ts.Hours.ToString() +"小时"+ ts.Minutes.ToString() +"分"+ ts.Seconds.ToString() +"秒)";
          else
            return "";
        }
      }
      else if(AskState=="1")
        return "(已过期)";
      else if(AskState=="3")
        return "(已结束)";
      else if(AskState=="4")
        return "(已取消)";
      else
        return "";
    }

    /// <summary>
    /// Once the ad's OverTime has passed, the link falls back to the default URL and title; before
    /// that it uses the ad's own. The id is parsed from its string form, so a non-numeric value
    /// throws.
    /// </summary>
    protected string getLink(object adid)
    {
      Adver ad = AdverFac.GetEntity(int.Parse(adid.ToString()));
      if(ad.OverTime < DateTime.Now)
        return "<a href='" + ad.DefaultAdURL + "' target='_blank'>" + ad.DefaultAdTitle + "</a>";
      else
        return "<a href='" + ad.AdURL + "' target='_blank'>" + ad.AdTitle + "</a>";
    }
    #region Web 窗体设计器生成的代码
    /// <summary>
    /// InitializeComponent attaches Page_Load before base.OnInit raises Init.
    /// </summary>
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
    
    /// <summary>
    /// Adjusts each rendered answer row by the text of Label8. "0" hides TABLE9, and "1" keeps
    /// Button1 while any other value hides it. For every row that isn't "0", LinkButton1 is
    /// disabled and TABLE10 is sized like the best-answer bar.
    /// </summary>
    private void DataList1_PreRender(object sender, System.EventArgs e)
		{
			foreach(DataListItem item in DataList1.Items)
			{
				
				if(((Label)item.FindControl("Label8")).Text=="0")
					((HtmlTable)item.FindControl("TABLE9")).Visible=false;
				else
				{
					if(((Label)item.FindControl("Label8")).Text!="1")
						((Button)item.FindControl("Button1")).Visible=false;
					((LinkButton)item.FindControl("LinkButton1")).Enabled=false;

					// Guards the division. VotesNum is only non-zero if binddata ran in this
					// request. A Label6 of 3 with VotesNum 12 gives a width of 100.
					if(VotesNum!=0)
					{
						float aa = float.Parse(((Label)item.FindControl("Label6")).Text)/VotesNum*400;
						((HtmlTable)item.FindControl("TABLE10")).Attributes["Width"]=aa.ToString();
					}

				}
			}
		}
	
		/// <summary>
		/// Handles the row buttons. Votethis casts a vote for the answer whose id is in Label7, and
		/// allowvote lets the question's author turn voting on for that answer.
		/// </summary>
		private void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			if(e.CommandName=="Votethis")
			{   
				string IP="";
				ObraLioAnswer obj = ObraLioAnswerFac.GetObraLioAnswer(int.Parse(((Label)e.Item.FindControl("Label7")).Text));
				// The hot-answer reward checks the count before this vote is added. With hotanswer
				// 10, a stored count of 11, 21 or 31 pays hotAnswerscore points to the answer's
				// author and logs an integral record. A count of 1 never pays.
				if(obj.VotesNum%int.Parse(roleconfigFac.Getroleconfig("hotanswer").RoleValue)==1&&obj.VotesNum!=1)
				{
					ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
					ObraLioIntegralObj.AskLink=obj.ObraLioID;
					ObraLioIntegralObj.Integral=int.Parse(roleconfigFac.Getroleconfig("hotAnswerscore").RoleValue);
					ObraLioIntegralObj.IsEmpty=false;
					ObraLioIntegralObj.MemberID=obj.AnswerUser;
					ObraLioIntegralObj.OccurDate=DateTime.Now;
					ObraLioIntegralObj.OccurResion="热门回答奖励";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);

					BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(obj.AnswerUser);
					_obj.Point = _obj.Point + ObraLioIntegralObj.Integral;
					User_MstRul.UpdateUser_MstEntity(_obj);
				}
				// IsVoted reports whether this question already has a vote on record and returns
				// the earlier answer's id in IP. The vote then moves: one is added here, one is
				// taken from that answer, and the stored key is swapped.
				if(IsVoted(Hidden1.Value,out IP))
				{
					obj.VotesNum +=1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(obj);//对新回答增加1票
					BusEntity.ObraLioAnswer _obj = ObraLioAnswerFac.GetObraLioAnswer(int.Parse(IP));
					_obj.VotesNum -=1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(_obj);//对先前回答减少1票
					delVoted(Hidden1.Value+"|"+IP);
					addVote(Hidden1.Value+"|"+((Label)e.Item.FindControl("Label7")).Text);
					this.Page.RegisterClientScriptBlock("error","<script>alert('投票转移到新的回答');window.location=window.location;</script>");
				}
				else
				{
					obj.VotesNum +=1;
					addVote(Hidden1.Value+"|"+((Label)e.Item.FindControl("Label7")).Text);
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(obj);
					this.Page.RegisterClientScriptBlock("ok","<script>alert('投票成功.谢谢您的参与');window.location=window.location</script>");
				}
			}
			else if(e.CommandName=="allowvote")
			{
				// The question id comes from the rowID query value here, not from Hidden1.
				ObraLioContent ObraLioContentObj=ObraLioContentFac.GetObraLioContent(int.Parse(Request["rowID"]));
				// Only the logged-in author may set AlloVote to 1, after which the page reloads.
				if(LoginUserName()==ObraLioContentObj.Use_Username)
				{
					BusEntity.ObraLioAnswer ObraLioAnswerObj= ObraLioAnswerFac.GetObraLioAnswer(int.Parse(((Label)e.Item.FindControl("Label7")).Text));
					ObraLioAnswerObj.AlloVote=(byte)1;
					ObraLioAnswerRul.UpdateObraLioAnswerEntity(ObraLioAnswerObj);
					this.Page.RegisterClientScriptBlock("ok","<script>window.location=window.location</script>");
				}
				else
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
				}
			}
		}

		/// <summary>
		/// Toggles between cancelling and republishing the question. Cancelling needs state 0 and
		/// refunds BaseAskNum points, while republishing from state 4 charges them again. Both
		/// require the author, and the answer count in txtReplay must not exceed BaseAskNum.
		/// </summary>
		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			SystemConfig config = new SystemConfig();
			ObraLioContent  ObraLioContentObj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
			if(ObraLioContentObj.AskState!=4)
			{
				if(ObraLioContentObj.AskState!=0)
					this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问状态不允许取消.');</script>");
				else if(ObraLioContentObj.Use_Username!=LoginUserName())
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
				}
				else if(config.BaseAskNum<int.Parse(txtReplay.Text))
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已有超过提问积分的用户回答.无法取消该提问.');</script>");
				else
				{
					// Example: with BaseAskNum 5, a count of 6 answers blocks this branch. With 5
					// or fewer, the state becomes 4, the author's points rise by 5 and a +5 record
					// is logged.
					ObraLioContentObj.AskState=4;
					ObraLioContentObj.LastUpdate=DateTime.Now;
					ObraLioContentRul.UpdateObraLioContentEntity(ObraLioContentObj);
					BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(ObraLioContentObj.UserName);
					_obj.Point+=config.BaseAskNum;
					ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
					ObraLioIntegralObj.Integral=config.BaseAskNum;
					ObraLioIntegralObj.MemberID=_obj.RowID;
					ObraLioIntegralObj.OccurDate=DateTime.Now;
					ObraLioIntegralObj.OccurResion="取消提问";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);
					User_MstRul.UpdateUser_MstEntity(_obj);
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已取消.');window.location=window.location;</script>");
				}
			}
			else
			{
				if(ObraLioContentObj.Use_Username!=LoginUserName())
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
				}
				else if(config.BaseAskNum<int.Parse(txtReplay.Text))
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已有超过提问积分的用户回答.无法取消该提问.');</script>");
				else
				{
					// Republishing reverses the refund: the points drop by BaseAskNum and a
					// negative record is logged.
					ObraLioContentObj.AskState=0;
					ObraLioContentObj.LastUpdate=DateTime.Now;
					ObraLioContentRul.UpdateObraLioContentEntity(ObraLioContentObj);
					BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(ObraLioContentObj.UserName);
					_obj.Point=_obj.Point-config.BaseAskNum;
					ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
					ObraLioIntegralObj.Integral=-config.BaseAskNum;
					ObraLioIntegralObj.MemberID=_obj.RowID;
					ObraLioIntegralObj.OccurDate=DateTime.Now;
					ObraLioIntegralObj.OccurResion="提问扣分";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);
					User_MstRul.UpdateUser_MstEntity(_obj);
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已重新发布.');window.location=window.location;</script>");
				}
			}
		}

		/// <summary>
		/// Adds Hidden2's amount to the question's reward, takes it from the author's points and
		/// logs the deduction. The points check runs before the sign check, so a negative amount is
		/// rejected only by the later test for zero or less.
		/// </summary>
		private void btnaddpoint_Click(object sender, System.EventArgs e)
		{
			try
			{
				SystemConfig config = new SystemConfig();
				ObraLioContent ObraLioContentObj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
				BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(ObraLioContentObj.UserName);
				// Example: 20 points and an amount of 30 leave -10, so the request is refused.
				if(_obj.Point-int.Parse(Hidden2.Value)<0)
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('对不起.您的积分不足.');</script>");
				}
				else if(ObraLioContentObj.Use_Username!=LoginUserName())
				{
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
				}
				else if(int.Parse(Hidden2.Value)<=0)
					this.Page.RegisterClientScriptBlock("ok","<script>alert('您输入有误.');</script>");
				else
				{
					ObraLioContentObj.AskIntegral+=int.Parse(Hidden2.Value);
					ObraLioContentObj.LastUpdate=DateTime.Now;
					ObraLioContentRul.UpdateObraLioContentEntity(ObraLioContentObj);
					_obj.Point-=int.Parse(Hidden2.Value);
					User_MstRul.UpdateUser_MstEntity(_obj);
					ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
					ObraLioIntegralObj.Integral=-int.Parse(Hidden2.Value);
					ObraLioIntegralObj.MemberID=_obj.RowID;
					ObraLioIntegralObj.OccurDate=DateTime.Now;
					ObraLioIntegralObj.OccurResion="增加悬赏";
					ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);
					this.Page.RegisterClientScriptBlock("ok","<script>alert('已增加.');window.location=window.location;</script>");
				}
			}
			catch
			{
				// Any exception, such as a non-numeric hidden value, ends in this generic alert.
				this.Page.RegisterClientScriptBlock("ok","<script>alert('修改出错.');</script>");
			}
			
		}

    private void DataList1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Looks up a user by name and returns the user's row id as text.
    /// </summary>
    protected string getUserID(string uname)
    {
      return BusFacade.User_MstFac.GetUser_Mst(uname).RowID.ToString();
    }
    /// <summary>
    /// Closes the question without a satisfying answer. It refuses if the question is already
    /// cancelled (4) or closed (3), or if the caller isn't the author. Otherwise it sets state 3
    /// and returns BaseAskNum plus the question's AskIntegral to the author.
    /// </summary>
    private void LinkButton3_Click(object sender, System.EventArgs e)
    {
      SystemConfig config = new SystemConfig();
      ObraLioContent  ObraLioContentObj=ObraLioContentFac.GetObraLioContent(int.Parse(Hidden1.Value));
      if(ObraLioContentObj.AskState==4)
      { 
        this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问已取消..');</script>");
      }
      else if(ObraLioContentObj.AskState==3)
      {
        this.Page.RegisterClientScriptBlock("ok","<script>alert('该提问已结束.');</script>");
      }
      else if (ObraLioContentObj.Use_Username!=LoginUserName())
      {
        this.Page.RegisterClientScriptBlock("ok","<script>alert('您不是该提问的作者.无法操作.或者您还没有登录.');</script>");
      }
      else
      {
        ObraLioContentObj.AskState=3;
        ObraLioContentObj.LastUpdate=DateTime.Now;
        ObraLioContentRul.UpdateObraLioContentEntity(ObraLioContentObj);
        BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(ObraLioContentObj.UserName);
        // Example: BaseAskNum 5 and AskIntegral 20 give the author 25 points and a +25 record.
        _obj.Point=_obj.Point+config.BaseAskNum+ObraLioContentObj.AskIntegral;
        ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
        ObraLioIntegralObj.Integral=config.BaseAskNum+ObraLioContentObj.AskIntegral;
        ObraLioIntegralObj.MemberID=_obj.RowID;
        ObraLioIntegralObj.OccurDate=DateTime.Now;
        ObraLioIntegralObj.OccurResion="无满意回答";
        ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);
        User_MstRul.UpdateUser_MstEntity(_obj);
        this.Page.RegisterClientScriptBlock("ok","<script>alert('已结束.');window.location=window.location;</script>");
      }
    }

    /// <summary>
    /// Uses the same voting and hot-answer logic as the Votethis command, but for the best answer,
    /// whose id comes from bestRowID.
    /// </summary>
    private void bestVote_Click(object sender, System.EventArgs e)
    {
      string IP="";
      BusEntity.ObraLioAnswer obj = ObraLioAnswerFac.GetObraLioAnswer(int.Parse(bestRowID.Text));
      if(obj.VotesNum%int.Parse(roleconfigFac.Getroleconfig("hotanswer").RoleValue)==1&&obj.VotesNum!=1)
      {
        ObraLioIntegral ObraLioIntegralObj = new ObraLioIntegral();
        ObraLioIntegralObj.AskLink=obj.ObraLioID;
        ObraLioIntegralObj.Integral=int.Parse(roleconfigFac.Getroleconfig("hotAnswerscore").RoleValue);
        ObraLioIntegralObj.IsEmpty=false;
        ObraLioIntegralObj.MemberID=obj.AnswerUser;
        ObraLioIntegralObj.OccurDate=DateTime.Now;
        ObraLioIntegralObj.OccurResion="热门回答奖励";
        ObraLioIntegralRul.InsertObraLioIntegralEntity(ObraLioIntegralObj);

        BusEntity.User_Mst _obj = User_MstFac.GetUser_Mst(obj.AnswerUser);
        _obj.Point = _obj.Point + ObraLioIntegralObj.Integral;
        User_MstRul.UpdateUser_MstEntity(_obj);
      }
      if(IsVoted(Hidden1.Value,out IP))
      {
        obj.VotesNum +=1;
        ObraLioAnswerRul.UpdateObraLioAnswerEntity(obj);
        BusEntity.ObraLioAnswer _obj = ObraLioAnswerFac.GetObraLioAnswer(int.Parse(IP));
        _obj.VotesNum -=1;
        ObraLioAnswerRul.UpdateObraLioAnswerEntity(_obj);
        delVoted(Hidden1.Value+"|"+IP);
        addVote(Hidden1.Value+"|"+bestRowID.Text);
        this.Page.RegisterClientScriptBlock("error","<script>alert('投票转移到新的回答');window.location=window.location;</script>");
      }
      else
      {
        obj.VotesNum +=1;
        addVote(Hidden1.Value+"|"+bestRowID.Text);
        ObraLioAnswerRul.UpdateObraLioAnswerEntity(obj);
        this.Page.RegisterClientScriptBlock("ok","<script>alert('投票成功.谢谢您的参与');window.location=window.location</script>");
      }
   }
	}
}
