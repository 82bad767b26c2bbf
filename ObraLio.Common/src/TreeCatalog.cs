/*
 * Renders a category tree, stored as a flat DataTable, as HTML table rows for the admin category
 * pages. The caller sets DataSouse, the column-name properties and sMotherID, then calls ShowText
 * or ShowTextForCheck. Each of these resets the shared s_Catalog buffer and adds a header, then a
 * row for the root class fetched through AskClassFac. It then recurses depth-first through the
 * table's descendants, appending one row per node, with indentation from FindPath walking back up
 * the parent column. The check variant draws checkboxes, pre-ticked from a comma-separated ID
 * list. Build state lives in fields, so one instance builds one tree at a time.
 */
using System;
using System.Collections;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using System.Data;
using System.ComponentModel;

namespace ObraLio.Common
{
	/// <summary>
	/// Summary description for TreeCatalog.
	/// </summary>
	public class TreeCatalog 
    {
         #region 类属性
        /// <summary>
        /// Flat source table. Each row needs the ID, text and parent columns named by the
        /// properties, plus IsHot and IsGroom columns, which the builders read by fixed name.
        /// </summary>
        private DataTable tdt;
        private string  s_MotherFiledName;
        private string  s_NodeID;
        private string s_NodeText;
        /// <summary>
        /// Accumulating HTML output. The two Show methods reset it, and the recursive builders
        /// append to it and also return it.
        /// </summary>
        private string s_Catalog;
        /// <summary>
        /// Backing field for sMotherID, the ID whose subtree is drawn.
        /// </summary>
        private string s_MatherID;
        private ArrayList treeList;
        
        /// <summary>
        /// 数据源
        /// </summary>
        [Bindable(true)]
        [Category("数据")]
        [DefaultValue("")]
        [Description("需要提供一个表,字段包括:ID.NAME.MID")]
        public System.Data.DataTable DataSouse
        {
            get{return tdt;}
            set{tdt=value;}
        }

		/// <summary>
		/// 父节点字段名
		/// </summary>
        [Bindable(true)]
        [Category("数据")]
        [DefaultValue("")]
        [Description("父节点字段名")]
        public string sMotherFiledName
        {
            // Used both to find a node's children, by filtering this column for a parent ID, and
            // in FindPath to step from a node to its parent.
            get { return s_MotherFiledName; }
            set { s_MotherFiledName = value; }
        }

        /// <summary>
        /// ID字段名
        /// </summary>
        [Bindable(true)]
        [Category("数据")]
        [DefaultValue("")]
        [Description("ID字段名")]
        public string sNodeID
        {
            // FindPath filters on this key column. The builders put its value into links and
            // checkbox IDs, and createCatalogTree parses it as Int32 for the count columns.
            get { return s_NodeID; }
            set { s_NodeID = value; }
        }

        /// <summary>
        /// 节点名称字段
        /// </summary>
        [Bindable(true)]
        [Category("数据")]
        [DefaultValue("")]
        [Description("节点名称字段")]
        public string sNodeText
        {
            get { return s_NodeText; }
            set { s_NodeText = value; }
        }

        /// <summary>
        /// 父节点ID值
        /// </summary>
        [Bindable(true)]
        [Category("数据")]
        [DefaultValue("")]
        [Description("父节点ID值")]
        public string sMotherID
        {
            // Root ID, kept as a string. It must parse as Int32 for the AskClassFac lookup, and it
            // is compared as text against the parent column to find the first level of children.
            get { return s_MatherID; }
            set { s_MatherID = value; }
        }
        #endregion
        
        //====End of 类属性把值保存起来====


        public TreeCatalog()
		{
        }
        
