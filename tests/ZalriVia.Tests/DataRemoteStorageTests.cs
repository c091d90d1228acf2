using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The office SQL Server does not run here: the server setting (App.config) points the office
    /// operations at this listener on this machine, which takes the connection, reads what the client
    /// sends first and hangs up, as an office that cannot be reached would.
    /// </summary>
    internal sealed class OfficeThatHangsUp : IDisposable
    {
        private readonly TcpListener listener;
        private Task<TcpClient> accept;

        /// <summary>
        /// Listens on the port the test configuration (App.config) names; another test run on
        /// this machine may hold it for a moment, so the start is tried again for up to 5 s.
        /// </summary>
        public OfficeThatHangsUp()
        {
            // A failed open leaves the client's pool refusing the same server for a while
            // without trying; each test starts from a fresh pool.
            SqlConnection.ClearAllPools();
            var port = int.Parse(new SqlConnectionStringBuilder(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase).DataSource.Split(',')[1]);
            for (int attempt = 0; ; attempt++)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                try
                {
                    listener.Start();
                    return;
                }
                catch (SocketException) when (attempt < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// The first byte the client sent on the first connection, or -1 when none came within
        /// the time.
        /// </summary>
        public int FirstByteOfFirstConnection(int milliseconds)
        {
            accept = accept ?? listener.AcceptTcpClientAsync();
            if (!accept.Wait(milliseconds)) return -1;
            using (var client = accept.Result)
            {
                accept = null;
                client.ReceiveTimeout = milliseconds;
                try { return client.GetStream().ReadByte(); }
                catch (System.IO.IOException) { return -1; }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    [Collection("Office database on this machine")]
    public class DataRemoteStorageTests
    {
        [Fact]
        public void AnOperationConnectsToTheConfiguredServerAndAFailedConnectionComesBackAsSqlException()
        {
            using (var office = new OfficeThatHangsUp())
            {
                var builder = new SqlConnectionStringBuilder(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase);
                Assert.Equal("127.0.0.1,51433", builder.DataSource);
                Assert.Equal("ZalriViaOfficeDatabase", builder.InitialCatalog);

                var call = Task.Run(() => MessageOperations.GetNumberOfNewMessagesForUsers(new UserClass(2, 5)));

                // 0x12 opens the pre-login packet of the SQL Server protocol.
                Assert.Equal(0x12, office.FirstByteOfFirstConnection(10000));
                var failure = Assert.Throws<AggregateException>(() => call.Wait(60000));
                Assert.IsType<SqlException>(failure.InnerException);
            }
        }

        [Fact]
        public void OnlyASystemGeneratedMessageIsSentToTheOffice()
        {
            using (var office = new OfficeThatHangsUp())
            {
                // asks no office (an office asked here would fail the call): the program's background work of
                // other tests may still knock at the office's port, so the port is not what is watched here
                MessageOperations.StoreNewMessage(new MessageClass { MessageType = TypeOfMessage.DefinedByUser, Subject = "s", Body = "b" });

                var call = Task.Run(() => MessageOperations.StoreNewMessage(new MessageClass { MessageType = TypeOfMessage.SystemGenerated, Subject = "s", Body = "b" }));
                Assert.Equal(0x12, office.FirstByteOfFirstConnection(10000));
                Assert.Throws<AggregateException>(() => call.Wait(60000));
            }
        }
    }
}
