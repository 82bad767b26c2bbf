/*
 * Holds an integer id and a string name, filled by BaseEntity's MetaDataTable setter from
 * first-row columns of the same names, ignoring case.
 */
using System.Data.SqlClient; 
using System.Data.OleDb; 
namespace ObraLio.DataEntity 
{
	/// <summary>
	/// UserTitleType 的摘要说明。
	/// </summary>
    public class UserTitleType :BaseEntity
	{
        private int m_UserTitleID ;
        private string m_UserTitleName ;
		public UserTitleType()
		{
            // Leaves UserTitleID at 0 and UserTitleName null.
            InitMetaData();
		}
        /// <summary>
        /// UserTitleID
        /// </summary>
		public int UserTitleID
		{
			get
			{
				return  m_UserTitleID ;
			}
			set
			{
				m_UserTitleID = value;
			}
		}

        /// <summary>
        /// UserTitleName
        /// </summary>
		public string UserTitleName
		{
			get
			{
				return  m_UserTitleName ;
			}
			set
			{
				m_UserTitleName = value;
			}
		}
	}
}
