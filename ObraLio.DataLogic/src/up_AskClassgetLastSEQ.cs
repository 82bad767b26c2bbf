using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Runs the procedure with no arguments.
	/// </summary>
	public class up_AskClassgetLastSEQ : BaseExecute
	{
		public up_AskClassgetLastSEQ()
		{
			InitCommand("up_AskClassgetLastSEQ");
			ConfigParameter();
		}
		/// <summary>
		/// Left empty because the procedure takes no parameters.
		/// </summary>
		public void ConfigParameter()
		{
		}
	}
}
