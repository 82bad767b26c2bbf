/*
 * Records one integral entry: a signed Integral amount, its OccurDate, an OccurResion string, and
 * int IDs named MemberID, AskLink and IntegralType. The class neither sums nor checks amounts, so
 * a negative Integral is stored as given.
 */
using System;

namespace ObraLio.DataEntity
{
    public class ObraLioIntegral : BaseEntity
	{
		private int m_RowID;
		private int m_Integral;
		private DateTime m_OccurDate;
		private int m_AskLink;
		private string m_OccurResion;
		/// <summary>
		/// In expressions inside this class, IntegralType binds to this int property, not to the
		/// IntegralType class.
		/// </summary>
		private int m_IntegralType;
		private int m_MemberID;
		public ObraLioIntegral()
		{
			InitMetaData();
		}

		public	int RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	int Integral
		{ 
			get{ return m_Integral;} 
			set{ m_Integral = value;} 
		}
		public	DateTime OccurDate
		{ 
			get{ return m_OccurDate;} 
			set{ m_OccurDate = value;} 
		}
		public	int AskLink
		{ 
			get{ return m_AskLink;} 
			set{ m_AskLink = value;} 
		}
		public	string OccurResion
		{ 
			get{ return m_OccurResion;} 
			set{ m_OccurResion = value;} 
		}
		public	int IntegralType
		{ 
			get{ return m_IntegralType;} 
			set{ m_IntegralType = value;} 
		}
		public	int MemberID
		{ 
			get{ return m_MemberID;} 
			set{ m_MemberID = value;} 
		}
	}
}
