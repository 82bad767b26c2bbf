using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_getSys_Module.<br />
    /// Created Date: 2007-7-28 14:53:33.<br />
	/// </summary>
    public class up_getSys_Module : BaseExecute
	{
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_getSys_Module()
		{
            // No parameters are configured, so the procedure runs with the command name alone.
            InitCommand("up_getSys_Module");
			ConfigParameter();			
		}
		
        public void ConfigParameter()
        {	
		}
	}
}
