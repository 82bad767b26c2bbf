/*
 * Carries one article record: ID, title, type ID, body text, input time, and a URL with an IsURL
 * flag. Each property stores exactly what it is given. IsURL and URL are separate fields, so
 * nothing here keeps one consistent with the other.
 */
using System;

namespace ObraLio.DataEntity
{
    public class ArticleEntity : BaseEntity
	{
		private int m_ArticleID;
		private String m_ArticleTitle;
		private bool m_IsURL;
		private String m_URL;
		private int m_ArticleTypeID;
		private String m_Content;
		/// <summary>
		/// InputTime stays DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime m_InputTime;
		public ArticleEntity()
		{
			InitMetaData();
		}

		public	int ArticleID
		{ 
			get{ return m_ArticleID;} 
			set{ m_ArticleID = value;} 
		}
		public	String ArticleTitle
		{ 
			get{ return m_ArticleTitle;} 
			set{ m_ArticleTitle = value;} 
		}
		public	bool IsURL
		{ 
			get{ return m_IsURL;} 
			set{ m_IsURL = value;} 
		}
		public	String URL
		{ 
			get{ return m_URL;} 
			set{ m_URL = value;} 
		}
		public	int ArticleTypeID
		{ 
			get{ return m_ArticleTypeID;} 
			set{ m_ArticleTypeID = value;} 
		}
		public	String Content
		{ 
			get{ return m_Content;} 
			set{ m_Content = value;} 
		}
		public	DateTime InputTime
		{ 
			get{ return m_InputTime;} 
			set{ m_InputTime = value;} 
		}
	}
}
