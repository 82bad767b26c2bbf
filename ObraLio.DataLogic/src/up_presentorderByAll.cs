/*
 * Binds a command to the up_presentorderByAll stored procedure, which has no parameters, so
 * ConfigParameter adds nothing to m_cmd.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentorderByAll:BaseExecute {
        public up_presentorderByAll() : base() {
            InitCommand("up_presentorderByAll");
            ConfigParameter();
        }
        public void ConfigParameter() {
        }
    }
}
