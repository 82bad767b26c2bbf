/*
 * Holds the parameters for the command named up_ObraLioContentAsPage. The constructor passes that
 * name to InitCommand from BaseExecute, then calls ConfigParameter, which builds one SqlParameter
 * per field and adds each to m_cmd.Parameters. Callers set the public properties, and each setter
 * writes straight into its parameter's Value. Any input left unset still holds DBNull.Value and
 * goes out as SQL NULL. PageCount and RecordCount are output parameters, and their values are read
 * back through the same properties once the command has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// An instance keeps the same SqlParameter objects for its whole life. A value assigned before
    /// one run is still in place on the next unless it is assigned again, and nothing in this class
    /// sets the inputs back to DBNull.Value.
    /// </summary>
    public class up_ObraLioContentAsPage : BaseExecute
    {
        /// <summary>
        /// Each field is created once in ConfigParameter and then shared by its property and by
        /// m_cmd.Parameters, so both see the same object. If a field were pointed at a new
        /// SqlParameter without adding it to the command, the property would no longer affect what
        /// the command sends.
        /// </summary>
        private SqlParameter paraUse_Username;
        private SqlParameter paraUserName;
        private SqlParameter paraAskTimeBegin;
        private SqlParameter paraAskTimeEnd;
        private SqlParameter paraAskTitle;
        private SqlParameter paraAskContent;
        private SqlParameter paraAskState;
        private SqlParameter paraLastUpdateBegin;
        private SqlParameter paraLastUpdateEnd;
        private SqlParameter paraDelFlag;
        private SqlParameter paraDelTimeBegin;
        private SqlParameter paraDelTimeEnd;
        private SqlParameter paraAskIntegral;
        private SqlParameter paraViewCount;
        private SqlParameter paraAskClass;
        private SqlParameter paraIsTitle;
        private SqlParameter paraIsSiteTitle;
        private SqlParameter paraMood;
        private SqlParameter paraComment;
        private SqlParameter paraPageIndex;
        private SqlParameter paraPageSize;
        /// <summary>
        /// PageCount and RecordCount are the only two fields configured with
        /// ParameterDirection.Output; every other field in this class is an input.
        /// </summary>
        private SqlParameter paraPageCount;
        private SqlParameter paraRecordCount;
        private SqlParameter paraSortColumns;
        private SqlParameter paraIsDesc;
        private SqlParameter paraMainTable_PK;
        private SqlParameter paraIsDistinct;

        /// <summary>
        /// The order matters: the command is named through InitCommand first, then ConfigParameter
        /// fills m_cmd.Parameters. ConfigParameter is public, and calling it again would build new
        /// SqlParameter objects, repoint the fields at them and pass them to m_cmd.Parameters.Add
        /// again, while the earlier ones stay in the collection.
        /// </summary>
        public up_ObraLioContentAsPage()
        {
            InitCommand("up_ObraLioContentAsPage");
            ConfigParameter();
        }

        /// <summary>
        /// Reading goes through a direct cast of Value. Until the property is set, Value is
        /// DBNull.Value, so the cast to string throws InvalidCastException instead of returning
        /// null. Every input property in this class reads the same way, including the int,
        /// DateTime, byte and bool ones.
        /// </summary>
        public string Use_Username
        {
            set
            {
                paraUse_Username.Value = value;
            }
            get
            {
                return (string)paraUse_Username.Value;
            }
        }

        /// <summary>
        /// UserName is typed int and bound as SqlDbType.Int, unlike the string Use_Username above.
        /// The getter's cast succeeds only while Value holds a boxed int, which is what this setter
        /// stores.
        /// </summary>
        public int UserName
        {
            set
            {
                paraUserName.Value = value;
            }
            get
            {
                return (int)paraUserName.Value;
            }
        }

        /// <summary>
        /// AskTimeBegin and AskTimeEnd are two independent parameters, and this class does not
        /// check that the begin value comes before the end value. SqlDbType.DateTime covers a
        /// narrower range than .NET DateTime, so a value such as DateTime.MinValue cannot be sent.
        /// </summary>
        public DateTime AskTimeBegin
        {
            set
            {
                paraAskTimeBegin.Value = value;
            }
            get
            {
                return (DateTime)paraAskTimeBegin.Value;
            }
        }

        public DateTime AskTimeEnd
        {
            set
            {
                paraAskTimeEnd.Value = value;
            }
            get
            {
                return (DateTime)paraAskTimeEnd.Value;
            }
        }

        public string AskTitle
        {
            set
            {
                paraAskTitle.Value = value;
            }
            get
            {
                return (string)paraAskTitle.Value;
            }
        }

        public string AskContent
        {
            set
            {
                paraAskContent.Value = value;
            }
            get
            {
                return (string)paraAskContent.Value;
            }
        }

        public string AskState
        {
            set
            {
                paraAskState.Value = value;
            }
            get
            {
                return (string)paraAskState.Value;
            }
        }

        /// <summary>
        /// LastUpdateBegin/LastUpdateEnd and DelTimeBegin/DelTimeEnd work like the AskTime pair.
        /// Each is a separate DateTime input with no ordering check here, and any of them left
        /// unset goes out as NULL.
        /// </summary>
        public DateTime LastUpdateBegin
        {
            set
            {
                paraLastUpdateBegin.Value = value;
            }
            get
            {
                return (DateTime)paraLastUpdateBegin.Value;
            }
        }

        public DateTime LastUpdateEnd
        {
            set
            {
                paraLastUpdateEnd.Value = value;
            }
            get
            {
                return (DateTime)paraLastUpdateEnd.Value;
            }
        }

        /// <summary>
        /// DelFlag is a byte because its parameter is TinyInt, whose 0 to 255 range is the same as
        /// System.Byte, so any value the setter accepts fits the column type.
        /// </summary>
        public Byte DelFlag
        {
            set
            {
                paraDelFlag.Value = value;
            }
            get
            {
                return (Byte)paraDelFlag.Value;
            }
        }

        public DateTime DelTimeBegin
        {
            set
            {
                paraDelTimeBegin.Value = value;
            }
            get
            {
                return (DateTime)paraDelTimeBegin.Value;
            }
        }

        public DateTime DelTimeEnd
        {
            set
            {
                paraDelTimeEnd.Value = value;
            }
            get
            {
                return (DateTime)paraDelTimeEnd.Value;
            }
        }

        /// <summary>
        /// AskIntegral and ViewCount are plain Int inputs. Their getters cast to int, so they throw
        /// until a value has been assigned.
        /// </summary>
        public int AskIntegral
        {
            set
            {
                paraAskIntegral.Value = value;
            }
            get
            {
                return (int)paraAskIntegral.Value;
            }
        }

        public int ViewCount
        {
            set
            {
                paraViewCount.Value = value;
            }
            get
            {
                return (int)paraViewCount.Value;
            }
        }

        public string AskClass
        {
            set
            {
                paraAskClass.Value = value;
            }
            get
            {
                return (string)paraAskClass.Value;
            }
        }

        /// <summary>
        /// IsTitle and IsSiteTitle are TinyInt bytes rather than bools. In this class only IsDesc
        /// and IsDistinct use SqlDbType.Bit.
        /// </summary>
        public Byte IsTitle
        {
            set
            {
                paraIsTitle.Value = value;
            }
            get
            {
                return (Byte)paraIsTitle.Value;
            }
        }

        public Byte IsSiteTitle
        {
            set
            {
                paraIsSiteTitle.Value = value;
            }
            get
            {
                return (Byte)paraIsSiteTitle.Value;
            }
        }

        public string Mood
        {
            set
            {
                paraMood.Value = value;
            }
            get
            {
                return (string)paraMood.Value;
            }
        }

        public string Comment
        {
            set
            {
                paraComment.Value = value;
            }
            get
            {
                return (string)paraComment.Value;
            }
        }

        /// <summary>
        /// PageIndex and PageSize pass through unchecked, so zero or negative values reach the
        /// command exactly as assigned.
        /// </summary>
        public int PageIndex
        {
            set
            {
                paraPageIndex.Value = value;
            }
            get
            {
                return (int)paraPageIndex.Value;
            }
        }

        public int PageSize
        {
            set
            {
                paraPageSize.Value = value;
            }
            get
            {
                return (int)paraPageSize.Value;
            }
        }

        /// <summary>
        /// Before the command runs, Value for this output parameter is null, not DBNull.Value,
        /// because ConfigParameter never assigns it. Unboxing null to int then throws
        /// NullReferenceException. If the database returns NULL for it, Value becomes DBNull.Value
        /// and the cast throws InvalidCastException instead.
        /// </summary>
        public int PageCount
        {
            set
            {
                paraPageCount.Value = value;
            }
            get
            {
                return (int)paraPageCount.Value;
            }
        }

        /// <summary>
        /// RecordCount here is an int bound as SqlDbType.Int, while up_ObraLioContentbyAnswerAsPage
        /// declares its RecordCount as long over BigInt. Each getter's cast must match its
        /// SqlDbType, because unboxing an Int64 as int fails.
        /// </summary>
        public int RecordCount
        {
            set
            {
                paraRecordCount.Value = value;
            }
            get
            {
                return (int)paraRecordCount.Value;
            }
        }

        public string SortColumns
        {
            set
            {
                paraSortColumns.Value = value;
            }
            get
            {
                return (string)paraSortColumns.Value;
            }
        }

        /// <summary>
        /// IsDesc is bound as SqlDbType.Bit, so true and false arrive as 1 and 0.
        /// </summary>
        public bool IsDesc
        {
            set
            {
                paraIsDesc.Value = value;
            }
            get
            {
                return (bool)paraIsDesc.Value;
            }
        }

        public string MainTable_PK
        {
            set
            {
                paraMainTable_PK.Value = value;
            }
            get
            {
                return (string)paraMainTable_PK.Value;
            }
        }

        public bool IsDistinct
        {
            set
            {
                paraIsDistinct.Value = value;
            }
            get
            {
                return (bool)paraIsDistinct.Value;
            }
        }
        /// <summary>
        /// Every block repeats the same steps: create the parameter, give it its @ name, set type,
        /// size and direction, give inputs DBNull.Value, then add it to m_cmd.Parameters. The name
        /// strings, not the field or property names, are what the database sees, so renaming a
        /// property leaves the command unchanged.
        /// </summary>
        public void ConfigParameter()
        {

            paraUse_Username = new SqlParameter();
            paraUse_Username.ParameterName = "@Use_Username";
            paraUse_Username.SqlDbType = System.Data.SqlDbType.VarChar;
            // For VarChar and NVarChar, Size caps how much of the value is sent. A 60-character
            // Use_Username is cut to its first 50 characters without any error.
            paraUse_Username.Size = 50;
            paraUse_Username.Direction = System.Data.ParameterDirection.Input;
            // Assigning DBNull.Value rather than leaving Value null is what makes an unset input
            // go out as SQL NULL. A C# null in Value is treated by SqlClient as no value supplied.
            paraUse_Username.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraUse_Username);
            
            paraUserName = new SqlParameter();
            paraUserName.ParameterName = "@UserName";
            paraUserName.SqlDbType = System.Data.SqlDbType.Int;
            // For fixed-length types such as Int, DateTime, TinyInt and Bit, Size does not limit
            // the data. The 4 and 8 used here are the byte widths of int and datetime.
            paraUserName.Size = 4;
            paraUserName.Direction = System.Data.ParameterDirection.Input;
            paraUserName.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraUserName);
            
            paraAskTimeBegin = new SqlParameter();
            paraAskTimeBegin.ParameterName = "@AskTimeBegin";
            paraAskTimeBegin.SqlDbType = System.Data.SqlDbType.DateTime;
            paraAskTimeBegin.Size = 8;
            paraAskTimeBegin.Direction = System.Data.ParameterDirection.Input;
            paraAskTimeBegin.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskTimeBegin);
            
            paraAskTimeEnd = new SqlParameter();
            paraAskTimeEnd.ParameterName = "@AskTimeEnd";
            paraAskTimeEnd.SqlDbType = System.Data.SqlDbType.DateTime;
            paraAskTimeEnd.Size = 8;
            paraAskTimeEnd.Direction = System.Data.ParameterDirection.Input;
            paraAskTimeEnd.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskTimeEnd);
            
            paraAskTitle = new SqlParameter();
            paraAskTitle.ParameterName = "@AskTitle";
            paraAskTitle.SqlDbType = System.Data.SqlDbType.VarChar;
            // AskTitle is capped at 100 characters, so a 120-character title arrives as its first
            // 100 characters.
            paraAskTitle.Size = 100;
            paraAskTitle.Direction = System.Data.ParameterDirection.Input;
            paraAskTitle.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskTitle);
            
            paraAskContent = new SqlParameter();
            paraAskContent.ParameterName = "@AskContent";
            paraAskContent.SqlDbType = System.Data.SqlDbType.VarChar;
            // AskContent allows up to 4000 characters of VarChar, and anything longer is truncated
            // to that length before it leaves the client.
            paraAskContent.Size = 4000;
            paraAskContent.Direction = System.Data.ParameterDirection.Input;
            paraAskContent.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskContent);
            
            paraAskState = new SqlParameter();
            paraAskState.ParameterName = "@AskState";
            paraAskState.SqlDbType = System.Data.SqlDbType.VarChar;
            // AskState is a string of up to 1000 characters, the same width and type as AskClass
            // further down.
            paraAskState.Size = 1000;
            paraAskState.Direction = System.Data.ParameterDirection.Input;
            paraAskState.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskState);
            
            paraLastUpdateBegin = new SqlParameter();
            paraLastUpdateBegin.ParameterName = "@LastUpdateBegin";
            paraLastUpdateBegin.SqlDbType = System.Data.SqlDbType.DateTime;
            paraLastUpdateBegin.Size = 8;
            paraLastUpdateBegin.Direction = System.Data.ParameterDirection.Input;
            paraLastUpdateBegin.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraLastUpdateBegin);
            
            paraLastUpdateEnd = new SqlParameter();
            paraLastUpdateEnd.ParameterName = "@LastUpdateEnd";
            paraLastUpdateEnd.SqlDbType = System.Data.SqlDbType.DateTime;
            paraLastUpdateEnd.Size = 8;
            paraLastUpdateEnd.Direction = System.Data.ParameterDirection.Input;
            paraLastUpdateEnd.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraLastUpdateEnd);
            
            paraDelFlag = new SqlParameter();
            paraDelFlag.ParameterName = "@DelFlag";
            paraDelFlag.SqlDbType = System.Data.SqlDbType.TinyInt;
            paraDelFlag.Size = 1;
            paraDelFlag.Direction = System.Data.ParameterDirection.Input;
            paraDelFlag.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraDelFlag);
            
            paraDelTimeBegin = new SqlParameter();
            paraDelTimeBegin.ParameterName = "@DelTimeBegin";
            paraDelTimeBegin.SqlDbType = System.Data.SqlDbType.DateTime;
            paraDelTimeBegin.Size = 8;
            paraDelTimeBegin.Direction = System.Data.ParameterDirection.Input;
            paraDelTimeBegin.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraDelTimeBegin);
            
            paraDelTimeEnd = new SqlParameter();
            paraDelTimeEnd.ParameterName = "@DelTimeEnd";
            paraDelTimeEnd.SqlDbType = System.Data.SqlDbType.DateTime;
            paraDelTimeEnd.Size = 8;
            paraDelTimeEnd.Direction = System.Data.ParameterDirection.Input;
            paraDelTimeEnd.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraDelTimeEnd);
            
            paraAskIntegral = new SqlParameter();
            paraAskIntegral.ParameterName = "@AskIntegral";
            paraAskIntegral.SqlDbType = System.Data.SqlDbType.Int;
            paraAskIntegral.Size = 4;
            paraAskIntegral.Direction = System.Data.ParameterDirection.Input;
            paraAskIntegral.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskIntegral);
            
            paraViewCount = new SqlParameter();
            paraViewCount.ParameterName = "@ViewCount";
            paraViewCount.SqlDbType = System.Data.SqlDbType.Int;
            paraViewCount.Size = 4;
            paraViewCount.Direction = System.Data.ParameterDirection.Input;
            paraViewCount.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraViewCount);
            
            paraAskClass = new SqlParameter();
            paraAskClass.ParameterName = "@AskClass";
            paraAskClass.SqlDbType = System.Data.SqlDbType.VarChar;
            paraAskClass.Size = 1000;
            paraAskClass.Direction = System.Data.ParameterDirection.Input;
            paraAskClass.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraAskClass);
            
            paraIsTitle = new SqlParameter();
            paraIsTitle.ParameterName = "@IsTitle";
            paraIsTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
            paraIsTitle.Size = 1;
            paraIsTitle.Direction = System.Data.ParameterDirection.Input;
            paraIsTitle.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsTitle);
            
            paraIsSiteTitle = new SqlParameter();
            paraIsSiteTitle.ParameterName = "@IsSiteTitle";
            paraIsSiteTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
            paraIsSiteTitle.Size = 1;
            paraIsSiteTitle.Direction = System.Data.ParameterDirection.Input;
            paraIsSiteTitle.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsSiteTitle);
            
            paraMood = new SqlParameter();
            paraMood.ParameterName = "@Mood";
            // Mood, Comment, SortColumns and MainTable_PK use NVarChar and so carry Unicode text.
            // The VarChar parameters are converted through the database code page and can lose
            // characters that fall outside it.
            paraMood.SqlDbType = System.Data.SqlDbType.NVarChar;
            paraMood.Size = 100;
            paraMood.Direction = System.Data.ParameterDirection.Input;
            paraMood.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMood);
            
            paraComment = new SqlParameter();
            paraComment.ParameterName = "@Comment";
            paraComment.SqlDbType = System.Data.SqlDbType.NVarChar;
            // For NVarChar, Size counts characters rather than bytes, so Comment accepts up to
            // 4000 characters.
            paraComment.Size = 4000;
            paraComment.Direction = System.Data.ParameterDirection.Input;
            paraComment.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraComment);
            
            paraPageIndex = new SqlParameter();
            paraPageIndex.ParameterName = "@PageIndex";
            paraPageIndex.SqlDbType = System.Data.SqlDbType.Int;
            paraPageIndex.Size = 4;
            paraPageIndex.Direction = System.Data.ParameterDirection.Input;
            paraPageIndex.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraPageIndex);
            
            paraPageSize = new SqlParameter();
            paraPageSize.ParameterName = "@PageSize";
            paraPageSize.SqlDbType = System.Data.SqlDbType.Int;
            paraPageSize.Size = 4;
            paraPageSize.Direction = System.Data.ParameterDirection.Input;
            paraPageSize.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraPageSize);
            
            paraPageCount = new SqlParameter();
            paraPageCount.ParameterName = "@PageCount";
            paraPageCount.SqlDbType = System.Data.SqlDbType.Int;
            paraPageCount.Size = 4;
            // Because the value flows back from the database, this block skips the DBNull.Value
            // assignment that the inputs get and leaves Value at its default until execution.
            paraPageCount.Direction = System.Data.ParameterDirection.Output;
            m_cmd.Parameters.Add(paraPageCount);
            
            paraRecordCount = new SqlParameter();
            paraRecordCount.ParameterName = "@RecordCount";
            paraRecordCount.SqlDbType = System.Data.SqlDbType.Int;
            paraRecordCount.Size = 4;
            paraRecordCount.Direction = System.Data.ParameterDirection.Output;
            m_cmd.Parameters.Add(paraRecordCount);
            
            paraSortColumns = new SqlParameter();
            paraSortColumns.ParameterName = "@SortColumns";
            // SortColumns is passed as text of up to 500 characters. This class does not inspect
            // it, and how the command applies it is decided on the database side.
            paraSortColumns.SqlDbType = System.Data.SqlDbType.NVarChar;
            paraSortColumns.Size = 500;
            paraSortColumns.Direction = System.Data.ParameterDirection.Input;
            paraSortColumns.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraSortColumns);
            
            paraIsDesc = new SqlParameter();
            paraIsDesc.ParameterName = "@IsDesc";
            paraIsDesc.SqlDbType = System.Data.SqlDbType.Bit;
            paraIsDesc.Size = 1;
            paraIsDesc.Direction = System.Data.ParameterDirection.Input;
            paraIsDesc.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsDesc);
            
            paraMainTable_PK = new SqlParameter();
            paraMainTable_PK.ParameterName = "@MainTable_PK";
            paraMainTable_PK.SqlDbType = System.Data.SqlDbType.NVarChar;
            paraMainTable_PK.Size = 100;
            paraMainTable_PK.Direction = System.Data.ParameterDirection.Input;
            paraMainTable_PK.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMainTable_PK);
            
            paraIsDistinct = new SqlParameter();
            paraIsDistinct.ParameterName = "@IsDistinct";
            // IsDistinct, like IsDesc, is a Bit input whose getter casts to bool and throws while
            // the value is still DBNull.Value.
            paraIsDistinct.SqlDbType = System.Data.SqlDbType.Bit;
            paraIsDistinct.Size = 1;
            paraIsDistinct.Direction = System.Data.ParameterDirection.Input;
            paraIsDistinct.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsDistinct);
            
        }
    }
}
