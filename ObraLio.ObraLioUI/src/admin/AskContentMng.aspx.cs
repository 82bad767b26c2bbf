/*
 * Back-office page that lists ask contents in a paged, sortable grid and applies bulk actions to
 * the rows whose checkbox is ticked. The grid can be filtered by state, deletion flag, title
 * flags, title text, user name and date range. binddata is the one routine that fills the grid;
 * the search button, page changes, sorting and the flag and delete actions all end by calling it.
 * Bulk handlers read the content ID from cell 1 and the member ID from cell 2 of each ticked row,
 * load the entity and save the change through the rule layer. The point handlers credit members
 * and write one integral record per row, using either a predefined integral type or an amount
 * typed into the text boxes.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text;
	using FireControl;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;

	public class AskContentMng : UIBase
{
 /// <summary>
 /// Cell 0 holds the chkSel checkbox, cell 1 the content row ID and cell 2 a value the point
 /// handlers parse as the member ID; DataKeyField is used to carry the current sort column.
 /// </summary>
 protected System.Web.UI.WebControls.DataGrid DataGrid1;
 protected System.Web.UI.WebControls.DropDownList DropDownList1;
 /// <summary>
 /// The page index is 1-based here: the search button resets it to 1, and binddata passes it
 /// unchanged to the search.
 /// </summary>
 protected Wuqi.Webdiyer.AspNetPager Pager;
 protected System.Web.UI.WebControls.Button btntitle;
 protected System.Web.UI.WebControls.Button btnsitetitle;
 protected System.Web.UI.WebControls.Button btndel;
 protected System.Web.UI.WebControls.Button btndelete;
 protected System.Web.UI.WebControls.Button Button1;
 protected System.Web.UI.WebControls.TextBox txtID;
 protected System.Web.UI.WebControls.TextBox txtTitle;
 protected System.Web.UI.WebControls.TextBox txtUser;
 protected System.Web.UI.WebControls.Button Button5;
 protected System.Web.UI.WebControls.Button Button4;
 protected System.Web.UI.WebControls.DropDownList Dropdownlist2;
 protected System.Web.UI.WebControls.TextBox TextBox6;
 protected System.Web.UI.WebControls.Button Button6;
 protected System.Web.UI.WebControls.TextBox Textbox5;
 protected System.Web.UI.WebControls.DropDownList drpIsTitle;
 protected System.Web.UI.WebControls.DropDownList drpSiteTitle;
 protected System.Web.UI.WebControls.DropDownList drpIsDel;
 protected FireControl.DateTimePicker btime;
 protected FireControl.DateTimePicker etime;
 protected System.Web.UI.WebControls.Button Button2;

 private void Page_Load(object sender, System.EventArgs e)
 {
  // The check takes the argument "3". When it fails, the message is left in session and a script
  // either sends the parent window to the login page or sends this window to adminLogin.aspx,
  // depending on whether anyone is logged in; Response.End then stops the request.
  if (!checkbackwardLogin("3"))
  {
   Session["errmsg"] = "对不起.您没有该权限";
   if (!checkLogin())
    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
   else
    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
   Response.End();
  }
  else
  {
   // Binding and filling the integral-type list happen on first load; on postbacks the controls
   // keep their state, and the handlers rebind as needed.
   if (!IsPostBack)
   {
    binddata();
    // With "return Delenquire();" a false return from that client function cancels the postback,
    // so the hard delete and both point awards ask first.
    btndelete.Attributes["onclick"]="return Delenquire();";
    Button4.Attributes["onclick"]="return Delenquire();";
    Button6.Attributes["onclick"]="return Delenquire();";
    Dropdownlist2.DataSource=IntegralTypeFac.GetIntegralTypeList();
    Dropdownlist2.DataBind();
   }
  }
 }

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so the Load and control handlers are
			// attached before those events fire.
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
   this.Button2.Click += new System.EventHandler(this.Button2_Click);
   this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
   this.DataGrid1.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGrid1_SortCommand);
   this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
   this.btntitle.Click += new System.EventHandler(this.btntitle_Click);
   this.btnsitetitle.Click += new System.EventHandler(this.btnsitetitle_Click);
   this.btndel.Click += new System.EventHandler(this.btndel_Click);
   this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
   this.Button4.Click += new System.EventHandler(this.Button4_Click);
   this.Button5.Click += new System.EventHandler(this.Button5_Click);
   this.Button6.Click += new System.EventHandler(this.Button6_Click);
   this.Button1.Click += new System.EventHandler(this.Button1_Click);
   this.Load += new System.EventHandler(this.Page_Load);

  }
		#endregion

  #region 逻辑
  private void binddata()
  {
   ObraLioContentSearchkey search = new ObraLioContentSearchkey();
   long count=0;
   // The class restriction comes from the logged-in user's type: user name to user record, to
   // Type_ID, to user type, to ObralioRight.
   search.AskClass = User_TypeFac.GetUser_Type(User_MstFac.GetUser_Mst(this.LoginUserName()).Type_ID).ObralioRight;
   search.AskState = DropDownList1.SelectedValue;
   // The dropdown values go through int.Parse and then Convert.ToByte, so a non-numeric value
   // throws FormatException and anything outside 0 to 255 throws OverflowException.
   search.DelFlag = Convert.ToByte(int.Parse(drpIsDel.SelectedValue));
   search.IsSiteTitle = Convert.ToByte(int.Parse(drpSiteTitle.SelectedValue));
   search.IsTitle = Convert.ToByte(int.Parse(drpIsTitle.SelectedValue));
   search.AskTitle = txtTitle.Text.Trim();
   search.Use_Username = txtUser.Text.Trim();
   search.Pageindex = Pager.CurrentPageIndex;
   // DataGrid1_SortCommand sets DataKeyField to the clicked column's sort expression; when it is
   // empty, SortColumns is left unset.
   if( DataGrid1.DataKeyField!="")
    search.SortColumns = DataGrid1.DataKeyField;
   // An empty date box leaves the range open on that side; text that DateTime.Parse cannot read
   // throws.
   if(btime.DateText != "")
    search.AskTimeBegin = DateTime.Parse(btime.DateText);
   if(etime.DateText != "")
    search.AskTimeEnd = DateTime.Parse(etime.DateText);
   // count receives the total number of matches, not just this page's rows. The pager uses it with
   // the search object's page size, so 45 matches at 20 per page give 3 pages.
   DataGrid1.DataSource = ObraLioContentFac.GetObraLioContentList(search,out count);
   DataGrid1.DataBind();
   Pager.RecordCount = (int)count;
   Pager.PageSize = search.PageSize;
   DataGrid1.PageSize = search.PageSize;
   Pager.CustomInfoText ="共<font color='red'>"+count.ToString()+"</font>条记录";
  }
  private void Pager_PageChanged(object src,Wuqi.Webdiyer.PageChangedEventArgs e)
  {
   // The new index must be stored before binddata, which reads Pager.CurrentPageIndex for the
   // query.
   Pager.CurrentPageIndex=e.NewPageIndex;
   binddata();
  }
  private void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
  {
   // A sort keeps the current page index; binddata then sends this value as the sort column.
   DataGrid1.DataKeyField = e.SortExpression;
   binddata();
  }
  /// <summary>
  /// Maps "0" to a cross and "1" to a check mark for the grid's flag columns; any other value shows
  /// nothing.
  /// </summary>
  protected string chkTitle(string Tstate)
  {
   if(Tstate == "0")
    return "×";
   else if (Tstate == "1")
    return "√";
   else
    return "";
  }
  /// <summary>
  /// ClassID is converted through its string form, so a null or non-numeric value throws before the
  /// lookup; the class's ClassType text is returned.
  /// </summary>
  protected string getClassName(object ClassID) => AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;

  /// <summary>
  /// Turns a state code from 0 to 4 into its status label for the grid; an unknown code gives an
  /// empty string.
  /// </summary>
  protected string getState(object StateID)
  {
   string Result;
   switch(StateID.ToString())
   {
    case "0":
     Result = "普通提问";
     break;
    case "1":
     Result = "过期提问";
     break;
    case "2":
     Result = "投票提问";
     break;
    case "3":
     Result = "已结束提问";
     break;
    case "4":
     Result = "用户挂起";
     break;
    default :
     Result = "";
     break;
   }
   return Result;
  }
  private void DataGrid1_PreRender(object sender, System.EventArgs e)
  {
   // Items excludes the header, but Controls[0].Controls counts it, so at i = 0 this reaches the
   // header row, which is where the select-all script is built.
   for(int i = 0 ; i < DataGrid1.Items.Count ; i++)
   {
    DataGridItem item = (DataGridItem)DataGrid1.Controls[0].Controls[i];
    if (item.ItemType == ListItemType.Header)
    {
     item.Cells[0].Attributes.Add("width", "30");  // set Checkbox column size
     item.Cells[2].Attributes.Add("width", "300");

     CheckBox chkAll = (CheckBox)item.FindControl("chkAll");
     StringBuilder strScript = new StringBuilder("<script language='javascript'> \n");
     strScript.Append("    function checkStatus() { \n");
     strScript.Append("        var bAll = true; \n");
     strScript.Append("        bAll = document.all('" + chkAll.ClientID + "').checked; \n");
     // Each data row gets one set of statements. The table row index is counter + 1 because row 0
     // of the rendered table is the header, so with 3 items the script touches rows 1, 2 and 3 and
     // their three chkSel boxes.
     for (int counter = 0; counter < DataGrid1.Items.Count; counter ++)
     {
      int nO = counter+1 ;
      strScript.Append("if(bAll){document.getElementById('DataGrid1').rows["+nO.ToString()+"].style.backgroundColor='#ffffff'; }\n");
      strScript.Append("else{document.getElementById('DataGrid1').rows["+nO.ToString()+"].style.backgroundColor=''; }\n");
      strScript.Append("        document.all('" + ((CheckBox)DataGrid1.Items[counter].Cells[0].FindControl("chkSel")).ClientID + "').checked = bAll; \n");
     }
     strScript.Append("    } \n");
     strScript.Append("</script> \n");
     
     // Register the client script block
     if (!this.Page.IsClientScriptBlockRegistered("checkStatus"))
      this.Page.RegisterClientScriptBlock("checkStatus", strScript.ToString());

     // The "checkStatus" key stops the block from being registered twice; the header checkbox
     // calls the function on click.
     chkAll.Attributes.Add("onclick", "checkStatus()");
    }


    // Per-row client behaviour: hovering whitens the row, leaving restores it unless the row's
    // first checkbox is ticked, and a double-click opens ViewContent.aspx for the content ID in
    // cell 1.
    DataGrid1.Items[i].Cells[2].Attributes.Add("align","left");
    DataGrid1.Items[i].Attributes.Add("OnMouseOver","this.style.backgroundColor='#ffffff';");
    DataGrid1.Items[i].Attributes.Add("onDblclick","window.open('ViewContent.aspx?rowid="+DataGrid1.Items[i].Cells[1].Text+"','','top=10,left=10,width=600,height=600,toolbar=yes,status=yes,menubar=yes,scrollbars=yes,resizable=yes');");
    DataGrid1.Items[i].Attributes.Add("OnMouseOut","if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
   }
  }

  /// <summary>
  /// For each ticked row, loads the content by ID, sets IsTitle to 1 and saves it, then rebinds so
  /// the flag column shows the change.
  /// </summary>
  private void btntitle_Click(object sender, System.EventArgs e)
  {
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {
     ObraLioContent theObraLioContent=ObraLioContentFac.GetObraLioContent(int.Parse(di.Cells[1].Text));
     theObraLioContent.IsTitle=1;
     ObraLioContentRul.UpdateObraLioContentEntity(theObraLioContent);
    }
   }
   binddata();
  }

  /// <summary>
  /// Same pattern as btntitle_Click, but sets IsSiteTitle.
  /// </summary>
  private void btnsitetitle_Click(object sender, System.EventArgs e)
  {
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {
     ObraLioContent theObraLioContent=ObraLioContentFac.GetObraLioContent(int.Parse(di.Cells[1].Text));
     theObraLioContent.IsSiteTitle=1;
     ObraLioContentRul.UpdateObraLioContentEntity(theObraLioContent);
    }
   }
   binddata();
  }

  /// <summary>
  /// Soft delete: the record stays with DelFlag set to 1 and DelTime stamped, so the deletion
  /// filter in binddata decides whether it is listed.
  /// </summary>
  private void btndel_Click(object sender, System.EventArgs e)
  {
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {
     ObraLioContent theObraLioContent=ObraLioContentFac.GetObraLioContent(int.Parse(di.Cells[1].Text));
     theObraLioContent.DelFlag=1;
     theObraLioContent.DelTime=DateTime.Now;
     ObraLioContentRul.UpdateObraLioContentEntity(theObraLioContent);
    }
   }
   binddata();
  }

  /// <summary>
  /// Removes each ticked content through DeleteObraLioContentEntity instead of flagging it; the
  /// client confirm attached in Page_Load runs before this postback.
  /// </summary>
  private void btndelete_Click(object sender, System.EventArgs e)
  {
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {
     ObraLioContent theObraLioContent=ObraLioContentFac.GetObraLioContent(int.Parse(di.Cells[1].Text));
     ObraLioContentRul.DeleteObraLioContentEntity(theObraLioContent);
    }
   }
   binddata();
  }

  /// <summary>
  /// Shows the one content whose number is typed in txtID; non-numeric input raises an alert and
  /// leaves the grid unchanged. The pager is not updated, so its count and index still describe the
  /// last filtered search.
  /// </summary>
  private void Button1_Click(object sender, System.EventArgs e)
  {
   int contid;
   try
   {
    contid = int.Parse(txtID.Text);
   }
   catch
   {
    Page.RegisterClientScriptBlock("error","<script>alert('请输入数字编号')</script>");
    return;
   }
   DataGrid1.DataSource = ObraLioContentFac.GetObraLioContentDataTable(contid);
   DataGrid1.DataBind();
  }
  #endregion

  /// <summary>
  /// Search button: going back to page 1 matters because the previous page index may lie beyond the
  /// new result set.
  /// </summary>
  private void Button2_Click(object sender, System.EventArgs e)
  {
   Pager.CurrentPageIndex = 1;
   binddata();
  }

  /// <summary>
  /// Fills the reason and amount boxes from the selected integral type so they can be edited before
  /// Button6 awards a custom amount.
  /// </summary>
  private void Button5_Click(object sender, System.EventArgs e)
  {
   IntegralType it = IntegralTypeFac.GetIntegralType(int.Parse(Dropdownlist2.SelectedItem.Value));
   Textbox5.Text = it.BaseRemark;
   TextBox6.Text = it.IntNum.ToString();
  }

  /// <summary>
  /// Credits the selected integral type to each ticked row. The member in cell 2 gets IntNum added
  /// to Point, so 100 points with an IntNum of 5 become 105, and an ObraLioIntegral record links
  /// the type, the content in cell 1 and the member, with the type's remark as the reason. Any
  /// exception goes to the error alert, and the catch does not undo updates already made for
  /// earlier rows.
  /// </summary>
  private void Button4_Click(object sender, System.EventArgs e)
  {
   try
   {
    IntegralType it = IntegralTypeFac.GetIntegralType(int.Parse(Dropdownlist2.SelectedItem.Value));
    foreach(DataGridItem di in DataGrid1.Items)
    {
     if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
     {
      User_Mst um = User_MstFac.GetUser_Mst(int.Parse(di.Cells[2].Text));
      um.Point = um.Point + it.IntNum;
      User_MstRul.UpdateUser_MstEntity(um);

      ObraLioIntegral ai = new ObraLioIntegral();
      ai.Integral = it.IntNum;
      ai.IntegralType = it.RowID;
      ai.AskLink = int.Parse(di.Cells[1].Text);
      ai.MemberID = int.Parse(di.Cells[2].Text);
      ai.OccurDate = DateTime.Now;
      ai.OccurResion = it.BaseRemark;
      ObraLioIntegralRul.InsertObraLioIntegralEntity(ai);
     }
    }
    // On success the script reloads the page, which counts as a first load and rebinds the grid.
    Response.Write("<script>alert('操作完成');window.location=window.location;</script>");
   }
   catch
   {
    Response.Write("<script>alert('操作错误.请检查数据是否正确')</script>");
   }
  }

  /// <summary>
  /// Like Button4_Click, but the amount comes from TextBox6, the reason from Textbox5, and
  /// IntegralType is set to 0. A non-numeric amount throws on the first ticked row and shows the
  /// error alert.
  /// </summary>
  private void Button6_Click(object sender, System.EventArgs e)
  {
   try
   {
    foreach(DataGridItem di in DataGrid1.Items)
    {
     if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
     {
      User_Mst um = User_MstFac.GetUser_Mst(int.Parse(di.Cells[2].Text));
      um.Point = um.Point + int.Parse(TextBox6.Text);
      User_MstRul.UpdateUser_MstEntity(um);

      ObraLioIntegral ai = new ObraLioIntegral();
      ai.Integral = int.Parse(TextBox6.Text);
      ai.IntegralType = 0;
      ai.MemberID = int.Parse(di.Cells[2].Text);
      ai.OccurDate = DateTime.Now;
      ai.OccurResion = Textbox5.Text;
      ai.AskLink = int.Parse(di.Cells[1].Text);
      ObraLioIntegralRul.InsertObraLioIntegralEntity(ai);
     }
    }
    Response.Write("<script>alert('操作完成');window.location=window.location;</script>");
   }
   catch
   {
    Response.Write("<script>alert('操作错误.请检查数据是否正确')</script>");
   }
  }
 }
}
