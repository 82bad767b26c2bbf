using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using Xunit;

namespace ObraLio.Tests
{
    /// <summary>
    /// The project's own data code (BaseExecute, Mono's SqlClient) against the SQL Server stand-in
    /// and MariaDB that scripts/db-start.sh starts; strConn comes from App.config.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void InsertedCategoryIsListedAndLoads()
        {
            string name = "test 分类 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var cls = new ObraLio.BusEntity.AskClass { ClassType = name, ParID = 0, TaxisID = 3, IsHot = 200, MetaKey = "k" };

            Assert.True(AskClassRul.InsertAskClassEntity(cls));

            DataRow row = AskClassFac.GetAskClassList().Rows.Cast<DataRow>().Single(r => (string)r["ClassType"] == name);
            var loaded = AskClassFac.GetAskClass((int)row["RowID"]);
            Assert.False(loaded.IsEmpty);
            Assert.Equal(name, loaded.ClassType);
            Assert.Equal((byte)200, loaded.IsHot);
            Assert.Equal(3, loaded.TaxisID);
        }

        [Fact]
        public void FailingCommandsReportFailure()
        {
            // The seed rows hold the template "default": a second one breaks the primary key.
            Assert.False(ObraLio.BusRule.SystemTemplate.InsertEntity(new ObraLio.BusEntity.SystemTemplate { TemplateName = "default" }));
            Assert.Throws<SqlException>(() => commFac.GetCommonSQL("select top 1 * from no_such_table"));
        }
    }
}
