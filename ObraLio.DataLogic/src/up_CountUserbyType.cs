using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_CountUserbyType.<br />
	/// Created Date: 2007-6-12 14:57:14.<br />
	/// </summary>
	public class up_CountUserbyType : BaseExecute
	{
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_CountUserbyType()
		{
            // This procedure takes no parameters, so only the command name is set here.
            InitCommand("up_CountUserbyType");
			ConfigParameter();			
		}
		
        public void ConfigParameter()
        {	
		}
	}
}
