/*
 * Holds one present record: a decimal RowID, a title, an int IntNum amount, a remark, a picture
 * string, two byte flags, and put and delete dates. Setters store values without checks, so
 * Isdelete and Deletetime agree only if the caller sets both.
 */
using System;

namespace ObraLio.DataEntity
{
    public class present : BaseEntity
	{
		/// <summary>
		/// RowID is decimal, so casting it to int truncates, turning 7.9m into 7. The cast throws
		/// OverflowException beyond int's range.
		/// </summary>
		private decimal m_RowID;
		private string m_PresentTitle;
		private int m_IntNum;
		private string m_BaseRemark;
		private string m_PresentPic;
		/// <summary>
		/// IsUp_flag and Isdelete are bytes accepting 0 to 255, not bools.
		/// </summary>
		private Byte m_IsUp_flag;
		private DateTime m_PutDate;
		private Byte m_Isdelete;
		private DateTime m_Deletetime;
		public present()
		{
			InitMetaData();
		}

		public	decimal RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	string PresentTitle
		{ 
			get{ return m_PresentTitle;} 
			set{ m_PresentTitle = value;} 
		}
		public	int IntNum
		{ 
			get{ return m_IntNum;} 
			set{ m_IntNum = value;} 
		}
		public	string BaseRemark
		{ 
			get{ return m_BaseRemark;} 
			set{ m_BaseRemark = value;} 
		}
		public	string PresentPic
		{ 
			get{ return m_PresentPic;} 
			set{ m_PresentPic = value;} 
		}
		public	Byte IsUp_flag
		{ 
			get{ return m_IsUp_flag;} 
			set{ m_IsUp_flag = value;} 
		}
		public	DateTime PutDate
		{ 
			get{ return m_PutDate;} 
			set{ m_PutDate = value;} 
		}
		public	Byte Isdelete
		{ 
			get{ return m_Isdelete;} 
			set{ m_Isdelete = value;} 
		}
		public	DateTime Deletetime
		{ 
			get{ return m_Deletetime;} 
			set{ m_Deletetime = value;} 
		}
	}
}
