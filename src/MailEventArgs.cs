/*
 * Carries a new-mail notification to subscribers: event type, item and folder ids, and the email
 * message already bound from the server.
 */
using Microsoft.Exchange.WebServices.Data;
using System;

namespace NodeWatch
{
    public class MailEventArgs : EventArgs
    {
        public EventType Type { get; private set; }
        public ItemId ItemId { get; private set; }
        public FolderId FolderId { get; private set; }
        /// <summary>
        /// Unlike the other properties, Email has a public setter, so handlers may replace the
        /// message.
        /// </summary>
        public EmailMessage Email { get; set; }
        public MailEventArgs(EventType type, ItemId itemId, FolderId folderId, EmailMessage email)
        {
            Type = type;
            ItemId = itemId;
            FolderId = folderId;
            Email = email;
        }

    }
}
