/*
 * Describes one category row with int RowID, ParID and TaxisID, a ClassType string, two byte flags
 * and a MetaKey string. Every setter stores its value unchecked.
 */
using System;

namespace ObraLio.DataEntity
{
    public class AskClass : BaseEntity
	{
		private int m_RowID;
		private String m_ClassType;
		private int m_ParID;
		private int m_TaxisID;
		/// <summary>
		/// IsHot and IsGroom are bytes rather than bools, so each accepts any value from 0 to 255.
		/// The class does not limit them to two states.
		/// </summary>
		private byte m_IsHot;
		private byte m_IsGroom;
		private string m_MetaKey;
		public AskClass()
		{
			InitMetaData();
		}

        public string MetaKey
        {
            get { return m_MetaKey; }
            set { m_MetaKey = value; }
        }
		public	int RowID
		{ 
			get{ return m_RowID;} 
			set{ m_RowID = value;} 
		}
		public	String ClassType
		{ 
			get{ return m_ClassType;} 
			set{ m_ClassType = value;} 
		}
		public	int ParID
		{ 
			get{ return m_ParID;} 
			set{ m_ParID = value;} 
		}
		public	int TaxisID
		{ 
			get{ return m_TaxisID;} 
			set{ m_TaxisID = value;} 
		}
		public	byte IsHot
		{ 
			get{ return m_IsHot;} 
			set{ m_IsHot = value;} 
		}
		public	byte IsGroom
		{ 
			get{ return m_IsGroom;} 
			set{ m_IsGroom = value;} 
		}
	}
}
