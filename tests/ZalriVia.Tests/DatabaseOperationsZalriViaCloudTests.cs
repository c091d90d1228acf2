using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Xunit;
using ZalriVia.DatabaseOperationsZalriViaCloud;

namespace ZalriVia.Tests
{
    [Collection("Office database on this machine")]
    public class DatabaseOperationsZalriViaCloudTests
    {
        [Fact]
        public void ALoginCheckReachesTheConfiguredServerAndAFailedConnectionComesBackAsSqlException()
        {
            using (var office = new OfficeThatHangsUp())
            {
                Assert.Equal("127.0.0.1,51433", new SqlConnectionStringBuilder(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase).DataSource);

                var call = Task.Run(() => UserOperations.IsUserNamePresent("operator"));

                // 0x12 opens the pre-login packet of the SQL Server protocol.
                Assert.Equal(0x12, office.FirstByteOfFirstConnection(10000));
                var failure = Assert.Throws<AggregateException>(() => call.Wait(60000));
                Assert.IsType<SqlException>(failure.InnerException);
            }
        }
    }
}
