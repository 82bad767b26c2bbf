/*
 * Business entities and search-key holders. SystemConfig fills MetaDataTable once from
 * up_SystemConfigByAll when it is constructed. It then splits AllowFiletype on '|' into a
 * one-column table, and IsAllowType scans that table case-insensitively. User_Mst runs two
 * data-logic queries, using its own RowID, Title_Type and Point as parameters. The three
 * search-key classes carry filter and paging values. Their fields start at fixed defaults such as
 * -10, an empty string, 1900-1-1 or 255, with page 1 and page size 10.
 */
using System;
using System.Data;

namespace ObraLio.BusEntity
{
	/// <summary>
	/// 系统配置
	/// </summary>
	public class SystemConfig : ObraLio.DataEntity.SystemConfig
	{
		public SystemConfig()
		{
			// Every new SystemConfig runs this query once and keeps the resulting table in
			// MetaDataTable.
			ObraLio.DataLogic.up_SystemConfigByAll up_SystemConfigByAll1 = new ObraLio.DataLogic.up_SystemConfigByAll();

			this.MetaDataTable = up_SystemConfigByAll1.ExecDataTable();
		
		}
		
		/// <summary>
		/// 得到可用文件类型列表
		/// </summary>
		/// <returns></returns>
		public DataTable getAllowFiletypes()
		{
			// Splits on '|' with no trimming, so "jpg|gif" gives two rows and "jpg||gif" gives an
			// empty middle row; a null AllowFiletype throws here.
			string[] strArr = this.AllowFiletype.Split('|');
			DataTable dt = new DataTable();
			// One column named key; each split entry becomes one row, in the original order.
			dt.Columns.Add("key");
			//遍历字符串数组
			foreach (string s in strArr)
			{
				object[] objRow = new object[1]{ s };
				dt.Rows.Add(objRow);
			}
			return dt;

		}
		
		/// <summary>
		/// 是否允许该类型的文件上传
		/// </summary>
		/// <param name="typename"></param>
		/// <returns></returns>
		public bool IsAllowType(string typename)
		{
			// The list is rebuilt from AllowFiletype on every call rather than cached.
			DataTable dt = getAllowFiletypes();
			foreach (DataRow dr in dt.Rows)
			{
				// Whole-string match after lowercasing both sides, so "JPG" matches "jpg" but
				// ".jpg" does not; a null typename throws NullReferenceException.
				if(typename.ToLower()==dr[0].ToString().ToLower())
					return true;
			}
			// Also the result when the split list has no matching entry.
			return false;
				
		}
	}
	
	/// <summary>
	/// User search filters plus paging. The numeric filters default to -10, the dates to 1900-1-1,
	/// the audit flag to 255 and DelFlag to 0, giving page 1 of 10 rows.
	/// </summary>
	public class UsUserSearchKey
	{
		private string m_Username = "";
		private int m_Type_ID = -10;
		private int m_LoginTimes = -10;
		/// <summary>
		/// All four date fields are parsed from the same text at construction, so each starts at
		/// 1900-01-01.
		/// </summary>
		private DateTime m_LoginLastTimeBegin = DateTime.Parse("1900-1-1");
		private DateTime m_LoginLastTimeEnd = DateTime.Parse("1900-1-1");
		private DateTime m_RegTimeBegin = DateTime.Parse("1900-1-1");
		private DateTime m_RegTimeEnd = DateTime.Parse("1900-1-1");
		private int m_IsAudit_Flag = 255;
		private int m_DelFlag = 0;
		private int m_pageIndex = 1;
		private int m_pageSize = 10;


