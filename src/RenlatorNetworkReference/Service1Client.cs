/*
 * Defines the data contracts and the duplex WCF client for the connection service. ConnectAsync,
 * DisconnectAsync and bagliyimAsync each hand a Begin/End pair of the channel to ClientBase's
 * InvokeAsync. Each completion is turned by Completed into a plain AsyncCompletedEventArgs, and
 * that object goes out on the method's own event. The callback InstanceContext passed to the
 * constructor receives the service's calls back.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

// The parts of the RenlatorNetwork service reference that Reference.cs lacks: the data contracts,
// the channel interface and the duplex client with its event-based asynchronous calls.
namespace BelteTix.RenlatorNetworkReference
{
    [DataContract(Name = "ConnectedUser", Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceLibrary2")]
    public partial class ConnectedUser
    {
        /// <summary>
        /// Names and namespace of the data contracts must match the service's, or members are not
        /// filled when a message is deserialized.
        /// </summary>
        [DataMember] public string Code { get; set; }
        [DataMember] public string Company { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string DatabaseName { get; set; }
        [DataMember] public string Guid { get; set; }
        [DataMember] public int IsKodUser { get; set; }
        [DataMember] public string Program { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string DisconnectError { get; set; }
        [DataMember] public string PcName { get; set; }
        [DataMember] public string MacId { get; set; }
        [DataMember] public DateTime LoginDateTime { get; set; }
        [DataMember] public string InternetIp { get; set; }
        [DataMember] public string ProgVersion { get; set; }
    }

    [DataContract(Name = "Message", Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceLibrary2")]
    public partial class Message
    {
        [DataMember] public ConnectedUser Sender { get; set; }
        [DataMember] public string Content { get; set; }
    }

    /// <summary>
    /// Joins the service contract with IClientChannel so that one channel object exposes both the
    /// operations and the channel's lifetime control.
    /// </summary>
    public interface IService1Channel : IService1, IClientChannel
    {
    }

    public partial class Service1Client : DuplexClientBase<IService1>
    {
        /// <summary>
        /// A duplex client needs the callback instance up front; the endpoint configuration name
        /// and address pick the binding and target.
        /// </summary>
        public Service1Client(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Raised once per finished call. A failure arrives in the event's Error and is not thrown.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ConnectCompleted;
        public event EventHandler<AsyncCompletedEventArgs> DisconnectCompleted;
        public event EventHandler<AsyncCompletedEventArgs> bagliyimCompleted;

        public void ConnectAsync(ConnectedUser client, bool Debgugmi)
        {
            // The arguments travel as an object array and are cast back inside the begin delegate.
            // The end delegate returns null because Connect yields no result.
            InvokeAsync((a, cb, s) => Channel.BeginConnect((ConnectedUser)a[0], (bool)a[1], cb, s), new object[] { client, Debgugmi },
                r => { Channel.EndConnect(r); return null; }, e => Completed(ConnectCompleted, e), null);
        }

        public void DisconnectAsync(ConnectedUser client)
        {
            InvokeAsync((a, cb, s) => Channel.BeginDisconnect((ConnectedUser)a[0], cb, s), new object[] { client },
                r => { Channel.EndDisconnect(r); return null; }, e => Completed(DisconnectCompleted, e), null);
        }

        public void bagliyimAsync(ConnectedUser client)
        {
            InvokeAsync((a, cb, s) => Channel.Beginbagliyim((ConnectedUser)a[0], cb, s), new object[] { client },
                r => { Channel.Endbagliyim(r); return null; }, e => Completed(bagliyimCompleted, e), null);
        }

        /// <summary>
        /// InvokeAsync passes its completion arguments as state, and only Error, Cancelled and
        /// UserState are passed on. With no subscriber the result is dropped.
        /// </summary>
        void Completed(EventHandler<AsyncCompletedEventArgs> handler, object state)
        {
            var e = (InvokeAsyncCompletedEventArgs)state;
            handler?.Invoke(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
}
