/*
 * Lets callers prepare a call to the up_ObraLioContentUCUpdate stored procedure through seventeen
 * typed properties, each backed by one SqlParameter field. The constructor hands the procedure
 * name to InitCommand and then calls ConfigParameter. ConfigParameter builds every parameter as an
 * input with a fixed SQL type and size, and adds it to the inherited m_cmd. Each property getter
 * and setter reads or writes that parameter's Value directly, so the object's only state is the
 * command's own parameter list. The class has no method that runs the command; callers set the
 * properties they need and run it through what the base class provides.
 */
namespace ObraLio.DataLogic
{
    /// <summary>
    /// Wraps the up_ObraLioContentUCUpdate stored procedure with one typed property per parameter.
    /// Every parameter starts as DBNull, so any property the caller leaves unset reaches the
    /// procedure as SQL NULL rather than as zero or an empty string.
    /// </summary>
    public class up_ObraLioContentUCUpdate : BaseExecute
    {
        /// <summary>
        /// Each of these seventeen fields holds the same SqlParameter object that ConfigParameter
        /// places in m_cmd.Parameters, so a write through a property changes what the command will
        /// send. They stay null until ConfigParameter assigns them, which the constructor does
        /// before returning.
        /// </summary>
        private System.Data.SqlClient.SqlParameter parameterRowID;
        private System.Data.SqlClient.SqlParameter parameterUse_Username;
        /// <summary>
        /// UserName and Use_Username are two separate varchar(50) parameters; a value set on one is
        /// never copied to the other, so each must be set on its own if the procedure should
        /// receive it.
        /// </summary>
        private System.Data.SqlClient.SqlParameter parameterUserName;
        private System.Data.SqlClient.SqlParameter parameterAskTime;
        private System.Data.SqlClient.SqlParameter parameterAskTitle;
        private System.Data.SqlClient.SqlParameter parameterAskContent;
        private System.Data.SqlClient.SqlParameter parameterAskState;
        private System.Data.SqlClient.SqlParameter parameterLastUpdate;
        private System.Data.SqlClient.SqlParameter parameterDelFlag;
        private System.Data.SqlClient.SqlParameter parameterDelTime;
        private System.Data.SqlClient.SqlParameter parameterAskIntegral;
        private System.Data.SqlClient.SqlParameter parameterViewCount;
        private System.Data.SqlClient.SqlParameter parameterAskClass;
        private System.Data.SqlClient.SqlParameter parameterIsTitle;
        private System.Data.SqlClient.SqlParameter parameterIsSiteTitle;
        private System.Data.SqlClient.SqlParameter parameterMood;
        private System.Data.SqlClient.SqlParameter parameterComment;
        
        /// <summary>
        /// dalc:generated function
        /// [up_ObraLioContentUCUpdate] 的构造函数
        /// </summary> 
        public up_ObraLioContentUCUpdate() : base()
        {
            // ConfigParameter writes into m_cmd.Parameters, so it comes after InitCommand, which
            // receives the procedure name this command will call.
            InitCommand("up_ObraLioContentUCUpdate");
            // ConfigParameter is public and creates new parameter objects on every call. Calling
            // it again after construction would put a second set with the same names into
            // m_cmd.Parameters, and the fields would then point only at the newer set.
            ConfigParameter();
        }
        
