/*
 * Holds the same answer record as ObraLioAnswer as a separate type, with fourteen properties of
 * matching name and type. A copy between the two must assign all fourteen. Any property the copy
 * misses keeps its default in the target: 0 for numbers and bytes, null for strings,
 * DateTime.MinValue for dates.
 */
using System;

namespace ObraLio.DataEntity
{
    /// <summary>
    /// Same fields and types as ObraLioAnswer, but neither class derives from the other. One cannot be
    /// passed where the other is expected, so values are copied field by field.
    /// </summary>
    public class ObraLioAnswerUC : BaseEntity
	{
		/// <summary>
		/// Casting RowID to int drops the fraction, so 7.9m gives 7. A value beyond int's range
		/// throws OverflowException instead of wrapping.
		/// </summary>
		private decimal m_RowID;
		private string m_Username;
		private int m_ObraLioID;
		private int m_AnswerUser;
		private DateTime m_AnserDate;
		private DateTime m_LastUpdateTime;
		private string m_AnswerTitle;
		private string m_AnswerContent;
		private Byte m_DelFlag;
		/// <summary>
		/// DelTime stays DateTime.MinValue until set, whatever DelFlag holds.
		/// </summary>
		private DateTime m_DelTime;
		private string m_RefURL;
		/// <summary>
		/// VotesNum accepts any int, including negatives. Nothing here changes it when AlloVote or
		/// IsBest change.
		/// </summary>
		private int m_VotesNum;
		private Byte m_AlloVote;
		private Byte m_IsBest;
		public ObraLioAnswerUC()
		{
			InitMetaData();
		}

		public	decimal RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	string Username
		{ 
			get{ return m_Username;} 
			set{ m_Username = value;} 
		}
		public	int ObraLioID
		{ 
			get{ return m_ObraLioID;} 
			set{ m_ObraLioID = value;} 
		}
		public	int AnswerUser
		{ 
			get{ return m_AnswerUser;} 
			set{ m_AnswerUser = value;} 
		}
		public	DateTime AnserDate
		{ 
			get{ return m_AnserDate;} 
			set{ m_AnserDate = value;} 
		}
		public	DateTime LastUpdateTime
		{ 
			get{ return m_LastUpdateTime;} 
			set{ m_LastUpdateTime = value;} 
		}
		public	string AnswerTitle
		{ 
			get{ return m_AnswerTitle;} 
			set{ m_AnswerTitle = value;} 
		}
		public	string AnswerContent
		{ 
			get{ return m_AnswerContent;} 
			set{ m_AnswerContent = value;} 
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
		public	string RefURL
		{ 
			get{ return m_RefURL;} 
			set{ m_RefURL = value;} 
		}
		public	int VotesNum
		{ 
			get{ return m_VotesNum;} 
			set{ m_VotesNum = value;} 
		}
		public	Byte AlloVote
		{ 
			get{ return m_AlloVote;} 
			set{ m_AlloVote = value;} 
		}
		public	Byte IsBest
		{ 
			get{ return m_IsBest;} 
			set{ m_IsBest = value;} 
		}
	}
}
