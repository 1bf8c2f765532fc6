// Stand-in for the EWS managed API (Exchange is a host program): ids, mailboxes, folders, views and result sets.
using System.Collections;
using System.Collections.ObjectModel;

namespace Microsoft.Exchange.WebServices.Data
{
    public class Mailbox
    {
        public Mailbox(string address) { Address = address; }

        public string Address { get; set; }

        public override string ToString() => Address;
    }

    /// <summary>Ids are equal when their UniqueId is, so they serve as dictionary keys.</summary>
    public class ItemId
    {
        public ItemId(string uniqueId) { UniqueId = uniqueId; }

        public string UniqueId { get; }

        public static implicit operator ItemId(string uniqueId) => new(uniqueId);

        public override bool Equals(object obj) => obj is ItemId other && other.UniqueId == UniqueId;

        public override int GetHashCode() => UniqueId?.GetHashCode() ?? 0;

        public override string ToString() => UniqueId;
    }

    /// <summary>
    /// A folder named by its UniqueId, or a well-known folder of a mailbox (the store gives the
    /// well-known folder a UniqueId when it is first used).
    /// </summary>
    public class FolderId
    {
        public FolderId(WellKnownFolderName folderName) { FolderName = folderName; }

        public FolderId(WellKnownFolderName folderName, Mailbox mailbox)
        {
            FolderName = folderName;
            Mailbox = mailbox;
        }

        internal FolderId(string uniqueId, Mailbox mailbox)
        {
            UniqueId = uniqueId;
            Mailbox = mailbox;
        }

        public string UniqueId { get; }
        public WellKnownFolderName? FolderName { get; }
        public Mailbox Mailbox { get; }

        public override string ToString() => UniqueId ?? $"{FolderName} ({Mailbox?.Address})";
    }

    public class Folder
    {
        public Folder(ExchangeService service) { Service = service; }

        public ExchangeService Service { get; }
        public FolderId Id { get; internal set; }
        public string DisplayName { get; set; }

        public static Task<Folder> Bind(ExchangeService service, FolderId id)
        {
            service.Trace("EwsRequest", $"GetFolder {id}");
            return System.Threading.Tasks.Task.FromResult(service.Store.BindFolder(service, id));
        }

        /// <summary>The subfolders of this folder (or all folders below it with FolderTraversal.Deep).</summary>
        public Task<FindFoldersResults> FindFolders(FolderView view) => Service.FindFolders(Id, null, view);

        /// <summary>Creates the folder below the given parent; Id is set afterwards.</summary>
        public System.Threading.Tasks.Task Save(FolderId parentFolderId)
        {
            Service.Trace("EwsRequest", $"CreateFolder {DisplayName} in {parentFolderId}");
            Id = Service.Store.CreateFolder(parentFolderId, DisplayName);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    public class TasksFolder : Folder
    {
        public TasksFolder(ExchangeService service) : base(service) { }
    }

    public class FolderView
    {
        public FolderView(int pageSize) { PageSize = pageSize; }

        public int PageSize { get; set; }
        public PropertySet PropertySet { get; set; }
        public FolderTraversal Traversal { get; set; }
    }

    public class ItemView
    {
        public ItemView(int pageSize) { PageSize = pageSize; }

        public int PageSize { get; set; }
        public int Offset { get; set; }
        public PropertySet PropertySet { get; set; }
    }

    public class FindFoldersResults : IEnumerable<Folder>
    {
        public Collection<Folder> Folders { get; } = new();

        public IEnumerator<Folder> GetEnumerator() => Folders.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FindItemsResults<TItem> : IEnumerable<TItem> where TItem : Item
    {
        public Collection<TItem> Items { get; } = new();

        /// <summary>True when more matches lie beyond the page that was returned.</summary>
        public bool MoreAvailable { get; internal set; }

        public IEnumerator<TItem> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