		public UsUserSearchKey()
		{
		}
		public string UserName
		{
			get{return m_Username;}
			set{m_Username=value;}
		}
		public int TypeID
		{
			get{return m_Type_ID;}
			set{m_Type_ID=value;}
		}
		public int LoginTimes
		{
			get{return m_LoginTimes;}
			set{m_LoginTimes=value;}
		}
		public DateTime LoginLastTimeBegin
		{
			get{return m_LoginLastTimeBegin;}
			set{m_LoginLastTimeBegin=value;}
		}
		public DateTime LoginLastTimeEnd
		{
			get{return m_LoginLastTimeEnd;}
			set{m_LoginLastTimeEnd=value;}
		}
		public DateTime RegTimeBegin
		{
			get{return m_RegTimeBegin;}
			set{m_RegTimeBegin=value;}
		}
		public DateTime RegTimeEnd
		{
			get{return m_RegTimeEnd;}
			set{m_RegTimeEnd=value;}
		}
		public int IsAuditFlag
		{
			get{return m_IsAudit_Flag;}
			set{m_IsAudit_Flag=value;}
		}
		public int DelFlag
		{
			get{return m_DelFlag;}
			set{m_DelFlag=value;}
		}
		public int PageIndex
		{
			get{return m_pageIndex;}
			set{m_pageIndex=value;}
		}
		public int PageSize
		{
			get{return m_pageSize;}
			set{m_pageSize=value;}
		}
	}
	/// <summary>
	/// Marked Serializable so formatters can serialize it. Unlike the other two search keys, it
	/// also carries SortColumns, which defaults to rowid.
	/// </summary>
	[Serializable]
	public class ObraLioContentSearchkey
	{
		private string m_Use_Username = "";
		/// <summary>
		/// This UserName is an int starting at -10, separate from the string Use_Username above.
		/// </summary>
		private int m_UserName =-10;
		private DateTime m_AskTimeBegin = DateTime.Parse("1900-1-1");
		private DateTime m_AskTimeEnd = DateTime.Parse("1900-1-1");
		private string m_AskTitle = "";
		private string m_AskContent = "";
		private string m_AskState = "";
		private DateTime m_LastUpdateBegin = DateTime.Parse("1900-1-1");
		private DateTime m_LastUpdateEnd = DateTime.Parse("1900-1-1");
		/// <summary>
		/// DelFlag, IsTitle and IsSiteTitle are bytes that all start at 255.
		/// </summary>
		private byte m_DelFlag = Convert.ToByte(255);
		private DateTime m_DelTimeBegin = DateTime.Parse("1900-1-1");
		private DateTime m_DelTimeEnd = DateTime.Parse("1900-1-1");
		private int m_AskIntegral = -10;
		private int m_ViewCount = -10;
		private string m_AskClass = "";
		private byte m_IsTitle = Convert.ToByte(255);
		private byte m_IsSiteTitle = Convert.ToByte(255);
		private int m_Pagesize=10;
		private int m_Pageindex=1;
		private string m_SortColumns = "rowid";

