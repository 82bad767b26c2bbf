/*
 * Produces the next ID for tables that have no auto-increment key. It runs usp_comGetMaxID for the
 * given table and ID field and adds one to the maximum returned, so a maximum of 41 yields 42.
 */
namespace ObraLio.Common
{
	/// <summary>
	/// Common 的摘要说明。
	/// </summary>
	public class Common
	{
        public Common()
        {
        }

        /// <summary>
        /// 获取非自动增加的ID.
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="sIDFiled"></param>
        /// <returns></returns>
        public static int createNormalID(string sTableName, string sIDFiled)
        {
            DataLogic.usp_comGetMaxID comGetMaxID = new DataLogic.usp_comGetMaxID();
            comGetMaxID.TableName = sTableName;
            comGetMaxID.IdFiled = sIDFiled ;
            object id=comGetMaxID.ExecScalar();
            return int.Parse(id.ToString()) + 1;
        }

	}
}
