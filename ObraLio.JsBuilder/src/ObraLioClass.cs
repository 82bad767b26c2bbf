/*
 * Builds HTML fragments that list question categories or question titles, and wraps each one as a
 * JavaScript statement: either a document.write call or an assignment to c. Category rows come
 * from AskClassFac.GetAskClassbyParID and are filtered in memory with DataTable.Select on the
 * IsHot and IsGroom flags. Question rows come from ObraLioContentFac.GetObraLioContentList, using
 * a search key set to the first page. Every link is rooted at siteurl, and every displayed text
 * passes through HtmlText before it goes into the markup.
 */
using System;
using System.Text;
using ObraLio.BusFacade;
using System.Data;
using ObraLio.BusRule;
using ObraLio.BusEntity;
using ObraLio.DataEntity;
namespace ObraLio.JsBuilder
{
    public class ObraLioClass
    {
       /// <summary>
       /// Static initializer, so the configured URL is read once per application domain and later
       /// configuration changes are not picked up.
       /// </summary>
       static string siteurl = SystemConfigFac.GetSystemConfig().WebURL;

        /// <summary>
        /// Replaces each HTML-special character with an entity, and a null value gives an empty
        /// string. Backslash, CR and LF also become numeric entities, so the text carries no raw
        /// line breaks or backslashes into the JavaScript string literal built later. Example:
        /// a&lt;b's becomes a&amp;lt;b&amp;#39;s.
        /// </summary>
        private static string HtmlText(object value)
        {
            if (value == null)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in value.ToString())
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&#39;"); break;
                    case '\\': sb.Append("&#92;"); break;
                    case '\r': sb.Append("&#13;"); break;
                    case '\n': sb.Append("&#10;"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
        /// <param name="ParCount">大类显示条数</param>
        /// <param name="ChildrenCount">每个大类下小类显示个数</param>
        /// <param name="ColomCount">每行小类显示个数</param>
        public static string BuildClassjs(bool js, int parid, bool isHot, bool isIntro, int ParCount, int ChildrenCount,int ColomCount)
        {
            // ColomCount is the divisor in j % ColomCount below, so zero would throw; zero or
            // negative values produce nothing.
            if (ColomCount <= 0)
                return "";
            StringBuilder sb = new StringBuilder();
            DataTable dt = AskClassFac.GetAskClassbyParID(parid);
				DataRow[] drs = null;
				// isHot alone gives IsHot='1', isIntro alone gives IsGroom='1', and both give both
				// flags. In that last case the first Select result is overwritten. With neither
				// flag, the empty filter returns all rows.
				if (isHot)
				{
					drs = dt.Select("IsHot='1'");
                    if (isIntro)
                        drs = dt.Select("IsHot='1' and IsGroom='1'");
				}
				else if (isIntro)
                        drs = dt.Select("IsGroom='1'");
					else
						drs = dt.Select("");
				if (drs.Length > 0)
				{
                    sb.Append("<TABLE><TR>");
                    // A ParCount of 0 means all rows, and larger values are clamped. For example,
                    // 3 matching rows with ParCount 5 gives 3.
                    if (ParCount == 0)
						ParCount = drs.Length;
					else if (ParCount > drs.Length)
						ParCount = drs.Length;
                    for (int i = 0; i < ParCount; i++)
                    {
                        // Each top category writes a bold link to list{RowID}.aspx in its own row.
                        // Its children then follow in a nested table in the next row.
                        sb.Append(string.Format("<TD><B><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></B></TD></TR><TR>", HtmlText(drs[i]["ClassType"]),drs[i]["RowID"]));
                        // The child query uses the parent's RowID, which must parse as an int.
                        DataTable dt2 = AskClassFac.GetAskClassbyParID(int.Parse(drs[i]["RowID"].ToString()));
                        DataRow[] drs2;
                        if (isHot)
                        {
                             drs2 = dt2.Select("IsHot='1'");
                             if (isIntro)
                                 drs2 = dt2.Select("IsHot='1' and IsGroom='1'");
                        }
					else if (isIntro)
                        drs2 = dt2.Select("IsGroom='1'");
					else
						 drs2 = dt2.Select("");
						// Applies the same clamp to children, where 0 means all of them.
						int showCount = ChildrenCount;
						if (showCount == 0)
							showCount = drs2.Length;
						else if (showCount > drs2.Length)
							showCount = drs2.Length;
						
						sb.Append("<TD><TABLE WIDTH=100%>");
                        for (int j = 0; j < showCount; j++)
                        {
                            // For j = 0, the code opens the first row. Each later j that is a
                            // multiple of ColomCount closes the previous row and opens a new one,
                            // and any other j just adds a cell. With ColomCount 3 and 7 children,
                            // the rows hold indexes 0-2, 3-5 and 6.
                            if (j % ColomCount != 0)
                                sb.Append(string.Format("<TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs2[j]["ClassType"]), drs2[j]["RowID"]));
                            else if (j != 0)
                                sb.Append(string.Format("</TR><TR><TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs2[j]["ClassType"]), drs2[j]["RowID"]));
                            else
                                sb.Append(string.Format("<TR><TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs2[j]["ClassType"]), drs2[j]["RowID"]));
                        }
                        // Closes the last child row, the nested table, its cell and the
                        // surrounding row.
                        sb.Append("</TR></TABLE></TD></TR>");
                    }
                    sb.Append("</TR></TABLE>");
                    // When js is true the result is a document.write call; otherwise it is an
                    // assignment to c. Single quotes and then double quotes are backslash-escaped
                    // so the markup fits inside a single-quoted literal. Backslashes from
                    // displayed text were already encoded by HtmlText.
                    if (js)
                        return "document.write('" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "');";
                    else
                        return @"c='" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "';";
                }
                else
                    return "";
        }

        /// <summary>
        /// Lists only the children of parid in one grid, with no category headings. Unlike
        /// BuildClassjs, it returns the table wrapper even when no rows match.
        /// </summary>
        public static string BuildSingleClassjs(bool js, int parid, bool isHot, bool isIntro,  int ChildrenCount, int ColomCount)
        {
            if (ColomCount <= 0)
                return "";
            StringBuilder sb = new StringBuilder();
            DataTable dt = AskClassFac.GetAskClassbyParID(parid);
            DataRow[] drs = null;
            sb.Append("<TABLE><TR>");
            if (isHot)
            {
                drs = dt.Select("IsHot='1'");
                if (isIntro)
                    drs = dt.Select("IsHot='1' and IsGroom='1'");
            }
            else if (isIntro)
                drs = dt.Select("IsGroom='1'");
            else
                drs = dt.Select("");
            // Here ChildrenCount is the number of cells shown, where 0 means all and larger values
            // are clamped to the match count.
            if (ChildrenCount == 0)
                ChildrenCount = drs.Length;
            else if (ChildrenCount > drs.Length)
                ChildrenCount = drs.Length;

            sb.Append("<TD><TABLE WIDTH=100%>");
            for (int j = 0; j < ChildrenCount; j++)
            {
                if (j % ColomCount != 0)
                    sb.Append(string.Format("<TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs[j]["ClassType"]), drs[j]["RowID"]));
                else if (j != 0)
                    sb.Append(string.Format("</TR><TR><TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs[j]["ClassType"]), drs[j]["RowID"]));
                else
                    sb.Append(string.Format("<TR><TD><a href='" + siteurl + "/list{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(drs[j]["ClassType"]), drs[j]["RowID"]));
            }
            sb.Append("</TR></TABLE></TD></TR></TABLE>");
            if (js)
                return "document.write('" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "');";
            else
                return @"c='" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "';";
        }

        /// <summary>
        /// Lists up to count question titles in the class given by classid, which must parse as an
        /// int. The type value picks the AskState set: "new" gives 0,2,3, "over" gives 3, and
        /// "default" gives 0,2. Any other type skips the query, so dt stays an empty table and the
        /// output is an empty table wrapper.
        /// </summary>
        public static string getAskConentList(bool js, string classid, string type, int count,bool isSitetitle,bool istitle)
        {
            DataTable dt = new DataTable();
             long rowCount = 0;
            ObraLioContentSearchkey key = new ObraLioContentSearchkey();
            // The class filter is whatever GetClassCounts returns for this id, not the raw id.
            key.AskClass = AskClassRulEntity.GetClassCounts(int.Parse(classid));
            key.Pageindex = 1;
            key.PageSize = count;
            // The title flags are set to 1 only when requested; otherwise the key keeps its own
            // defaults.
            if (isSitetitle)
                key.IsSiteTitle = 1;
            if (istitle)
                key.IsTitle = 1;
            switch (type)
            {
                case "new":
                    key.AskState = "0,2,3";
                    dt = ObraLioContentFac.GetObraLioContentList(key, out rowCount);
      
                    break;
                case "over":
                    key.AskState = "3";
                    dt = ObraLioContentFac.GetObraLioContentList(key, out rowCount);
                    break;
                case "default":
                    key.AskState = "0,2";
                    dt = ObraLioContentFac.GetObraLioContentList(key, out rowCount);
                    break;
                default:
                    break;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<TABLE WIDTH=100%>");
            // Each question gets one row linking to view{RowID}.aspx, with its title encoded.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<TR>");
                sb.Append(string.Format("<TD><a href='" + siteurl + "/view{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(dt.Rows[i]["AskTitle"]), dt.Rows[i]["RowID"]));
                sb.Append("</TR>");
            }
            sb.Append("</TABLE>");
            if (js)
                return "document.write('" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "');";
            else
                return @"c='" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "';";
        }

        /// <summary>
        /// Lists the first count questions asked by username, across states 0, 2 and 3.
        /// </summary>
        public static string getAskConentList(bool js,  string username, int count)
        {
            DataTable dt = new DataTable();
            long rowCount = 0;
            ObraLioContentSearchkey key = new ObraLioContentSearchkey();
            key.Pageindex = 1;
            key.PageSize = count;
            key.Use_Username = username;
            key.AskState = "0,2,3";
            dt = ObraLioContentFac.GetObraLioContentList(key, out rowCount);
           
            StringBuilder sb = new StringBuilder();
            sb.Append("<TABLE WIDTH=100%>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<TR>");
                sb.Append(string.Format("<TD><a href='" + siteurl + "/view{1}.aspx' target=_blank>{0}</a></TD>", HtmlText(dt.Rows[i]["AskTitle"]), dt.Rows[i]["RowID"]));
                sb.Append("</TR>");
            }
            sb.Append("</TABLE>");
            // Unlike the class-based overload, an empty result yields an empty string literal
            // instead of an empty table.
            if (js)
                if (dt.Rows.Count > 0)
                    return "document.write('" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "');";
                else
                    return "document.write('');";
            else
                if (dt.Rows.Count > 0)
                    return @"c='" + sb.Replace("'", "\\'").Replace("\"", "\\\"").ToString() + "';";
                else
                    return "c='';";
        }
    }
}