		public ObraLioContentSearchkey()
		{
		}
		public string SortColumns
		{
			get { return m_SortColumns; }
			set { m_SortColumns = value; }
		}
		public int PageSize
		{
			get { return m_Pagesize; }
			set { m_Pagesize = value; }
		}
		public int Pageindex
		{
			get { return m_Pageindex; }
			set { m_Pageindex = value; }
		}
		public string Use_Username
		{
			get{return m_Use_Username;}
			set{m_Use_Username=value;}
		}
		public int UserName
		{
			get{return m_UserName;}
			set{m_UserName=value;}
		}
		public DateTime AskTimeBegin
		{
			get{return m_AskTimeBegin;}
			set{m_AskTimeBegin=value;}
		}
		public DateTime AskTimeEnd
		{
			get{return m_AskTimeEnd;}
			set{m_AskTimeEnd=value;}
		}
		public string AskTitle
		{
			get{return m_AskTitle;}
			set{m_AskTitle=value;}
		}
		public string AskContent
		{
			get{return m_AskContent;}
			set{m_AskContent=value;}
		}
		public string AskState
		{
			get{return m_AskState;}
			set{m_AskState=value;}
		}
		public DateTime LastUpdateBegin
		{
			get{return m_LastUpdateBegin;}
			set{m_LastUpdateBegin=value;}
		}
		public DateTime LastUpdateEnd
		{
			get{return m_LastUpdateEnd;}
			set{m_LastUpdateEnd=value;}
		}
		public byte DelFlag
		{
			get{return m_DelFlag;}
			set{m_DelFlag=value;}
		}
		public DateTime DelTimeBegin
		{
			get{return m_DelTimeBegin;}
			set{m_DelTimeBegin=value;}
		}
		public DateTime DelTimeEnd
		{
			get{return m_DelTimeEnd;}
			set{m_DelTimeEnd=value;}
		}
		public int AskIntegral
		{
			get{return m_AskIntegral;}
			set{m_AskIntegral=value;}
		}
		public int ViewCount
		{
			get{return m_ViewCount;}
			set{m_ViewCount=value;}
		}
		public string AskClass
		{
			get{return m_AskClass;}
			set{m_AskClass=value;}
		}
		public byte IsTitle
		{
			get{return m_IsTitle;}
			set{m_IsTitle=value;}
		}
		public byte IsSiteTitle
		{
			get{return m_IsSiteTitle;}
			set{m_IsSiteTitle=value;}
		}
		
	}
	public class ObraLioReplaySearchkey
	{
		private int m_rowID = -10;
		private int m_obraLioID = -10;
		private string m_answerUser = "";
		private string m_answerTitle = "";
		/// <summary>
		/// DelFlag starts at 0 here, unlike the 255 used in ObraLioContentSearchkey.
		/// </summary>
		private byte m_delFlag = 0;
		private int m_pageIndex = 1;
		private int m_pageSize = 10;
		private string m_obraLioClass = "";
		private DateTime m_askTimeBegin = DateTime.Parse("1900-1-1");
		private DateTime m_askTimeEnd = DateTime.Parse("1900-1-1");

		public ObraLioReplaySearchkey()
		{
		}
		public string ObraLioClass
		{
			get{return m_obraLioClass;}
			set{m_obraLioClass=value;}
		}
		public int RowID
		{
			get{return m_rowID;}
			set{m_rowID=value;}
		}
		public DateTime askTimeBegin
		{
			get{return m_askTimeBegin;}
			set{m_askTimeBegin=value;}
		}
		public DateTime askTimeEnd
		{
			get{return m_askTimeEnd;}
			set{m_askTimeEnd=value;}
		}
		public int ObraLioID
		{
			get{return m_obraLioID;}
			set{m_obraLioID=value;}
		}
		public string AnswerUser
		{
			get{return m_answerUser;}
			set{m_answerUser=value;}
		}
		public string AnswerTitle
		{
			get{return m_answerTitle;}
			set{m_answerTitle=value;}
		}
		public byte DelFlag
		{
			get{return m_delFlag;}
			set{m_delFlag=value;}
		}
		public int PageIndex
		{
			get{return m_pageIndex;}
			set{m_pageIndex=value;}
		}
		public int PageSize
		{
			get{return m_pageSize;}
			set{m_pageSize=value;}
		}
	
	}
	
	public class User_Mst : ObraLio.DataEntity.User_Mst
	{
		public User_Mst()
		{
			
		}
		
		/// <summary>
		/// Returns the integral detail rows for this user by passing RowID as Userid to the
		/// data-logic query.
		/// </summary>
		public DataTable UsIntegral()
		{
			ObraLio.DataLogic.Up_usintegraldetail up_usrintegral = new ObraLio.DataLogic.Up_usintegraldetail();
			up_usrintegral.Userid = this.RowID;
			return up_usrintegral.ExecDataTable();
		}

		public string getUserTitleName()
		{
			// The title name is looked up from the title type and the current Point score.
			ObraLio.DataLogic.up_getUserType t = new ObraLio.DataLogic.up_getUserType();
			t.TypeID = this.Title_Type;
			t.Score = this.Point;
			// ExecScalar is called once for the null test and again for the value; a null result
			// returns the fixed text 超过区间 instead.
			if (t.ExecScalar() != null)
				return t.ExecScalar().ToString() ;
			else 
				return "超过区间";
		}
	}

	

}
