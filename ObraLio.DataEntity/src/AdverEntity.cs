/*
 * Holds one advertisement record as plain settable properties with no validation or logic of their
 * own. The constructor calls InitMetaData, which is not declared in this class and so is inherited
 * from BaseEntity or an ancestor. Every other member only stores and returns its backing field.
 */
using System;

namespace ObraLio.DataEntity
{
    public class AdverEntity : BaseEntity
	{
		private int m_AdID;
		private String m_AdTitle;
		private String m_AdURL;
		private int m_AdType;
		/// <summary>
		/// OverTime stays DateTime.MinValue until a caller sets it.
		/// </summary>
		private DateTime m_OverTime;
		private String m_DefaultAdTitle;
		private String m_DefaultAdURL;
		private int m_ClassID;
		public AdverEntity()
		{
			InitMetaData();
		}

		public	int AdID
		{ 
			get{ return m_AdID;} 
			set{ m_AdID = value;} 
		}
		public	String AdTitle
		{ 
			get{ return m_AdTitle;} 
			set{ m_AdTitle = value;} 
		}
		public	String AdURL
		{ 
			get{ return m_AdURL;} 
			set{ m_AdURL = value;} 
		}
		public	int AdType
		{ 
			get{ return m_AdType;} 
			set{ m_AdType = value;} 
		}
		public	DateTime OverTime
		{ 
			get{ return m_OverTime;} 
			set{ m_OverTime = value;} 
		}
		public	String DefaultAdTitle
		{ 
			get{ return m_DefaultAdTitle;} 
			set{ m_DefaultAdTitle = value;} 
		}
		public	String DefaultAdURL
		{ 
			get{ return m_DefaultAdURL;} 
			set{ m_DefaultAdURL = value;} 
		}
		public	int ClassID
		{ 
			get{ return m_ClassID;} 
			set{ m_ClassID = value;} 
		}
	}
}
