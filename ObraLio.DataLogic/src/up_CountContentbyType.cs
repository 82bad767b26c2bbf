using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_CountContentbyType.<br />
	/// Created Date: 2007-6-12 14:58:32.<br />
	/// </summary>
	public class up_CountContentbyType : BaseExecute
	{
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_CountContentbyType()
		{
            // This procedure takes no parameters, so the command is used exactly as InitCommand
            // builds it.
            InitCommand("up_CountContentbyType");
			ConfigParameter();			
		}
		
        /// <summary>
        /// This is left empty so that every wrapper keeps the same construction steps.
        /// </summary>
        public void ConfigParameter()
        {	
		}
	}
}
