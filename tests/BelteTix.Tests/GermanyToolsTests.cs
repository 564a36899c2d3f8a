using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>GermanyTools, the online user network (used when LoginRenlatorNetwork is 1): the logged-in
    /// user joins the network server at the RenlatorNetworkAddress setting (the stand-in hosted here, on
    /// this machine) and leaves it again.</summary>
    public class GermanyToolsTests
    {
        [Fact]
        public void The_user_joins_the_network_server_of_the_setting_and_leaves_it()
        {
            TestSession.Start();
            var settings = new DataTable("tblSettings");
            settings.Columns.Add("Remark", typeof(string));
            settings.Rows.Add("BelteTix");
            BelteTixMain.tblSetings = settings;
            BelteTixMain.settingId = 0;
            BelteTixMain.LoginRenlatorNetwork = 1;

            var server = new RenlatorNetwork.Service1();
            var joined = new ManualResetEventSlim();
            var left = new ManualResetEventSlim();
            server.UserConnected += u => joined.Set();
            server.UserDisconnected += u => left.Set();
            var host = RenlatorNetwork.NetworkHost.Open(server, ConfigurationManager.AppSettings["RenlatorNetworkAddress"]);
            var network = new GermanyTools();
            try
            {
                network.almanyayaLogin();
                Assert.True(joined.Wait(TimeSpan.FromSeconds(20)), "the user did not join");
                // The server's answer to the login waits for its callback, which the proxy hands to this
                // thread's window messages (as on the program's UI thread): they run until the answer is in.
                // Mono's proxy gives its calls' begins and ends one event: a leave begun before that answer
                // would leave the answer's end waiting for ever, and the test domain could not unload.
                var answered = new ManualResetEventSlim();
                TestSession.Field<RenlatorNetworkReference.Service1Client>(network, "osClient").ConnectCompleted += (s, e) => answered.Set();
                TestSession.Pump(() => answered.IsSet);
                var user = Assert.Single(server.ConnectedUsers);
                Assert.Equal(TestSession.AdminCode, user.Code);
                Assert.Equal("BelteTix", user.DatabaseName);
                Assert.Equal("BelteTix", user.Program);

                network.almanyadanKop();
                Assert.True(left.Wait(TimeSpan.FromSeconds(20)), "the user did not leave");
                Assert.Empty(server.ConnectedUsers);
            }
            finally
            {
                BelteTixMain.LoginRenlatorNetwork = 0;
                host.Abort();
            }
        }

        [Fact]
        public void Without_the_network_login_nothing_connects()
        {
            TestSession.Start();
            BelteTixMain.LoginRenlatorNetwork = 0;
            var server = new RenlatorNetwork.Service1();
            var host = RenlatorNetwork.NetworkHost.Open(server, ConfigurationManager.AppSettings["RenlatorNetworkAddress"]);
            try
            {
                new GermanyTools().almanyayaLogin();
                Assert.Empty(server.ConnectedUsers);
            }
            finally { host.Abort(); }
        }
    }
}
