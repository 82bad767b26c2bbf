/*
 * Stores one RoleKey and RoleValue string pair with a Comment. No lookup, parsing or uniqueness
 * check happens here, so two instances may carry the same RoleKey. It uses only the string
 * keyword, so it needs no using System.
 */
namespace ObraLio.DataEntity
{
    /// <summary>
    /// roleconfig 的摘要说明
    /// </summary>
    public class roleconfig : BaseEntity
	{
		private string m_RoleKey;
		private string m_RoleValue;
		private string m_Comment;
		public roleconfig()
		{
			InitMetaData();
		}
		public	string RoleKey
		{ 
			get{ return m_RoleKey;} 
			set{ m_RoleKey = value;} 
		}
		public	string RoleValue
		{ 
			get{ return m_RoleValue;} 
			set{ m_RoleValue = value;} 
		}
		public	string Comment
		{ 
			get{ return m_Comment;} 
			set{ m_Comment = value;} 
		}
	}
}
