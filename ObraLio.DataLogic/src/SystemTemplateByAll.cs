/*
 * Sets up the SystemTemplateByAll command through BaseExecute, with no parameters because
 * ConfigParameter is empty.
 */
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	public class SystemTemplateByAll : BaseExecute
	{
		public SystemTemplateByAll()
		{
			InitCommand("SystemTemplateByAll");
			ConfigParameter();
		}
		public void ConfigParameter()
		{
		}
	}
}
