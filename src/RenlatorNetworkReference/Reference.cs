namespace BelteTix.RenlatorNetworkReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "RenlatorNetworkReference.IService1", CallbackContract = typeof(IService1Callback), SessionMode = System.ServiceModel.SessionMode.Required)]
    public interface IService1
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/Connect", ReplyAction = "http://tempuri.org/IService1/ConnectResponse")]
        void Connect(ConnectedUser client, bool Debgugmi);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IService1/Connect", ReplyAction = "http://tempuri.org/IService1/ConnectResponse")]
        System.IAsyncResult BeginConnect(ConnectedUser client, bool Debgugmi, System.AsyncCallback callback, object asyncState);

        void EndConnect(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, Action = "http://tempuri.org/IService1/mesajAl", ReplyAction = "http://tempuri.org/IService1/mesajAlResponse")]
        void mesajAl(ConnectedUser client, Message mes);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, AsyncPattern = true, Action = "http://tempuri.org/IService1/mesajAl", ReplyAction = "http://tempuri.org/IService1/mesajAlResponse")]
        System.IAsyncResult BeginmesajAl(ConnectedUser client, Message mes, System.AsyncCallback callback, object asyncState);

        void EndmesajAl(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, IsTerminating = true, Action = "http://tempuri.org/IService1/Disconnect")]
        void Disconnect(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, IsTerminating = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/Disconnect")]
        System.IAsyncResult BeginDisconnect(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void EndDisconnect(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, Action = "http://tempuri.org/IService1/ZangirZangirAl", ReplyAction = "http://tempuri.org/IService1/ZangirZangirAlResponse")]
        void ZangirZangirAl(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, AsyncPattern = true, Action = "http://tempuri.org/IService1/ZangirZangirAl", ReplyAction = "http://tempuri.org/IService1/ZangirZangirAlResponse")]
        System.IAsyncResult BeginZangirZangirAl(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void EndZangirZangirAl(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, Action = "http://tempuri.org/IService1/pingAl", ReplyAction = "http://tempuri.org/IService1/pingAlResponse")]
        void pingAl(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, AsyncPattern = true, Action = "http://tempuri.org/IService1/pingAl", ReplyAction = "http://tempuri.org/IService1/pingAlResponse")]
        System.IAsyncResult BeginpingAl(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void EndpingAl(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, Action = "http://tempuri.org/IService1/bagliyim", ReplyAction = "http://tempuri.org/IService1/bagliyimResponse")]
        void bagliyim(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsInitiating = false, AsyncPattern = true, Action = "http://tempuri.org/IService1/bagliyim", ReplyAction = "http://tempuri.org/IService1/bagliyimResponse")]
        System.IAsyncResult Beginbagliyim(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void Endbagliyim(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IService1Callback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/RefreshClients")]
        void RefreshClients(ConnectedUser[] clients);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/RefreshClients")]
        System.IAsyncResult BeginRefreshClients(ConnectedUser[] clients, System.AsyncCallback callback, object asyncState);

        void EndRefreshClients(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/UserJoin")]
        void UserJoin(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/UserJoin")]
        System.IAsyncResult BeginUserJoin(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void EndUserJoin(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/UserLeave")]
        void UserLeave(ConnectedUser client);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/UserLeave")]
        System.IAsyncResult BeginUserLeave(ConnectedUser client, System.AsyncCallback callback, object asyncState);

        void EndUserLeave(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/MessageVer")]
        void MessageVer(Message mes);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/MessageVer")]
        System.IAsyncResult BeginMessageVer(Message mes, System.AsyncCallback callback, object asyncState);

        void EndMessageVer(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/baglimi", ReplyAction = "http://tempuri.org/IService1/baglimiResponse")]
        bool baglimi(string sor);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IService1/baglimi", ReplyAction = "http://tempuri.org/IService1/baglimiResponse")]
        System.IAsyncResult Beginbaglimi(string sor, System.AsyncCallback callback, object asyncState);

        bool Endbaglimi(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/ZangirZangirVer")]
        void ZangirZangirVer();

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/ZangirZangirVer")]
        System.IAsyncResult BeginZangirZangirVer(System.AsyncCallback callback, object asyncState);

        void EndZangirZangirVer(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "http://tempuri.org/IService1/PingVer")]
        void PingVer(int milisaniye);

        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IService1/PingVer")]
        System.IAsyncResult BeginPingVer(int milisaniye, System.AsyncCallback callback, object asyncState);

        void EndPingVer(System.IAsyncResult result);
    }
}
