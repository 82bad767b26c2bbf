/*
 * Holds one order row that refers to a present by the int PresentID and to a user by UserID, with
 * a decimal RowID, two dates, a byte State_flag, contact strings and an IntNum amount. All values
 * are stored as given. The class does not look up the present or compare IntNum with it.
 */
using System;

namespace ObraLio.DataEntity
{
    public class presentorder : BaseEntity
	{
		private decimal m_RowID;
		private int m_PresentID;
		private int m_UserID;
		/// <summary>
		/// UseDate is a DateTime but PassDate is a string, so comparing the two requires parsing
		/// PassDate first. Unset, UseDate is DateTime.MinValue and PassDate is null.
		/// </summary>
		private DateTime m_UseDate;
		private string m_PassDate;
		/// <summary>
		/// State_flag is a byte accepting 0 to 255. Its values are not defined here.
		/// </summary>
		private Byte m_State_flag;
		private string m_RealName;
		private string m_Address;
		private string m_PostCode;
		private string m_Tel;
		private string m_Email;
		private int m_IntNum;
		public presentorder()
		{
			InitMetaData();
		}

		public	decimal RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	int PresentID
		{ 
			get{ return m_PresentID;} 
			set{ m_PresentID = value;} 
		}
		public	int UserID
		{ 
			get{ return m_UserID;} 
			set{ m_UserID = value;} 
		}
		public	DateTime UseDate
		{ 
			get{ return m_UseDate;} 
			set{ m_UseDate = value;} 
		}
		public	string PassDate
		{ 
			get{ return m_PassDate;} 
			set{ m_PassDate = value;} 
		}
		public	Byte State_flag
		{ 
			get{ return m_State_flag;} 
			set{ m_State_flag = value;} 
		}
		public	string RealName
		{ 
			get{ return m_RealName;} 
			set{ m_RealName = value;} 
		}
		public	string Address
		{ 
			get{ return m_Address;} 
			set{ m_Address = value;} 
		}
		public	string PostCode
		{ 
			get{ return m_PostCode;} 
			set{ m_PostCode = value;} 
		}
		public	string Tel
		{ 
			get{ return m_Tel;} 
			set{ m_Tel = value;} 
		}
		public	string Email
		{ 
			get{ return m_Email;} 
			set{ m_Email = value;} 
		}
		public	int IntNum
		{ 
			get{ return m_IntNum;} 
			set{ m_IntNum = value;} 
		}
	}
}
