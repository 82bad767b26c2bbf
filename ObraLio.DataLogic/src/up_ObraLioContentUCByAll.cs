using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Calls up_ObraLioContentUCByAll, which takes no parameters.
	/// </summary>
	public class up_ObraLioContentUCByAll: BaseExecute
	{

		public up_ObraLioContentUCByAll() : base()
		{
			InitCommand("up_ObraLioContentUCByAll");
			ConfigParameter();
		}

		/// <summary>
		/// This is left empty because the procedure takes no parameters.
		/// </summary>
		public void ConfigParameter()
		{
		}
	}
}
