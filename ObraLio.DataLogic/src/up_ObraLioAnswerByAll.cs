using System;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerByAll.<br />
	/// Created Date: 2007-5-18 11:25:31.<br />
	/// </summary>
	public class up_ObraLioAnswerByAll : BaseExecute
	{
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerByAll()
		{
            // This procedure takes no parameters.
            InitCommand("up_ObraLioAnswerByAll");
			ConfigParameter();			
		}
		
        public void ConfigParameter()
        {	
		}
	}
}
