/*
 * Connects to a mailbox through Exchange Web Services: it checks settings, fetches inbox messages,
 * and turns streaming new-mail notifications into OnNewMailIncomming events. cl_Mail keeps one
 * ExchangeService. Each operation first copies Username, Password, Domain and ServiceURL into it
 * and sets process-wide ServicePointManager options, so those properties must be set before
 * CheckEWSSettings, getEmails or ActivateSubscription. Several calls catch failures and report
 * them through Error and Errormessage instead of throwing. The nested ExchangeEWSClient is a
 * separate client that autodiscovers its endpoint, subscribes to new mail in Root and Inbox, and
 * raises ExchangeEvent and Disconnected.
 */
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace NodeWatch
{
    /// <summary>
    /// Holds one mailbox configuration and at most one streaming connection, reachable through the
    /// connection field. A second ActivateSubscription call overwrites connection and
    /// streamingSubscription, so the earlier connection is no longer reached by
    /// DeactivateSubscription or Dispose.
    /// </summary>
    class cl_Mail : IDisposable
    {
        private bool _disposed = false;
        private bool _disposing = false;


        private StreamingSubscriptionConnection connection;
        private StreamingSubscription streamingSubscription;
        /// <summary>
        /// Shared by every operation, which reassigns Credentials and Url before use. Dispose sets
        /// it to null, and OnNotificationEvent recreates it if a notification still arrives.
        /// </summary>
        private ExchangeService service = new ExchangeService(ExchangeVersion.Exchange2016);

        /// <summary>
        /// With "Zertifikatsfehler ignorieren", certificate errors are ignored only for the requests
        /// to the mail server itself; every other connection keeps the normal check.
        /// </summary>
        private bool AcceptMailServerCertificate(object sender, SslPolicyErrors sslPolicyErrors)
        {
            // The host is compared with service.Url, so the check follows whatever URL the last
            // operation assigned. A request to any other host that has a certificate error is
            // rejected.
            return sslPolicyErrors == SslPolicyErrors.None || (sender is HttpWebRequest request && request.RequestUri.Host == service.Url.Host);
        }

        public string ServiceURL { get; set; }
        private string _Password;
        private string _Username;
        private string _Domain;
        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                // A null value is stored as an empty string, so Contains below never sees null.
                _Username = value ?? "";
                if (_Username.Contains("\\"))
                {
                    _Domain = Username.Split('\\')[0];
                    _Username = Username.Split('\\')[1];
                }
                else
                {
                    _Username = value ?? "";
                    // Without a backslash, any Domain set earlier is kept; it only becomes "" if
                    // it was never set.
                    _Domain = _Domain ?? "";
                }
                
            }
        }
        public string Domain { get { return _Domain; } set { _Domain = value; } }
        /// <summary>
        /// Write-only; the value is read only when WebCredentials are built for a request.
        /// </summary>
        public string Password
        {
            set
            {
                _Password = value;
            }
        }
        public bool Error = false;
        private string _Errormessage;
        public string Errormessage
        {
            get
            {
                return _Errormessage;
            }
        }
        public bool IgnoreCertificateError { get; set; }
        public bool UseTLS { get; set; }
        public SecurityProtocolType ProtocolType { get; set; }

        public bool ActivateInboxSubscription { get; set; }


        public cl_Mail()
        {
            ServicePointManager.Expect100Continue = true;
            // Process-wide defaults. CheckEWSSettings, getEmails, ActivateSubscription and
            // OnNotificationEvent later replace SecurityProtocol with ProtocolType.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }
        public string AutodiscoverURL(string Mailaddress)
        {
            Error = false;
            _Errormessage = "";
            try
            {
                // Autodiscover uses the credentials but not ServiceURL or the certificate
                // callback. On success, service.Url keeps the discovered endpoint. On failure, ""
                // is returned and Error is set.
                service.Credentials = new WebCredentials(_Username, _Password, _Domain);
                service.AutodiscoverUrl(Mailaddress);
                return service.Url.ToString();

            }
            catch (Exception ex)
            {
                _Errormessage = ex.Message;
                Error = true;
                return "";
            }
        }
        public bool CheckEWSSettings()
        {
            try
            {
                Error = false;
                _Errormessage = "";
                service.Credentials = new WebCredentials(_Username, _Password, _Domain);
                service.Url = new Uri(ServiceURL);

                ServicePointManager.Expect100Continue = IgnoreCertificateError; ;
                ServicePointManager.SecurityProtocol = ProtocolType;
                // The callback is added only when no callback at all is registered, so a callback
                // installed elsewhere stays in effect instead of this one.
                if (ServicePointManager.ServerCertificateValidationCallback == null && IgnoreCertificateError)
                {
                    ServicePointManager.ServerCertificateValidationCallback += delegate (
                        object sender,
                        X509Certificate cert,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
                    {
                        return AcceptMailServerCertificate(sender, sslPolicyErrors);
                    };
                }
                // A view of one item with ids only keeps the probe small. Binding that message
                // proves items can be read, and an empty inbox still returns true.
                ItemView view = new ItemView(1);
                view.PropertySet = new PropertySet(BasePropertySet.IdOnly);
                Folder inbox = Folder.Bind(service, WellKnownFolderName.Inbox);

                foreach (Item item in service.FindItems(inbox.Id, view).Items)
                {
                    EmailMessage email = EmailMessage.Bind(service, new ItemId(item.Id.UniqueId.ToString()));
                }
                return true;
            }
            catch (Exception ex)
            {
                _Errormessage = ex.Message;
                Error = true;
                return false;
            }
            finally
            { 
            // ServerCertificateValidationCallback is process-wide, so this clears any registered
            // callback, including one that this class did not add.
            if (ServicePointManager.ServerCertificateValidationCallback != null)
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
            }
        }

        public EmailMessage[] getEmails(bool unreaded = true)
        {
            EmailMessage[] retval = null;
            try
            {
                Error = false;
                _Errormessage = "";
                service.Credentials = new WebCredentials(_Username, _Password, _Domain);
                service.Url = new Uri(ServiceURL);

                ServicePointManager.Expect100Continue = IgnoreCertificateError;
                ServicePointManager.SecurityProtocol = ProtocolType;
                if (ServicePointManager.ServerCertificateValidationCallback == null && IgnoreCertificateError)
                {
                    ServicePointManager.ServerCertificateValidationCallback += delegate (
                        object sender,
                        X509Certificate cert,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
                    {
                        return AcceptMailServerCertificate(sender, sslPolicyErrors);
                    };
                }
                // At most ten inbox items are fetched, by id only; each is then bound in full
                // below.
                ItemView view = new ItemView(10);
                view.PropertySet = new PropertySet(BasePropertySet.IdOnly);
                Folder inbox = Folder.Bind(service, WellKnownFolderName.Inbox);

                foreach (Item item in service.FindItems(inbox.Id, view).Items)
                {
                    // retval stays null when the inbox is empty. With three items, the array grows
                    // to length 1, 2 and 3, and each bound message lands at the last index (0, 1,
                    // 2).
                    if (retval == null) retval = new EmailMessage[0];
                    Array.Resize(ref retval, retval.GetLength(0) + 1);
                    Console.WriteLine(retval.GetUpperBound(0));
                    retval[retval.GetUpperBound(0)] = EmailMessage.Bind(service, new ItemId(item.Id.UniqueId.ToString()));
                }
                return retval;
            }
            catch (Exception ex)
            {
                _Errormessage = ex.Message;
                Error = true;
                // On failure, the caller gets the messages bound before the exception, or null if
                // none were.
                return retval;
            }
            finally
            {
                if (ServicePointManager.ServerCertificateValidationCallback != null)
                {
                    ServicePointManager.ServerCertificateValidationCallback = null;
                }
            }
        }

        /// <summary>
        /// Unlike the other operations, this method catches nothing; exceptions from subscribing or
        /// opening reach the caller.
        /// </summary>
        public void ActivateSubscription()
        {
            Error = false;
            _Errormessage = "";
            service.Credentials = new WebCredentials(_Username,_Password,_Domain);
            service.Url = new Uri(ServiceURL);

            ServicePointManager.Expect100Continue = IgnoreCertificateError; ;
            ServicePointManager.SecurityProtocol = ProtocolType;
            // The callback added here is not removed at the end, so it stays registered for the
            // streaming connection until a later CheckEWSSettings or getEmails clears it in its
            // finally block.
            if (ServicePointManager.ServerCertificateValidationCallback == null && IgnoreCertificateError)
            {
                ServicePointManager.ServerCertificateValidationCallback += delegate (
                    object sender,
                    X509Certificate cert,
                    X509Chain chain,
                    SslPolicyErrors sslPolicyErrors)
                {
                    return AcceptMailServerCertificate(sender, sslPolicyErrors);
                };
            }

            // OnDisconnect reads this flag to decide whether to reopen the connection.
            blSubscriptionActive = true;
            streamingSubscription = service.SubscribeToStreamingNotifications(new FolderId[] { WellKnownFolderName.Inbox }, new EventType[] { EventType.NewMail });
            // The 30 is the connection lifetime in minutes. When it runs out, the connection
            // closes and OnDisconnect fires.
            connection = new StreamingSubscriptionConnection(service, 30);
            connection.AddSubscription(streamingSubscription);

            connection.OnNotificationEvent += OnNotificationEvent;
            connection.OnDisconnect += OnDisconnect;
            connection.Open();
        }
        /// <summary>
        /// Uses the service as configured by the last operation. When Mailaddress is the monitored
        /// mailbox, the arrival produces a NewMail notification through an active subscription, and
        /// SendAndSaveCopy also stores a copy in Sent Items.
        /// </summary>
        public void TestSubscription(string Mailaddress)
        {
            EmailMessage message = new EmailMessage(service);
            message.Subject = "Nodewatch Mail Subscription Test";
            message.Body = new MessageBody("Nodewatch Mail Subscription Test");
            message.ToRecipients.Add(Mailaddress);
            message.SendAndSaveCopy();
        }
        public void Disconnect()
        {
            // Requires connection to have been created by ActivateSubscription.
            if (connection.IsOpen)
            {
                connection.Close();
            }
        }

        public void DeactivateSubscription()
        {
            // Cleared before closing, so that an OnDisconnect raised during the close does not
            // reopen the connection.
            blSubscriptionActive = false;
            if (connection != null)
            {
                Disconnect();
                connection.OnDisconnect -= OnDisconnect;
                connection.OnNotificationEvent -= OnNotificationEvent;
                connection.RemoveSubscription(streamingSubscription);
                connection = null;
            }
        }


        private void OnDisconnect(object sender, SubscriptionErrorEventArgs e)
        {
            // After a lifetime expiry, the connection is closed and the flag is still true, so it
            // is reopened with the same subscription. After DeactivateSubscription or Dispose, the
            // flag is false and nothing happens.
            if (!connection.IsOpen) {
                if (blSubscriptionActive){
                    connection.Open();
                }
            }
        }
        private bool blSubscriptionActive = false;
        private void OnNotificationEvent(object sender, NotificationEventArgs e)
        {
            // A notification that arrives after Dispose finds service null and gets a fresh
            // instance, configured by the lines below.
            if(service == null)
            {
                service = new ExchangeService(ExchangeVersion.Exchange2016);
            }
            Error = false;
            _Errormessage = "";
            try
            {
                service.Credentials = new WebCredentials(_Username, _Password, _Domain);
                service.Url = new Uri(ServiceURL);

                ServicePointManager.Expect100Continue = IgnoreCertificateError;
                ServicePointManager.SecurityProtocol = ProtocolType;
                if (ServicePointManager.ServerCertificateValidationCallback == null && IgnoreCertificateError)
                {
                    ServicePointManager.ServerCertificateValidationCallback += delegate (
                        object esender,
                        X509Certificate cert,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
                    {
                        return AcceptMailServerCertificate(sender, sslPolicyErrors);
                    };
                }
                foreach (var notification in e.Events)
                {
                    // Each event is cast to ItemEvent and its message is bound in full. An
                    // exception here ends the loop, so later events of the same batch raise no
                    // OnNewMailIncomming.
                    EmailMessage inbox = EmailMessage.Bind(service, ((ItemEvent)notification).ItemId.UniqueId);
                    var args = new MailEventArgs(
                    EventType.NewMail,
                    ((ItemEvent)notification).ItemId,
                    inbox.ParentFolderId,
                    inbox
                    );
                    // The event carries the bound message and its parent folder; ?. skips the call
                    // when no handler is attached.
                    OnNewMailIncomming?.Invoke(this, args);
                }
            }
            catch (Exception ex)
            {
                _Errormessage = ex.Message;
                Error = true;
            }
            
        }
        public event EventHandler<MailEventArgs> OnNewMailIncomming;


        /// <summary>
        /// An immutable event payload, raised by ExchangeEWSClient for each NewMail event.
        /// </summary>
        public class ExchangeEventArgs : EventArgs
        {
            public EventType Type { get; private set; }
            public ItemId ItemId { get; private set; }
            public FolderId FolderId { get; private set; }

            public ExchangeEventArgs(EventType type, ItemId itemId, FolderId folderId)
            {
                Type = type;
                ItemId = itemId;
                FolderId = folderId;
            }
        }

        /// <summary>
        /// Der Exchange-Client.
        /// </summary>
        public class ExchangeEWSClient : IDisposable
        {
            ExchangeService _exchange = null;
            SubscriptionBase _subscription = null;
            StreamingSubscriptionConnection _connection = null;

            private bool _disposed = false;
            private bool _disposing = false;

            public event EventHandler<ExchangeEventArgs> ExchangeEvent;
            public event EventHandler<DisconnectEventArgs> Disconnected;

            /// <summary>
            /// Der Konstruktor des Exchange-Client.
            /// </summary>
            /// <param name="userName">Der Benutzername des Accounts, dessen Postfach überwacht werden soll.</param>
            /// <param name="password">Das Passwort des Accounts, dessen Postfach überwacht werden soll.</param>
            /// <param name="domain">Die Domain zu diesem Account.</param>
            /// <param name="version">Die Exchange-Version des Postfaches.</param>
            public ExchangeEWSClient(string userName, string password, string domain, Microsoft.Exchange.WebServices.Data.ExchangeVersion version)
            {
                _exchange = new ExchangeService(version);
                _exchange.Credentials = new WebCredentials(userName, password);
                _exchange.AutodiscoverUrl(userName + "@" + domain);

                _connection = new StreamingSubscriptionConnection(_exchange, 30);
                // The subscription is added to the connection before Open, so the opened
                // connection has a subscription to stream.
                CreateSubscription();
                _connection.OnNotificationEvent += OnNotificationEvent;
                _connection.OnSubscriptionError += OnSubscriptionError;
                _connection.OnDisconnect += OnDisconnect;
                _connection.Open();
            }

            private void CreateSubscription()
            {

                FolderId[] folders = new FolderId[]
                {
                    new FolderId(WellKnownFolderName.Root),
                    new FolderId(WellKnownFolderName.Inbox)

                };

                List<EventType> events = new List<EventType>();
                events.Add(EventType.NewMail);

                // An earlier subscription is unsubscribed on the server and removed from the
                // connection before its replacement is added, so the connection holds only one.
                if (_subscription != null)
                {
                    ((StreamingSubscription)_subscription).Unsubscribe();
                    _connection.RemoveSubscription((StreamingSubscription)_subscription);
                }
                _subscription = _exchange.SubscribeToStreamingNotifications(folders, events.ToArray());
                _connection.AddSubscription((StreamingSubscription)_subscription);
            }

            private void OnDisconnect(object sender, SubscriptionErrorEventArgs args)
            {
                // A null Exception marks a normal lifetime expiry, which is reopened. Any other
                // cause is passed to Disconnected, and the connection is left closed.
                if (args.Exception == null)
                {
                    // Connection timed-out; reconnect
                    if (!_disposing)
                    {
                        if (_connection != null) _connection.Open();
                    }
                }
                else
                {
                    // Handle error condition
                    if (Disconnected != null) Disconnected(this, new DisconnectEventArgs("Exchange exception", args.Exception));
                }
            }

            /// <summary>
            /// Returns false when disposing, when the connection was already released, or when
            /// creating the subscription or opening the connection throws; the exception itself is
            /// discarded.
            /// </summary>
            public bool Reconnect()
            {
                try
                {
                    if (!_disposing)
                    {
                        if (_connection != null)
                        {
                            CreateSubscription();
                            _connection.Open();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            private void OnSubscriptionError(object sender, SubscriptionErrorEventArgs args)
            {
                // Subscription errors take the same path as disconnects, so any exception they
                // carry ends up in Disconnected.
                OnDisconnect(sender, args);
            }

            private void OnNotificationEvent(object sender, NotificationEventArgs args)
            {
                // We only care about our parent subscription
                if (_subscription != null)
                {
                    // Notifications from any other subscription on the connection are ignored.
                    // After Reconnect, only the newest subscription's id matches.
                    if (args.Subscription.Id == _subscription.Id)
                    {
                        foreach (NotificationEvent e in args.Events)
                        {
                            // Any event we subscribe to will return an ItemEvent (for CRUD)
                            switch (e.EventType)
                            {
                                case EventType.NewMail:
                                    {
                                        // NewMail notifications are item events, so the cast
                                        // yields the item id and its parent folder.
                                        NotificationReceived(new ExchangeEventArgs(e.EventType, ((ItemEvent)e).ItemId, ((ItemEvent)e).ParentFolderId));
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            public void Disconnect()
            {
                // Assumes the constructor succeeded so _connection is set. If the close raises
                // OnDisconnect without an exception and the client is not disposing, the handler
                // reopens the connection.
                if (_connection.IsOpen)
                {
                    _connection.Close();
                }
            }
            private void NotificationReceived(ExchangeEventArgs e)
            {
                if (ExchangeEvent != null)
                {
                    ExchangeEvent(this, e);
                }
            }
            public void Dispose()
            {
                // Set before closing, so OnDisconnect does not reopen the connection while it
                // shuts down.
                _disposing = true;
                Dispose(_disposing);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                // The _disposed check makes a second Dispose call do nothing. The handlers stay
                // attached, but _connection becomes null, which OnDisconnect checks before
                // reopening.
                if (disposing && !_disposed)
                {
                    if (_connection != null)
                    {
                        if (_connection.IsOpen)
                        {
                            _connection.Close();
                        }
                        _connection = null;
                    }
                    _exchange = null;
                    _disposed = true;
                }
            }
        }

        public class DisconnectEventArgs : EventArgs
        {
            /// <summary>
            /// The reason text is "Exchange exception" when raised by
            /// ExchangeEWSClient.OnDisconnect, together with the exception from the subscription
            /// error.
            /// </summary>
            public string _disconnectReason { get; private set; }
            public Exception _exception { get; private set; }
            public DisconnectEventArgs(string disconnectReason, Exception exception)
            {
                _disconnectReason = disconnectReason;
                _exception = exception;
            }

        }

        public void Dispose()
        {
            // Marks disposal, then releases the streaming connection and the service through
            // Dispose(bool).
            _disposing = true;
            Dispose(_disposing);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                // Clearing the flag and detaching OnDisconnect before Close together keep the
                // connection from reopening itself during shutdown.
                blSubscriptionActive = false;
                if (connection != null)
                {
                    connection.OnDisconnect -= OnDisconnect;
                    if (connection.IsOpen)
                    {
                        connection.Close();
                    }
                    connection = null;
                }

                // Only the first call does this work, because _disposed guards it; later calls
                // return at once.
                service = null;
                _disposed = true;
            }
        }

        public int getRegisteredEvents()
        {
            int retval = 0;
            try
            {
                // Counts the handlers currently attached to OnNewMailIncomming; 0 when none are
                // attached.
                if (OnNewMailIncomming != null) retval = OnNewMailIncomming.GetInvocationList().Length;
                return retval;
            }
            catch
            {
                return 0;
            }
        }
    }

}
