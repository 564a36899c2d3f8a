// Stand-in for the RenlatorNetwork server: keeps the users connected over their duplex sessions,
// tells the others when one joins or leaves, and passes messages, nudges and pings to a user.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;

namespace RenlatorNetwork
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Service1 : IService1
    {
        class Session
        {
            public ConnectedUser User;
            public IService1Callback Callback;
        }

        readonly object gate = new object();
        readonly List<Session> sessions = new List<Session>();

        /// <summary>The users connected now, in the order they connected.</summary>
        public List<ConnectedUser> ConnectedUsers
        {
            get { lock (gate) return sessions.Select(s => s.User).ToList(); }
        }

        public event Action<ConnectedUser> UserConnected;
        public event Action<ConnectedUser> UserDisconnected;

        public void Connect(ConnectedUser client, bool Debgugmi)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IService1Callback>();
            var channel = OperationContext.Current.Channel;
            channel.Closed += (s, e) => Drop(client.Guid);
            channel.Faulted += (s, e) => Drop(client.Guid);
            List<Session> others;
            lock (gate)
            {
                sessions.RemoveAll(s => s.User.Guid == client.Guid);
                others = sessions.ToList();
                sessions.Add(new Session { User = client, Callback = callback });
            }
            foreach (var other in others) Send(other, c => c.UserJoin(client));
            Send(Find(client), c => c.RefreshClients(ConnectedUsers.ToArray()));
            UserConnected?.Invoke(client);
        }

        public void Disconnect(ConnectedUser client)
        {
            Drop(client.Guid);
        }

        /// <summary>The keep-alive: a user whose session the server dropped is taken in again.</summary>
        public void bagliyim(ConnectedUser client)
        {
            if (Find(client) == null) Connect(client, false);
        }

        public void mesajAl(ConnectedUser client, Message mes)
        {
            Send(Find(client), c => c.MessageVer(mes));
        }

        public void ZangirZangirAl(ConnectedUser client)
        {
            Send(Find(client), c => c.ZangirZangirVer());
        }

        /// <summary>Times the user's answer to baglimi and tells the asking user the milliseconds.</summary>
        public void pingAl(ConnectedUser client)
        {
            var target = Find(client);
            if (target == null) return;
            var caller = OperationContext.Current.GetCallbackChannel<IService1Callback>();
            var watch = Stopwatch.StartNew();
            Send(target, c => c.baglimi("ping"));
            caller.PingVer((int)watch.ElapsedMilliseconds);
        }

        Session Find(ConnectedUser client)
        {
            lock (gate) return sessions.FirstOrDefault(s => s.User.Guid == client.Guid) ?? sessions.FirstOrDefault(s => s.User.Code == client.Code);
        }

        void Drop(string guid)
        {
            Session gone;
            List<Session> others;
            lock (gate)
            {
                gone = sessions.FirstOrDefault(s => s.User.Guid == guid);
                if (gone == null) return;
                sessions.Remove(gone);
                others = sessions.ToList();
            }
            foreach (var other in others) Send(other, c => c.UserLeave(gone.User));
            UserDisconnected?.Invoke(gone.User);
        }

        /// <summary>Calls a user back; a user that cannot be reached is dropped.</summary>
        void Send(Session session, Action<IService1Callback> call)
        {
            if (session == null) return;
            try { call(session.Callback); }
            catch (Exception) { Drop(session.User.Guid); }
        }
    }
}
