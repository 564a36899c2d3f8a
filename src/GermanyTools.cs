/*
 * Keeps the program registered with a remote WCF duplex service whose address comes from
 * configuration, and receives that service's callbacks. almanyayaLogin and almanyayaBagliyim each
 * start a background thread that first pings the server host. Then, under proxyLock, the thread
 * creates or replaces the single proxy and sends either a connect call or a bagliyim call,
 * carrying a ConnectedUser built from BelteTixMain's user and settings. almanyadanKop sends the
 * disconnect and forgets that user. Every proxy is built with this object as its callback
 * instance, so server pushes arrive in the IService1Callback members, which hand messages and
 * nudges to the form in oMainform.
 */
using BelteTix.RenlatorNetworkReference;
using System;
using System.ServiceModel;
using System.Text;

namespace BelteTix
{
    /// <summary>
    /// The class both owns the proxy and receives the server's calls: each new proxy is built with
    /// an InstanceContext wrapping this instance, so calls pushed by the server are dispatched to
    /// the IService1Callback members below.
    /// </summary>
    class GermanyTools : IService1Callback
    {

		/// <summary>
		/// Must hold the application's MainForm before the server pushes a message or nudge,
		/// because MessageVer and ZangirZangirVer cast it to MainForm and call into it with no null
		/// check.
		/// </summary>
		public object oMainform = null;

        /// <summary>
        /// The one proxy in use. In this class it is created, replaced, aborted or set to null only
        /// inside lock (proxyLock), and null means the next almanyayaBagliyim call builds a fresh
        /// one.
        /// </summary>
        Service1Client osClient = null;

        /// <summary>
        /// Login and reconnect each run on their own new thread, and disconnect runs on the
        /// caller's thread, so this lock keeps two of them from replacing or using osClient at the
        /// same time.
        /// </summary>
        readonly object proxyLock = new object();

        /// <summary>
        /// The ConnectedUser last sent to the server. Reconnects resend this same object, so its
        /// Guid and LoginDateTime stay the same across reconnects; once almanyadanKop clears it,
        /// the next reconnect builds a new one with a new Guid.
        /// </summary>
        ConnectedUser bizimUser = null;

        // The server's address is the RenlatorNetworkAddress setting of the program's configuration.
        String germanyAddress = System.Configuration.ConfigurationManager.AppSettings["RenlatorNetworkAddress"];

        /// <summary>
        /// This runs only when LoginRenlatorNetwork is 1. The login happens on a new thread because
        /// IsGermanyConnected can block for up to four ping timeouts.
        /// </summary>
        public void almanyayaLogin() {
            if (BelteTixMain.LoginRenlatorNetwork == 1)
            {
                System.Threading.ThreadStart thStart = new System.Threading.ThreadStart(threadedalmanyayaLogin);
                System.Threading.Thread thrSString = new System.Threading.Thread(thStart);
                thrSString.Start();
            }
        }

