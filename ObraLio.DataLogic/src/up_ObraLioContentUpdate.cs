/*
 * Prepares a call to the up_ObraLioContentUpdate stored procedure by keeping one SqlParameter per
 * argument in fields and exposing each through a typed property. The constructor passes the
 * procedure name to InitCommand, then ConfigParameter builds the seventeen input parameters and
 * adds each to the inherited m_cmd. Getters and setters go straight to each parameter's Value, so
 * a value set on one instance stays in place for any later run of that instance until it is
 * overwritten. Nothing in the class runs the command itself.
 */
namespace ObraLio.DataLogic
{
    /// <summary>
    /// Wraps the up_ObraLioContentUpdate stored procedure. Its parameters have the same names,
    /// types, sizes and DBNull defaults as up_ObraLioContentUCUpdate, so the same rules about unset
    /// values and cut-off strings apply.
    /// </summary>
    public class up_ObraLioContentUpdate : BaseExecute
    {
        /// <summary>
        /// These fields reference the very parameter objects added to m_cmd.Parameters; they are
        /// null until ConfigParameter fills them during construction.
        /// </summary>
        private System.Data.SqlClient.SqlParameter parameterRowID;
        private System.Data.SqlClient.SqlParameter parameterUse_Username;
        /// <summary>
        /// UserName is a parameter apart from Use_Username above; setting either one leaves the
        /// other at its own value or at DBNull.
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
        /// [up_ObraLioContentUpdate] 的构造函数
        /// </summary> 
        public up_ObraLioContentUpdate() : base()
        {
            // InitCommand takes the procedure name first, because the next call adds parameters to
            // m_cmd.
            InitCommand("up_ObraLioContentUpdate");
            // Calling ConfigParameter a second time would add another seventeen parameters with
            // the same names and rebind the fields to the new ones, so it belongs only here.
            ConfigParameter();
        }
        
