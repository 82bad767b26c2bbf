/*
 * Holds a record of two integers and two strings as plain properties. BaseEntity's MetaDataTable
 * setter fills them from first-row cells whose column names match, ignoring case.
 */
using System.Data.SqlClient; 
using System.Data.OleDb; 

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// UserFavEntity 的摘要说明。
    /// </summary>
    public class UserFavEntity : BaseEntity
    {
        private int m_Fav_ID ;
        private int m_User_ID ;
        private string m_Fav_URL ;
        private string m_Fav_Title ;
        public UserFavEntity()
        {
            // InitMetaData has an empty body, so a new instance holds 0, 0, null and null, and
            // IsEmpty is true until a row is loaded.
            InitMetaData();
        }
        /// <summary>
        /// Fav_ID
        /// </summary>
        public int Fav_ID
        {
            get
            {
                return m_Fav_ID;
            }
            set
            {
                // No check is made on assignment. Through the loader a long cell of 7 becomes 7,
                // but a value past the int range throws OverflowException.
                m_Fav_ID = value;
            }
        }

        /// <summary>
        /// User_ID
        /// </summary>
        public int User_ID
        {
            get
            {
                return m_User_ID;
            }
            set
            {
                m_User_ID = value;
            }
        }

        /// <summary>
        /// Fav_URL
        /// </summary>
        public string Fav_URL
        {
            get
            {
                return m_Fav_URL;
            }
            set
            {
                m_Fav_URL = value;
            }
        }

        /// <summary>
        /// Fav_Title
        /// </summary>
        public string Fav_Title
        {
            get
            {
                return m_Fav_Title;
            }
            set
            {
                m_Fav_Title = value;
            }
        }
    }
}