        /// <summary>
        /// The reachability check runs before the lock is taken, so no thread holds proxyLock while
        /// pinging; when the ping fails nothing is sent and osClient is left as it was.
        /// </summary>
        void threadedalmanyayaLogin() {
            if (IsGermanyConnected() == true)
            lock (proxyLock)
            {
                try
                {


                    // The configured address passed here is used in place of any address given by
                    // the EndPointTCP endpoint entry in the configuration.
                    InstanceContext callback = new InstanceContext(this);
                    EndpointAddress endpoint = new EndpointAddress(germanyAddress);
                    osClient = new Service1Client(callback, "EndPointTCP", endpoint);

                    // A freshly built proxy that already reports Faulted gets no connect call;
                    // HandleProxy aborts it and sets osClient to null, so the next
                    // almanyayaBagliyim call builds a new one.
                    if (osClient.State == CommunicationState.Faulted)
                    {
                        HandleProxy();
                    }
                    else
                    {
                        // The code and user name come from BelteTixMain's logged-in user, and the
                        // database name comes from the trimmed Remark column of the current
                        // settings row; an exception while building this is swallowed by the empty
                        // catch, leaving the new proxy in osClient with no connect sent and
                        // bizimUser unchanged.
                        BelteTix.RenlatorNetworkReference.ConnectedUser user = new BelteTix.RenlatorNetworkReference.ConnectedUser();
                        user.Code = BelteTixMain.bizimUser.UserCode;
                        user.Company = "FENRIRO";
                        user.CompanyName = "FENRIRO";
                        user.DatabaseName = BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim();
                        user.Guid = Guid.NewGuid().ToString();
                        user.IsKodUser = 0;
                        user.Program = "BelteTix";
                        user.UserName = BelteTixMain.bizimUser.UserName;
                        user.DisconnectError = "";
                        user.PcName = Environment.MachineName.ToString().Trim();
                        user.MacId = "";
                        user.LoginDateTime = DateTime.Now;
                        user.InternetIp = "0.0.0.0";
                        user.ProgVersion = System.Windows.Forms.Application.ProductVersion;
                        // ConnectAsync returns without waiting for the server's reply; bizimUser
                        // is stored only after it returns, so a throw from it leaves bizimUser as
                        // it was.
                        osClient.ConnectAsync(user, false);
                        bizimUser = user;

                       
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Called only while proxyLock is held. A Faulted proxy is aborted and dropped, a Closed
        /// one is only dropped, and any other state leaves osClient untouched; a null osClient does
        /// nothing.
        /// </summary>
        void HandleProxy()
        {
            if (osClient != null)
            {
                switch (osClient.State)
                {
                    case CommunicationState.Closing:
                        break;
                    case CommunicationState.Opened:
                        break;
                    case CommunicationState.Opening:
                        break;
                    case CommunicationState.Faulted:
                        // Abort rather than Close, since closing a faulted WCF channel throws.
                        osClient.Abort();
                        osClient = null;
                        break;
                    case CommunicationState.Closed:
                        osClient = null;
                        break;
                    case CommunicationState.Created:
                        break;
                }
            }
        }


        /// <summary>
        /// Starts a thread only when LoginRenlatorNetwork is 1; the thread reconnects if the proxy
        /// is missing or unusable, and otherwise sends bagliyimAsync on the existing proxy.
        /// </summary>
        public void almanyayaBagliyim() {
            if (BelteTixMain.LoginRenlatorNetwork == 1)
            {
                System.Threading.ThreadStart thStart = new System.Threading.ThreadStart(threadedBagliyim);
                System.Threading.Thread thrSString = new System.Threading.Thread(thStart);
                thrSString.Start();
            }
        }

        /// <summary>
        /// Traced by proxy state: osClient null gives a new proxy and ConnectAsync; Closed or
        /// Faulted gives an aborted and replaced proxy and ConnectAsync; any other state, for
        /// example Opened, sets no flag, so the block at the end calls bagliyimAsync with the
        /// stored user.
        /// </summary>
        void threadedBagliyim() {
            if (IsGermanyConnected() == true)
            lock (proxyLock)
            {
                // Set to true only once a ConnectAsync has been issued; it stays false when the
                // proxy was already usable or when a try block threw.
                bool sonuc = false;

                if (osClient != null)
                {
                    // Closed and Faulted proxies cannot be reopened in WCF, so a new client is
                    // built in their place. The old one is aborted first.
                    if (osClient.State == CommunicationState.Closed || osClient.State == CommunicationState.Faulted)
                    {
                        try
                        {
                            // The user is rebuilt only when bizimUser is null, that is, after
                            // almanyadanKop or before any login stored one; otherwise the earlier
                            // object is sent again.
                            if (bizimUser == null)
                            {
                                BelteTix.RenlatorNetworkReference.ConnectedUser user = new BelteTix.RenlatorNetworkReference.ConnectedUser();
                                user.Code = BelteTixMain.bizimUser.UserCode;
                                user.Company = "FENRIRO";
                                user.CompanyName = "FENRIRO";
                                user.DatabaseName = BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim();
                                user.Guid = Guid.NewGuid().ToString();
                                user.IsKodUser = 0;
                                user.Program = "BelteTix";
                                user.UserName = BelteTixMain.bizimUser.UserName;
                                user.DisconnectError = "";
                                user.PcName = Environment.MachineName.ToString().Trim();
                                user.MacId = "";
                                user.LoginDateTime = DateTime.Now;
                                user.InternetIp = "0.0.0.0";
                                user.ProgVersion = System.Windows.Forms.Application.ProductVersion;
                                bizimUser = user;
                            }

                            osClient.Abort();
                            InstanceContext callback = new InstanceContext(this);
                            EndpointAddress endpoint = new EndpointAddress(germanyAddress);
                            osClient = new Service1Client(callback, "EndPointTCP", endpoint);
                            osClient.ConnectAsync(bizimUser, false);
                            sonuc = true;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {

                    try
                    {
                        InstanceContext callback = new InstanceContext(this);
                        EndpointAddress endpoint = new EndpointAddress(germanyAddress);
                        osClient = new Service1Client(callback, "EndPointTCP", endpoint);
                        if (bizimUser == null)
                        {
                            BelteTix.RenlatorNetworkReference.ConnectedUser user = new BelteTix.RenlatorNetworkReference.ConnectedUser();
                            user.Code = BelteTixMain.bizimUser.UserCode;
                            user.Company = "FENRIRO";
                            user.CompanyName = "FENRIRO";
                            user.DatabaseName = BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim();
                            user.Guid = Guid.NewGuid().ToString();
                            user.IsKodUser = 0;
                            user.Program = "BelteTix";
                            user.UserName = BelteTixMain.bizimUser.UserName;
                            user.DisconnectError = "";
                            user.PcName = Environment.MachineName.ToString().Trim();
                            user.MacId = "";
                            user.LoginDateTime = DateTime.Now;
                            user.InternetIp = "0.0.0.0";
                            user.ProgVersion = System.Windows.Forms.Application.ProductVersion;
                            bizimUser = user;
                        }
                        osClient.ConnectAsync(bizimUser, false);
                        sonuc = true;
                    }
                    catch
                    {
                    }
                }

                // Reached with sonuc false either because the proxy was already usable or because
                // an attempt above threw; a proxy that is neither Closed nor Faulted then receives
                // bagliyimAsync with the stored user, which is built here if still null.
                if (sonuc == false)
                {
                    if (osClient != null)
                    {
                        if (osClient.State != CommunicationState.Closed && osClient.State != CommunicationState.Faulted)
                        {
                            if (bizimUser == null)
                            {
                                BelteTix.RenlatorNetworkReference.ConnectedUser user = new BelteTix.RenlatorNetworkReference.ConnectedUser();
                                user.Code = BelteTixMain.bizimUser.UserCode;
                                user.Company = "FENRIRO";
                                user.CompanyName = "FENRIRO";
                                user.DatabaseName = BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim();
                                user.Guid = Guid.NewGuid().ToString();
                                user.IsKodUser = 0;
                                user.Program = "BelteTix";
                                user.UserName = BelteTixMain.bizimUser.UserName;
                                user.DisconnectError = "";
                                user.PcName = Environment.MachineName.ToString().Trim();
                                user.MacId = "";
                                user.LoginDateTime = DateTime.Now;
                                user.InternetIp = "0.0.0.0";
                                user.ProgVersion = System.Windows.Forms.Application.ProductVersion;
                                bizimUser = user;
                            }
                            osClient.bagliyimAsync(bizimUser);
                        }
                    }
                }
            }    
        }


        /// <summary>
        /// Pings the host part of the configured address up to four times, 1200 ms each, and
        /// returns true at the first Success, so the worst case blocks about 4.8 seconds. Any
        /// exception, including a missing or malformed address making the Uri constructor throw,
        /// yields false. A host that does not answer ICMP echo is reported as unreachable even when
        /// the service itself is up.
        /// </summary>
        public bool IsGermanyConnected()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
                options.DontFragment = true;
                // Create a buffer of 32 bytes of data to be transmitted.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                int timeout = 1200;
                string host = new Uri(germanyAddress).Host;
                System.Net.NetworkInformation.PingReply reply = pingSender.Send(host, timeout, buffer, options);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;
                reply = pingSender.Send(host, timeout, buffer, options);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;
                reply = pingSender.Send(host, timeout, buffer, options);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;
                reply = pingSender.Send(host, timeout, buffer, options);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;

            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Runs on the caller's thread, so it can block for the whole ping sequence. It does not
        /// check LoginRenlatorNetwork, and when the host does not answer it does nothing and leaves
        /// bizimUser set.
        /// </summary>
        public void almanyadanKop() {
            if (IsGermanyConnected() == true)
            lock (proxyLock)
            {
                if (osClient != null)
                {
                    try
                    {
                        // A faulted proxy gets no disconnect call: HandleProxy aborts and clears
                        // it while bizimUser is kept, so a later reconnect resends the same user.
                        if (osClient.State == CommunicationState.Faulted)
                        {
                            HandleProxy();
                        }
                        else
                        {
                            if (bizimUser != null)
                            {
                                osClient.DisconnectAsync(bizimUser);
                                // Clearing the user makes the next almanyayaBagliyim build a new
                                // ConnectedUser, with a fresh Guid and login time, rather than
                                // reuse this one.
                                bizimUser = null;
                            }
                            else
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// The server-to-client members start here. Only MessageVer, ZangirZangirVer and baglimi
        /// act; the others ignore their input, and each Begin method returns null.
        /// </summary>
        public void RefreshClients(ConnectedUser[] clients)
        {
        }

        public IAsyncResult BeginRefreshClients(ConnectedUser[] clients, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndRefreshClients(IAsyncResult result)
        {
        }

        public void UserJoin(ConnectedUser client)
        {
        }

        public IAsyncResult BeginUserJoin(ConnectedUser client, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndUserJoin(IAsyncResult result)
        {
        }

        public void UserLeave(ConnectedUser client)
        {
        }

        public IAsyncResult BeginUserLeave(ConnectedUser client, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndUserLeave(IAsyncResult result)
        {
        }

        /// <summary>
        /// Invoke runs mesajGoster on the main form's UI thread and blocks the callback thread
        /// until it returns; the form receives the sender's user name and the message content.
        /// </summary>
        public void MessageVer(Message mes)
        {

            ((MainForm)oMainform).Invoke((System.Windows.Forms.MethodInvoker)delegate() { ((MainForm)oMainform).mesajGoster(mes.Sender.UserName,mes.Content); });

        }

        public IAsyncResult BeginMessageVer(Message mes, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndMessageVer(IAsyncResult result)
        {
        }

        /// <summary>
        /// Answers the server's query with true whatever sor holds, so any reply at all tells the
        /// server this client is running.
        /// </summary>
        public bool baglimi(string sor)
        {
            return true;
        }

        public IAsyncResult Beginbaglimi(string sor, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        /// <summary>
        /// Returns false regardless of result.
        /// </summary>
        public bool Endbaglimi(IAsyncResult result)
        {
            return false;
        }

        /// <summary>
        /// This shakes the main window when nudged. Like MessageVer, it marshals through Invoke
        /// when it is called off the UI thread.
        /// </summary>
        public void ZangirZangirVer()
        {
            if (((MainForm)oMainform).InvokeRequired)
            {
                ((MainForm)oMainform).Invoke((System.Windows.Forms.MethodInvoker)ZangirZangirVer);
                return;
            }

            bool buyutme = false;
            int left = ((MainForm)oMainform).Left;
            int top = ((MainForm)oMainform).Top;
            int width = ((MainForm)oMainform).Width;
            int height = ((MainForm)oMainform).Height;
            // The shake works by moving Left and Top, so a maximized window is first switched to
            // Normal. The saved width and height are set back so it keeps its maximized size, and
            // buyutme records that it must be maximized again at the end.
            if (((MainForm)oMainform).WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                ((MainForm)oMainform).WindowState = System.Windows.Forms.FormWindowState.Normal;
                 ((MainForm)oMainform).Width =  width;
                ((MainForm)oMainform).Height = height;
                buyutme = true;
            }
            int deger = 0;
            Random rnd = new Random();
            // Runs 251 passes, with ii from 0 through 250. Random.Next excludes its upper bound,
            // so each move lands 1 to 14 pixels right of and below the saved corner; for example,
            // left 100 gives Left values 101 through 114. There is no pause between moves, and all
            // of it runs on the UI thread.
            for (int ii = 0; ii <= 250; ii++)
            {
                deger = rnd.Next(left + 1, left + 15);
                ((MainForm)oMainform).Left = deger;
                deger = rnd.Next(top + 1, top + 15);
                ((MainForm)oMainform).Top = deger;

            }
            ((MainForm)oMainform).Left = left;
            ((MainForm)oMainform).Top = top;
            if (buyutme)
            {
                ((MainForm)oMainform).WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
        }

        public IAsyncResult BeginZangirZangirVer(AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndZangirZangirVer(IAsyncResult result)
        {
        }

        /// <summary>
        /// Server pings with a millisecond value are accepted and ignored.
        /// </summary>
        public void PingVer(int milisaniye)
        {
        }

        public IAsyncResult BeginPingVer(int milisaniye, AsyncCallback callback, object asyncState)
        {
            return null;
        }

        public void EndPingVer(IAsyncResult result)
        {
        }
    }
}
