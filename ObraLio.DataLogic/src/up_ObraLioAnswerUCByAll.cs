using System;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerUCByAll.<br />
	/// Created Date: 2007-5-21 15:21:09.<br />
	/// </summary>
	public class up_ObraLioAnswerUCByAll : BaseExecute
	{
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerUCByAll()
		{
            // This procedure takes no parameters.
            InitCommand("up_ObraLioAnswerUCByAll");
			ConfigParameter();			
		}
		
        public void ConfigParameter()
        {	
		}
	}
}
