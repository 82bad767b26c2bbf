/*
 * Base page that picks a user control from the template folder by the requested page's name and
 * adds it during construction, then rewrites the rendered HTML before sending it.
 */
namespace ObraLio.ObraLioUI
{
  using System;
  using System.IO;
  using System.Text;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using ObraLio.BusRule;
  /// <summary>
  /// 默认页模板模块用来生成具体的页面控件
  /// </summary>
  public class TransUI : UIBase
  {
    private string ConPath="default";
    private string templatePath="template/";
    protected string tempControl="";
    //页面转向类
    public TransUI()
    {
      try
      {
        string url=System.Web.HttpContext.Current.Request.Url.PathAndQuery;
        // For /app/addAskMore.aspx?id=1 this keeps /app/addAskMore, up to the first dot, then
        // addAskMore after the last slash, giving template/ plus the in-use folder plus
        // /addAskMore.ascx.
        url=url.Substring(0,url.IndexOf("."));
        ConPath=url.Substring(url.LastIndexOf("/")+1);
				tempControl=templatePath+SystemTemplate.getInUsefloar()+"/"+ConPath+".ascx";
        Page.Controls.Add(Page.LoadControl(tempControl));
      }
      catch(Exception e)
      {
        throw e;
      }
    }

    protected override void Render(HtmlTextWriter writer)
    {
      // Rendering goes into a buffer first so every ':Form1' can be rewritten to 'Form1' before
      // output.
      StringBuilder HtmlCode = new StringBuilder();
      StringWriter StringWriter = new StringWriter(HtmlCode);
      HtmlTextWriter render=new HtmlTextWriter(StringWriter);
      base.Render(render);
      HtmlCode.Replace(":Form1","Form1");
      writer.Write(HtmlCode.ToString());
      render.Close();
      StringWriter.Close();
    }
  }
}
