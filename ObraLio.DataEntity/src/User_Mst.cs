/*
 * Carries one wide record of strings, integers, shorts, bytes, decimals and DateTimes as plain
 * get/set properties with no validation. Its data arrives through BaseEntity: assigning
 * MetaDataTable walks the first row's columns, finds the property of the same name ignoring case,
 * converts the cell with Convert.ChangeType and sets it. Properties without a matching column, or
 * whose cell is null, keep their previous values, so a reused instance can mix data from two
 * loads.
 */
using System; 
using System.Data.SqlClient; 
using System.Data.OleDb; 

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// User_MstEntity 的摘要说明。
    /// </summary>
    public class User_Mst : BaseEntity
    {
        /// <summary>
        /// Integer field. A long cell of 42 loads as 42, but one above 2147483647 makes the base
        /// loader throw OverflowException partway through the row.
        /// </summary>
        private int m_RowID ;
        /// <summary>
        /// String fields take a text cell as it is. Any other cell is turned into text, so a
        /// numeric 1001 is stored as "1001".
        /// </summary>
        private string m_Username ;
        /// <summary>
        /// Same name and type as User_Type.Type_ID, but no code here links or checks the two
        /// values.
        /// </summary>
        private string m_Type_ID ;
        /// <summary>
        /// Held and returned exactly as assigned; this class applies no transformation.
        /// </summary>
        private string m_PowerPwd ;
        private string m_Question ;
        private string m_Answer ;
        /// <summary>
        /// Short fields accept -32768 to 32767 through the loader. An int cell of 40000 throws
        /// OverflowException, while 3 becomes (short)3.
        /// </summary>
        private short m_Card_Type ;
        private string m_CardID ;
        private short m_Sex ;
        /// <summary>
        /// A short like Card_Type and Sex, with the same range limit when loaded from a wider
        /// numeric cell.
        /// </summary>
        private short m_HeadPic_Type ;
        private string m_EmailBack ;
        private string m_HeadPicCustom ;
        private string m_Photo ;
        private string m_Nominate ;
        /// <summary>
        /// A decimal cell converts with round-to-even, so 2.5 loads as 2 and 3.5 as 4.
        /// </summary>
        private int m_LoginTimes ;
        private string m_LoginLastIP ;
        /// <summary>
        /// DateTime fields stay at default(DateTime) when their cell is null, because the loader
        /// skips null cells instead of assigning anything.
        /// </summary>
        private DateTime m_LoginLastTime ;
        /// <summary>
        /// A text cell is parsed with the current culture. Text that does not parse throws
        /// FormatException out of the MetaDataTable setter.
        /// </summary>
        private DateTime m_ModifyPwdTime ;
        /// <summary>
        /// Byte flag: a bool cell of true converts to 1 and false to 0. Values outside 0 to 255,
        /// such as -1, throw OverflowException.
        /// </summary>
        private byte m_IsAudit_Flag ;
        private string m_Auditer ;
        /// <summary>
        /// Set independently of IsAudit_Flag and Auditer; changing either of those never updates
        /// this time.
        /// </summary>
        private DateTime m_AuditTime ;
        private int m_Point ;
        /// <summary>
        /// The three decimal amounts are stored independently; nothing in this class keeps any sum
        /// or difference between them.
        /// </summary>
        private decimal m_EMoneyCount ;
        private decimal m_EMoneyCurrent ;
        private decimal m_EMoneyInputLast ;
        /// <summary>
        /// Has default(DateTime) on a fresh instance and after any load whose row lacks this
        /// column.
        /// </summary>
        private DateTime m_EMoneyInputTime ;
        /// <summary>
        /// The loader matches names ignoring case, so a column called NETNAME or netname fills
        /// NetName.
        /// </summary>
        private string m_NetName ;
        private string m_RealName ;
        private string m_AreaProvince ;
        private string m_AreaCity ;
        private string m_AreaAddress ;
        /// <summary>
        /// A column must be spelled AreaPosttlCode, in any case, to fill this property; a
        /// differently spelled column is silently ignored.
        /// </summary>
        private string m_AreaPosttlCode ;
        private string m_PhoneCode ;
        private string m_PhoneMobile ;
        /// <summary>
        /// Birthday is a DateTime, so a missing or null cell leaves default(DateTime) rather than a
        /// null.
        /// </summary>
        private DateTime m_Birthday ;
        private string m_QQ ;
        private string m_MSN ;
        private string m_UC ;
        private string m_PoPo ;
        /// <summary>
        /// These five shorts hold bare numbers; this class maps none of them to text.
        /// </summary>
        private short m_Degree_Type ;
        private short m_Earning_Type ;
        private short m_Animal_Type ;
        private short m_Blood_Type ;
        private short m_Star_Type ;
        /// <summary>
        /// No length limit is applied to any of the free-text strings here.
        /// </summary>
        private string m_Job ;
        private string m_Company ;
        private string m_School ;
        private string m_Favourate ;
        private string m_Special ;
        private string m_Sign ;
        private string m_HomePage ;
        private string m_Blog ;
        private string m_Remark ;
        /// <summary>
        /// An int, unlike the short *_Type fields above, so any cell within int range loads without
        /// overflow.
        /// </summary>
        private int m_Title_Type ;
        /// <summary>
        /// A byte flag loaded like IsAudit_Flag. Nothing in this class reads it.
        /// </summary>
        private byte m_Del_Flag ;
        /// <summary>
        /// InitMetaData has an empty body, so a new instance has zeros, nulls and default(DateTime)
        /// everywhere, and IsEmpty is true until a row is loaded.
        /// </summary>
        public User_Mst()
        {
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
                // Setters store the value with no check; a negative or zero id is accepted like
                // any other.
                m_RowID = value;
            }
        }

        /// <summary>
        /// Username
        /// </summary>
        public string Username
        {
            get
            {
                return m_Username;
            }
            set
            {
                // A null assignment is kept; getters never substitute an empty string.
                m_Username = value;
            }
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
        /// PowerPwd
        /// </summary>
        public string PowerPwd
        {
            get
            {
                return m_PowerPwd;
            }
            set
            {
                m_PowerPwd = value;
            }
        }

        /// <summary>
        /// Question
        /// </summary>
        public string Question
        {
            get
            {
                return m_Question;
            }
            set
            {
                m_Question = value;
            }
        }

        /// <summary>
        /// Answer
        /// </summary>
        public string Answer
        {
            get
            {
                return m_Answer;
            }
            set
            {
                m_Answer = value;
            }
        }

        /// <summary>
        /// Card_Type
        /// </summary>
        public short Card_Type
        {
            get
            {
                return m_Card_Type;
            }
            set
            {
                m_Card_Type = value;
            }
        }

        /// <summary>
        /// CardID
        /// </summary>
        public string CardID
        {
            get
            {
                return m_CardID;
            }
            set
            {
                // A text cell keeps leading zeros such as "0012", but a numeric cell of 12 becomes
                // "12" with none.
                m_CardID = value;
            }
        }

        /// <summary>
        /// Sex
        /// </summary>
        public short Sex
        {
            get
            {
                return m_Sex;
            }
            set
            {
                // Any short is stored, negative ones included.
                m_Sex = value;
            }
        }

        /// <summary>
        /// HeadPic_Type
        /// </summary>
        public short HeadPic_Type
        {
            get
            {
                return m_HeadPic_Type;
            }
            set
            {
                m_HeadPic_Type = value;
            }
        }

        /// <summary>
        /// EmailBack
        /// </summary>
        public string EmailBack
        {
            get
            {
                return m_EmailBack;
            }
            set
            {
                m_EmailBack = value;
            }
        }

        /// <summary>
        /// HeadPicCustom
        /// </summary>
        public string HeadPicCustom
        {
            get
            {
                return m_HeadPicCustom;
            }
            set
            {
                m_HeadPicCustom = value;
            }
        }

        /// <summary>
        /// Photo
        /// </summary>
        public string Photo
        {
            get
            {
                // Returns null when no Photo column has been loaded, so callers should not assume
                // a non-null string.
                return m_Photo;
            }
            set
            {
                m_Photo = value;
            }
        }

        /// <summary>
        /// Nominate
        /// </summary>
        public string Nominate
        {
            get
            {
                return m_Nominate;
            }
            set
            {
                m_Nominate = value;
            }
        }

        /// <summary>
        /// LoginTimes
        /// </summary>
        public int LoginTimes
        {
            get
            {
                // Reads 0 both before loading and when the column was null; check IsEmpty to tell
                // whether any row was loaded.
                return m_LoginTimes;
            }
            set
            {
                // LoginTimes is replaced, not incremented. A caller wanting a count must read it,
                // add, and assign.
                m_LoginTimes = value;
            }
        }

        /// <summary>
        /// LoginLastIP
        /// </summary>
        public string LoginLastIP
        {
            get
            {
                return m_LoginLastIP;
            }
            set
            {
                // Kept as text; a cell holding a number becomes its decimal string form.
                m_LoginLastIP = value;
            }
        }

        /// <summary>
        /// LoginLastTime
        /// </summary>
        public DateTime LoginLastTime
        {
            get
            {
                return m_LoginLastTime;
            }
            set
            {
                // The whole DateTime is assigned at once; no time zone conversion happens in this
                // setter.
                m_LoginLastTime = value;
            }
        }

        /// <summary>
        /// ModifyPwdTime
        /// </summary>
        public DateTime ModifyPwdTime
        {
            get
            {
                return m_ModifyPwdTime;
            }
            set
            {
                m_ModifyPwdTime = value;
            }
        }

        /// <summary>
        /// IsAudit_Flag
        /// </summary>
        public byte IsAudit_Flag
        {
            get
            {
                return m_IsAudit_Flag;
            }
            set
            {
                // Accepts every byte value from 0 to 255; nothing restricts it to 0 and 1.
                m_IsAudit_Flag = value;
            }
        }

        /// <summary>
        /// Auditer
        /// </summary>
        public string Auditer
        {
            get
            {
                return m_Auditer;
            }
            set
            {
                m_Auditer = value;
            }
        }

        /// <summary>
        /// AuditTime
        /// </summary>
        public DateTime AuditTime
        {
            get
            {
                return m_AuditTime;
            }
            set
            {
                m_AuditTime = value;
            }
        }

        /// <summary>
        /// Point
        /// </summary>
        public int Point
        {
            get
            {
                return m_Point;
            }
            set
            {
                // Point is replaced outright; adding to an earlier value is left to the caller.
                m_Point = value;
            }
        }

        /// <summary>
        /// EMoneyCount
        /// </summary>
        public decimal EMoneyCount
        {
            get
            {
                // A fresh instance reports 0m here, which cannot be told apart from a loaded zero
                // or a skipped null cell.
                return m_EMoneyCount;
            }
            set
            {
                // A double cell of 12.5 loads as 12.5m. A text cell such as "12.50" is parsed
                // under the current culture.
                m_EMoneyCount = value;
            }
        }

        /// <summary>
        /// EMoneyCurrent
        /// </summary>
        public decimal EMoneyCurrent
        {
            get
            {
                return m_EMoneyCurrent;
            }
            set
            {
                m_EMoneyCurrent = value;
            }
        }

        /// <summary>
        /// EMoneyInputLast
        /// </summary>
        public decimal EMoneyInputLast
        {
            get
            {
                return m_EMoneyInputLast;
            }
            set
            {
                // Holds whatever decimal the caller sets, including negatives; no sign check
                // exists.
                m_EMoneyInputLast = value;
            }
        }

        /// <summary>
        /// EMoneyInputTime
        /// </summary>
        public DateTime EMoneyInputTime
        {
            get
            {
                return m_EMoneyInputTime;
            }
            set
            {
                // Like the other DateTimes, it reads default(DateTime) until it is set or loaded
                // from a non-null cell.
                m_EMoneyInputTime = value;
            }
        }

        /// <summary>
        /// NetName
        /// </summary>
        public string NetName
        {
            get
            {
                return m_NetName;
            }
            set
            {
                m_NetName = value;
            }
        }

        /// <summary>
        /// RealName
        /// </summary>
        public string RealName
        {
            get
            {
                return m_RealName;
            }
            set
            {
                m_RealName = value;
            }
        }

        /// <summary>
        /// AreaProvince
        /// </summary>
        public string AreaProvince
        {
            get
            {
                return m_AreaProvince;
            }
            set
            {
                m_AreaProvince = value;
            }
        }

        /// <summary>
        /// AreaCity
        /// </summary>
        public string AreaCity
        {
            get
            {
                return m_AreaCity;
            }
            set
            {
                m_AreaCity = value;
            }
        }

        /// <summary>
        /// AreaAddress
        /// </summary>
        public string AreaAddress
        {
            get
            {
                return m_AreaAddress;
            }
            set
            {
                m_AreaAddress = value;
            }
        }

        /// <summary>
        /// AreaPosttlCode
        /// </summary>
        public string AreaPosttlCode
        {
            get
            {
                return m_AreaPosttlCode;
            }
            set
            {
                m_AreaPosttlCode = value;
            }
        }

        /// <summary>
        /// PhoneCode
        /// </summary>
        public string PhoneCode
        {
            get
            {
                return m_PhoneCode;
            }
            set
            {
                m_PhoneCode = value;
            }
        }

        /// <summary>
        /// PhoneMobile
        /// </summary>
        public string PhoneMobile
        {
            get
            {
                return m_PhoneMobile;
            }
            set
            {
                // PhoneMobile and PhoneCode are separate strings; no format check is applied to
                // either.
                m_PhoneMobile = value;
            }
        }

        /// <summary>
        /// Birthday
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                return m_Birthday;
            }
            set
            {
                m_Birthday = value;
            }
        }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get
            {
                return m_QQ;
            }
            set
            {
                // A plain string holder. A numeric cell such as 123456 is stored as "123456" when
                // loaded.
                m_QQ = value;
            }
        }

        /// <summary>
        /// MSN
        /// </summary>
        public string MSN
        {
            get
            {
                return m_MSN;
            }
            set
            {
                m_MSN = value;
            }
        }

        /// <summary>
        /// UC
        /// </summary>
        public string UC
        {
            get
            {
                return m_UC;
            }
            set
            {
                m_UC = value;
            }
        }

        /// <summary>
        /// PoPo
        /// </summary>
        public string PoPo
        {
            get
            {
                return m_PoPo;
            }
            set
            {
                m_PoPo = value;
            }
        }

        /// <summary>
        /// Degree_Type
        /// </summary>
        public short Degree_Type
        {
            get
            {
                return m_Degree_Type;
            }
            set
            {
                // A byte cell widens to short without loss. A long cell beyond the short range
                // throws OverflowException.
                m_Degree_Type = value;
            }
        }

        /// <summary>
        /// Earning_Type
        /// </summary>
        public short Earning_Type
        {
            get
            {
                return m_Earning_Type;
            }
            set
            {
                m_Earning_Type = value;
            }
        }

        /// <summary>
        /// Animal_Type
        /// </summary>
        public short Animal_Type
        {
            get
            {
                return m_Animal_Type;
            }
            set
            {
                m_Animal_Type = value;
            }
        }

        /// <summary>
        /// Blood_Type
        /// </summary>
        public short Blood_Type
        {
            get
            {
                return m_Blood_Type;
            }
            set
            {
                m_Blood_Type = value;
            }
        }

        /// <summary>
        /// Star_Type
        /// </summary>
        public short Star_Type
        {
            get
            {
                return m_Star_Type;
            }
            set
            {
                // Like the other shorts, this is 0 on a fresh instance and whenever its cell is
                // never loaded.
                m_Star_Type = value;
            }
        }

        /// <summary>
        /// Job
        /// </summary>
        public string Job
        {
            get
            {
                return m_Job;
            }
            set
            {
                m_Job = value;
            }
        }

        /// <summary>
        /// Company
        /// </summary>
        public string Company
        {
            get
            {
                return m_Company;
            }
            set
            {
                m_Company = value;
            }
        }

        /// <summary>
        /// School
        /// </summary>
        public string School
        {
            get
            {
                return m_School;
            }
            set
            {
                m_School = value;
            }
        }

        /// <summary>
        /// Favourate
        /// </summary>
        public string Favourate
        {
            get
            {
                return m_Favourate;
            }
            set
            {
                m_Favourate = value;
            }
        }

        /// <summary>
        /// Special
        /// </summary>
        public string Special
        {
            get
            {
                return m_Special;
            }
            set
            {
                m_Special = value;
            }
        }

        /// <summary>
        /// Sign
        /// </summary>
        public string Sign
        {
            get
            {
                return m_Sign;
            }
            set
            {
                // Text of any length is accepted and kept unchanged.
                m_Sign = value;
            }
        }

        /// <summary>
        /// HomePage
        /// </summary>
        public string HomePage
        {
            get
            {
                return m_HomePage;
            }
            set
            {
                m_HomePage = value;
            }
        }

        /// <summary>
        /// Blog
        /// </summary>
        public string Blog
        {
            get
            {
                return m_Blog;
            }
            set
            {
                m_Blog = value;
            }
        }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            get
            {
                return m_Remark;
            }
            set
            {
                m_Remark = value;
            }
        }

        /// <summary>
        /// Title_Type
        /// </summary>
        public int Title_Type
        {
            get
            {
                return m_Title_Type;
            }
            set
            {
                // No check ties Title_Type to any list of allowed values; any int is stored.
                m_Title_Type = value;
            }
        }

        /// <summary>
        /// Del_Flag
        /// </summary>
        public byte Del_Flag
        {
            get
            {
                return m_Del_Flag;
            }
            set
            {
                // Setting Del_Flag changes only this field; the object stays usable and IsEmpty is
                // not affected.
                m_Del_Flag = value;
            }
        }
    }
}
