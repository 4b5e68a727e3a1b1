// Stand-in for Outlook's object model: a mail backed by an .eml file, read and written with MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MimeKit;
using MimeKit.Utils;

namespace Microsoft.Office.Interop.Outlook
{
    public class MailItem
    {
        private const string PR_TRANSPORT_MESSAGE_HEADERS = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";
        private const string PR_ACCESS = "http://schemas.microsoft.com/mapi/proptag/0x0FF40003";
        private const int MAPI_ACCESS_MODIFY = 0x1, MAPI_ACCESS_READ = 0x2, MAPI_ACCESS_DELETE = 0x4;
        /// <summary>The header in the .eml that keeps BillingInformation.</summary>
        private const string BillingInformationHeader = "X-BillingInformation";

        private readonly Folder folder;
        private readonly string path;
        private readonly MimeMessage message;

        /// <summary>A stored mail: the .eml file at path in folder.</summary>
        internal MailItem(Folder folder, string path)
        {
            this.folder = folder;
            this.path = path;
            message = MimeMessage.Load(path);
            Saved = true;
            SentOnBehalfOfName = SenderName;
        }

        /// <summary>
        /// A new, unsent mail. It has no file and no EntryID; its Parent is the folder it was started
        /// from (for a reply the folder of the original), which tells the store it belongs to.
        /// </summary>
        internal MailItem(Folder folder, MimeMessage message)
        {
            this.folder = folder;
            this.message = message;
            SentOnBehalfOfName = "";
        }

        /// <summary>The file's path within its store, e.g. "Inbox/x.eml"; null for a new mail.</summary>
        public string EntryID => path == null ? null : folder.Name + "/" + Path.GetFileName(path);

        public object Parent => folder;

        public bool Sent => path != null;

        public bool Saved { get; private set; }

        public string Subject
        {
            get => message.Subject;
            set { message.Subject = value; Saved = false; }
        }

        public string SenderName => message.From.Mailboxes.Select(NameOf).FirstOrDefault() ?? "";

        public string SenderEmailAddress => message.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? "";

        public string SenderEmailType => message.From.Mailboxes.Any() ? "SMTP" : "";

        public string SentOnBehalfOfName { get; set; }

        /// <summary>The owner of the mailbox for a mail in its Inbox; empty for a mail it sent or a new one.</summary>
        public string ReceivedByName => Sent && folder.Name == "Inbox" ? folder.Store.DisplayName : "";

        public DateTime SentOn => message.Date.LocalDateTime;

        /// <summary>The date of the last Received header (delivery), else the Date header.</summary>
        public DateTime ReceivedTime
        {
            get
            {
                string received = message.Headers[HeaderId.Received];
                if (received != null && DateUtils.TryParse(received.Substring(received.LastIndexOf(';') + 1), out DateTimeOffset date))
                {
                    return date.LocalDateTime;
                }
                return SentOn;
            }
        }

        public string To => string.Join("; ", message.To.Mailboxes.Select(NameOf));

        public string CC => string.Join("; ", message.Cc.Mailboxes.Select(NameOf));

        public Recipients Recipients => new Recipients(
            RecipientsOf(message.To, OlMailRecipientType.olTo)
            .Concat(RecipientsOf(message.Cc, OlMailRecipientType.olCC))
            .Concat(RecipientsOf(message.Bcc, OlMailRecipientType.olBCC)));

        public Recipients ReplyRecipients => new Recipients(RecipientsOf(message.ReplyTo, OlMailRecipientType.olTo));

        public string HTMLBody
        {
            get => message.HtmlBody;
            set => SetBody(value, null);
        }

        public string Body
        {
            get => message.TextBody ?? "";
            set => SetBody(null, value);
        }

        public Attachments Attachments => new Attachments(message.Attachments.Select((part, i) => new Attachment(part, i + 1)));

        public string BillingInformation
        {
            get => message.Headers[BillingInformationHeader] ?? "";
            set { message.Headers[BillingInformationHeader] = value; Saved = false; }
        }

        /// <summary>
        /// Gives the transport headers (one line per header) of a mail that was sent, and the access
        /// rights: read only when its file is read-only, else also modify and delete.
        /// </summary>
        public PropertyAccessor PropertyAccessor => new PropertyAccessor(new Dictionary<string, object>
        {
            [PR_TRANSPORT_MESSAGE_HEADERS] = !Sent ? null :
                string.Join("\r\n", message.Headers.Where(h => h.Field != BillingInformationHeader).Select(h => h.ToString())),
            [PR_ACCESS] = Sent && File.GetAttributes(path).HasFlag(FileAttributes.ReadOnly)
                ? MAPI_ACCESS_READ : MAPI_ACCESS_MODIFY | MAPI_ACCESS_READ | MAPI_ACCESS_DELETE
        });

