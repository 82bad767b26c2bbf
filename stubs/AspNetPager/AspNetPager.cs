// Stand-in for the outside pager control Wuqi.Webdiyer.AspNetPager, which no registry serves
// here. Only the members the site calls: it renders the page links, posts back and raises
// PageChanged with the new page index.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public class PageChangedEventArgs : EventArgs
	{
		private int m_NewPageIndex;

		public PageChangedEventArgs(int newPageIndex)
		{
			m_NewPageIndex = newPageIndex;
		}

		public int NewPageIndex
		{
			get { return m_NewPageIndex; }
		}
	}

	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		/// <summary>Current page, from 1.</summary>
		public int CurrentPageIndex
		{
			get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int PageSize
		{
			get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
			set { ViewState["PageSize"] = value; }
		}

		public int RecordCount
		{
			get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
			set { ViewState["RecordCount"] = value; }
		}

		/// <summary>HTML shown before the page links.</summary>
		public string CustomInfoText
		{
			get { object o = ViewState["CustomInfoText"]; return o == null ? "" : (string)o; }
			set { ViewState["CustomInfoText"] = value; }
		}

		public int PageCount
		{
			get { return PageSize <= 0 ? 1 : Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(CustomInfoText);
			for (int i = 1; i <= PageCount; i++)
			{
				writer.Write(" ");
				if (i == CurrentPageIndex)
					writer.Write("<b>" + i + "</b>");
				else
					writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a>");
			}
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
		}
	}
}
