/*
 * Holds the same question record as ObraLioContent as a separate type, with seventeen properties
 * of matching name and type. A field-by-field copy between them must cover all seventeen. Any
 * property left out keeps its default in the target: 0 for numbers and bytes, null for strings,
 * DateTime.MinValue for dates.
 */
using System;

namespace ObraLio.DataEntity
{
    /// <summary>
    /// Same fields and types as ObraLioContent. Neither class derives from the other, so values are
    /// copied field by field.
    /// </summary>
    public class ObraLioContentUC: BaseEntity
	{
		/// <summary>
		/// RowID here is int, unlike the decimal RowID of ObraLioAnswerUC, so copying it into an
		/// int property needs no cast.
		/// </summary>
		private int m_RowID;
		private string m_Use_Username;
		/// <summary>
		/// UserName is an int. The string value is held in Use_Username.
		/// </summary>
		private int m_UserName;
		private DateTime m_AskTime;
		private string m_AskTitle;
		private string m_AskContent;
		private int m_AskState;
		private DateTime m_LastUpdate;
		/// <summary>
		/// DelFlag and DelTime are set separately. Assigning one leaves the other at whatever it
		/// held, DateTime.MinValue for an unset DelTime.
		/// </summary>
		private Byte m_DelFlag;
		private DateTime m_DelTime;
		private int m_AskIntegral;
		private int m_ViewCount;
		/// <summary>
		/// In expressions inside this class, AskClass names this int property rather than the
		/// AskClass type. Code added here that needs the type must qualify it as
		/// ObraLio.DataEntity.AskClass.
		/// </summary>
		private int m_AskClass;
		/// <summary>
		/// IsTitle and IsSiteTitle are bytes accepting 0 to 255, not bools.
		/// </summary>
		private Byte m_IsTitle;
		private Byte m_IsSiteTitle;
		private string m_Mood;
		private string m_Comment;
		public ObraLioContentUC()
		{
			InitMetaData();
		}

		public	int RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	string Use_Username
		{ 
			get{ return m_Use_Username;} 
			set{ m_Use_Username = value;} 
		}
		public	int UserName
		{ 
			get{ return m_UserName;} 
			set{ m_UserName = value;} 
		}
		public	DateTime AskTime
		{ 
			get{ return m_AskTime;} 
			set{ m_AskTime = value;} 
		}
		public	string AskTitle
		{ 
			get{ return m_AskTitle;} 
			set{ m_AskTitle = value;} 
		}
		public	string AskContent
		{ 
			get{ return m_AskContent;} 
			set{ m_AskContent = value;} 
		}
		public	int AskState
		{ 
			get{ return m_AskState;} 
			set{ m_AskState = value;} 
		}
		public	DateTime LastUpdate
		{ 
			get{ return m_LastUpdate;} 
			set{ m_LastUpdate = value;} 
		}
		public	Byte DelFlag
		{ 
			get{ return m_DelFlag;} 
			set{ m_DelFlag = value;} 
		}
		public	DateTime DelTime
		{ 
			get{ return m_DelTime;} 
			set{ m_DelTime = value;} 
		}
		public	int AskIntegral
		{ 
			get{ return m_AskIntegral;} 
			set{ m_AskIntegral = value;} 
		}
		public	int ViewCount
		{ 
			get{ return m_ViewCount;} 
			set{ m_ViewCount = value;} 
		}
		public	int AskClass
		{ 
			get{ return m_AskClass;} 
			set{ m_AskClass = value;} 
		}
		public	Byte IsTitle
		{ 
			get{ return m_IsTitle;} 
			set{ m_IsTitle = value;} 
		}
		public	Byte IsSiteTitle
		{ 
			get{ return m_IsSiteTitle;} 
			set{ m_IsSiteTitle = value;} 
		}
		public	string Mood
		{ 
			get{ return m_Mood;} 
			set{ m_Mood = value;} 
		}
		public	string Comment
		{ 
			get{ return m_Comment;} 
			set{ m_Comment = value;} 
		}
	}
}
