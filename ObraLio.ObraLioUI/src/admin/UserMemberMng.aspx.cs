/*
 * Administers site members: it filters and pages the member list and applies batch actions to the
 * rows ticked in the grid. Page_Load checks permission code "2", fills the type and points-type
 * lists and binds the first page. binddata() rebuilds the list from the filter controls and the
 * pager, and the batch delete and audit handlers, page changes and edit steps call it again.
 * Button1_Click instead searches by last-login range and login count through the overload. Batch
 * handlers read each ticked row's member id from the grid's second cell, and DataGrid1_PreRender
 * adds client script for check-all, row highlighting and opening a member's window on
 * double-click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;

namespace ObraLio.ObraLioUI.admin
{
    /// <summary>
    /// UserMemberMng 的摘要说明。
    /// </summary>
    public class UserMemberMng : ObraLio.ObraLioUI.UIBase
    {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected Wuqi.Webdiyer.AspNetPager Pager;
        protected System.Web.UI.WebControls.Button btndel;
        protected System.Web.UI.WebControls.Button btndelete;
        protected System.Web.UI.WebControls.TextBox txtUser;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox Textbox5;
        protected FireControl.DateTimePicker DateTimePicker1;
        protected FireControl.DateTimePicker DateTimePicker2;
        protected System.Web.UI.WebControls.DropDownList TypeList;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.WebControls.TextBox TextBox4;
        protected System.Web.UI.WebControls.TextBox TextBox6;
        protected System.Web.UI.WebControls.Button Button6;
        protected System.Web.UI.WebControls.DropDownList drpIsDel;
        protected FireControl.DateTimePicker etime;
        protected FireControl.DateTimePicker btime;
        protected System.Web.UI.WebControls.DropDownList drpIsAudit;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Same guard as the other admin pages but with code "2": it stores an error message in
            // session, redirects by script to the login or adminLogin.aspx, then calls
            // Response.End.
            if (!checkbackwardLogin("2"))
            {
                Session["errmsg"] = "对不起.您没有该权限";
                if (!checkLogin())
                {
                    Response.Write("<script>alert('您没有登陆.');window.parent.location='../login.aspx'</script>");
                }
                else
                {
                    Response.Write("<script>alert('您没有该权限.');window.location='adminLogin.aspx'</script>");
                }
                Response.End();
                return;
            }
            if (!Page.IsPostBack)
            {
                TypeList.DataSource = User_TypeFac.GetUser_TypeList();
                TypeList.DataTextField = "TypeName";
                TypeList.DataValueField = "Type_ID";
                TypeList.DataBind();
                // The "-10" entry sits at the top as the all-members choice and is passed straight
                // through as TypeID by binddata().
                TypeList.Items.Insert(0, new ListItem("所有会员", "-10"));
                // The hard delete and both point buttons first run the client function Delenquire;
                // a false return from onclick cancels the postback.
                btndelete.Attributes["onclick"] = "return Delenquire()";
                Button4.Attributes["onclick"] = "return Delenquire()";
                Button6.Attributes["onclick"] = "return Delenquire()";
                DropDownList1.DataSource = IntegralTypeFac.GetIntegralTypeList();
                DropDownList1.DataBind();
                binddata();
            }
        }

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.PreRender += new System.EventHandler(this.DataGrid1_PreRender);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.Pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.Pager_PageChanged);
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.Button6.Click += new System.EventHandler(this.Button6_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
        private void Button3_Click(object sender, System.EventArgs e)
        {
            binddata();
        }
        //此方法绑定会员列表
        private void binddata()
        {
            // Each call rereads every filter control, so paging keeps the current filters. Dates
            // are set only when filled in, and DateTime.Parse throws on text it cannot read.
            long totalcount = 0;
            UsUserSearchKey obj = new UsUserSearchKey();
            obj.DelFlag = Convert.ToInt32(drpIsDel.SelectedValue);
            obj.IsAuditFlag = Convert.ToInt32(drpIsAudit.SelectedValue);
            obj.PageIndex = Pager.CurrentPageIndex;
            obj.PageSize = Pager.PageSize;
            if (btime.DateText != "") obj.RegTimeBegin = DateTime.Parse(btime.DateText);
            if (etime.DateText != "") obj.RegTimeEnd = DateTime.Parse(etime.DateText);
            obj.TypeID = int.Parse(TypeList.SelectedValue);
            obj.UserName = txtUser.Text;
            
            DataGrid1.DataSource = User_MstFac.GetUser_MstList(obj, out totalcount);
            // The total count comes back as long and is cast to int for the pager.
            Pager.RecordCount = (int)totalcount;
            Pager.CustomInfoText = "共<font color='red'>" + totalcount + "</font>条记录";
            DataGrid1.DataBind();
        }

        /// <summary>
        /// Searches only by last-login range and login count, ignoring the other filters. All three
        /// fields must parse, or the catch shows a parameter-error alert and the grid keeps its old
        /// rows.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                UsUserSearchKey obj = new UsUserSearchKey();
                obj.LoginLastTimeBegin = DateTime.Parse(DateTimePicker1.DateText);
                obj.LoginLastTimeEnd = DateTime.Parse(DateTimePicker2.DateText);
                obj.LoginTimes = int.Parse(Textbox5.Text);
                binddata(obj);

            }
            catch
            {
                Page.RegisterClientScriptBlock("error", "<script>alert('参数错误');</script>");
            }
        }

        private void binddata(UsUserSearchKey obj)
        {
            long totalcount = 0;
            // Results are fixed to the first 100 rows. Pager.CurrentPageIndex is left untouched,
            // so a later page change goes back to binddata() and the ordinary filters.
            obj.PageIndex = 1;
            obj.PageSize = 100;
            DataGrid1.DataSource = User_MstFac.GetUser_MstList(obj, out totalcount);
            Pager.RecordCount = (int)totalcount;
            Pager.CustomInfoText = "共<font color='red'>" + totalcount + "</font>条记录";
            DataGrid1.DataBind();
        }
        private void Pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new index must be stored before binding because binddata() reads it from Pager.
            Pager.CurrentPageIndex = e.NewPageIndex;
            binddata();
        }


        private void DataGrid1_PreRender(object sender, System.EventArgs e)
        {
            // i walks the grid's inner table rows, where index 0 is the header row, while the same
            // i also styles DataGrid1.Items[i].
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                DataGridItem dgi = (DataGridItem)DataGrid1.Controls[0].Controls[i];
                if (dgi.ItemType == ListItemType.Header)
                {
                    dgi.Cells[0].Attributes.Add("width", "30");                    
                    dgi.Cells[2].Attributes.Add("width", "300");
                    CheckBox chkAll = (CheckBox)dgi.FindControl("chkAll");
                    System.Text.StringBuilder strScript = new System.Text.StringBuilder("<script language='javascript'> \n");
                    strScript.Append("    function checkStatus() { \n");
                    strScript.Append("        var bAll = true; \n");
                    strScript.Append("        bAll = document.all('" + chkAll.ClientID + "').checked; \n");
                    for (int j = 0; j < DataGrid1.Items.Count; j++)
                    {
                        // Client row 0 is the header, so item j sits in table row j+1. With three
                        // items the script recolours rows 1 to 3 and sets their chkSel boxes to
                        // match chkAll.
                        int t = j + 1;
                        strScript.Append("if(bAll){document.getElementById('DataGrid1').rows[" + t.ToString() + "].style.backgroundColor='#ffffff'; }\n");
                        strScript.Append("else{document.getElementById('DataGrid1').rows[" + t.ToString() + "].style.backgroundColor=''; }\n");
                        strScript.Append("        document.all('" + DataGrid1.Items[j].Cells[0].FindControl("chkSel").ClientID + "').checked = bAll; \n");
                    }
                    strScript.Append("    } \n");
                    strScript.Append("</script> \n");
                    // The key keeps the script from being registered twice.
                    if (!Page.IsClientScriptBlockRegistered("checkStatus"))
                        Page.RegisterClientScriptBlock("checkStatus", strScript.ToString());
                    chkAll.Attributes.Add("onclick", "checkStatus()");
                }
                DataGrid1.Items[i].Cells[2].Attributes.Add("align", "left");
                DataGrid1.Items[i].Attributes.Add("OnMouseOver", "this.style.backgroundColor='#ffffff';");
                // Cell 1 holds the member id, passed as rowid to MemberMng.aspx.
                DataGrid1.Items[i].Attributes.Add("onDblclick", "window.open('MemberMng.aspx?rowid=" + DataGrid1.Items[i].Cells[1].Text + "','','top=10,left=10,width=600,height=600,toolbar=yes,status=yes,menubar=yes,scrollbars=yes,resizable=yes');");
                // A ticked row keeps its highlight when the mouse leaves; only unticked rows reset
                // their colour.
                DataGrid1.Items[i].Attributes.Add("OnMouseOut", "if(!this.cells[0].children[0].checked)this.style.backgroundColor='';");
            }
        }

        /// <summary>
        /// Looks up the user type on every call by the string form of obj and returns its name.
        /// </summary>
        protected string TypeName(object obj)
        {
            return User_TypeFac.GetUser_Type(obj.ToString()).TypeName;
        }
        /// <summary>
        /// Marks each ticked member with Del_Flag 1 instead of removing the record, then rebinds.
        /// </summary>
        private void btndel_Click(object sender, System.EventArgs e)
        {
            User_Mst um;
            foreach (DataGridItem dgi in DataGrid1.Items)
            {
                if (((CheckBox)dgi.Cells[0].FindControl("chkSel")).Checked == true)
                {
                    um = User_MstFac.GetUser_Mst(int.Parse(dgi.Cells[1].Text));
                    um.Del_Flag=1;
                    User_MstRul.UpdateUser_MstEntity(um);
                }
            }
            binddata();
        }

        /// <summary>
        /// Removes each ticked member through DeleteUser_MstEntity, unlike btndel_Click, which only
        /// sets a flag.
        /// </summary>
        private void btndelete_Click(object sender, System.EventArgs e)
        {
            User_Mst um;
            foreach (DataGridItem dgi in DataGrid1.Items)
            {
                if (((CheckBox)dgi.Cells[0].FindControl("chkSel")).Checked == true)
                {
                    um = User_MstFac.GetUser_Mst(int.Parse(dgi.Cells[1].Text));
                    User_MstRul.DeleteUser_MstEntity(um);
                }
            }
            binddata();
        }

        /// <summary>
        /// Sets IsAudit_Flag to 1 on each ticked member, then rebinds.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            User_Mst um;
            foreach (DataGridItem dgi in DataGrid1.Items)
            {
                if (((CheckBox)dgi.Cells[0].FindControl("chkSel")).Checked == true)
                {
                    um = User_MstFac.GetUser_Mst(int.Parse(dgi.Cells[1].Text));
                    um.IsAudit_Flag = 1;
                    User_MstRul.UpdateUser_MstEntity(um);
                }
            }
            binddata();
        }

        /// <summary>
        /// Copies the chosen points type's remark and amount into TextBox4 and TextBox6, where they
        /// can be edited before Button6_Click applies them.
        /// </summary>
        private void Button5_Click(object sender, System.EventArgs e)
        {
            IntegralType i = IntegralTypeFac.GetIntegralType(int.Parse(DropDownList1.SelectedItem.Value));
            TextBox4.Text = i.BaseRemark;
            TextBox6.Text = i.IntNum.ToString();
        }

        /// <summary>
        /// Adds the chosen points type's IntNum to each ticked member and logs an ObraLioIntegral
        /// record with that type's RowID and remark. For example, IntNum 10 on a member with 25
        /// points gives 35.
        /// </summary>
        private void Button4_Click(object sender, System.EventArgs e)
        {
            try
            {
                IntegralType i = IntegralTypeFac.GetIntegralType(int.Parse(DropDownList1.SelectedItem.Value));
                User_Mst um;
                ObraLioIntegral ii;
                // Each member is saved on its own, so if a later row throws, earlier members keep
                // their new points and the error alert still appears.
                foreach (DataGridItem dgi in DataGrid1.Items)
                {
                    if (((CheckBox)dgi.Cells[0].FindControl("chkSel")).Checked == true)
                    {
                        um = User_MstFac.GetUser_Mst(int.Parse(dgi.Cells[1].Text));
                        um.Point = um.Point + i.IntNum;
                        User_MstRul.UpdateUser_MstEntity(um);
                        ii = new ObraLioIntegral();
                        ii.Integral = i.IntNum;
                        ii.IntegralType = i.RowID;
                        ii.MemberID = int.Parse(dgi.Cells[1].Text);
                        ii.OccurDate = DateTime.Now;
                        ii.OccurResion = i.BaseRemark;
                        ObraLioIntegralRul.InsertObraLioIntegralEntity(ii);
                    }
                }
                Response.Write("<script>alert('操作完成');window.location=window.location;</script>");
            }
            catch
            {
                Response.Write("<script>alert('操作错误.请检查数据是否正确')</script>");
            }
        }

        /// <summary>
        /// Works like Button4_Click but uses the amount typed in TextBox6 and the reason in
        /// TextBox4, logging IntegralType as 0. A non-numeric amount throws into the catch.
        /// </summary>
        private void Button6_Click(object sender, System.EventArgs e)
        {
            try
            {
                IntegralType i = IntegralTypeFac.GetIntegralType(int.Parse(DropDownList1.SelectedItem.Value));
                User_Mst um;
                ObraLioIntegral ii;
                foreach (DataGridItem dgi in DataGrid1.Items)
                {
                    if (((CheckBox)dgi.Cells[0].FindControl("chkSel")).Checked == true)
                    {
                        um = User_MstFac.GetUser_Mst(int.Parse(dgi.Cells[1].Text));
                        um.Point = um.Point + int.Parse(TextBox6.Text);
                        User_MstRul.UpdateUser_MstEntity(um);
                        ii = new ObraLioIntegral();
                        ii.Integral = int.Parse(TextBox6.Text);
                        ii.IntegralType = 0;
                        ii.MemberID = int.Parse(dgi.Cells[1].Text);
                        ii.OccurDate = DateTime.Now;
                        ii.OccurResion = TextBox4.Text;
                        ObraLioIntegralRul.InsertObraLioIntegralEntity(ii);
                    }
                }
                Response.Write("<script>alert('操作完成');window.location=window.location;</script>");
            }
            catch
            {
                Response.Write("<script>alert('操作错误.请检查数据是否正确')</script>");
            }
        }

        /// <summary>
        /// Gives the full user type list, the same source that fills TypeList.
        /// </summary>
        protected DataTable gettypes()
        {
            return User_TypeFac.GetUser_TypeList();
        }

        #region 上下行内容修改
        /// <summary>
        /// Setting EditItemIndex and rebinding renders that row with its edit template.
        /// </summary>
        private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            DataGrid1.EditItemIndex = e.Item.ItemIndex;
            binddata();
        }
        private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // -1 leaves no row in edit mode.
            DataGrid1.EditItemIndex = -1;
            binddata();
        }
        private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The member is looked up by the text in the row's third cell, and the new type comes
            // from the drpUserTypes list in the fourth cell.
            User_Mst um = User_MstFac.GetUser_Mst(e.Item.Cells[2].Text);
            um.Type_ID = ((DropDownList)e.Item.Cells[3].FindControl("drpUserTypes")).SelectedValue;
            // Edit mode is cleared only when the update succeeds; otherwise the row stays open for
            // editing.
            if (User_MstRul.UpdateUser_MstEntity(um))
            {
                DataGrid1.EditItemIndex = -1;
                binddata();
            }
        }
        #endregion

    }
}
