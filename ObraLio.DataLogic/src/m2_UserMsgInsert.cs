/*
 * Prepares the m2_UserMsgInsert command. One output parameter, @MsgID, returns a value from the
 * command, and six input parameters carry the title, content, sender, recipient, viewed flag and
 * input time. Each property reads or writes the Value of its own SqlParameter. The constructor
 * calls InitCommand and then ConfigParameter, which adds all seven parameters to m_cmd. Input
 * parameters start as DBNull, so unset ones are sent as NULL. MsgID is given no starting value and
 * is filled only when the command runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class m2_UserMsgInsert : BaseExecute
    {
        public m2_UserMsgInsert()
        {
            InitCommand("m2_UserMsgInsert");
            ConfigParameter();
        }

        /// <summary>
        /// MsgID is the command's output. Before the command has run, Value is null and unboxing it
        /// to int throws, so read MsgID only afterwards.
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
            get { return (string)paraMsgContent.Value; }
            set { paraMsgContent.Value = value; }
        }
        SqlParameter paraMsgFrom;
        /// <summary>
        /// The int getters for MsgFrom and MsgTo throw while Value is still DBNull, so set them
        /// before reading.
        /// </summary>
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
            // The bool cast needs a prior set; unboxing the initial DBNull throws.
            get { return (bool)paraIsView.Value; }
            set { paraIsView.Value = value; }
        }
        SqlParameter paraInputTime;
        public DateTime InputTime
        {
            // The DateTime unboxing also fails on the initial DBNull.
            get { return (DateTime)paraInputTime.Value; }
            set { paraInputTime.Value = value; }
        }
        /// <summary>
        /// The constructor calls this once; each call would add another full set of parameters to
        /// m_cmd.
        /// </summary>
        public void ConfigParameter()
        {
            //OK read parameter in SP: MsgID
            paraMsgID = new SqlParameter();
            paraMsgID.ParameterName = "@MsgID";
            paraMsgID.SqlDbType = SqlDbType.Int;
            paraMsgID.Size = 4;
            // With Output direction the value is read back from the command rather than supplied,
            // which is why no Value is assigned below.
            paraMsgID.Direction = ParameterDirection.Output;
            m_cmd.Parameters.Add(paraMsgID);

            //OK read parameter in SP: MsgTitle
            paraMsgTitle = new SqlParameter();
            paraMsgTitle.ParameterName = "@MsgTitle";
            paraMsgTitle.SqlDbType = SqlDbType.VarChar;
            // Titles longer than 100 characters are cut when sent; a 120-character title is sent
            // as its first 100.
            paraMsgTitle.Size = 100;
            paraMsgTitle.Direction = ParameterDirection.Input;
            paraMsgTitle.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraMsgTitle);

            //OK read parameter in SP: MsgContent
            paraMsgContent = new SqlParameter();
            paraMsgContent.ParameterName = "@MsgContent";
            paraMsgContent.SqlDbType = SqlDbType.VarChar;
            // Content is capped at 4000 characters; longer text is cut to that length.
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
            // The bool is sent as bit 1 or 0.
            paraIsView.SqlDbType = SqlDbType.Bit;
            paraIsView.Size = 1;
            paraIsView.Direction = ParameterDirection.Input;
            paraIsView.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraIsView);

            //OK read parameter in SP: InputTime
            paraInputTime = new SqlParameter();
            paraInputTime.ParameterName = "@InputTime";
            // SQL datetime begins at 1753-01-01, so a DateTime before that, such as
            // DateTime.MinValue, cannot be sent and fails when the command runs.
            paraInputTime.SqlDbType = SqlDbType.DateTime;
            paraInputTime.Size = 16;
            paraInputTime.Direction = ParameterDirection.Input;
            paraInputTime.Value = DBNull.Value;
            m_cmd.Parameters.Add(paraInputTime);
        }
    }
}
