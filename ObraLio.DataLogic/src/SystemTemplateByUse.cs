/*
 * Sets up the SystemTemplateByUse command through BaseExecute; ConfigParameter adds nothing, so no
 * parameters are sent.
 */
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	public class SystemTemplateByUse : BaseExecute
	{
		public SystemTemplateByUse()
		{
			InitCommand("SystemTemplateByUse");
			ConfigParameter();
		}
		public void ConfigParameter()
		{
		}
	}
}
