/*
 * Prepares a call to the up_ObraLioIntegralInsert stored procedure: six input parameters carry the
 * record's values, and one output parameter brings a value back. The constructor gives InitCommand
 * the procedure name, then ConfigParameter creates each parameter, adds it to m_cmd and keeps a
 * field reference so the typed properties can reach it. Set the inputs before the command runs and
 * read RowID only after it has run, since the two directions fill Value at different times.
 */
namespace ObraLio.DataLogic
{
    /// <summary>
    /// Runs up_ObraLioIntegralInsert. RowID is the only output parameter, and the procedure fills it
    /// with the new record's number.
    /// </summary>
    public class up_ObraLioIntegralInsert : BaseExecute
    {
        /// <summary>
        /// RowID's Value stays null until the command has run, because ConfigParameter gives it
        /// none. Reading the property earlier unboxes null and throws NullReferenceException.
        /// </summary>
        private System.Data.SqlClient.SqlParameter parameterRowID;
        /// <summary>
        /// The six input fields below start at DBNull.Value, so any input left unset is sent as SQL
        /// NULL.
        /// </summary>
        private System.Data.SqlClient.SqlParameter parameterIntegral;
        private System.Data.SqlClient.SqlParameter parameterOccurDate;
        private System.Data.SqlClient.SqlParameter parameterAskLink;
        private System.Data.SqlClient.SqlParameter parameterOccurResion;
        private System.Data.SqlClient.SqlParameter parameterIntegralType;
        private System.Data.SqlClient.SqlParameter parameterMemberID;
        
        /// <summary>
        /// dalc:generated function
        /// [up_ObraLioIntegralInsert] 的构造函数
        /// </summary> 
        public up_ObraLioIntegralInsert() : base()
        {
            // InitCommand comes first, because ConfigParameter then adds parameters to m_cmd.
            InitCommand("up_ObraLioIntegralInsert");
            // ConfigParameter runs exactly once here; calling it again would add a second set of
            // parameters with the same names.
            ConfigParameter();
        }
        
        #region Parameter Properties

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @RowID
        /// <para>参数 [@RowID] 的设置和获取接口（输出，无默认值），类型 [int]</para>
        /// </summary>
        public int RowID
        {
            // After a run, this returns the int the procedure wrote. If the procedure left @RowID
            // as NULL, Value is DBNull and the cast throws InvalidCastException instead.
            get {  return (int)this.parameterRowID.Value; }
            set {  this.parameterRowID.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @Integral
        /// <para>参数 [@Integral] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int Integral
        {
            // Before Integral is set, the cast meets DBNull and throws InvalidCastException.
            get {  return (int)this.parameterIntegral.Value; }
            set {  this.parameterIntegral.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @OccurDate
        /// <para>参数 [@OccurDate] 的设置和获取接口（输入，有默认值），类型 [datetime]</para>
        /// </summary>
        public System.DateTime OccurDate
        {
            // SQL datetime cannot store default(DateTime), so an unset-looking default here fails
            // at run time. Leave OccurDate unset to send NULL.
            get {  return (System.DateTime)this.parameterOccurDate.Value; }
            set {  this.parameterOccurDate.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @AskLink
        /// <para>参数 [@AskLink] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int AskLink
        {
            get {  return (int)this.parameterAskLink.Value; }
            set {  this.parameterAskLink.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @OccurResion
        /// <para>参数 [@OccurResion] 的设置和获取接口（输入，有默认值），类型 [varchar]</para>
        /// </summary>
        public string OccurResion
        {
            get {  return (string)this.parameterOccurResion.Value; }
            // OccurResion is cut to 1000 characters on send, and a null assigned here is not the
            // same as the DBNull it starts with.
            set {  this.parameterOccurResion.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @IntegralType
        /// <para>参数 [@IntegralType] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int IntegralType
        {
            get {  return (int)this.parameterIntegralType.Value; }
            set {  this.parameterIntegralType.Value = value; }
        }

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralInsert parameter @MemberID
        /// <para>参数 [@MemberID] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int MemberID
        {
            get {  return (int)this.parameterMemberID.Value; }
            // MemberID, like the other int inputs, cannot be returned to SQL NULL once a value has
            // been set.
            set {  this.parameterMemberID.Value = value; }
        }

        #endregion

        /// <summary>
        /// dalc:generated method [up_ObraLioIntegralInsert.ConfigParameter]
        /// <para>配置存储过程 [up_ObraLioIntegralInsert] 的输入输出参数</para>
        /// </summary>
        public void ConfigParameter()
        {
            this.parameterRowID = new System.Data.SqlClient.SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterRowID.Size = 4;
            // Unlike every input below, no Value is assigned, because this parameter is Output.
            // Value therefore stays null, not DBNull, until the run fills it.
            this.parameterRowID.Direction = System.Data.ParameterDirection.Output;
            this.m_cmd.Parameters.Add(this.parameterRowID);

            this.parameterIntegral = new System.Data.SqlClient.SqlParameter();
            this.parameterIntegral.ParameterName = "@Integral";
            this.parameterIntegral.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterIntegral.Size = 4;
            this.parameterIntegral.Direction = System.Data.ParameterDirection.Input;
            // DBNull.Value is the starting state of each input, and it is also why the getters
            // throw before their setters are called.
            this.parameterIntegral.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntegral);

            this.parameterOccurDate = new System.Data.SqlClient.SqlParameter();
            this.parameterOccurDate.ParameterName = "@OccurDate";
            this.parameterOccurDate.SqlDbType = System.Data.SqlDbType.DateTime;
            this.parameterOccurDate.Size = 16;
            this.parameterOccurDate.Direction = System.Data.ParameterDirection.Input;
            this.parameterOccurDate.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterOccurDate);

            this.parameterAskLink = new System.Data.SqlClient.SqlParameter();
            this.parameterAskLink.ParameterName = "@AskLink";
            this.parameterAskLink.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterAskLink.Size = 4;
            this.parameterAskLink.Direction = System.Data.ParameterDirection.Input;
            this.parameterAskLink.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskLink);

            this.parameterOccurResion = new System.Data.SqlClient.SqlParameter();
            this.parameterOccurResion.ParameterName = "@OccurResion";
            this.parameterOccurResion.SqlDbType = System.Data.SqlDbType.VarChar;
            // 1000 is a character count for VarChar: a 1200-character reason is sent as its first
            // 1000 characters, with no error.
            this.parameterOccurResion.Size = 1000;
            this.parameterOccurResion.Direction = System.Data.ParameterDirection.Input;
            this.parameterOccurResion.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterOccurResion);

            this.parameterIntegralType = new System.Data.SqlClient.SqlParameter();
            this.parameterIntegralType.ParameterName = "@IntegralType";
            this.parameterIntegralType.SqlDbType = System.Data.SqlDbType.Int;
            // Size 4 has no effect on an Int parameter; it matters only for variable-length types.
            this.parameterIntegralType.Size = 4;
            this.parameterIntegralType.Direction = System.Data.ParameterDirection.Input;
            this.parameterIntegralType.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntegralType);

            this.parameterMemberID = new System.Data.SqlClient.SqlParameter();
            this.parameterMemberID.ParameterName = "@MemberID";
            this.parameterMemberID.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterMemberID.Size = 4;
            this.parameterMemberID.Direction = System.Data.ParameterDirection.Input;
            this.parameterMemberID.Value = System.DBNull.Value;
            // This is the last of the seven parameters, one output and six inputs, each matching a
            // field above.
            this.m_cmd.Parameters.Add(this.parameterMemberID);
        }
    }
}
