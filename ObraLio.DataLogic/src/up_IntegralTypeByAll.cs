/*
 * Binds a command to the up_IntegralTypeByAll stored procedure, which takes no parameters, so
 * ConfigParameter adds nothing to m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_IntegralTypeByAll:BaseExecute {
        public up_IntegralTypeByAll() : base() {
            InitCommand("up_IntegralTypeByAll");
            ConfigParameter();
        }
        public void ConfigParameter() {
        }
    }
}
