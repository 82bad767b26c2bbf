/*
 * Sets up the command up_ObraLioContentbyAnswerAsPage with three inputs, @AnswerUser, @PageIndex
 * and @PageSize, and one output, @RecordCount. The constructor names the command through
 * InitCommand, and ConfigParameter then adds the four parameters to m_cmd. Callers assign the
 * inputs through the properties and read RecordCount back after the command has run. Unlike
 * up_ObraLioContentAsPage, it returns no page count and takes no sorting or filter inputs beyond
 * AnswerUser.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class up_ObraLioContentbyAnswerAsPage : BaseExecute
    {
        private SqlParameter parameterAnswerUser;
        private SqlParameter parameterPageIndex;
        private SqlParameter parameterPageSize;
        private SqlParameter parameterRecordCount;

        public up_ObraLioContentbyAnswerAsPage()
        {
            InitCommand("up_ObraLioContentbyAnswerAsPage");
            ConfigParameter();
        }

        /// <summary>
        /// AnswerUser is VarChar with size 50, so a longer string is cut to 50 characters when
        /// sent. Reading it before assignment throws InvalidCastException because Value is still
        /// DBNull.Value.
        /// </summary>
        public string AnswerUser
        {
            set
            {
                parameterAnswerUser.Value = value;
            }
            get
            {
                return (string)parameterAnswerUser.Value;
            }
        }

        public int PageIndex
        {
            set
            {
                parameterPageIndex.Value = value;
            }
            get
            {
                return (int)parameterPageIndex.Value;
            }
        }

        public int PageSize
        {
            set
            {
                parameterPageSize.Value = value;
            }
            get
            {
                return (int)parameterPageSize.Value;
            }
        }

        /// <summary>
        /// RecordCount is long because its parameter is BigInt, which SqlClient hands back as
        /// Int64, and a cast to int would fail on unboxing. Before execution Value is null, so the
        /// getter throws NullReferenceException.
        /// </summary>
        public long RecordCount
        {
            set
            {
                parameterRecordCount.Value = value;
            }
            get
            {
                return (long)parameterRecordCount.Value;
            }
        }
        public void ConfigParameter()
        {
            
            parameterAnswerUser = new SqlParameter();
            parameterAnswerUser.ParameterName = "@AnswerUser";
            parameterAnswerUser.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterAnswerUser.Size = 50;
            parameterAnswerUser.Direction = System.Data.ParameterDirection.Input;
            parameterAnswerUser.Value = DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerUser);
            
            // PageIndex and PageSize are not checked here, so zero or negative values reach the
            // command as given.
            parameterPageIndex = new SqlParameter();
            parameterPageIndex.ParameterName = "@PageIndex";
            parameterPageIndex.SqlDbType = System.Data.SqlDbType.Int;
            parameterPageIndex.Size = 4;
            parameterPageIndex.Direction = System.Data.ParameterDirection.Input;
            parameterPageIndex.Value = DBNull.Value;
            m_cmd.Parameters.Add(parameterPageIndex);
            
            parameterPageSize = new SqlParameter();
            parameterPageSize.ParameterName = "@PageSize";
            parameterPageSize.SqlDbType = System.Data.SqlDbType.Int;
            parameterPageSize.Size = 4;
            parameterPageSize.Direction = System.Data.ParameterDirection.Input;
            parameterPageSize.Value = DBNull.Value;
            m_cmd.Parameters.Add(parameterPageSize);
            
            // The output parameter gets no Value here, and the database fills it when the command
            // runs. A NULL result comes back as DBNull.Value, which the long cast in the getter
            // rejects.
            parameterRecordCount = new SqlParameter();
            parameterRecordCount.ParameterName = "@RecordCount";
            parameterRecordCount.SqlDbType = System.Data.SqlDbType.BigInt;
            parameterRecordCount.Size = 8;
            parameterRecordCount.Direction = System.Data.ParameterDirection.Output;
            m_cmd.Parameters.Add(parameterRecordCount);
        }
    }
}
