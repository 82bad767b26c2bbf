namespace ObraLio.DataLogic
{
    /// <summary>
    /// Runs up_ObraLioIntegralByPK to fetch one point record by its RowID.
    /// </summary>
    public class up_ObraLioIntegralByPK : BaseExecute
    {
        private System.Data.SqlClient.SqlParameter parameterRowID;
        
        /// <summary>
        /// dalc:generated function
        /// [up_ObraLioIntegralByPK] 的构造函数
        /// </summary> 
        public up_ObraLioIntegralByPK() : base()
        {
            // The command is bound to this procedure name before its single parameter is added.
            InitCommand("up_ObraLioIntegralByPK");
            ConfigParameter();
        }
        
        #region Parameter Properties

        /// <summary>
        /// dalc:generated property setter for procedure up_ObraLioIntegralByPK parameter @RowID
        /// <para>参数 [@RowID] 的设置和获取接口（输入，有默认值），类型 [int]</para>
        /// </summary>
        public int RowID
        {
            // Reading RowID before setting it throws InvalidCastException, because Value starts as
            // DBNull.
            get {  return (int)this.parameterRowID.Value; }
            set {  this.parameterRowID.Value = value; }
        }

        #endregion

        /// <summary>
        /// dalc:generated method [up_ObraLioIntegralByPK.ConfigParameter]
        /// <para>配置存储过程 [up_ObraLioIntegralByPK] 的输入输出参数</para>
        /// </summary>
        public void ConfigParameter()
        {
            this.parameterRowID = new System.Data.SqlClient.SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = System.Data.ParameterDirection.Input;
            // If RowID is never set, the procedure receives NULL as the key.
            this.parameterRowID.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
        }
    }
}
