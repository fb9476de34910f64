// Stand-in for the Exchange Web Services Managed API (assembly Microsoft.Exchange.WebServices,
// namespace Microsoft.Exchange.WebServices.Data), written for this project from its callers
// (cl_Mail.cs, Mailactions.cs, MailEventArgs.cs, FormNotification.cs). No Exchange server can be
// had here: every call that would reach the server throws ServiceRequestException saying so, and
// the connection never opens. Only the members the callers use exist.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2016 }
    public enum WellKnownFolderName { Inbox, Root }
    public enum BasePropertySet { IdOnly }
    public enum DeleteMode { HardDelete }
    public enum EventType { NewMail }

    /// <summary>Thrown by every call that needs the Exchange server.</summary>
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }

        internal static ServiceRequestException NoServer(string operation, Uri url)
        {
            return new ServiceRequestException("No Exchange server is available (" + operation
                + (url == null ? "" : ", " + url) + "): this build uses a stand-in of the EWS Managed API.");
        }
    }

    public abstract class ExchangeCredentials { }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password) : this(username, password, "") { }
        /// <summary>
        /// The user name, password and domain are all dropped here, whereas the real WebCredentials
        /// keeps them for authenticating each request.
        /// </summary>
        public WebCredentials(string username, string password, string domain) { }
    }

    public class ExchangeService
    {
        public ExchangeService(ExchangeVersion requestedServerVersion) { }
        public ExchangeCredentials Credentials { get; set; }
        public Uri Url { get; set; }

        public void AutodiscoverUrl(string emailAddress)
        {
            // Always throws in this stub, whereas the real call queries the Autodiscover service
            // for the address and sets Url from its answer.
            throw ServiceRequestException.NoServer("Autodiscover for " + emailAddress, null);
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, ItemView view)
        {
            throw ServiceRequestException.NoServer("FindItems", Url);
        }

        public StreamingSubscription SubscribeToStreamingNotifications(IEnumerable<FolderId> folderIds, params EventType[] eventTypes)
        {
            throw ServiceRequestException.NoServer("SubscribeToStreamingNotifications", Url);
        }
    }

    public class FolderId
    {
        /// <summary>
        /// The folder name is discarded, so a FolderId here does not know which well-known folder
        /// it names, unlike the real class, which exposes it as FolderName.
        /// </summary>
        public FolderId(WellKnownFolderName folderName) { }
        public static implicit operator FolderId(WellKnownFolderName folderName) { return new FolderId(folderName); }
    }

    public class Folder
    {
        private Folder() { }
        public FolderId Id { get; private set; }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            throw ServiceRequestException.NoServer("Folder.Bind " + name, service.Url);
        }
    }

    public class PropertySet
    {
        public PropertySet(BasePropertySet basePropertySet) { }
    }

    public class ItemView
    {
        public ItemView(int pageSize) { }
        public PropertySet PropertySet { get; set; }
    }

    public class FindItemsResults<TItem> where TItem : Item
    {
        public Collection<TItem> Items { get; } = new Collection<TItem>();
    }

    public class ItemId
    {
        public ItemId(string uniqueId) { UniqueId = uniqueId; }
        public string UniqueId { get; }
        public static implicit operator ItemId(string uniqueId) { return new ItemId(uniqueId); }
        public override string ToString() { return UniqueId; }
    }

    public class MessageBody
    {
        public MessageBody(string text) { Text = text; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Holds plain strings in this stub, whereas the real collection holds EmailAddress objects, so
    /// code that enumerates it gets a different element type here.
    /// </summary>
    public class EmailAddressCollection : Collection<string> { }

    public class Item
    {
        internal Item(ExchangeService service) { Service = service; }
        internal ExchangeService Service { get; }
        public ItemId Id { get; internal set; }
        public FolderId ParentFolderId { get; internal set; }
        public string Subject { get; set; }
        public MessageBody Body { get; set; }
        public DateTime DateTimeCreated { get; internal set; }

        public void Delete(DeleteMode deleteMode)
        {
            throw ServiceRequestException.NoServer("Delete", Service.Url);
        }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service) { }
        public EmailAddressCollection ToRecipients { get; } = new EmailAddressCollection();

        public static EmailMessage Bind(ExchangeService service, ItemId id)
        {
            throw ServiceRequestException.NoServer("EmailMessage.Bind " + id, service.Url);
        }

        public void SendAndSaveCopy()
        {
            throw ServiceRequestException.NoServer("SendAndSaveCopy", Service.Url);
        }
    }

    public abstract class SubscriptionBase
    {
        internal SubscriptionBase(ExchangeService service, string id) { Service = service; Id = id; }
        internal ExchangeService Service { get; }
        public string Id { get; }
    }

    public class StreamingSubscription : SubscriptionBase
    {
        internal StreamingSubscription(ExchangeService service, string id) : base(service, id) { }

        public void Unsubscribe()
        {
            throw ServiceRequestException.NoServer("Unsubscribe", Service.Url);
        }
    }

    public class NotificationEvent
    {
        internal NotificationEvent(EventType eventType) { EventType = eventType; }
        public EventType EventType { get; }
    }

    public class ItemEvent : NotificationEvent
    {
        internal ItemEvent(EventType eventType, ItemId itemId, FolderId parentFolderId) : base(eventType)
        {
            ItemId = itemId;
            ParentFolderId = parentFolderId;
        }
        public ItemId ItemId { get; }
        public FolderId ParentFolderId { get; }
    }

    public class NotificationEventArgs : EventArgs
    {
        internal NotificationEventArgs(StreamingSubscription subscription, IEnumerable<NotificationEvent> events)
        {
            Subscription = subscription;
            Events = events;
        }
        public StreamingSubscription Subscription { get; }
        public IEnumerable<NotificationEvent> Events { get; }
    }

    public class SubscriptionErrorEventArgs : EventArgs
    {
        internal SubscriptionErrorEventArgs(StreamingSubscription subscription, Exception exception)
        {
            Subscription = subscription;
            Exception = exception;
        }
        public StreamingSubscription Subscription { get; }
        public Exception Exception { get; }
    }

    public class StreamingSubscriptionConnection
    {
        public delegate void NotificationEventDelegate(object sender, NotificationEventArgs args);
        public delegate void SubscriptionErrorDelegate(object sender, SubscriptionErrorEventArgs args);

        private readonly ExchangeService service;

        /// <summary>
        /// The lifetime is ignored here, with none of the range check in minutes that the real
        /// constructor makes.
        /// </summary>
        public StreamingSubscriptionConnection(ExchangeService service, int lifetime)
        {
            this.service = service;
        }

#pragma warning disable CS0067 // never raised: without a server the connection cannot open
        public event NotificationEventDelegate OnNotificationEvent;
        public event SubscriptionErrorDelegate OnSubscriptionError;
        public event SubscriptionErrorDelegate OnDisconnect;
#pragma warning restore CS0067

        /// <summary>Never true: without a server the connection cannot open.</summary>
        public bool IsOpen { get { return false; } }

        // Nothing to keep: without a server the connection never opens, so no subscription is served.
        public void AddSubscription(StreamingSubscription subscription) { }
        public void RemoveSubscription(StreamingSubscription subscription) { }

        public void Open()
        {
            throw ServiceRequestException.NoServer("StreamingSubscriptionConnection.Open", service.Url);
        }

        public void Close()
        {
            // Always throws InvalidOperationException in this stub, whereas the real class, on a
            // connection that is not open, throws ServiceLocalException.
            throw new InvalidOperationException("The connection is not open.");
        }
    }
}
