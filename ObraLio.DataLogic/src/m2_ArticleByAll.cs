/*
 * Wraps the parameterless m2_ArticleByAll stored procedure, so ConfigParameter adds nothing to
 * m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_ArticleByAll : BaseExecute
	{
     		public m2_ArticleByAll() 
		{ 
			InitCommand("m2_ArticleByAll");		
			ConfigParameter();
		}
		public void ConfigParameter()
        {
			
		}
	}

}
