namespace ObraLio.DataLogic
{
    /// <summary>
    /// Runs up_ObraLioIntegralByAll, which takes no parameters, so the command is sent with an empty
    /// parameter list.
    /// </summary>
    public class up_ObraLioIntegralByAll : BaseExecute
    {
        
        /// <summary>
        /// dalc:generated function
        /// [up_ObraLioIntegralByAll] 的构造函数
        /// </summary> 
        public up_ObraLioIntegralByAll() : base()
        {
            InitCommand("up_ObraLioIntegralByAll");
            ConfigParameter();
        }
        /// <summary>
        /// dalc:generated method [up_ObraLioIntegralByAll.ConfigParameter]
        /// <para>配置存储过程 [up_ObraLioIntegralByAll] 的输入输出参数</para>
        /// </summary>
        public void ConfigParameter()
        {
        }
    }
}
