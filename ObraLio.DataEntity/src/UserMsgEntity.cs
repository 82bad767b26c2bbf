/*
 * Carries a record of three integers, two strings, a bool and a DateTime as plain properties.
 * Assigning BaseEntity's MetaDataTable copies first-row cells into whichever properties share a
 * column's name, ignoring case, converting each cell to the property's type.
 */
using System; 
using System.Data.SqlClient; 
using System.Data.OleDb; 

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// UserMsgEntity 的摘要说明。
    /// </summary>
    public class UserMsgEntity : BaseEntity
    {
        private int m_MsgID ;
        private string m_MsgTitle ;
        private string m_MsgContent ;
        private int m_MsgFrom ;
        private int m_MsgTo ;
        /// <summary>
        /// A bool cell is set directly. An integer cell of 1 or 0 converts to true or false, while
        /// a text cell such as "1" throws FormatException during loading.
        /// </summary>
        private bool m_IsView ;
        /// <summary>
        /// Stays at default(DateTime) when its cell is null, since null cells are skipped during
        /// loading.
        /// </summary>
        private DateTime m_InputTime ;
        /// <summary>
        /// Because InitMetaData is empty, every field begins at its default and IsEmpty is true.
        /// </summary>
        public UserMsgEntity()
        {
            InitMetaData();
        }
        /// <summary>
        /// MsgID
        /// </summary>
        public int MsgID
        {
            get
            {
                return m_MsgID;
            }
            // A decimal cell of 4.5 loads into MsgFrom as 4, because Convert rounds halves to
            // even.
            set
            {
                m_MsgID = value;
            }
        }

        /// <summary>
        /// MsgTitle
        /// </summary>
        public string MsgTitle
        {
            get
            {
                return m_MsgTitle;
            }
            set
            {
                m_MsgTitle = value;
            }
        }

        /// <summary>
        /// MsgContent
        /// </summary>
        public string MsgContent
        {
            get
            {
                return m_MsgContent;
            }
            set
            {
                m_MsgContent = value;
            }
        }

        /// <summary>
        /// MsgFrom
        /// </summary>
        public int MsgFrom
        {
            get
            {
                return m_MsgFrom;
            }
            set
            {
                m_MsgFrom = value;
            }
        }

        /// <summary>
        /// MsgTo
        /// </summary>
        public int MsgTo
        {
            get
            {
                return m_MsgTo;
            }
            set
            {
                m_MsgTo = value;
            }
        }

        /// <summary>
        /// IsView
        /// </summary>
        public bool IsView
        {
            get
            {
                return m_IsView;
            }
            set
            {
                m_IsView = value;
            }
        }

        /// <summary>
        /// InputTime
        /// </summary>
        public DateTime InputTime
        {
            get
            {
                return m_InputTime;
            }
            set
            {
                m_InputTime = value;
            }
        }
    }
}