        /// <summary>Writes the mail, BillingInformation included, back to its .eml file, in the file's own line ends.</summary>
        public void Save()
        {
            FormatOptions format = FormatOptions.Default.Clone();
            format.NewLineFormat = File.ReadAllText(path).Contains("\r\n") ? NewLineFormat.Dos : NewLineFormat.Unix;
            message.WriteTo(format, path);
            Saved = true;
        }

        /// <summary>Opens the mail in an inspector; the host shows the window.</summary>
        public void Display()
        {
            folder.Store.Application.Inspectors.Open(new Inspector(this));
        }

        /// <summary>A new mail to the sender (or Reply-To) that quotes this one; its Parent is this mail's folder.</summary>
        public MailItem Reply()
        {
            var reply = new MimeMessage();
            reply.To.AddRange(message.ReplyTo.Count > 0 ? message.ReplyTo : message.From);
            reply.Subject = "RE: " + Subject;
            string[] quoteHeader =
            {
                "-----Original Message-----",
                "From: " + message.From,
                "Sent: " + SentOn.ToString("F"),
                "To: " + message.To,
                "Subject: " + Subject
            };
            var body = new BodyBuilder { TextBody = "\r\n\r\n" + string.Join("\r\n", quoteHeader) + "\r\n\r\n" + Body };
            // Like Outlook, the reply is HTML; a plain-text original is quoted as preformatted text.
            body.HtmlBody = "<p></p>" + string.Join("<br>", quoteHeader.Select(WebUtility.HtmlEncode)) + "<br><br>"
                + (message.HtmlBody ?? "<pre>" + WebUtility.HtmlEncode(Body) + "</pre>");
            reply.Body = body.ToMessageBody();
            return new MailItem(folder, reply);
        }

        private void SetBody(string html, string text)
        {
            var body = new BodyBuilder { HtmlBody = html, TextBody = text };
            foreach (MimeEntity attachment in message.Attachments.ToList())
            {
                body.Attachments.Add(attachment);
            }
            message.Body = body.ToMessageBody();
            Saved = false;
        }

        private static string NameOf(MailboxAddress mailbox) => string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name;

        private static IEnumerable<Recipient> RecipientsOf(InternetAddressList list, OlMailRecipientType type) =>
            list.Mailboxes.Select(m => new Recipient(NameOf(m), m.Address, type));
    }

    public class Recipients : OutlookCollection<Recipient>
    {
        internal Recipients(IEnumerable<Recipient> recipients) : base(recipients)
        {
        }
    }

    public class Recipient
    {
        internal Recipient(string name, string address, OlMailRecipientType type)
        {
            Name = name;
            Address = address;
            Type = (int)type;
        }

        public string Name { get; }

        public string Address { get; }

        public int Type { get; }

        public AddressEntry AddressEntry => new AddressEntry(Name, Address);

        /// <summary>Resolves when the address is an SMTP address (there is no address book).</summary>
        public bool Resolve() => MailboxAddress.TryParse(Address, out MailboxAddress mailbox) && mailbox.Address.Contains("@");
    }

    public class AddressEntry
    {
        internal AddressEntry(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }

        public string Address { get; }

        /// <summary>Every address here is an internet address.</summary>
        public string Type => "SMTP";

        /// <summary>Only Exchange entries have an Exchange user; every entry here is SMTP.</summary>
        public ExchangeUser GetExchangeUser() => null;
    }

    public class ExchangeUser
    {
        private ExchangeUser()
        {
        }

        public string PrimarySmtpAddress { get; }
    }

    public class Attachments : OutlookCollection<Attachment>
    {
        internal Attachments(IEnumerable<Attachment> attachments) : base(attachments)
        {
        }
    }

    public class Attachment
    {
        private readonly MimeEntity part;

        internal Attachment(MimeEntity part, int index)
        {
            this.part = part;
            Index = index;
        }

        public int Index { get; }

        public string FileName => part.ContentDisposition?.FileName ?? part.ContentType.Name;

        public string DisplayName => FileName;

        /// <summary>Writes the decoded content (an attached mail as .eml) to path.</summary>
        public void SaveAsFile(string Path)
        {
            using (FileStream stream = File.Create(Path))
            {
                if (part is MessagePart attachedMail)
                {
                    attachedMail.Message.WriteTo(stream);
                }
                else
                {
                    ((MimePart)part).Content.DecodeTo(stream);
                }
            }
        }
    }
}
