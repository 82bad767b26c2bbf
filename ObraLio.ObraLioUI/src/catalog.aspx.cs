/*
 * Catalog page that hands the request to template/default/catalog.aspx. Its helpers serve
 * data-bound templates with up to ten child classes per class, a question count per class and a
 * list URL.
 */
namespace ObraLio.ObraLioUI
{
  using System;
  using System.Data;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using ObraLio.BusFacade;
  using ObraLio.BusRule;
  /// <summary>
  /// catalog, 的摘要说明。
  /// </summary>
  public class catalog : UIBase
  {
    protected System.Web.UI.WebControls.DataList DataList1;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    private void Page_Load(object sender, System.EventArgs e)
    {
      Server.Transfer(@"template/default/catalog.aspx",true);
		}

    protected DataTable getCarts(object id)
    {//只显示10个子类
      DataTable childs;
      childs=AskClassFac.GetAskClassbyParID(int.Parse(id.ToString()));
      // For a class with 13 children, rows 10 to 12 are marked deleted, leaving the first ten.
      if(childs.Rows.Count>10)
      {
        for(int i=10;i<childs.Rows.Count;i++)
          childs.Rows[i].Delete();
      }          
      return childs;
    }

    protected string getAskCount(object obj)
    {
      // The object is parsed as an int class ID, so a non-numeric value throws.
      return AskClassRulEntity.getAskCounts(int.Parse(obj.ToString())).ToString();
    }

		protected string buildURL(object obj)
		{
			return ObraLioUI.common.buildURL.buildAskViewListURL(obj);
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
      this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
  }
}