		public string ShowText()
		{
            // Any exception, such as a missing column or a non-numeric ID, is caught, and the
            // method returns a fixed error text instead of partial HTML.
            try
            {
                s_Catalog = "<table width='100%'border='0' cellpadding='0' cellspacing='1' class='dg'>";
                s_Catalog += "<tr class='header'><td align='center'>选择</td><td align='center'>名称</td><td align='center'>热点</td><td align='center'>推荐</td><td align='center'>上升</td><td align='center'>下降</td><td align='center'>子类数</td><td align='center'>问题数</td><td align='center'>添加</td><td align='center'>删除</td></tr>";

                // The root class gets its own row only if the lookup finds it. If not, the table
                // holds the header followed by the root's descendants from DataSouse.
                AskClass clas = AskClassFac.GetAskClass(Int32.Parse(sMotherID));
                if (clas != null)
                {
                    // The root row has the same ten columns as the header: a modify link, the name
                    // with a folder icon, hot and recommended marks, rank up and down links,
                    // subclass and question counts from AskClassRulEntity, an add link, and a
                    // delete link guarded by a confirm dialog.
                    s_Catalog = s_Catalog + "<tr onmouseover=\"this.className='bright';\" onmouseout=\"this.className='';\"><td width='45'align='center'><a  class='None' href='ModifyClass.aspx?ID=" + clas.RowID + "'>修改</a></td><td><img src='../images/col.gif' align='absmiddle'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" + clas.ClassType + "</td><td align='center'>" + CheckboolChar(clas.IsHot) + "</td><td align='center'>" + CheckboolChar(clas.IsGroom) + "</td><td width='30'><a href='RankClass.aspx?RankID=" + clas.RowID + "&Action=up' >↑</a></td><td width='30'><a href='RankClass.aspx?RankID=" + clas.RowID + "&Action=down'>↓</a></td><td width='80'align='center'>" + AskClassRulEntity.getClassCounts(clas.RowID) + "</td><td align='center'width='80'>" + AskClassRulEntity.getAskCounts(clas.RowID) + "</td><td width='80' align='center'><a class='None' href='AddClass.aspx?ID=" + clas.RowID + "'>添加</a></td><td width='30'><a href='DelClass.aspx?ID=" + clas.RowID + "'onclick=\"return confirm('删除此项将删除此项内所有分类以及所有分类下的用户提问,确定删除?')\">删除</a></td>";
                    s_Catalog = s_Catalog + "</tr>";
                }
                // The return value is ignored because the recursion appends straight into
                // s_Catalog, which is closed with the table tag afterwards.
                createCatalogTree(sMotherID);
                s_Catalog = s_Catalog + "</table>";
                return s_Catalog;
            }
            catch
            {
                return "Tree 控件错误，可能是数据问题，请检测数据DataTable";
            }
		}

        /// <summary>
        /// Draws the same tree with a checkbox column and no management links. rowstring is a
        /// comma-separated list of IDs whose boxes start checked; for example, "3,7" ticks classes
        /// 3 and 7.
        /// </summary>
        public string ShowTextForCheck(string rowstring)
        {
            try
            {
                s_Catalog = "<table width='100%'border='0' cellpadding='0' cellspacing='1' class='dg'>";
                s_Catalog += "<tr class='header'><td align='center'>选择</td><td align='center'>名称</td><td align='center'>热点</td><td align='center'>推荐</td></tr>";

                AskClass clas = AskClassFac.GetAskClass(Int32.Parse(sMotherID));
                if (clas != null)
                {
                    // The checkbox id and name are "classcheck_" followed by the class ID, and its
                    // onclick passes that ID to the page script checkchild.
                    s_Catalog = s_Catalog + "<tr onmouseover=\"this.className='bright';\" onmouseout=\"this.className='';\"><td width='45' align='center'><input type=\"checkbox\" id=\"classcheck_" + clas.RowID.ToString() + "\" name=\"classcheck_" + clas.RowID.ToString() + "\" value=\"" + clas.RowID + "\"  onclick=\"checkchild('" + clas.RowID + "')\" " + (checkchecked(ref rowstring, clas.RowID.ToString()) ? "checked" : "") + " /></td><td><img src='../images/col.gif' align='absmiddle'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" + clas.ClassType + "</td><td align='center'>" + CheckboolChar(clas.IsHot) + "</td><td align='center'>" + CheckboolChar(clas.IsGroom) + "</td>";
                    s_Catalog = s_Catalog + "</tr>";
                }
                // rowstring is passed down by ref so that every level of the recursion checks
                // against the same list.
                createCatalogTreeForCheck(sMotherID, ref rowstring);
                s_Catalog = s_Catalog + "</table>";
                return s_Catalog;
            }
            catch
            {
                return "Tree 控件错误，可能是数据问题，请检测数据DataTable";
            }
        }

