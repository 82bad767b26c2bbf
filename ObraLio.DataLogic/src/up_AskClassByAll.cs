/*
 * Sets up the up_AskClassByAll command through BaseExecute, with no parameters added.
 */
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	public class up_AskClassByAll : BaseExecute
	{
		public up_AskClassByAll()
		{
			InitCommand("up_AskClassByAll");
			ConfigParameter();
		}
		public void ConfigParameter()
		{
		}
	}
}
