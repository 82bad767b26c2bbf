/*
 * Holds one province row whose eight fields are all strings, in the same layout as tbArea_City.
 * Setters store values unchecked, so Province_ID and Country_ID may hold any text, including null
 * or empty.
 */
using System;

namespace ObraLio.DataEntity
{
    public class tbArea_Province : BaseEntity
	{
		/// <summary>
		/// String IDs compare as text, so "1" and "01" are distinct keys. A city's Province_ID must
		/// match this value exactly, character for character, to refer to it.
		/// </summary>
		private String m_Province_ID;
		private String m_Country_ID;
		private String m_ProvinceChineseName;
		private String m_ProvinceEnglishName;
		private String m_ProvinceCapital;
		private String m_ProvinceAbbreviate;
		private String m_ProvincePostCode;
		private String m_ProvinceAreaCode;
		public tbArea_Province()
		{
			InitMetaData();
		}

		public	String Province_ID
		{ 
			get{ return m_Province_ID;} 
			set{ m_Province_ID = value;} 
		}
		public	String Country_ID
		{ 
			get{ return m_Country_ID;} 
			set{ m_Country_ID = value;} 
		}
		public	String ProvinceChineseName
		{ 
			get{ return m_ProvinceChineseName;} 
			set{ m_ProvinceChineseName = value;} 
		}
		public	String ProvinceEnglishName
		{ 
			get{ return m_ProvinceEnglishName;} 
			set{ m_ProvinceEnglishName = value;} 
		}
		public	String ProvinceCapital
		{ 
			get{ return m_ProvinceCapital;} 
			set{ m_ProvinceCapital = value;} 
		}
		public	String ProvinceAbbreviate
		{ 
			get{ return m_ProvinceAbbreviate;} 
			set{ m_ProvinceAbbreviate = value;} 
		}
		public	String ProvincePostCode
		{ 
			get{ return m_ProvincePostCode;} 
			set{ m_ProvincePostCode = value;} 
		}
		public	String ProvinceAreaCode
		{ 
			get{ return m_ProvinceAreaCode;} 
			set{ m_ProvinceAreaCode = value;} 
		}
	}
}
