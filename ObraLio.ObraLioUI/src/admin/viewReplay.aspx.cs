/*
 * Admin page that lists the replies to one question and lets the user search them, flag or remove
 * them, and award points to their authors. Page_Load checks permission "4"; on first load it seeds
 * a session-held search key from the "sid" query value and fills the grid. binddata is the one
 * path that copies the filter controls into that key, queries the reply list and sets the pager's
 * record count; the search, paging and delete handlers all end by calling it. Every handler relies
 * on the grid's column layout: cell 0 holds the chkSel checkbox, cell 1 the reply id, cell 3 the
 * member id and cell 4 the value stored as AskLink.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using System.Text;

namespace ObraLio.ObraLioUI.admin
{
	public class viewReplay : UIBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Wuqi.Webdiyer.AspNetPager Pager;
		protected System.Web.UI.WebControls.Button btndel;
		protected System.Web.UI.WebControls.Button btndelete;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtID;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.TextBox txtObraLioID;
		/// <summary>
		/// The key is kept in session under a key specific to this page, so filters and the
		/// question id survive postbacks and paging; the as-cast returns null when the entry is
		/// missing, and binddata then recreates it.
		/// </summary>
		protected ObraLio.BusEntity.ObraLioReplaySearchkey ObraLioRepalykey
		{
			get { return Session["viewReplay_ObraLioRepalykey"] as ObraLio.BusEntity.ObraLioReplaySearchkey; }
			set { Session["viewReplay_ObraLioRepalykey"]=value; }
		}
		protected System.Web.UI.WebControls.DropDownList Dropdownlist2;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.TextBox TextBox6;
		protected System.Web.UI.WebControls.TextBox Textbox5;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button8;
		protected System.Web.UI.WebControls.DropDownList drpIsDel;
		protected FireControl.DateTimePicker btime;
		protected FireControl.DateTimePicker etime;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtTitle;
		protected ObraLio.ObraLioUI.common.head Head1;
	
		/// <summary>
		/// Runs before any click handler on postbacks too, so the permission check also guards
		/// every button on the page.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			if(!checkbackwardLogin("4"))
			{
				Session["errmsg"]="对不起.您没有该权限" ;
				if(!checkLogin())
				{
					Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'<"+"/script>"); 
				}
				else
				{
					Response.Write( "<script>alert('您没有该权限.');window.location='adminLogin.aspx'<"+"/script>"); 
				}
				// Response.End stops the request here, so no page content or event handler runs
				// after the alert script.
				Response.End();
			}
			else
			{
				if(!IsPostBack)
				{
					// A fresh key on first load keeps filters from an earlier visit in the same
					// session from carrying over.
					ObraLioRepalykey=new ObraLio.BusEntity.ObraLioReplaySearchkey();
					// If "sid" is missing (int.Parse(null) throws) or not numeric, or the question
					// lookup fails, the catch swallows it and the page continues with no question
					// filter and no heading text; btndelete's confirm is attached first, so it is
					// set either way.
					try
					{
						btndelete.Attributes["onclick"]="return Delenquire();";
						int sid=int.Parse(Request.QueryString["sid"]);
						ObraLioRepalykey.ObraLioID=sid;
						this.txtObraLioID.Text=sid.ToString();
						Head1.Path=ObraLio.BusFacade.ObraLioContentFac.GetObraLioContent(sid).AskTitle+"[回复管理]";
					}
					catch
					{}
					this.binddata();
					// "return Delenquire();" lets the client-side confirm cancel the postback when
					// it returns false.
					Button5.Attributes["onclick"]="return Delenquire();";
					Button7.Attributes["onclick"]="return Delenquire();";
					// The integral types bound here feed Button6 and Button5.
					Dropdownlist2.DataSource=ObraLio.BusFacade.IntegralTypeFac.GetIntegralTypeList();
					Dropdownlist2.DataBind();
				}
			}
		}
		//绑定数据
		private void binddata()
		{
			// The session entry can be gone, for example after the session expires, so a fresh key
			// is created rather than dereferencing null.
			if(ObraLioRepalykey==null)
				ObraLioRepalykey= new ObraLio.BusEntity.ObraLioReplaySearchkey();
			long count=0;
			// ObraLioClass is reset on every bind from the logged-in user's user type, so it
			// cannot be carried over from an earlier search.
			ObraLioRepalykey.ObraLioClass=ObraLio.BusFacade.User_TypeFac.GetUser_Type(ObraLio.BusFacade.User_MstFac.GetUser_Mst(this.LoginUserName()).Type_ID).ObralioRight;
			ObraLioRepalykey.AnswerUser=this.txtUserName.Text;
			ObraLioRepalykey.AnswerTitle=this.txtTitle.Text;
			ObraLioRepalykey.PageIndex=this.Pager.CurrentPageIndex;
			// The value is parsed as int and then narrowed to byte; Convert.ToByte throws
			// OverflowException outside 0–255.
			ObraLioRepalykey.DelFlag=Convert.ToByte(int.Parse(drpIsDel.SelectedValue));
			// An empty picker leaves whatever bound is already in the key, so a date stays applied
			// until the key is replaced by a new one.
			if(this.btime.DateText!="")
				ObraLioRepalykey.askTimeBegin=DateTime.Parse(btime.DateText);
			if(this.etime.DateText!="")
				ObraLioRepalykey.askTimeEnd=DateTime.Parse(etime.DateText);
			// count receives the total number of matches, not just this page's rows; the pager
			// uses it to work out the page count.
			DataGrid1.DataSource=ObraLio.BusFacade.ObraLioAnswerFac.GetObraLioAnswerList(ObraLioRepalykey,out count);
			DataGrid1.DataBind();
			Pager.RecordCount=(int)count;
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
			this.Button8.Click += new System.EventHandler(this.Button8_Click);
			this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
			this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(Pager_PageChanged);
			this.btndel.Click += new System.EventHandler(this.btndel_Click);
			this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_PreRender(object sender, System.EventArgs e)
		{
			// Controls[0] is the grid's inner table, whose row 0 is the header, so at i == 0 the
			// item is the header and gets the select-all wiring; the attributes below are still
			// applied through Items[i].
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				DataGridItem item=(DataGridItem)DataGrid1.Controls[0].Controls[i];
				if(item.ItemType==ListItemType.Header)
				{
					item.Cells[0].Attributes.Add("width","30");
					item.Cells[2].Attributes.Add("width","300");
					CheckBox header = (CheckBox)item.FindControl("chkAll");
					// 注册反选javascript代码
					System.Text.StringBuilder jsBuilder = new System.Text.StringBuilder("<script language='javascript'> \n");
					jsBuilder.Append("    function checkStatus() { \n");
					jsBuilder.Append("        var bAll = true; \n");
					jsBuilder.Append("        bAll = document.all('" + header.ClientID + "').checked; \n");
					for (int j = 0; j < DataGrid1.Items.Count; j++)
					{
						// Client-side rows include the header, so data row j is table row j+1;
						// with 3 items the script touches rows[1] through rows[3].
						int rownum=j+1;
						jsBuilder.Append("if(bAll){document.getElementById('DataGrid1').rows["+rownum.ToString()+"].style.backgroundColor='#ffffff'; }\n");
						jsBuilder.Append("else{document.getElementById('DataGrid1').rows["+rownum.ToString()+"].style.backgroundColor=''; }\n");
						jsBuilder.Append("        document.all('" + ((TableRow)DataGrid1.Items[j]).Cells[0].FindControl("chkSel").ClientID + "').checked = bAll; \n");
					}
					jsBuilder.Append("    } \n");
					jsBuilder.Append("</script> \n");
					// 将javascript代码添加到客户端
					if(!Page.IsClientScriptBlockRegistered("checkStatus")) 
						Page.RegisterClientScriptBlock("checkStatus", jsBuilder.ToString());
					// 添加反选事件
					header.Attributes.Add("onclick", "checkStatus()");
				}
				DataGrid1.Items[i].Cells[2].Attributes.Add("align","left");
				DataGrid1.Items[i].Attributes.Add("OnMouseOver","this.style.backgroundColor='#ffffff';");
				// Cell 1's text, the reply id, goes into the detail URL opened on double-click.
				DataGrid1.Items[i].Attributes.Add("onDblclick","window.open('ReplayDetail.aspx?rowid="+DataGrid1.Items[i].Cells[1].Text+"','','top=10,left=10,width=600,height=600,toolbar=yes,status=yes,menubar=yes,scrollbars=yes,resizable=yes');");
				// The highlight is cleared on mouse-out only when the row's first checkbox is
				// unchecked, which matches the colouring that checkStatus applies.
				DataGrid1.Items[i].Attributes.Add("OnMouseOut","if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
			}
		}

		/// <summary>
		/// Searches by reply id. The key is replaced before parsing, so on non-numeric input the
		/// session holds an empty key while the grid is left as it was.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				ObraLioRepalykey=new ObraLio.BusEntity.ObraLioReplaySearchkey();
				ObraLioRepalykey.RowID=int.Parse(this.txtID.Text);
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('请输入数字编号')<"+"/script>");
				return;
			}
			this.binddata();
		}

		/// <summary>
		/// Clears every stored criterion; binddata then re-applies the values from the filter
		/// controls.
		/// </summary>
		private void Button4_Click(object sender, System.EventArgs e)
		{
			ObraLioRepalykey=new ObraLio.BusEntity.ObraLioReplaySearchkey();
			this.binddata();
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			ObraLioRepalykey=new ObraLio.BusEntity.ObraLioReplaySearchkey();
			this.binddata();
		}

		/// <summary>
		/// Same flow as Button1_Click, but for the question id.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			try
			{
				ObraLioRepalykey=new ObraLio.BusEntity.ObraLioReplaySearchkey();
				ObraLioRepalykey.ObraLioID=int.Parse(this.txtObraLioID.Text);
			}
			catch
			{
				this.Page.RegisterClientScriptBlock("error","<script>alert('请输入数字编号')<"+"/script>");
				return;
			}
			this.binddata();
		}

		/// <summary>
		/// Flags rather than removes: each checked row on the current page is reloaded by the id in
		/// cell 1, given DelFlag 1 and the current time, and updated. The grid is then rebound to
		/// show the new state.
		/// </summary>
		private void btndel_Click(object sender, System.EventArgs e)
		{
			foreach(DataGridItem item in this.DataGrid1.Items)
			{
				 if(((CheckBox)item.Cells[0].FindControl("chkSel")).Checked)
				 {
					ObraLio.BusEntity.ObraLioAnswer answer=ObraLio.BusFacade.ObraLioAnswerFac.GetObraLioAnswer(int.Parse(item.Cells[1].Text));
					answer.DelFlag=1;
					answer.DelTime=System.DateTime.Now;
					ObraLio.BusRule.ObraLioAnswerRul.UpdateObraLioAnswerEntity(answer);
				 }
			}
			binddata();
		}

		/// <summary>
		/// Like btndel_Click, but each checked reply goes to the delete rule instead of being
		/// flagged.
		/// </summary>
		private void btndelete_Click(object sender, System.EventArgs e)
		{
			foreach(DataGridItem item in this.DataGrid1.Items)
			{
				 if(((CheckBox)item.Cells[0].FindControl("chkSel")).Checked)
				 {
					ObraLio.BusEntity.ObraLioAnswer answer=ObraLio.BusFacade.ObraLioAnswerFac.GetObraLioAnswer(int.Parse(item.Cells[1].Text));
					ObraLio.BusRule.ObraLioAnswerRul.DeleteObraLioAnswerEntity(answer);
				 }
			}
			binddata();
		}


		/// <summary>
		/// binddata reads CurrentPageIndex, so the index must be set before rebinding.
		/// </summary>
		private void Pager_PageChanged(object src,PageChangedEventArgs e)
		{
			this.Pager.CurrentPageIndex=e.NewPageIndex;
			this.binddata();
		}

		/// <summary>
		/// Copies the selected type's remark and point value into the text boxes, where they can be
		/// edited before Button7 uses them.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			ObraLio.BusEntity.IntegralType intType=ObraLio.BusFacade.IntegralTypeFac.GetIntegralType(int.Parse(this.Dropdownlist2.SelectedItem.Value));
			this.Textbox5.Text=intType.BaseRemark;
			this.TextBox6.Text=intType.IntNum.ToString();
		}

		/// <summary>
		/// For each checked row, the member from cell 3 gains the selected type's IntNum (Point 120
		/// with IntNum 5 becomes 125), and an integral record with the type id is inserted. Rows
		/// processed before a failure keep their changes; the catch only shows an alert.
		/// </summary>
		private void Button5_Click(object sender, System.EventArgs e)
		{
			try
			{
				ObraLio.BusEntity.IntegralType intType=ObraLio.BusFacade.IntegralTypeFac.GetIntegralType(int.Parse(this.Dropdownlist2.SelectedItem.Value));
				foreach(DataGridItem item in this.DataGrid1.Items)
				{
					if(((CheckBox)item.Cells[0].FindControl("chkSel")).Checked)
					{
						ObraLio.BusEntity.User_Mst user=ObraLio.BusFacade.User_MstFac.GetUser_Mst(int.Parse(item.Cells[3].Text));
						user.Point=user.Point+intType.IntNum;
						ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(user);
						ObraLio.BusEntity.ObraLioIntegral obralio=new ObraLio.BusEntity.ObraLioIntegral();
						obralio.Integral=intType.IntNum;
						obralio.IntegralType=intType.RowID;
						obralio.AskLink=int.Parse(item.Cells[4].Text);
						obralio.MemberID=int.Parse(item.Cells[3].Text);
						obralio.OccurDate=System.DateTime.Now;
						obralio.OccurResion=intType.BaseRemark;
						ObraLio.BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(obralio);
					}
				}
				Response.Write("<script>alert('操作完成');window.location=window.location;<"+"/script>");
			}
			catch
			{
				Response.Write("<script>alert('操作错误.请检查数据是否正确')<"+"/script>");
			}
		}

		/// <summary>
		/// Same as Button5_Click, but the amount comes from TextBox6 and the reason from Textbox5,
		/// and IntegralType is 0 rather than a type id. A negative amount lowers Point, and
		/// non-numeric text fails on the first checked row.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach(DataGridItem item in this.DataGrid1.Items)
				{
					if(((CheckBox)item.Cells[0].FindControl("chkSel")).Checked)
					{
						ObraLio.BusEntity.User_Mst user=ObraLio.BusFacade.User_MstFac.GetUser_Mst(int.Parse(item.Cells[3].Text));
						user.Point=user.Point+int.Parse(this.TextBox6.Text);
						ObraLio.BusRule.User_MstRul.UpdateUser_MstEntity(user);
						ObraLio.BusEntity.ObraLioIntegral obralio=new ObraLio.BusEntity.ObraLioIntegral();
						obralio.Integral=int.Parse(this.TextBox6.Text);
						obralio.IntegralType=0;
						obralio.MemberID=int.Parse(item.Cells[3].Text);
						obralio.OccurDate=System.DateTime.Now;
						obralio.OccurResion=this.Textbox5.Text;
						obralio.AskLink=int.Parse(item.Cells[4].Text);
						ObraLio.BusRule.ObraLioIntegralRul.InsertObraLioIntegralEntity(obralio);
					}
				}
				Response.Write("<script>alert('操作完成');window.location=window.location;<"+"/script>");
			}
			catch
			{
				Response.Write("<script>alert('操作错误.请检查数据是否正确')<"+"/script>");
			}
		}

		/// <summary>
		/// Starts a new search from page 1 with the current filter values.
		/// </summary>
		private void Button8_Click(object sender, System.EventArgs e)
		{
			this.Pager.CurrentPageIndex=1;
			this.binddata();
		}
	}
}
