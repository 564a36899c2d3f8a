// Stand-in for the RenlatorNetwork server: its service contract, callback contract and data
// contracts, on the same names and actions as the client's service reference.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RenlatorNetwork
{
    [ServiceContract(Name = "IService1", Namespace = "http://tempuri.org/", CallbackContract = typeof(IService1Callback), SessionMode = SessionMode.Required)]
    public interface IService1
    {
        [OperationContract(Action = "http://tempuri.org/IService1/Connect", ReplyAction = "http://tempuri.org/IService1/ConnectResponse")]
        void Connect(ConnectedUser client, bool Debgugmi);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IService1/mesajAl", ReplyAction = "http://tempuri.org/IService1/mesajAlResponse")]
        void mesajAl(ConnectedUser client, Message mes);

        [OperationContract(IsOneWay = true, IsTerminating = true, Action = "http://tempuri.org/IService1/Disconnect")]
        void Disconnect(ConnectedUser client);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IService1/ZangirZangirAl", ReplyAction = "http://tempuri.org/IService1/ZangirZangirAlResponse")]
        void ZangirZangirAl(ConnectedUser client);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IService1/pingAl", ReplyAction = "http://tempuri.org/IService1/pingAlResponse")]
        void pingAl(ConnectedUser client);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IService1/bagliyim", ReplyAction = "http://tempuri.org/IService1/bagliyimResponse")]
        void bagliyim(ConnectedUser client);
    }

    public interface IService1Callback
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/RefreshClients")]
        void RefreshClients(ConnectedUser[] clients);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/UserJoin")]
        void UserJoin(ConnectedUser client);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/UserLeave")]
        void UserLeave(ConnectedUser client);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/MessageVer")]
        void MessageVer(Message mes);

        [OperationContract(Action = "http://tempuri.org/IService1/baglimi", ReplyAction = "http://tempuri.org/IService1/baglimiResponse")]
        bool baglimi(string sor);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/ZangirZangirVer")]
        void ZangirZangirVer();

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IService1/PingVer")]
        void PingVer(int milisaniye);
    }

    [DataContract(Name = "ConnectedUser", Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceLibrary2")]
    public class ConnectedUser
    {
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
    public class Message
    {
        [DataMember] public ConnectedUser Sender { get; set; }
        [DataMember] public string Content { get; set; }
    }
}
