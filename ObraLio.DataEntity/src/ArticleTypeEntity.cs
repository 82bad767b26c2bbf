/*
 * Pairs an int ArticleTypeID with a type name string. The ID has the same name and type as the
 * ArticleTypeID property of ArticleEntity.
 */
using System;

namespace ObraLio.DataEntity
{
    public class ArticleTypeEntity : BaseEntity
	{
		private int m_ArticleTypeID;
		private String m_ArticleType;
		public ArticleTypeEntity()
		{
			InitMetaData();
		}

		public	int ArticleTypeID
		{ 
			get{ return m_ArticleTypeID;} 
			set{ m_ArticleTypeID = value;} 
		}
		public	String ArticleType
		{ 
			get{ return m_ArticleType;} 
			set{ m_ArticleType = value;} 
		}
	}
}
