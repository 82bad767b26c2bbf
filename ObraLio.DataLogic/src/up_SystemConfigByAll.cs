/*
 * Sets up the command named up_SystemConfigByAll with no parameters, because ConfigParameter adds
 * nothing to m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_SystemConfigByAll : BaseExecute
	{

		public up_SystemConfigByAll()
		{
			InitCommand("up_SystemConfigByAll");
			ConfigParameter();
		}

		public void ConfigParameter()
		{
		}
	}
}
