// Stand-in for Outlook's object model: the session, its mailboxes (stores) and their folders of .eml files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class NameSpace
    {
        private readonly Store primaryStore;

        internal NameSpace(Application application, string mailboxDir, string currentUserAddress)
        {
            Stores = new Stores(Directory.GetDirectories(mailboxDir).OrderBy(d => d, StringComparer.Ordinal).Select(d => new Store(application, d,
                string.Equals(Path.GetFileName(d), currentUserAddress, StringComparison.OrdinalIgnoreCase)
                    ? OlExchangeStoreType.olPrimaryExchangeMailbox : OlExchangeStoreType.olExchangeMailbox)));
            primaryStore = Stores.First(s => s.ExchangeStoreType == OlExchangeStoreType.olPrimaryExchangeMailbox);
            CurrentUser = new Recipient(currentUserAddress, currentUserAddress, OlMailRecipientType.olTo);
        }

        public Stores Stores { get; }

        public NameSpace Session => this;

        public Recipient CurrentUser { get; }

        /// <summary>The session is open from the start, so there is nothing to log on to.</summary>
        public void Logon(object profile, object password, object showDialog, object newSession)
        {
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType) => primaryStore.GetDefaultFolder(folderType);

        /// <summary>
        /// The mail with this EntryID (its path within the store, e.g. "Inbox/x.eml") in the store with
        /// this StoreID, or in the primary mailbox when no store is given.
        /// </summary>
        public MailItem GetItemFromID(string entryIDItem, string entryIDStore = null)
        {
            Store store = entryIDStore == null ? primaryStore : Stores.FirstOrDefault(s => s.StoreID == entryIDStore);
            string path = store == null ? null : Path.Combine(store.Path, entryIDItem);
            if (path == null || !File.Exists(path))
            {
                throw new COMException("The operation failed. An object could not be found.", unchecked((int)0x8004010F));
            }
            return new MailItem(store.GetFolder(entryIDItem.Split('/')[0]), path);
        }

        public Recipient CreateRecipient(string recipientName) => new Recipient(recipientName, recipientName, OlMailRecipientType.olTo);
    }

    public class Stores : OutlookCollection<Store>
    {
        internal Stores(IEnumerable<Store> stores) : base(stores)
        {
        }
    }

    /// <summary>A mailbox: a folder named after its SMTP address.</summary>
    public class Store
    {
        private const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        private readonly Folder inbox;
        private readonly Folder sentItems;

        internal Store(Application application, string path, OlExchangeStoreType exchangeStoreType)
        {
            Application = application;
            Path = path;
            ExchangeStoreType = exchangeStoreType;
            inbox = new Folder(this, "Inbox");
            sentItems = new Folder(this, "Sent Items");
        }

        internal Application Application { get; }

        internal string Path { get; }

        public string DisplayName => System.IO.Path.GetFileName(Path);

        public string StoreID => DisplayName;

        public OlExchangeStoreType ExchangeStoreType { get; }

        public PropertyAccessor PropertyAccessor => new PropertyAccessor(new Dictionary<string, object> { [PR_SMTP_ADDRESS] = DisplayName });

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType) =>
            folderType == OlDefaultFolders.olFolderInbox ? inbox : sentItems;

        internal Folder GetFolder(string name) => name == inbox.Name ? inbox : sentItems;
    }

    public class MAPIFolder
    {
        internal MAPIFolder(Store store, string name)
        {
            Store = store;
            Name = name;
        }

        public string Name { get; }

        public Store Store { get; }

        public string StoreID => Store.StoreID;

        /// <summary>The mails of the folder, read from its .eml files.</summary>
        public Items Items => new Items(Directory.GetFiles(Path.Combine(Store.Path, Name), "*.eml")
            .OrderBy(f => f, StringComparer.Ordinal).Select(f => new MailItem((Folder)this, f)));
    }

    /// <summary>Every folder is a Folder, so that MailItem.Parent as Folder works.</summary>
    public class Folder : MAPIFolder
    {
        internal Folder(Store store, string name) : base(store, name)
        {
        }
    }

    public class Items : OutlookCollection<MailItem>
    {
        internal Items(IEnumerable<MailItem> items) : base(items)
        {
        }
    }
}
