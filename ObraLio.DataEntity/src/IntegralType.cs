/*
 * Holds one row pairing the IntTypeName and BaseRemark strings with an integer amount, IntNum. It
 * needs no using System because it only uses the string and int keywords. Setters accept any
 * value, including negatives and null.
 */
namespace ObraLio.DataEntity
{
    public class IntegralType : BaseEntity
	{
		private int m_RowID;
		private string m_IntTypeName;
		private int m_IntNum;
		private string m_BaseRemark;
		public IntegralType()
		{
			InitMetaData();
		}

		public	int RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	string IntTypeName
		{ 
			get{ return m_IntTypeName;} 
			set{ m_IntTypeName = value;} 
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
	}
}
