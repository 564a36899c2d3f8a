// Stand-in for the RenlatorNetwork server: hosts Service1 on net.tcp at the given address.
using System;
using System.ServiceModel;

namespace RenlatorNetwork
{
    public static class NetworkHost
    {
        public const string DefaultAddress = "net.tcp://127.0.0.1:8808/WcfCallBack2/WcfServiceLibrary2.Service1.svc";

        /// <summary>Opens the service at the address (the one the program's RenlatorNetworkAddress setting names).</summary>
        public static ServiceHost Open(Service1 service, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IService1), new NetTcpBinding(SecurityMode.None), address);
            // Mono's ServiceHost.Open leaves a transaction of its own as the calling thread's ambient one, which a later
            // SqlConnection opened on that thread would enlist in: the caller's is put back.
            var ambient = System.Transactions.Transaction.Current;
            host.Open();
            System.Transactions.Transaction.Current = ambient;
            return host;
        }

        static void Main(string[] args)
        {
            var service = new Service1();
            service.UserConnected += u => Console.WriteLine("connected: " + u.Code + " (" + u.UserName + ", " + u.DatabaseName + ")");
            service.UserDisconnected += u => Console.WriteLine("left: " + u.Code);
            var host = Open(service, args.Length > 0 ? args[0] : DefaultAddress);
            Console.WriteLine("RenlatorNetwork listening on " + host.Description.Endpoints[0].Address + "; Enter ends it.");
            Console.ReadLine();
            host.Close();
        }
    }
}
