/*
 * Renders a collapsible tree of radio-button choices from a flat DataTable whose rows each give an
 * ID, display text and parent ID. RenderContents writes the client script first. createCatalogTree
 * then starts at the rows whose parent equals sMotherID and recurses into each node that has
 * children, appending nested tables to the shared s_Catalog string. Choosing a radio returns the
 * node's ID and text through window.returnValue and closes the window. With IsFullPath set,
 * FindPath walks the parent links upward to prefix each label with its ancestors.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;

namespace FireControl
{
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:TreeCatalog runat=server></{0}:TreeCatalog>")
	]
	public class TreeCatalog : System.Web.UI.WebControls.WebControl
	{
		/// <summary>
		/// Every lookup filters this table with DataTable.Select, comparing the columns named by
		/// sNodeID and sMotherFiledName with quoted string literals.
		/// </summary>
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("需要提供一个表,字段包括:ID.NAME.MID")
		]
		public DataTable DataSouse
		{
			get
			{
				return tdt;
			}
			set
			{
				tdt = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("父节点字段名")
		]
		public string sMotherFiledName
		{
			get
			{
				return s_MotherFiledName;
			}
			set
			{
				s_MotherFiledName = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("ID字段名")
		]
		public string sNodeID
		{
			get
			{
				return s_NodeID;
			}
			set
			{
				s_NodeID = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("节点名称字段")
		]
		public string sNodeText
		{
			get
			{
				return s_NodeText;
			}
			set
			{
				s_NodeText = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("节点收合图片地址")
		]
		public string sImageClose
		{
			get
			{
				return s_ImageClose;
			}
			set
			{
				s_ImageClose = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("节点打开图片地址")
		]
		public string sImageOpen
		{
			get
			{
				return s_ImageOpen;
			}
			set
			{
				s_ImageOpen = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("节点图片地址")
		]
		public string sImageNode
		{
			get
			{
				return s_ImageNode;
			}
			set
			{
				s_ImageNode = value;
			}
		}
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(""),
		Description("父节点ID值")
		]
		public string sMotherID
		{
			get
			{
				return s_MatherID;
			}
			set
			{
				s_MatherID = value;
			}
		}
		/// <summary>
		/// When true, nodes with children also get a radio button; leaf nodes always get one.
		/// </summary>
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(false),
		Description("是否允许选择父节点")
		]
		public bool IsParentCheck
		{
			get
			{
				return s_IsParentCheck;
			}
			set
			{
				s_IsParentCheck = value;
			}
		}
		/// <summary>
		/// Scratch path shared by FindPath and createCatalogTree; it is reset to empty before each
		/// FindPath call, since FindPath returns it unchanged when no row matches.
		/// </summary>
		string curPath = "";
		/// <summary>
		/// 是否返回完整路径
		/// </summary>
		[
		Bindable(true),
		Category("数据"),
		DefaultValue(false),
		Description("是否返回完整路径")
		]
		public bool IsFullPath
		{
			get
			{
				return s_IsFullPath;
			}
			set
			{
				s_IsFullPath = value;
			}
		}

		bool s_IsFullPath = false;

		protected override void RenderContents(HtmlTextWriter output)
		{
			StringBuilder sb=new StringBuilder();
			sb.Append("<script>");
			// Splits the checked radio's value at its first '@', so an ID must not contain '@'
			// while the text may.
			sb.Append("function askCloseWin(){\n");
			sb.Append("var radios=document.getElementsByName('radio');\n");
			sb.Append("for(i =0;i<radios.length;i++)\n");
			sb.Append("{if(radios[i].checked){\n");
			sb.Append("var arr = new Array();\n");
			sb.Append("var checkstr=radios[i].value;\n");
			sb.Append("arr[\"id\"]=checkstr.substring(0,checkstr.indexOf('@'));\n");
			sb.Append("arr[\"value\"]=checkstr.substring(checkstr.indexOf('@')+1);\n");
			sb.Append("window.returnValue=arr;\n");
			sb.Append("window.close();\n");
			sb.Append("}\n}\n}\n");
			sb.Append("function hideChildCatalog(CtrlID)\n");
			sb.Append("{\nvar CatalogPicID = CtrlID+'Pic';\n");
			sb.Append("if(document.getElementById(CtrlID)!=null)\n");
			sb.Append("{if(document.all[CtrlID].style.display =='none')\n");
			sb.Append("{document.all[CatalogPicID].src = '"+this.sImageOpen+"';\n");
			sb.Append("document.all[CtrlID].style.display = 'block';\n");
			sb.Append("}");
			sb.Append("else");
			sb.Append("{document.all[CatalogPicID].src = '"+this.sImageClose+"';\n");
			sb.Append("document.all[CtrlID].style.display = 'none';\n");
			sb.Append("\t}}}");
			// Works like hideChildCatalog, but opening a node also stores its ID in a cookie:
			// substring(7) strips the 'Catalog' prefix, so 'Catalog42' gives '42'.
			sb.Append("\tfunction expandChildCatalog(CtrlID)\n");
			sb.Append("\t{var CatalogPicID = CtrlID+'Pic';\n");
			sb.Append("\tvar the_cookies ='';\n");
			sb.Append("\tvar the_date;\n");
			sb.Append("\tvar the_cookie_date;\n");
			sb.Append("\tif(document.getElementById(CtrlID)!=null)\n");
			sb.Append("\t{if(document.all[CtrlID].style.display =='none')\n");
			sb.Append("{document.all[CatalogPicID].src = '"+this.sImageOpen+"';\n");
			sb.Append("document.all[CtrlID].style.display = 'block';\n");
			sb.Append("the_date = new Date('December 31, 2023');\n");
			sb.Append("the_cookie_date =the_date.toGMTString();\n");
			sb.Append("the_cookies = 'ElementNodeID =' + CtrlID.toString().substring(7)+';expires='+the_cookie_date;\t\t\t\t\tdocument.cookie = the_cookies;\n");
			sb.Append("}\nelse\n ");
			sb.Append("\t{ document.all[CatalogPicID].src = '"+this.sImageClose+"';\n");
			sb.Append("\tdocument.all[CtrlID].style.display = 'none';\n");
			sb.Append("\t}}}\t</script>\n");
			output.Write(sb.ToString());
			// Any failure, including an empty table where Rows[0] throws, is replaced by one
			// generic Exception.
			try
			{
				// createCatalogTree appends to s_Catalog and also returns it; the field's prior
				// value is read before the call, so while it is null the result is just the new
				// markup.
				s_Catalog+=this.createCatalogTree(sMotherID,tdt.Rows[0][s_NodeText].ToString());
				output.Write(s_Catalog);
			}
			catch
			{
				throw new Exception("Tree 控件错误，可能是数据问题，请检测数据DataTable");
			}
		}
		/// <summary>
		/// Doubles single quotes for use inside a quoted Select literal, so it's becomes it''s; a
		/// null result concatenates as an empty literal.
		/// </summary>
		private static string EscapeFilter(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	    /// <summary>
	    /// Finds the row with this ID, builds its parent's prefix first, then appends its own text
	    /// and '-&gt;'. With A (ID 1, parent 0) and B (ID 2, parent 1), FindPath("2") yields
	    /// "A-&gt;B-&gt;". Parent links must reach an ID that has no row, or the recursion never
	    /// ends.
	    /// </summary>
	    private string FindPath(string NodeID,string Nodetxt)
		{

			string selectstring=s_NodeID+"='"+EscapeFilter(NodeID)+"'";
			DataRow[] drs=DataSouse.Select(selectstring);
			if(drs.Length > 0)curPath=FindPath(drs[0][this.s_MotherFiledName].ToString(), drs[0][s_NodeText].ToString())+drs[0][s_NodeText].ToString()+"->";
			return curPath;
		}
		/// <summary>
		/// Emits one table per row whose parent column equals MotherID; a node with children gets a
		/// hidden row whose third cell holds the recursive output, so children nest inside the
		/// parent's markup.
		/// </summary>
		public string createCatalogTree(string MotherID,string Nodetxt)
		{
			string selectstring=this.sMotherFiledName+"="+"'"+EscapeFilter(MotherID)+"'";
			DataRow[] drs=this.DataSouse.Select(selectstring);
			foreach(DataRow dr in drs)
			{
				string NodeID=dr[this.sNodeID].ToString();
				string Nodetext=dr[this.sNodeText].ToString();
				if(s_IsFullPath)
				{
					curPath="";
					Nodetext=FindPath(MotherID,Nodetext)+Nodetext;
				}
				// The onclick argument is JavaScript-string-encoded and then HTML-encoded, since
				// it sits in a script string inside a double-quoted attribute; the radio value
				// 'id@text' is the form askCloseWin splits.
				string htmlID=HttpUtility.HtmlEncode(NodeID);
				string scriptID=HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(NodeID));
				string htmlValue=HttpUtility.HtmlEncode(NodeID+"@"+Nodetext);
				string htmlText=HttpUtility.HtmlEncode(Nodetext);
				s_Catalog+="<table width='100%' cellspacing='1' cellpadding='0' style='font-size:9pt'><tr>";
				string strSelect2=this.sMotherFiledName+"="+"'"+EscapeFilter(NodeID)+"'";
				DataRow[] drs2=this.DataSouse.Select(strSelect2);
				if(drs2.Length >=1)
				{
					// The ids 'Catalog'+ID and 'Catalog'+ID+'Pic' match what expandChildCatalog
					// derives from its argument.
					this.s_Catalog+="<td width ='13' onclick=\"expandChildCatalog('Catalog"+scriptID+"')\"><img id=\"Catalog"+htmlID+"Pic\" src = '"+this.sImageClose+"'></td>";
					this.s_Catalog+="<td Width = '10px'>";
					if (this.IsParentCheck)
					{
						this.s_Catalog+="<input type='radio' name='radio' value='"+htmlValue+"' onClick = 'Javascript:askCloseWin();'>"; 
					}
					this.s_Catalog+="</td>";
					this.s_Catalog+="<td Width = '*'>"+htmlText+"</a></td>";
					this.s_Catalog+="</tr>";
					this.s_Catalog+="<tr id=\"Catalog"+htmlID+"\" style='display:none'>";
					this.s_Catalog+="<td></td>";
					this.s_Catalog+="<td></td>";
					this.s_Catalog+="<td>";
					// The return value is not needed here, because the children are already
					// appended to s_Catalog.
					this.createCatalogTree(NodeID,Nodetext);
				}
				else
				{
					this.s_Catalog+="<td width ='13'><img id=\"Catalog"+htmlID+"Pic\" src = '"+this.sImageNode+"'></td>";
					this.s_Catalog+="<td Width = '10px'><input type='radio' name='radio' value='"+htmlValue+"' onClick = \"Javascript:askCloseWin();\"></td>"; 
					this.s_Catalog+="<td Width = '*'>"+htmlText+"</a>"; 
				}
				// Closes the children cell of a parent node or the text cell of a leaf, then the
				// node's table.
				this.s_Catalog+="</td></tr></table>";
			}
			return s_Catalog;
		}
		
		private DataTable tdt;
		private string s_MotherFiledName ;
		private string s_NodeID ;
		private string s_NodeText;
		private string s_Catalog;
		private string s_ImageClose ;
		private string s_ImageOpen;
		private string s_ImageNode;
		private string s_MatherID;
		private bool s_IsParentCheck ;
				
	}

}
