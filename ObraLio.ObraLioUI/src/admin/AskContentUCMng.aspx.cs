/*
 * An admin page that shows UC content entries one page at a time and lets the operator select
 * rows, then delete them or approve them. Page_Load checks access and binds the first page once.
 * The pager rebinds the grid when the page changes. PreRender adds the client-side behaviour: a
 * select-all script, row highlighting and a double-click preview keyed by the id in cell 1.
 * Approving copies each selected entry into a new content record and deletes the original only if
 * the insert succeeds; both actions rebind the grid afterwards.
 */
namespace ObraLio.ObraLioUI.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text;
	using FireControl;
	using ObraLio.BusEntity;
	using ObraLio.BusRule;
	using ObraLio.BusFacade;

	public class AskContentUCMng : UIBase
{
 protected System.Web.UI.WebControls.DataGrid DataGrid1;
 protected Wuqi.Webdiyer.AspNetPager Pager;
 protected System.Web.UI.WebControls.Button Button7;
 protected System.Web.UI.WebControls.Label mng;
 protected System.Web.UI.WebControls.Button btndelete;

 private void Page_Load(object sender, System.EventArgs e)
 {
  // If the role check fails, the alert depends on whether the user is logged in at all.
  if (!checkbackwardLogin("3"))
  {
   Session["errmsg"] = "对不起.您没有该权限";
   if (!checkLogin())
    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
   else
    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
   // Ending the response here stops page processing, so nothing below runs for a user without the
   // required access.
   Response.End();
  }
  else
  {
   // Binding only on the first request keeps the posted checkbox states; rebinding on postback
   // would rebuild the items before the delete and approve handlers read the selections.
   if (!IsPostBack)
   {
    binddata();
    // Returning false from onclick cancels the postback, so the delete only runs if Delenquire()
    // returns true.
    btndelete.Attributes["onclick"]="return Delenquire();";
   }
  }
 }
 private void binddata()
 {
  long count = 0;
  // Only the current page is fetched, and the total comes back through count so the pager can work
  // out the number of pages.
  DataGrid1.DataSource = ObraLioContentUCFac.GetObraLioContentUCList(Pager.CurrentPageIndex,Pager.PageSize,out count);
  Pager.RecordCount = (int)count;
  
  DataGrid1.DataBind();
 }
 /// <summary>
 /// Parses the bound ClassID's string form as an int, so a non-numeric value throws
 /// FormatException.
 /// </summary>
 protected string getClassName(object ClassID) => AskClassFac.GetAskClass(int.Parse(ClassID.ToString())).ClassType;

  #region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
   this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
   this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
   this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
   this.Button7.Click += new System.EventHandler(this.Button7_Click);
   this.Load += new System.EventHandler(this.Page_Load);

  }
		#endregion
  #region 逻辑
  private void DataGrid1_PreRender(object sender, System.EventArgs e)
  {
   for(int i = 0 ; i < DataGrid1.Items.Count ; i++)
   {
    // The grid's inner table rows include the header, unlike Items, so this is where the header
    // row can be found.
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
     for (int counter = 0; counter < DataGrid1.Items.Count; counter ++)
     {
      int nO = counter+1 ;
      // The row index is shifted by one to skip the header, so counter 0 maps to rows[1], the
      // first data row.
      strScript.Append("if(bAll){document.getElementById('DataGrid1').rows["+nO.ToString()+"].style.backgroundColor='#ffffff'; }\n");
      strScript.Append("else{document.getElementById('DataGrid1').rows["+nO.ToString()+"].style.backgroundColor=''; }\n");
      // Each row checkbox is set to match the header checkbox.
      strScript.Append("        document.all('" + ((CheckBox)DataGrid1.Items[counter].Cells[0].FindControl("chkSel")).ClientID + "').checked = bAll; \n");
     }
     strScript.Append("    } \n");
     strScript.Append("</script> \n");
     
     // Register the client script block
     if (!this.Page.IsClientScriptBlockRegistered("checkStatus"))
      this.Page.RegisterClientScriptBlock("checkStatus", strScript.ToString());
     chkAll.Attributes.Add("onclick", "checkStatus()");
    }


    DataGrid1.Items[i].Cells[2].Attributes.Add("align","left");
    DataGrid1.Items[i].Attributes.Add("OnMouseOver","this.style.backgroundColor='#ffffff';");
    // Cell 1 holds the row id, which is passed to the preview page.
    DataGrid1.Items[i].Attributes.Add("onDblclick","window.open('ViewContent.aspx?type=uc&rowid="+DataGrid1.Items[i].Cells[1].Text+"','','top=10,left=10,width=600,height=600,toolbar=yes,status=yes,menubar=yes,scrollbars=yes,resizable=yes');");
    // Selected rows keep their highlight, because the colour is reset only when the row checkbox
    // is unchecked.
    DataGrid1.Items[i].Attributes.Add("OnMouseOut","if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
   }
  }


  private void Pager_PageChanged(object src,Wuqi.Webdiyer.PageChangedEventArgs e)
  {
   // The index must be set before binddata so that the new page is fetched.
   Pager.CurrentPageIndex=e.NewPageIndex;
   binddata();
  }

  private void btndelete_Click(object sender, System.EventArgs e)
  {
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {
     ObraLioContentUC theUC=ObraLioContentUCFac.GetObraLioContentUC(int.Parse(di.Cells[1].Text));
     ObraLioContentUCRul.DeleteObraLioContentUCEntity(theUC);
    }
   }
   // Rebinding removes the deleted rows from the grid.
   binddata();
   mng.Text = "删除成功";
  }

  private void Button7_Click(object sender, System.EventArgs e)
  {
   // A failure does not stop the loop, so later selected rows are still processed.
   bool failed = false;
   foreach(DataGridItem di in DataGrid1.Items)
   {
    if(((CheckBox)di.Cells[0].FindControl("chkSel")).Checked)
    {      
     ObraLioContentUC theUC=ObraLioContentUCFac.GetObraLioContentUC(int.Parse(di.Cells[1].Text));
     ObraLioContent theConent = new ObraLioContent();
     theConent.AskClass = theUC.AskClass;
     theConent.AskContent = theUC.AskContent;
     theConent.AskIntegral = theUC.AskIntegral;
     theConent.AskState = theUC.AskState;
     theConent.AskTime = theUC.AskTime;
     theConent.AskTitle = theUC.AskTitle;
     theConent.Comment = theUC.Comment;
     // IsEmpty is set to false here instead of being copied from the source entry.
     theConent.IsEmpty = false;
     theConent.LastUpdate = theUC.LastUpdate;
     theConent.Mood = theUC.Mood;
     theConent.Use_Username = theUC.Use_Username;
     theConent.UserName = theUC.UserName;
     theConent.ViewCount = theUC.ViewCount;
     // The source entry is removed only after a successful insert, so a failed copy leaves it in
     // the list.
     if(ObraLioContentRul.InsertObraLioContentEntity(theConent))
      ObraLioContentUCRul.DeleteObraLioContentUCEntity(theUC);
     else
      failed = true;
    }
   }
   binddata();
   // The message reports only whether any row failed, not which one.
   mng.Text = failed ? "审核失败" : "审核成功";
  }
  #endregion
 }
}