        #region 根据节点ID找到树木
        /// <summary>
        /// Scratch result for FindPath. The builders clear it before each use, and FindPath returns
        /// it unchanged when the start ID has no row, so this reset is what gives first-level nodes
        /// no indent.
        /// </summary>
        private string curPath="";
		private string FindPath(string NodeID)
		{
			string FilterString ;
			// The ID is quoted into a DataTable.Select expression, so with sNodeID set to ID,
			// looking up node 5 filters on ID='5'.
			FilterString=s_NodeID + "='"+NodeID+"'" ;
			DataRow[] row;
			row =DataSouse.Select(FilterString);
			// Each ancestor found adds one spacer image after its own parent's path. For a chain 5
			// → 2 → 0 where rows exist for 5 and 2 but not 0: FindPath("0") returns "",
			// FindPath("2") returns one spacer, and FindPath("5") returns two. The parent column
			// must not form a cycle, or this recursion never ends.
			if (row.Length > 0) 
				curPath = FindPath(row[0][s_MotherFiledName].ToString()) +  "<img src='../images/admin_tree_empty.gif'/>"  ; 
			return curPath ;
        }
        
        private bool checkchecked(ref string rowstring, string cvalue)
        {
            // Matches whole entries only, so "12" is not found in "112,3", and empty entries from
            // stray commas are ignored.
            string[] splitpath = rowstring.Split(',');
            foreach (string str in splitpath) 
                if (str != ""&& str==cvalue)return true;
            return false;
        }
        #endregion

        #region 生成树木
        /// <summary>
		/// 创建树木.
		/// </summary>
		public string createCatalogTree(string MotherID)
		{
			
			string FilterString ;
			// Selects the direct children of MotherID; with sMotherFiledName set to MID, a
			// MotherID of 4 gives the filter MID='4'.
			FilterString = sMotherFiledName + "='"+MotherID+"'";
            DataRow[] row;
            row = DataSouse.Select(FilterString);
            
			// Rows are taken in the order DataTable.Select returns them. Each node is written
			// before its own children, which gives a depth-first, pre-order listing.
			foreach(DataRow dr in row)
			{
				string NodeID= dr[sNodeID].ToString() ;
                string NodeText = dr[sNodeText].ToString();
                string NewFitlerString = sMotherFiledName + "='"+NodeID+"'";
                string isHot = dr["IsHot"].ToString();
                string isTuiJan = dr["IsGroom"].ToString();
				// Whether the node has children decides how it is drawn: an expandable folder with
				// col.gif that calls showchild on click, or a leaf with exp.gif. It also decides
				// whether to recurse.
				DataRow [] newrow = DataSouse.Select(NewFitlerString);

                // Each row carries its parent ID in a name attribute, which ties the rows of one
                // level to the node above them.
                s_Catalog = s_Catalog + "<tr onmouseover=\"this.className='bright';\" onmouseout=\"this.className='';\" name='" + MotherID + "'><td width='45' align='center'><a class='None' href='ModifyClass.aspx?ID=" + NodeID + "'>修改</a></td>";
                curPath = "";
                if (newrow.Length >= 1)
				{
                    // FindPath is called with the parent ID, so a node gets one spacer for each
                    // ancestor row present in the table, starting from its parent.
                    NodeText = FindPath(MotherID) + "<img src='../images/col.gif' align='absmiddle' onclick='showchild(\"" + NodeID + "\")'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" + NodeText;
					s_Catalog = s_Catalog +  "<td>" + NodeText +  @"</td><td align='center'>" + CheckboolChar(isHot) + "</td><td align='center'>" + CheckboolChar(isTuiJan) + "</td><td width='30'><a  href='RankClass.aspx?RankID=" + NodeID + "&Action=up'>↑</a></td><td width='30'><a href='RankClass.aspx?RankID=" + NodeID + "&Action=down'>↓</a></td><td width='80' align='center'>" + AskClassRulEntity.getClassCounts(Int32.Parse(NodeID)) + "</td><td align='center'width='80'>" + AskClassRulEntity.getAskCounts(Int32.Parse(NodeID)) + "</td><td width='80' align='center'><a class='None' href='AddClass.aspx?ID=" + NodeID + "'>添加</a></td><td width='30'align='center' ><a href='DelClass.aspx?ID=" + NodeID + "'onclick=\"return confirm('删除此项将删除此项内所有分类以及所有分类下的用户提问,确定删除?')\">删除</a></td>";
                    s_Catalog = s_Catalog + "</tr>";
					// Recursion starts only after this row is closed, so the children's rows
					// follow their parent directly. Depth is limited only by the height of the
					// tree.
					createCatalogTree(NodeID);
				}
				else
				{
					// Leaf nodes get the same columns, but with the exp.gif icon and no further
					// recursion.
					NodeText = FindPath(MotherID) +  "<img src='../images/exp.gif' align='absmiddle'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" +  NodeText ;
					s_Catalog = s_Catalog + "<td>" + NodeText + "</td><td align='center'>" + CheckboolChar(isHot) + "</td><td align='center'>" + CheckboolChar(isTuiJan) + "</td><td width='30'><a href='RankClass.aspx?RankID=" + NodeID + "&Action=up'>↑</a></td><td width='30'><a href='RankClass.aspx?RankID=" + NodeID + "&Action=down'>↓</a></td><td width='80' align='center'>" + AskClassRulEntity.getClassCounts(Int32.Parse(NodeID)) + "</td><td align='center'width='80'>" + AskClassRulEntity.getAskCounts(Int32.Parse(NodeID)) + "</td><td width='80' align='center''><a class='None'href='AddClass.aspx?ID=" + NodeID + "'>添加</a></td><td width='30' align='center'><a href='DelClass.aspx?ID=" + NodeID + "'onclick=\"return confirm('删除此项将删除此项内所有分类以及所有分类下的用户提问,确定删除?')\">删除</a></td></tr>";
				}
			}
			// Returns the whole buffer so far, not just this subtree, because s_Catalog is shared
			// across every level.
			return s_Catalog ;
		}

