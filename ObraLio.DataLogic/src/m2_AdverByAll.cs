/*
 * Wraps the parameterless m2_AdverByAll stored procedure, so ConfigParameter adds nothing to
 * m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverByAll : BaseExecute
	{
     		public m2_AdverByAll() 
		{ 
			InitCommand("m2_AdverByAll");		
			ConfigParameter();
		}
		public void ConfigParameter()
        {
			
		}
	}

}
