/*
 * Binds a command to the up_presentByAll stored procedure, which takes no parameters, so
 * ConfigParameter adds none.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentByAll:BaseExecute {
        public up_presentByAll() : base() {
            InitCommand("up_presentByAll");
            ConfigParameter();
        }
        public void ConfigParameter() {
        }
    }
}