        /// <summary>
        /// The same traversal as createCatalogTree, with the checkbox column and the name, hot and
        /// recommended columns only. It does not call AskClassRulEntity and does not parse NodeID.
        /// </summary>
        public string createCatalogTreeForCheck(string MotherID,ref string rowstring)
        {
			
			string FilterString ;
			FilterString = sMotherFiledName + "='"+MotherID+"'";
			DataRow[] row;
			row = DataSouse.Select(FilterString);
			
			foreach(DataRow dr in row)
			{
				string NodeID= dr[sNodeID].ToString() ;
				string NodeText = dr[sNodeText].ToString();
                string NewFitlerString = sMotherFiledName + "='" + NodeID + "'";
                string isHot = dr["IsHot"].ToString();
                string isTuiJan = dr["IsGroom"].ToString();
				DataRow [] newrow = DataSouse.Select(NewFitlerString);

                // The box is pre-checked when NodeID appears as a whole entry in rowstring.
                s_Catalog = s_Catalog + "<tr onmouseover=\"this.className='bright';\" onmouseout=\"this.className='';\" name='" + MotherID + "'><td width='45' align='center'><input type=\"checkbox\" id=\"classcheck_" + NodeID + "\" name=\"classcheck_" + NodeID + "\" value=\"" + NodeID + "\" onclick=\"checkchild('" + NodeID + "')\" " + (checkchecked(ref rowstring, NodeID) ? "checked" : "") + "/></td>";
				curPath = "";
				if (newrow.Length >= 1)
				{
                    NodeText = FindPath(MotherID) + "<img src='../images/col.gif' align='absmiddle' onclick='showchild(\"" + NodeID + "\")'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" + NodeText;
					s_Catalog = s_Catalog +  "<td>" + NodeText +  @"</td><td align='center'>" + CheckboolChar(isHot) + "</td><td align='center'>" + CheckboolChar(isTuiJan) + "</td>";
					s_Catalog = s_Catalog + "</tr>";
					// Child rows are appended after this row is closed, in the same pre-order as
					// the management view.
					createCatalogTreeForCheck(NodeID,ref rowstring);
				}
				else
				{
					NodeText = FindPath(MotherID) +  "<img src='../images/exp.gif' align='absmiddle'/><img src='../images/admin_tree_folder.gif' align='absmiddle'/>" +  NodeText ;
					s_Catalog = s_Catalog + "<td>" + NodeText + "</td><td align='center'>" + CheckboolChar(isHot) + "</td><td align='center'>" + CheckboolChar(isTuiJan) + "</td></tr>";
				}
			}
			return s_Catalog ;
        }
        #endregion


        /// <summary>
        /// 类转换方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected string CheckboolChar(object obj)
        {
            // Only the text "0" gives a plain cross. Any other value, such as "1" or an empty
            // string, gives a red check mark. ToString is called on the argument, so a null
            // argument throws, and the surrounding Show method reports its error text.
            if (obj.ToString() == "0")
            {
                return "×";
            }
            else
            {
                return "<font color=red>√</font>";
            }
        }
		
	}
}
