/// <summary>
/// 系统设置更新
/// </summary>
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class up_SystemConfigUpdate : BaseExecute
    {
        #region 方法
        /// <summary>
        /// InitCommand and ConfigParameter must stay in this order. ConfigParameter adds to
        /// m_cmd.Parameters, so the command object has to be in place before it runs, and
        /// InitCommand is the call that comes first.
        /// </summary>
        public up_SystemConfigUpdate()
        {
            InitCommand("up_SystemConfigUpdate");
            // ConfigParameter is public. Any further call would create new SqlParameter objects,
            // add them to m_cmd alongside the existing ones, and point the fields at the new set.
            ConfigParameter();
        }
        #endregion

        #region 参数
        /// <summary>
        /// Each private parameter field is created in ConfigParameter and is the same object held
        /// in m_cmd.Parameters. That is why the property setters never touch the collection itself.
        /// </summary>
        private SqlParameter parameterWebName;
        public string WebName
        {
            // The parameter starts as DBNull.Value, and casting DBNull to string throws
            // InvalidCastException. So WebName can only be read back after it has been set, and
            // the other string getters behave the same way.
            get { return (string)parameterWebName.Value; }
            // Assigning C# null is not the same as leaving the starting DBNull.Value: SqlClient
            // treats a null Value as no value supplied rather than as SQL NULL.
            set { parameterWebName.Value = value; }
        }
        private SqlParameter parameterWebURL;
        public string WebURL
        {
            get { return (string)parameterWebURL.Value; }
            set { parameterWebURL.Value = value; }
        }
        private SqlParameter parameterKeyWords;
        public string KeyWords
        {
            get { return (string)parameterKeyWords.Value; }
            set { parameterKeyWords.Value = value; }
        }
        private SqlParameter parameterCopyRight;
        public string CopyRight
        {
            get { return (string)parameterCopyRight.Value; }
            set { parameterCopyRight.Value = value; }
        }
        private SqlParameter parameterErrorPage;
        public string ErrorPage
        {
            get { return (string)parameterErrorPage.Value; }
            set { parameterErrorPage.Value = value; }
        }
        private SqlParameter parameterAllowReg;
        /// <summary>
        /// AllowReg is a byte because the parameter is TinyInt, whose range of 0 to 255 equals
        /// byte's. The getter unboxes Value, which holds a byte only after the setter has run.
        /// </summary>
        public byte AllowReg
        {
            get { return (byte)parameterAllowReg.Value; }
            set { parameterAllowReg.Value = value; }
        }
        private SqlParameter parameterAutoPass;
        public byte AutoPass
        {
            get { return (byte)parameterAutoPass.Value; }
            set { parameterAutoPass.Value = value; }
        }
        private SqlParameter parameterNewUserType;
        public string NewUserType
        {
            get { return (string)parameterNewUserType.Value; }
            set { parameterNewUserType.Value = value; }
        }
        private SqlParameter parameterAllowFiletype;
        public string AllowFiletype
        {
            get { return (string)parameterAllowFiletype.Value; }
            set { parameterAllowFiletype.Value = value; }
        }
        private SqlParameter parameterWordssift;
        public string Wordssift
        {
            get { return (string)parameterWordssift.Value; }
            set { parameterWordssift.Value = value; }
        }
        private SqlParameter parameterMemberBaseNum;
        /// <summary>
        /// Int parameters are 32-bit like C# int, so every int value fits without overflow. Before
        /// MemberBaseNum is set, unboxing the starting DBNull throws InvalidCastException.
        /// </summary>
        public int MemberBaseNum
        {
            get { return (int)parameterMemberBaseNum.Value; }
            set { parameterMemberBaseNum.Value = value; }
        }
        private SqlParameter parameterAskBaseNum;
        public int AskBaseNum
        {
            get { return (int)parameterAskBaseNum.Value; }
            set { parameterAskBaseNum.Value = value; }
        }
        private SqlParameter parameterSysHelp;
        public string SysHelp
        {
            get { return (string)parameterSysHelp.Value; }
            set { parameterSysHelp.Value = value; }
        }
        private SqlParameter parameterBaseAskNum;
        public int BaseAskNum
        {
            get { return (int)parameterBaseAskNum.Value; }
            set { parameterBaseAskNum.Value = value; }
        }
        private SqlParameter parameterBaseAnswerNum;
        public int BaseAnswerNum
        {
            get { return (int)parameterBaseAnswerNum.Value; }
            set { parameterBaseAnswerNum.Value = value; }
        }
        private SqlParameter parameterUploadSize;
        public int UploadSize
        {
            get { return (int)parameterUploadSize.Value; }
            set { parameterUploadSize.Value = value; }
        }
        private SqlParameter parameterAllowTimeOut;
        /// <summary>
        /// AllowTimeOut is another TinyInt-backed byte. TimeOutDate below is a separate Int, so the
        /// two are set independently and nothing here ties one to the other.
        /// </summary>
        public byte AllowTimeOut
        {
            get { return (byte)parameterAllowTimeOut.Value; }
            set { parameterAllowTimeOut.Value = value; }
        }
        private SqlParameter parameterTimeOutDate;
        public int TimeOutDate
        {
            get { return (int)parameterTimeOutDate.Value; }
            set { parameterTimeOutDate.Value = value; }
        }
        private SqlParameter parameterUserNameMin;
        /// <summary>
        /// Nothing in this class compares UserNameMin with UserNameMax; both are passed through
        /// exactly as given.
        /// </summary>
        public int UserNameMin
        {
            get { return (int)parameterUserNameMin.Value; }
            set { parameterUserNameMin.Value = value; }
        }
        private SqlParameter parameterUserNameMax;
        public int UserNameMax
        {
            get { return (int)parameterUserNameMax.Value; }
            set { parameterUserNameMax.Value = value; }
        }
        private SqlParameter parameterUserNamesift;
        public string UserNamesift
        {
            get { return (string)parameterUserNamesift.Value; }
            set { parameterUserNamesift.Value = value; }
        }

        private SqlParameter parameterLogo;
        public string Logo
        {
            get { return (string)parameterLogo.Value; }
            set { parameterLogo.Value = value; }
        }
        #endregion


        #region ConfigInParameter
        /// <summary>
        /// Builds every parameter the same way: a new SqlParameter gets its name, SQL type, size
        /// and Input direction, starts at DBNull.Value, and is added to m_cmd. Its field keeps a
        /// reference so the matching property can change Value later. Adding a value means adding a
        /// field, a property and one more block of this kind.
        /// </summary>
        public void ConfigParameter()
        {
            parameterWebName = new SqlParameter();
            parameterWebName.ParameterName = "@WebName";
            // VarChar sends non-Unicode text, and Size 100 caps it: SqlClient cuts a longer
            // WebName to its first 100 characters instead of failing.
            parameterWebName.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterWebName.Size = 100;
            parameterWebName.Direction = System.Data.ParameterDirection.Input;
            // With DBNull.Value as the starting value, any parameter a caller never touches is
            // sent to the database as SQL NULL.
            parameterWebName.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterWebName);
            parameterWebURL = new SqlParameter();
            parameterWebURL.ParameterName = "@WebURL";
            parameterWebURL.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterWebURL.Size = 200;
            parameterWebURL.Direction = System.Data.ParameterDirection.Input;
            parameterWebURL.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterWebURL);
            parameterKeyWords = new SqlParameter();
            parameterKeyWords.ParameterName = "@KeyWords";
            parameterKeyWords.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterKeyWords.Size = 1000;
            parameterKeyWords.Direction = System.Data.ParameterDirection.Input;
            parameterKeyWords.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterKeyWords);
            parameterCopyRight = new SqlParameter();
            parameterCopyRight.ParameterName = "@CopyRight";
            parameterCopyRight.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterCopyRight.Size = 1000;
            parameterCopyRight.Direction = System.Data.ParameterDirection.Input;
            parameterCopyRight.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterCopyRight);
            parameterErrorPage = new SqlParameter();
            parameterErrorPage.ParameterName = "@ErrorPage";
            parameterErrorPage.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterErrorPage.Size = 100;
            parameterErrorPage.Direction = System.Data.ParameterDirection.Input;
            parameterErrorPage.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterErrorPage);
            parameterAllowReg = new SqlParameter();
            parameterAllowReg.ParameterName = "@AllowReg";
            // SqlClient ignores Size for fixed-length types such as TinyInt and Int, so the 1 and
            // 4 used in these blocks only mirror the byte widths.
            parameterAllowReg.SqlDbType = System.Data.SqlDbType.TinyInt;
            parameterAllowReg.Size = 1;
            parameterAllowReg.Direction = System.Data.ParameterDirection.Input;
            parameterAllowReg.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAllowReg);
            parameterAutoPass = new SqlParameter();
            parameterAutoPass.ParameterName = "@AutoPass";
            parameterAutoPass.SqlDbType = System.Data.SqlDbType.TinyInt;
            parameterAutoPass.Size = 1;
            parameterAutoPass.Direction = System.Data.ParameterDirection.Input;
            parameterAutoPass.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAutoPass);
            parameterNewUserType = new SqlParameter();
            parameterNewUserType.ParameterName = "@NewUserType";
            parameterNewUserType.SqlDbType = System.Data.SqlDbType.VarChar;
            // With Size 6, a NewUserType longer than six characters reaches the database cut to
            // six.
            parameterNewUserType.Size = 6;
            parameterNewUserType.Direction = System.Data.ParameterDirection.Input;
            parameterNewUserType.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterNewUserType);
            parameterAllowFiletype = new SqlParameter();
            parameterAllowFiletype.ParameterName = "@AllowFiletype";
            parameterAllowFiletype.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterAllowFiletype.Size = 100;
            parameterAllowFiletype.Direction = System.Data.ParameterDirection.Input;
            parameterAllowFiletype.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAllowFiletype);
            parameterWordssift = new SqlParameter();
            parameterWordssift.ParameterName = "@Wordssift";
            parameterWordssift.SqlDbType = System.Data.SqlDbType.VarChar;
            // Wordssift and UserNamesift both allow 4000 characters, the longest VarChar sizes in
            // this class; anything beyond that is dropped when sent.
            parameterWordssift.Size = 4000;
            parameterWordssift.Direction = System.Data.ParameterDirection.Input;
            parameterWordssift.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterWordssift);
            parameterMemberBaseNum = new SqlParameter();
            parameterMemberBaseNum.ParameterName = "@MemberBaseNum";
            parameterMemberBaseNum.SqlDbType = System.Data.SqlDbType.Int;
            parameterMemberBaseNum.Size = 4;
            parameterMemberBaseNum.Direction = System.Data.ParameterDirection.Input;
            parameterMemberBaseNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterMemberBaseNum);
            parameterAskBaseNum = new SqlParameter();
            parameterAskBaseNum.ParameterName = "@AskBaseNum";
            parameterAskBaseNum.SqlDbType = System.Data.SqlDbType.Int;
            parameterAskBaseNum.Size = 4;
            parameterAskBaseNum.Direction = System.Data.ParameterDirection.Input;
            parameterAskBaseNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAskBaseNum);
            parameterSysHelp = new SqlParameter();
            parameterSysHelp.ParameterName = "@SysHelp";
            // SysHelp is the only Text parameter here, so it is the one value not bound by a
            // VarChar length limit.
            parameterSysHelp.SqlDbType = System.Data.SqlDbType.Text;
            // 2147483647 is int.MaxValue (2^31 − 1), the largest Size that can be given, so in
            // practice SysHelp is never cut.
            parameterSysHelp.Size = 2147483647;
            parameterSysHelp.Direction = System.Data.ParameterDirection.Input;
            parameterSysHelp.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterSysHelp);
            parameterBaseAskNum = new SqlParameter();
            parameterBaseAskNum.ParameterName = "@BaseAskNum";
            parameterBaseAskNum.SqlDbType = System.Data.SqlDbType.Int;
            parameterBaseAskNum.Size = 4;
            parameterBaseAskNum.Direction = System.Data.ParameterDirection.Input;
            parameterBaseAskNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterBaseAskNum);
            parameterBaseAnswerNum = new SqlParameter();
            parameterBaseAnswerNum.ParameterName = "@BaseAnswerNum";
            parameterBaseAnswerNum.SqlDbType = System.Data.SqlDbType.Int;
            parameterBaseAnswerNum.Size = 4;
            parameterBaseAnswerNum.Direction = System.Data.ParameterDirection.Input;
            parameterBaseAnswerNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterBaseAnswerNum);
            parameterUploadSize = new SqlParameter();
            parameterUploadSize.ParameterName = "@UploadSize";
            parameterUploadSize.SqlDbType = System.Data.SqlDbType.Int;
            parameterUploadSize.Size = 4;
            parameterUploadSize.Direction = System.Data.ParameterDirection.Input;
            parameterUploadSize.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUploadSize);
            parameterAllowTimeOut = new SqlParameter();
            parameterAllowTimeOut.ParameterName = "@AllowTimeOut";
            parameterAllowTimeOut.SqlDbType = System.Data.SqlDbType.TinyInt;
            parameterAllowTimeOut.Size = 1;
            parameterAllowTimeOut.Direction = System.Data.ParameterDirection.Input;
            parameterAllowTimeOut.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAllowTimeOut);
            parameterTimeOutDate = new SqlParameter();
            parameterTimeOutDate.ParameterName = "@TimeOutDate";
            parameterTimeOutDate.SqlDbType = System.Data.SqlDbType.Int;
            parameterTimeOutDate.Size = 4;
            parameterTimeOutDate.Direction = System.Data.ParameterDirection.Input;
            parameterTimeOutDate.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterTimeOutDate);
            parameterUserNameMin = new SqlParameter();
            parameterUserNameMin.ParameterName = "@UserNameMin";
            parameterUserNameMin.SqlDbType = System.Data.SqlDbType.Int;
            parameterUserNameMin.Size = 4;
            parameterUserNameMin.Direction = System.Data.ParameterDirection.Input;
            parameterUserNameMin.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUserNameMin);
            parameterUserNameMax = new SqlParameter();
            parameterUserNameMax.ParameterName = "@UserNameMax";
            parameterUserNameMax.SqlDbType = System.Data.SqlDbType.Int;
            parameterUserNameMax.Size = 4;
            parameterUserNameMax.Direction = System.Data.ParameterDirection.Input;
            parameterUserNameMax.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUserNameMax);
            parameterUserNamesift = new SqlParameter();
            parameterUserNamesift.ParameterName = "@UserNamesift";
            parameterUserNamesift.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterUserNamesift.Size = 4000;
            parameterUserNamesift.Direction = System.Data.ParameterDirection.Input;
            parameterUserNamesift.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUserNamesift);

            // Logo closes the list; like WebName and ErrorPage it is VarChar(100), so longer text
            // is cut to 100 characters.
            parameterLogo = new SqlParameter();
            parameterLogo.ParameterName = "@Logo";
            parameterLogo.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterLogo.Size = 100;
            parameterLogo.Direction = System.Data.ParameterDirection.Input;
            parameterLogo.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterLogo);
        }
        #endregion

    }
}
