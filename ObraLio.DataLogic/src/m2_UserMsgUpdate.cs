/*
 * Prepares the m2_UserMsgUpdate command with seven input parameters: message id, title, content,
 * sender, recipient, viewed flag and input time. Unlike the insert wrapper, @MsgID is an input
 * here, so the caller supplies the id. Each property reads or writes one SqlParameter's Value. The
 * constructor calls InitCommand before ConfigParameter adds the parameters to m_cmd. Every
 * parameter starts as DBNull, so any property left unset is sent as NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class m2_UserMsgUpdate : BaseExecute
    {
        public m2_UserMsgUpdate()
        {
            InitCommand("m2_UserMsgUpdate");
            ConfigParameter();
        }

        /// <summary>
        /// MsgID is an input here and must be set by the caller; reading it before a set unboxes
        /// DBNull to int and throws.
        /// </summary>
        SqlParameter paraMsgID;
        public int MsgID
        {
            get { return (int)paraMsgID.Value; }
            set { paraMsgID.Value = value; }
        }
        SqlParameter paraMsgTitle;
        public string MsgTitle
        {
            get { return (string)paraMsgTitle.Value; }
            set { paraMsgTitle.Value = value; }
        }
        SqlParameter paraMsgContent;
        public string MsgContent
        {
            // String getters cast Value back; before a set this is DBNull, and the cast throws
            // InvalidCastException.
            get { return (string)paraMsgContent.Value; }
            set { paraMsgContent.Value = value; }
        }
        SqlParameter paraMsgFrom;
        public int MsgFrom
        {
            get { return (int)paraMsgFrom.Value; }
            set { paraMsgFrom.Value = value; }
        }
        SqlParameter paraMsgTo;
        public int MsgTo
        {
            get { return (int)paraMsgTo.Value; }
            set { paraMsgTo.Value = value; }
        }
        SqlParameter paraIsView;
        public bool IsView
        {
            // The bool and DateTime getters likewise throw until a value has been assigned.
            get { return (bool)paraIsView.Value; }
            set { paraIsView.Value = value; }
        }
        SqlParameter paraInputTime;
        public DateTime InputTime
        {
            get { return (DateTime)paraInputTime.Value; }
            set { paraInputTime.Value = value; }
        }
        /// <summary>
        /// Meant to run once from the constructor; another call would append a second,
        /// duplicate-named set of parameters to m_cmd.
        /// </summary>
        public void ConfigParameter()
        {
            //OK read parameter in SP: MsgID
            paraMsgID = new SqlParameter();
            paraMsgID.ParameterName = "@MsgID";
            paraMsgID.SqlDbType = SqlDbType.Int;
            paraMsgID.Size = 4;
            // Input direction with a DBNull start: an unset MsgID is sent as NULL.
            paraMsgID.Direction = ParameterDirection.Input;
            paraMsgID.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgID);

            //OK read parameter in SP: MsgTitle
            paraMsgTitle = new SqlParameter();
            paraMsgTitle.ParameterName = "@MsgTitle";
            paraMsgTitle.SqlDbType = SqlDbType.VarChar;
            // The title is cut at 100 characters and the content at 4000 when sent; a
            // 4100-character body is sent as its first 4000.
            paraMsgTitle.Size = 100;
            paraMsgTitle.Direction = ParameterDirection.Input;
            paraMsgTitle.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgTitle);

            //OK read parameter in SP: MsgContent
            paraMsgContent = new SqlParameter();
            paraMsgContent.ParameterName = "@MsgContent";
            paraMsgContent.SqlDbType = SqlDbType.VarChar;
            paraMsgContent.Size = 4000;
            paraMsgContent.Direction = ParameterDirection.Input;
            paraMsgContent.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgContent);

            //OK read parameter in SP: MsgFrom
            paraMsgFrom = new SqlParameter();
            paraMsgFrom.ParameterName = "@MsgFrom";
            paraMsgFrom.SqlDbType = SqlDbType.Int;
            paraMsgFrom.Size = 4;
            paraMsgFrom.Direction = ParameterDirection.Input;
            paraMsgFrom.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgFrom);

            //OK read parameter in SP: MsgTo
            paraMsgTo = new SqlParameter();
            paraMsgTo.ParameterName = "@MsgTo";
            paraMsgTo.SqlDbType = SqlDbType.Int;
            paraMsgTo.Size = 4;
            paraMsgTo.Direction = ParameterDirection.Input;
            paraMsgTo.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgTo);

            //OK read parameter in SP: IsView
            //data=bit,datatype=bit,RefAlias=[IN]IsView
            paraIsView = new SqlParameter();
            paraIsView.ParameterName = "@IsView";
            // true is sent as bit 1 and false as 0.
            paraIsView.SqlDbType = SqlDbType.Bit;
            paraIsView.Size = 1;
            paraIsView.Direction = ParameterDirection.Input;
            paraIsView.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsView);

            //OK read parameter in SP: InputTime
            paraInputTime = new SqlParameter();
            paraInputTime.ParameterName = "@InputTime";
            // SQL datetime cannot hold dates before 1753, so DateTime.MinValue fails when the
            // command runs.
            paraInputTime.SqlDbType = SqlDbType.DateTime;
            paraInputTime.Size = 16;
            paraInputTime.Direction = ParameterDirection.Input;
            paraInputTime.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraInputTime);
        }
    }
}
