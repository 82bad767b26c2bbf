/*
 * Holds a record of text ids and names, an integer, three decimal amounts, two DateTimes, a byte
 * flag and two text fields. They are plain properties filled by BaseEntity's MetaDataTable setter
 * from the first row. Columns whose names match, ignoring case, are converted to each property's
 * type, and null cells are skipped.
 */
using System; 
using System.Data.SqlClient; 
using System.Data.OleDb; 
namespace ObraLio.DataEntity 
{
    /// <summary>
    /// User_TypeEntity 的摘要说明。
    /// </summary>
    public class User_Type : BaseEntity
    {
        /// <summary>
        /// Type_ID is text here, so a numeric cell of 5 loads as "5".
        /// </summary>
        private string m_Type_ID ;
        private string m_TypeName ;
        private string m_TypePicPath ;
        /// <summary>
        /// An int; a decimal cell of 10.5 loads as 10 under Convert's round-to-even rule.
        /// </summary>
        private int m_InceptPoint ;
        /// <summary>
        /// The three decimal amounts accept any value, negatives included; a double cell of 0.5
        /// loads as 0.5m.
        /// </summary>
        private decimal m_MoneyDownLoad ;
        private decimal m_MoneyBrower ;
        private decimal m_MoneyPublish ;
        private DateTime m_CreateTime ;
        /// <summary>
        /// Byte flag: a bool cell of true becomes 1, and a value of 300 throws OverflowException
        /// during loading.
        /// </summary>
        private byte m_IsDelete_Flag ;
        /// <summary>
        /// Kept apart from IsDelete_Flag; setting one never updates the other.
        /// </summary>
        private DateTime m_DeleteTime ;
        /// <summary>
        /// Both right fields are plain strings; this class does not parse or split them.
        /// </summary>
        private string m_UserRight ;
        private string m_ObralioRight ;
        /// <summary>
        /// With InitMetaData empty, a new instance holds nulls, zeros and default(DateTime), and
        /// IsEmpty is true.
        /// </summary>
        public User_Type()
        {
            InitMetaData();
        }
        /// <summary>
        /// Type_ID
        /// </summary>
        public string Type_ID
        {
            get
            {
                return m_Type_ID;
            }
            set
            {
                m_Type_ID = value;
            }
        }

        /// <summary>
        /// TypeName
        /// </summary>
        public string TypeName
        {
            get
            {
                return m_TypeName;
            }
            set
            {
                m_TypeName = value;
            }
        }

        /// <summary>
        /// TypePicPath
        /// </summary>
        public string TypePicPath
        {
            get
            {
                return m_TypePicPath;
            }
            set
            {
                m_TypePicPath = value;
            }
        }

        /// <summary>
        /// InceptPoint
        /// </summary>
        public int InceptPoint
        {
            get
            {
                return m_InceptPoint;
            }
            set
            {
                // InceptPoint is replaced, not accumulated.
                m_InceptPoint = value;
            }
        }

        /// <summary>
        /// MoneyDownLoad
        /// </summary>
        public decimal MoneyDownLoad
        {
            get
            {
                return m_MoneyDownLoad;
            }
            set
            {
                m_MoneyDownLoad = value;
            }
        }

        /// <summary>
        /// MoneyBrower
        /// </summary>
        public decimal MoneyBrower
        {
            get
            {
                return m_MoneyBrower;
            }
            set
            {
                m_MoneyBrower = value;
            }
        }

        /// <summary>
        /// MoneyPublish
        /// </summary>
        public decimal MoneyPublish
        {
            get
            {
                return m_MoneyPublish;
            }
            set
            {
                m_MoneyPublish = value;
            }
        }

        /// <summary>
        /// CreateTime
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return m_CreateTime;
            }
            set
            {
                // A null CreateTime cell is skipped, so the value from a previous load or
                // default(DateTime) remains.
                m_CreateTime = value;
            }
        }

        /// <summary>
        /// IsDelete_Flag
        /// </summary>
        public byte IsDelete_Flag
        {
            get
            {
                return m_IsDelete_Flag;
            }
            set
            {
                // Any byte is stored; nothing limits it to 0 and 1.
                m_IsDelete_Flag = value;
            }
        }

        /// <summary>
        /// DeleteTime
        /// </summary>
        public DateTime DeleteTime
        {
            get
            {
                return m_DeleteTime;
            }
            set
            {
                m_DeleteTime = value;
            }
        }

        /// <summary>
        /// UserRight
        /// </summary>
        public string UserRight
        {
            get
            {
                return m_UserRight;
            }
            set
            {
                m_UserRight = value;
            }
        }

        /// <summary>
        /// ObralioRight
        /// </summary>
        public string ObralioRight
        {
            get
            {
                return m_ObralioRight;
            }
            set
            {
                // Returns null until it is assigned or loaded from a non-null cell.
                m_ObralioRight = value;
            }
        }
    }
}
