using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceConnections;
using KMTronicBoard;
using Xunit;

namespace KMTronicConnector.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own board on its own port,
    /// stopped in Dispose.
    /// </summary>
    public class KMTronicConnectorTests : IDisposable
    {
        private readonly int _port = FreePort();
        private readonly Board _board;

        public KMTronicConnectorTests()
        {
            _board = new Board(_port, "admin", "admin");
            _board.Start();
        }

        public void Dispose()
        {
            _board.Stop();
        }

        /// <summary>
        /// Binding port 0 lets the system choose an unused port; the listener is stopped so the
        /// board can bind it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The board expects admin/admin, so only the password varies; "7" and "Front door" are
        /// what error reports carry.
        /// </summary>
        private KMTronicConnector Connector(string password, int port)
        {
            return new KMTronicConnector("7", "Front door", "Hall", "127.0.0.1", port, true, "admin", password, false, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }

        // Pumps WinForms messages, so that the connector's lock timer ticks, until the condition holds
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 30 seconds; the assert below then fails the test instead of hanging.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        [Fact]
        public void ConnectsWithTheBoardsCredentialsAndDisconnects()
        {
            KMTronicConnector connector = Connector("admin", _port);

            Assert.True(connector.ConnectEthernet());
            Assert.True(connector.CheckConnection());
            Assert.True(connector.Disconnect());
            Assert.False(connector.CheckConnection());
        }

        [Fact]
        public void ConnectFailsWithAWrongPasswordOrNoBoard()
        {
            KMTronicConnector wrongPassword = Connector("wrong", _port);
            // A second FreePort gives a port with no board behind it.
            KMTronicConnector noBoard = Connector("admin", FreePort());

            Assert.False(wrongPassword.ConnectEthernet());
            Assert.False(wrongPassword.CheckConnection());
            Assert.Contains("Error connecting to the device", wrongPassword.LastErrorString);
            // The board's 401 answer to the wrong credentials must show in the message.
            Assert.Contains("401", wrongPassword.LastErrorString);
            Assert.False(noBoard.ConnectEthernet());
            Assert.Contains("Error connecting to the device", noBoard.LastErrorString);
        }

        [Fact]
        public void UnlockDoorIsLockedAgainByTheLockTimer()
        {
            KMTronicConnector connector = Connector("admin", _port);
            Stopwatch watch = Stopwatch.StartNew();

            // The board flips a relay on every request naming it, so door 2 unlocked twice must
            // still leave relay 2 on. Door n is Relays[n - 1].
            Assert.True(connector.UnlockDoor("7", 1, 2, false));
            Assert.True(connector.UnlockDoor("7", 2, 4, false));
            Assert.True(connector.UnlockDoor("7", 1, 2, false));
            Assert.True(_board.Relays[1] && _board.Relays[3]);
            WaitFor(() => !_board.Relays[1]);
            // Door 2 must not relock before about one second, nor door 4 before about two.
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(0.9));
            Assert.True(_board.Relays[3]);
            WaitFor(() => !_board.Relays[3]);
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(1.9));
        }

        [Fact]
        public void UnlockDoorIsLockedAgainByAThread()
        {
            KMTronicConnector connector = Connector("admin", _port);
            Stopwatch watch = Stopwatch.StartNew();

            // Delay 1 s on door 3, which is Relays[2].
            Assert.True(connector.UnlockDoor(1, 3));
            Assert.True(_board.Relays[2]);
            WaitFor(() => !_board.Relays[2]);
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(0.9));
        }

        [Fact]
        public void UnlockDoorFailsForARelayTheBoardDoesNotHave()
        {
            KMTronicConnector connector = Connector("admin", _port);

            // The board has eight relays, so door 9 must fail through both overloads.
            Assert.False(connector.UnlockDoor("7", 1, 9, false));
            Assert.False(connector.UnlockDoor(1, 9));
        }

        [Fact]
        public void UnsupportedMemberReportsTheErrorToTheListener()
        {
            KMTronicConnector connector = Connector("admin", _port);

            // First call has no listener of its own, so reporting must work with only the default
            // handler.
            Assert.Equal(string.Empty, connector.ReadFingerPrint());

            DeviceConnErrorEventArgs reported = null;
            connector.ErrorConnectingDevice += (sender, e) => reported = e;
            Assert.Equal(string.Empty, connector.ReadFingerPrint());
            Assert.Equal("7", reported.IdDevice);
            Assert.Equal("Front door", reported.Name);
            Assert.Equal("127.0.0.1", reported.Ip);
            Assert.Equal(connector.LastErrorString, reported.ErrorString);
            // The text for LastError.Connect.
            Assert.Equal("Error connecting to the device", reported.ErrorString);
        }

        [Fact]
        public void GetAllUserInfoHandsBackTheEmptyUserTable()
        {
            KMTronicConnector connector = Connector("admin", _port);

            DataTable users = connector.GetAllUserInfo(true, false, false);

            // The same columns, in the same order, that GenerateUserInformationTable builds.
            Assert.Equal(new[] { "EnrollNumber", "Name", "Password", "Privilege", "Enabled", "CardNumber" }, users.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            Assert.Empty(users.Rows);
        }

        [Fact]
        public void MembersTheBoardHasNoPartInAcceptWithoutAnError()
        {
            KMTronicConnector connector = Connector("admin", _port);
            bool reported = false;
            connector.ErrorConnectingDevice += (sender, e) => reported = true;

            Assert.True(connector.StartRealTimeReads());
            Assert.False(reported);
        }
    }
}
