// Stand-in for Outlook's object model: the application over a folder of mailboxes, its explorer and inspectors.
using MimeKit;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Each subfolder of mailboxDir is a mailbox (a Store) named after its SMTP address, holding the
    /// folders "Inbox" and "Sent Items" of .eml files. The store named currentUserAddress is the
    /// primary mailbox, the others are shared mailboxes.
    /// </summary>
    public class Application
    {
        private readonly NameSpace session;
        private readonly Explorer explorer;

        public Application(string mailboxDir, string currentUserAddress)
        {
            session = new NameSpace(this, mailboxDir, currentUserAddress);
            explorer = new Explorer { CurrentFolder = session.GetDefaultFolder(OlDefaultFolders.olFolderInbox) };
        }

        public NameSpace Session => session;

        public Inspectors Inspectors { get; } = new Inspectors();

        public Explorer ActiveExplorer() => explorer;

        /// <summary>There is one session; the only namespace type Outlook knows is "MAPI".</summary>
        public NameSpace GetNamespace(string type) => session;

        /// <summary>A new, unsent mail, started from the primary mailbox's Inbox.</summary>
        public MailItem CreateItem(OlItemType itemType) =>
            new MailItem((Folder)session.GetDefaultFolder(OlDefaultFolders.olFolderInbox), new MimeMessage());
    }

    public class Explorer
    {
        /// <summary>The folder the user is looking at; the host sets it.</summary>
        public MAPIFolder CurrentFolder { get; set; }
    }

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public class Inspectors
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal void Open(Inspector inspector) => NewInspector?.Invoke(inspector);
    }

    public class Inspector
    {
        internal Inspector(object currentItem)
        {
            CurrentItem = currentItem;
        }

        public object CurrentItem { get; }
    }
}