        #region Parameter Properties

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @RowID
        /// <para>参数 [@RowID] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int RowID
        {
            // The cast unboxes Value. While it is still DBNull this throws InvalidCastException,
            // so RowID has to be set before it is read.
            get {  return (int)this.parameterRowID.Value; }
            // Once an int is stored, this property cannot set the parameter back to SQL NULL.
            set {  this.parameterRowID.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @Use_Username
        /// <para>参数 [@Use_Username] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Use_Username
        {
            // Until a value is set, the string cast meets DBNull and throws rather than returning
            // null.
            get {  return (string)this.parameterUse_Username.Value; }
            // A null assigned here is stored as null, which is not the DBNull value
            // ConfigParameter puts in place for unset parameters.
            set {  this.parameterUse_Username.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @UserName
        /// <para>参数 [@UserName] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string UserName
        {
            get {  return (string)this.parameterUserName.Value; }
            set {  this.parameterUserName.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskTime
        /// <para>参数 [@AskTime] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime AskTime
        {
            // Reading AskTime before it has been set throws InvalidCastException, because DBNull
            // cannot be cast to DateTime.
            get {  return (System.DateTime)this.parameterAskTime.Value; }
            // SQL datetime cannot hold default(DateTime), so that value fails when the command
            // runs. To send NULL, do not set the property.
            set {  this.parameterAskTime.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskTitle
        /// <para>参数 [@AskTitle] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string AskTitle
        {
            get {  return (string)this.parameterAskTitle.Value; }
            // Text beyond 100 characters is dropped when sent; for example, 120 characters arrive
            // as the first 100.
            set {  this.parameterAskTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskContent
        /// <para>参数 [@AskContent] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string AskContent
        {
            get {  return (string)this.parameterAskContent.Value; }
            // Up to 4000 characters of AskContent are sent, and anything beyond that is cut off.
            set {  this.parameterAskContent.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskState
        /// <para>参数 [@AskState] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskState
        {
            get {  return (int)this.parameterAskState.Value; }
            // AskState passes any int through; no range is checked here.
            set {  this.parameterAskState.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @LastUpdate
        /// <para>参数 [@LastUpdate] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime LastUpdate
        {
            get {  return (System.DateTime)this.parameterLastUpdate.Value; }
            // LastUpdate is whatever the caller supplies; the class never stamps a time of its
            // own.
            set {  this.parameterLastUpdate.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @DelFlag
        /// <para>参数 [@DelFlag] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte DelFlag
        {
            get {  return (byte)this.parameterDelFlag.Value; }
            // A byte matches tinyint's 0 to 255 range exactly, so no value can overflow the
            // parameter.
            set {  this.parameterDelFlag.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @DelTime
        /// <para>参数 [@DelTime] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime DelTime
        {
            get {  return (System.DateTime)this.parameterDelTime.Value; }
            // DelTime has the same range limit as AskTime and the same NULL-by-omission rule.
            set {  this.parameterDelTime.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskIntegral
        /// <para>参数 [@AskIntegral] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskIntegral
        {
            get {  return (int)this.parameterAskIntegral.Value; }
            set {  this.parameterAskIntegral.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @ViewCount
        /// <para>参数 [@ViewCount] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int ViewCount
        {
            get {  return (int)this.parameterViewCount.Value; }
            // ViewCount is sent exactly as set; nothing here increments it.
            set {  this.parameterViewCount.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @AskClass
        /// <para>参数 [@AskClass] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskClass
        {
            get {  return (int)this.parameterAskClass.Value; }
            set {  this.parameterAskClass.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @IsTitle
        /// <para>参数 [@IsTitle] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte IsTitle
        {
            get {  return (byte)this.parameterIsTitle.Value; }
            // IsTitle and IsSiteTitle carry tinyint values as bytes, passed through without
            // checks.
            set {  this.parameterIsTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @IsSiteTitle
        /// <para>参数 [@IsSiteTitle] 的设置和获取接口（输入，有默认值），类型 [tinyint]</para>
        /// </summary>
        public byte IsSiteTitle
        {
            get {  return (byte)this.parameterIsSiteTitle.Value; }
            set {  this.parameterIsSiteTitle.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @Mood
        /// <para>参数 [@Mood] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Mood
        {
            get {  return (string)this.parameterMood.Value; }
            // Mood text is cut to 100 characters on send.
            set {  this.parameterMood.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioContentUpdate parameter @Comment
        /// <para>参数 [@Comment] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string Comment
        {
            get {  return (string)this.parameterComment.Value; }
            // Comment text is cut to 4000 characters on send, as with AskContent.
            set {  this.parameterComment.Value = value; }
        }

        #endregion

        /// <summary>
        /// dalc:generated method [up_ObraLioContentUpdate.ConfigParameter]
        /// <para>配置存储过程 [up_ObraLioContentUpdate] 的输入输出参数</para>
        /// </summary>
        public void ConfigParameter()
        {
            // Every block creates a parameter, names it after the procedure's declared @
            // parameter, sets its type and size, marks it Input, seeds DBNull.Value and adds the
            // same object to m_cmd. Names that do not match the procedure's declared parameters
            // would break the call.
            this.parameterRowID = new System.Data.SqlClient.SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            // Size is set on fixed-length types such as Int, DateTime and TinyInt as well, but
            // there it has no effect; only the VarChar sizes limit what is sent.
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = System.Data.ParameterDirection.Input;
            // This DBNull seed is what every getter meets before its setter runs, which is why
            // they throw until then.
            this.parameterRowID.Value = System.DBNull.Value;
            // The field and the collection share this one object, so later property writes are
            // seen by the command.
            this.m_cmd.Parameters.Add(this.parameterRowID);

            this.parameterUse_Username = new System.Data.SqlClient.SqlParameter();
            this.parameterUse_Username.ParameterName = "@Use_Username";
            this.parameterUse_Username.SqlDbType = System.Data.SqlDbType.VarChar;
            // 50 counts characters for VarChar, so a longer name is cut to its first 50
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
            // AskContent and Comment both allow 4000 characters, the largest Size in this call.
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
            // TinyInt here matches the byte-typed DelFlag property.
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
            // Mood is capped at 100 characters, like AskTitle.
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
            // This is the last of the seventeen parameters, giving one collection entry for each
            // field.
            this.m_cmd.Parameters.Add(this.parameterComment);
        }
    }
}
