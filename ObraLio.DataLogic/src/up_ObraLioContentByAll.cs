/*
 * Sets up the command named up_ObraLioContentByAll through InitCommand; ConfigParameter adds no
 * parameters, so the command carries none.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class up_ObraLioContentByAll : BaseExecute
    {
        public up_ObraLioContentByAll()
        {
            InitCommand("up_ObraLioContentByAll");
            ConfigParameter();
        }
        public void ConfigParameter()
        {
            
        }
    }
}
