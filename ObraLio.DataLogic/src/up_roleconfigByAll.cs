/*
 * Sets up the command named up_roleconfigByAll with no parameters, since ConfigParameter adds none
 * to m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_roleconfigByAll : BaseExecute
	{

		public up_roleconfigByAll()
		{
			InitCommand("up_roleconfigByAll");
			ConfigParameter();
		}

		public void ConfigParameter()
		{
		}
	}
}