        #region Parameter Properties

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @RowID
        /// <para>参数 [@RowID] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int RowID
        {
            // Reading RowID before setting it casts DBNull.Value to int and throws
            // InvalidCastException, so the getter has no unset case and callers must set before
            // they read back.
            get {  return (int)this.parameterRowID.Value; }
            // The int is boxed into Value. Once set, there is no way back to SQL NULL through this
            // property, because an int cannot hold DBNull.
            set {  this.parameterRowID.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @Use_Username
        /// <para>参数 [@Use_Username] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Use_Username
        {
            // The cast to string throws InvalidCastException while Value is still DBNull, so an
            // untouched Use_Username cannot be read back as null.
            get {  return (string)this.parameterUse_Username.Value; }
            // Assigning null stores a null reference, not DBNull.Value, so it does not bring back
            // the unset state that ConfigParameter creates.
            set {  this.parameterUse_Username.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @UserName
        /// <para>参数 [@UserName] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string UserName
        {
            get {  return (string)this.parameterUserName.Value; }
            set {  this.parameterUserName.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskTime
        /// <para>参数 [@AskTime] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime AskTime
        {
            // AskTime reads back as a DateTime only after a value is set; before that, the cast
            // from DBNull throws InvalidCastException.
            get {  return (System.DateTime)this.parameterAskTime.Value; }
            // Any DateTime is accepted here, but SQL datetime covers a narrower range than
            // System.DateTime. A default(DateTime) set here is rejected when the command runs
            // instead of becoming NULL, so leave the property unset to send NULL.
            set {  this.parameterAskTime.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskTitle
        /// <para>参数 [@AskTitle] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string AskTitle
        {
            get {  return (string)this.parameterAskTitle.Value; }
            // Strings longer than the 100-character Size set in ConfigParameter are cut to 100
            // when sent. For example, a 130-character title reaches the procedure as its first 100
            // characters, with no error raised.
            set {  this.parameterAskTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskContent
        /// <para>参数 [@AskContent] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string AskContent
        {
            get {  return (string)this.parameterAskContent.Value; }
            // AskContent has a Size of 4000, so only the first 4000 characters of a longer string
            // are sent.
            set {  this.parameterAskContent.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskState
        /// <para>参数 [@AskState] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskState
        {
            get {  return (int)this.parameterAskState.Value; }
            set {  this.parameterAskState.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @LastUpdate
        /// <para>参数 [@LastUpdate] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime LastUpdate
        {
            get {  return (System.DateTime)this.parameterLastUpdate.Value; }
            // The value sent is exactly what the caller sets, because nothing here fills in the
            // current time. An unset LastUpdate reaches the procedure as NULL.
            set {  this.parameterLastUpdate.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @DelFlag
        /// <para>参数 [@DelFlag] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte DelFlag
        {
            get {  return (byte)this.parameterDelFlag.Value; }
            // DelFlag travels as tinyint through a byte, so the C# type already limits it to 0 to
            // 255, the same range tinyint holds.
            set {  this.parameterDelFlag.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @DelTime
        /// <para>参数 [@DelTime] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime DelTime
        {
            get {  return (System.DateTime)this.parameterDelTime.Value; }
            // DelTime follows the same rules as AskTime: leave it unset for NULL, since
            // default(DateTime) falls outside SQL datetime.
            set {  this.parameterDelTime.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskIntegral
        /// <para>参数 [@AskIntegral] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskIntegral
        {
            get {  return (int)this.parameterAskIntegral.Value; }
            set {  this.parameterAskIntegral.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @ViewCount
        /// <para>参数 [@ViewCount] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int ViewCount
        {
            get {  return (int)this.parameterViewCount.Value; }
            // ViewCount is sent as given; nothing in this class adds to or reads a stored count.
            set {  this.parameterViewCount.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @AskClass
        /// <para>参数 [@AskClass] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskClass
        {
            get {  return (int)this.parameterAskClass.Value; }
            set {  this.parameterAskClass.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @IsTitle
        /// <para>参数 [@IsTitle] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte IsTitle
        {
            get {  return (byte)this.parameterIsTitle.Value; }
            // IsTitle and IsSiteTitle are bytes like DelFlag, so any value from 0 to 255 passes
            // through unchanged.
            set {  this.parameterIsTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @IsSiteTitle
        /// <para>参数 [@IsSiteTitle] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte IsSiteTitle
        {
            get {  return (byte)this.parameterIsSiteTitle.Value; }
            set {  this.parameterIsSiteTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @Mood
        /// <para>参数 [@Mood] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Mood
        {
            get {  return (string)this.parameterMood.Value; }
            // Mood has the same 100-character Size as AskTitle, so longer text is cut to its first
            // 100 characters.
            set {  this.parameterMood.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUCUpdate parameter @Comment
        /// <para>参数 [@Comment] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Comment
        {
            get {  return (string)this.parameterComment.Value; }
            // Comment shares the 4000-character limit of AskContent.
            set {  this.parameterComment.Value = value; }
        }

        #endregion

        /// <summary>
        /// dalc:generated method [up_ObraLioContentUCUpdate.ConfigParameter]
        /// <para>配置存储过程 [up_ObraLioContentUCUpdate] 的输入输出参数</para>
        /// </summary>
        public void ConfigParameter()
        {
            // Each block follows one pattern: create the parameter, give it the @ name the
            // procedure declares, set its SQL type and size, mark it Input, seed DBNull.Value and
            // add it to m_cmd. A renamed or misspelled name here would no longer match the
            // procedure's declared parameters.
            this.parameterRowID = new System.Data.SqlClient.SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            // For Int, DateTime and TinyInt, the Size values 4, 16 and 1 have no effect, because
            // Size only matters for variable-length types such as VarChar.
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = System.Data.ParameterDirection.Input;
            // Seeding DBNull.Value here is also why every getter throws InvalidCastException until
            // its setter has been called at least once.
            this.parameterRowID.Value = System.DBNull.Value;
            // The object added is the one held in the field, so property writes and the command's
            // parameter list always stay in step.
            this.m_cmd.Parameters.Add(this.parameterRowID);

            this.parameterUse_Username = new System.Data.SqlClient.SqlParameter();
            this.parameterUse_Username.ParameterName = "@Use_Username";
            this.parameterUse_Username.SqlDbType = System.Data.SqlDbType.VarChar;
            // For VarChar, 50 is a character count, so a 60-character name is sent as its first 50
            // characters.
            this.parameterUse_Username.Size = 50;
            this.parameterUse_Username.Direction = System.Data.ParameterDirection.Input;
            this.parameterUse_Username.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUse_Username);

            this.parameterUserName = new System.Data.SqlClient.SqlParameter();
            this.parameterUserName.ParameterName = "@UserName";
            this.parameterUserName.SqlDbType = System.Data.SqlDbType.VarChar;
            this.parameterUserName.Size = 50;
            this.parameterUserName.Direction = System.Data.ParameterDirection.Input;
            this.parameterUserName.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUserName);

            this.parameterAskTime = new System.Data.SqlClient.SqlParameter();
            this.parameterAskTime.ParameterName = "@AskTime";
            this.parameterAskTime.SqlDbType = System.Data.SqlDbType.DateTime;
            this.parameterAskTime.Size = 16;
            this.parameterAskTime.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskTime);

            this.parameterAskTitle = new System.Data.SqlClient.SqlParameter();
            this.parameterAskTitle.ParameterName = "@AskTitle";
            this.parameterAskTitle.SqlDbType = System.Data.SqlDbType.VarChar;
            this.parameterAskTitle.Size = 100;
            this.parameterAskTitle.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskTitle.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskTitle);

            this.parameterAskContent = new System.Data.SqlClient.SqlParameter();
            this.parameterAskContent.ParameterName = "@AskContent";
            this.parameterAskContent.SqlDbType = System.Data.SqlDbType.VarChar;
            // 4000 is the largest Size in this call and is shared by AskContent and Comment.
            this.parameterAskContent.Size = 4000;
            this.parameterAskContent.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskContent.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskContent);

            this.parameterAskState = new System.Data.SqlClient.SqlParameter();
            this.parameterAskState.ParameterName = "@AskState";
            this.parameterAskState.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterAskState.Size = 4;
            this.parameterAskState.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskState.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskState);

            this.parameterLastUpdate = new System.Data.SqlClient.SqlParameter();
            this.parameterLastUpdate.ParameterName = "@LastUpdate";
            this.parameterLastUpdate.SqlDbType = System.Data.SqlDbType.DateTime;
            this.parameterLastUpdate.Size = 16;
            this.parameterLastUpdate.Direction = System.Data.ParameterDirection.Input;
            this.parameterLastUpdate.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterLastUpdate);

            this.parameterDelFlag = new System.Data.SqlClient.SqlParameter();
            this.parameterDelFlag.ParameterName = "@DelFlag";
            // TinyInt pairs with the byte type used by DelFlag, IsTitle and IsSiteTitle, so the
            // setters need no conversion.
            this.parameterDelFlag.SqlDbType = System.Data.SqlDbType.TinyInt;
            this.parameterDelFlag.Size = 1;
            this.parameterDelFlag.Direction = System.Data.ParameterDirection.Input;
            this.parameterDelFlag.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterDelFlag);

            this.parameterDelTime = new System.Data.SqlClient.SqlParameter();
            this.parameterDelTime.ParameterName = "@DelTime";
            this.parameterDelTime.SqlDbType = System.Data.SqlDbType.DateTime;
            this.parameterDelTime.Size = 16;
            this.parameterDelTime.Direction = System.Data.ParameterDirection.Input;
            this.parameterDelTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterDelTime);

            this.parameterAskIntegral = new System.Data.SqlClient.SqlParameter();
            this.parameterAskIntegral.ParameterName = "@AskIntegral";
            this.parameterAskIntegral.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterAskIntegral.Size = 4;
            this.parameterAskIntegral.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskIntegral.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskIntegral);

            this.parameterViewCount = new System.Data.SqlClient.SqlParameter();
            this.parameterViewCount.ParameterName = "@ViewCount";
            this.parameterViewCount.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterViewCount.Size = 4;
            this.parameterViewCount.Direction = System.Data.ParameterDirection.Input;
            this.parameterViewCount.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterViewCount);

            this.parameterAskClass = new System.Data.SqlClient.SqlParameter();
            this.parameterAskClass.ParameterName = "@AskClass";
            this.parameterAskClass.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterAskClass.Size = 4;
            this.parameterAskClass.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskClass.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskClass);

            this.parameterIsTitle = new System.Data.SqlClient.SqlParameter();
            this.parameterIsTitle.ParameterName = "@IsTitle";
            this.parameterIsTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
            this.parameterIsTitle.Size = 1;
            this.parameterIsTitle.Direction = System.Data.ParameterDirection.Input;
            this.parameterIsTitle.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsTitle);

            this.parameterIsSiteTitle = new System.Data.SqlClient.SqlParameter();
            this.parameterIsSiteTitle.ParameterName = "@IsSiteTitle";
            this.parameterIsSiteTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
            this.parameterIsSiteTitle.Size = 1;
            this.parameterIsSiteTitle.Direction = System.Data.ParameterDirection.Input;
            this.parameterIsSiteTitle.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsSiteTitle);

            this.parameterMood = new System.Data.SqlClient.SqlParameter();
            this.parameterMood.ParameterName = "@Mood";
            this.parameterMood.SqlDbType = System.Data.SqlDbType.VarChar;
            // Mood is limited to 100 characters, matching AskTitle.
            this.parameterMood.Size = 100;
            this.parameterMood.Direction = System.Data.ParameterDirection.Input;
            this.parameterMood.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterMood);

            this.parameterComment = new System.Data.SqlClient.SqlParameter();
            this.parameterComment.ParameterName = "@Comment";
            this.parameterComment.SqlDbType = System.Data.SqlDbType.VarChar;
            this.parameterComment.Size = 4000;
            this.parameterComment.Direction = System.Data.ParameterDirection.Input;
            this.parameterComment.Value = System.DBNull.Value;
            // After this add, the collection holds seventeen entries, one for each field declared
            // above.
            this.m_cmd.Parameters.Add(this.parameterComment);
        }
    }
}
