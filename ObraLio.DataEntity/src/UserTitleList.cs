/*
 * Holds a record of four integers and one string as plain properties, filled by BaseEntity's
 * MetaDataTable setter from the first row. A cell lands only where its column name matches a
 * property such as UpLeavl, ignoring case.
 */
using System.Data.SqlClient; 
using System.Data.OleDb; 

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// UserTitleListEntity 的摘要说明。
    /// </summary>
    public class UserTitleList : BaseEntity
    {
        private int m_RowID ;
        private int m_TitleType ;
        /// <summary>
        /// UpLeavl and DownLeavl are independent; no setter compares one with the other.
        /// </summary>
        private int m_UpLeavl ;
        private int m_DownLeavl ;
        private string m_TitleName ;
        public UserTitleList()
        {
            // Leaves every int at 0 and TitleName null; IsEmpty stays true until a row is loaded.
            InitMetaData();
        }
        /// <summary>
        /// RowID
        /// </summary>
        public int RowID
        {
            get
            {
                return m_RowID;
            }
            set
            {
                m_RowID = value;
            }
        }

        /// <summary>
        /// TitleType
        /// </summary>
        public int TitleType
        {
            get
            {
                return m_TitleType;
            }
            set
            {
                m_TitleType = value;
            }
        }

        /// <summary>
        /// UpLeavl
        /// </summary>
        public int UpLeavl
        {
            get
            {
                return m_UpLeavl;
            }
            set
            {
                m_UpLeavl = value;
            }
        }

        /// <summary>
        /// DownLeavl
        /// </summary>
        public int DownLeavl
        {
            get
            {
                return m_DownLeavl;
            }
            set
            {
                m_DownLeavl = value;
            }
        }

        /// <summary>
        /// TitleName
        /// </summary>
        public string TitleName
        {
            get
            {
                return m_TitleName;
            }
            set
            {
                // A numeric TitleName cell is converted to text when loaded, so 12 becomes "12".
                m_TitleName = value;
            }
        }
    }
}
