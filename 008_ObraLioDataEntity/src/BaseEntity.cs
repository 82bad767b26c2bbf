using System.Data.SqlClient; 
using System.Data.OleDb; 

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// BaseEntity 的摘要说明。
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// Common base for the record classes here; it holds no state.
        /// </summary>
        public BaseEntity()
        {
        }

        /// <summary>
        /// 类初始化
        /// </summary>
        internal void InitMetaData()
        {
        }
    }
}
