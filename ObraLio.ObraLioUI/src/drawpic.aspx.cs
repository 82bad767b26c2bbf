/*
 * Renders the verification image: a 62 by 20 pixel bitmap showing Session["randomNumber"] in red
 * 13-point text, written to the response as a JPEG. NewAskContent checks typed codes against the
 * same session key.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Imaging;

namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// drawpic 的摘要说明。
	/// </summary>
	public class drawpic : System.Web.UI.Page
	{
	
	    private void Page_Load(object sender, System.EventArgs e)
		{
            ObraLio.Common.Chars.getRandomNumber();
            Bitmap VBitmap = new Bitmap(62, 20);
            Graphics VGraphics = Graphics.FromImage(VBitmap);
            // The fill covers 60 by 18 pixels from (1,1), which leaves a one-pixel edge around the
            // image unfilled.
            VGraphics.FillRectangle(new SolidBrush(Color.Wheat),
            new Rectangle(1, 1, 60, 18));
            VGraphics.DrawString(
                Session["randomNumber"].ToString(),
                new Font(
                    new FontFamily("黑体"), 13),
                new SolidBrush(Color.Red),
                new PointF(4, 0));
            VGraphics.Save();

            VBitmap.Save(Response.OutputStream, ImageFormat.Jpeg);
            VBitmap.Dispose();
            VGraphics.Dispose();
		}

		#region Web 窗体设计器生成的代码

		override protected void OnInit(EventArgs e)
		{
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
