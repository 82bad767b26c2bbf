/*
 * Holds one city row in which every field, IDs included, is a string. Province_ID has the same
 * name and type as tbArea_Province.Province_ID, but neither class checks that a city's value
 * exists among provinces.
 */
using System;

namespace ObraLio.DataEntity
{
    public class tbArea_City : BaseEntity
	{
		/// <summary>
		/// Because the IDs are strings, "01" and "1" are different values under string equality.
		/// Unset fields are null, not empty.
		/// </summary>
		private String m_City_ID;
		private String m_Province_ID;
		private String m_CityChineseName;
		private String m_CityEnglishName;
		private String m_CityCapital;
		private String m_CityAbbreviate;
		private String m_CityPostCode;
		private String m_CityAreaCode;
		public tbArea_City()
		{
			InitMetaData();
		}

		public	String City_ID
		{ 
			get{ return m_City_ID;} 
			set{ m_City_ID = value;} 
		}
		public	String Province_ID
		{ 
			get{ return m_Province_ID;} 
			set{ m_Province_ID = value;} 
		}
		public	String CityChineseName
		{ 
			get{ return m_CityChineseName;} 
			set{ m_CityChineseName = value;} 
		}
		public	String CityEnglishName
		{ 
			get{ return m_CityEnglishName;} 
			set{ m_CityEnglishName = value;} 
		}
		public	String CityCapital
		{ 
			get{ return m_CityCapital;} 
			set{ m_CityCapital = value;} 
		}
		public	String CityAbbreviate
		{ 
			get{ return m_CityAbbreviate;} 
			set{ m_CityAbbreviate = value;} 
		}
		public	String CityPostCode
		{ 
			get{ return m_CityPostCode;} 
			set{ m_CityPostCode = value;} 
		}
		public	String CityAreaCode
		{ 
			get{ return m_CityAreaCode;} 
			set{ m_CityAreaCode = value;} 
		}
	}
}
