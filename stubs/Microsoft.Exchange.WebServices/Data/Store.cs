// Stand-in for the EWS managed API (Exchange is a host program): the in-memory store behind one ExchangeService.
namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Folders, items, user configurations and a change log, all in memory. Items are kept as
    /// copies of their property bags, so a client object changes the store only through Save,
    /// Update, Move or Delete.
    /// </summary>
    internal class Store
    {
        private class FolderRecord
        {
            public string UniqueId;
            public string ParentUniqueId;
            public string DisplayName;
            public Mailbox Mailbox;
        }

        private class ItemRecord
        {
            public string UniqueId;
            public string FolderUniqueId;
            public Type Kind;
            public readonly Dictionary<PropertyDefinitionBase, object> Properties = new();
        }

        private record Change(long Sequence, string ItemUniqueId, string FolderUniqueId, ChangeType ChangeType);

        private static readonly ExtendedPropertyDefinition GlobalObjectId = new(DefaultExtendedPropertySet.Meeting, 3, MapiPropertyType.Binary);
        private static readonly ExtendedPropertyDefinition CleanGlobalObjectId = new(DefaultExtendedPropertySet.Meeting, 35, MapiPropertyType.Binary);

        private readonly object sync = new();
        private readonly Dictionary<string, FolderRecord> folders = new();
        private readonly Dictionary<string, string> wellKnownFolders = new();
        private readonly Dictionary<string, ItemRecord> items = new();
        private readonly Dictionary<(string, string), byte[]> configurations = new();
        private readonly List<Change> changes = new();
        private long sequence;

        private static string NewId() => Guid.NewGuid().ToString("N");

        private static FolderId IdOf(FolderRecord folder) => new(folder.UniqueId, folder.Mailbox);

        /// <summary>A well-known folder is made the first time it is named.</summary>
        private FolderRecord Resolve(FolderId folderId)
        {
            if (folderId.UniqueId != null)
            {
                return folders.TryGetValue(folderId.UniqueId, out var known) ? known
                    : throw new ServiceResponseException(ServiceError.ErrorFolderNotFound, $"Folder {folderId.UniqueId} not found.");
            }
            var key = $"{folderId.Mailbox?.Address}|{folderId.FolderName}";
            if (!wellKnownFolders.TryGetValue(key, out var uniqueId))
            {
                // A well-known folder gets the enum name as its display name and no parent, so a
                // Deep FindFolders from the mailbox root does not reach it, unlike on a server.
                var folder = new FolderRecord { UniqueId = NewId(), DisplayName = folderId.FolderName.ToString(), Mailbox = folderId.Mailbox };
                folders.Add(folder.UniqueId, folder);
                wellKnownFolders.Add(key, uniqueId = folder.UniqueId);
            }
            return folders[uniqueId];
        }

        private ItemRecord GetItem(ItemId itemId) =>
            itemId?.UniqueId != null && items.TryGetValue(itemId.UniqueId, out var record) ? record
                : throw new ServiceResponseException(ServiceError.ErrorItemNotFound, $"Item {itemId} not found.");

        private void Log(ItemRecord record, ChangeType changeType) =>
            changes.Add(new Change(++sequence, record.UniqueId, record.FolderUniqueId, changeType));

        // Mutable values are copied so that store and client objects never share them.
        private static void CopyProperties(Dictionary<PropertyDefinitionBase, object> from, Dictionary<PropertyDefinitionBase, object> to)
        {
            to.Clear();
            foreach (var (property, value) in from)
            {
                to[property] = value switch
                {
                    MessageBody body => new MessageBody(body.BodyType, body.Text),
                    StringList list => new StringList(list),
                    AttachmentCollection attachments => new AttachmentCollection(attachments),
                    _ => value
                };
            }
        }

        private Item ToItem(ExchangeService service, ItemRecord record)
        {
            var item = (Item)Activator.CreateInstance(record.Kind, service);
            item.Id = new ItemId(record.UniqueId);
            CopyProperties(record.Properties, item.Properties);
            return item;
        }

        public Folder BindFolder(ExchangeService service, FolderId folderId)
        {
            lock (sync)
            {
                var folder = Resolve(folderId);
                return new Folder(service) { Id = IdOf(folder), DisplayName = folder.DisplayName };
            }
        }

        public FolderId CreateFolder(FolderId parentFolderId, string displayName)
        {
            lock (sync)
            {
                var parent = Resolve(parentFolderId);
                var folder = new FolderRecord { UniqueId = NewId(), ParentUniqueId = parent.UniqueId, DisplayName = displayName, Mailbox = parent.Mailbox };
                folders.Add(folder.UniqueId, folder);
                return IdOf(folder);
            }
        }

        public FindFoldersResults FindFolders(ExchangeService service, FolderId parentFolderId, SearchFilter searchFilter, FolderView view)
        {
            lock (sync)
            {
                var parent = Resolve(parentFolderId);
                var below = new List<FolderRecord>();
                var parents = new Queue<string>(new[] { parent.UniqueId });
                while (parents.Count > 0)
                {
                    var parentId = parents.Dequeue();
                    foreach (var child in folders.Values.Where(f => f.ParentUniqueId == parentId))
                    {
                        below.Add(child);
                        if (view.Traversal == FolderTraversal.Deep)
                            parents.Enqueue(child.UniqueId);
                    }
                }

                var results = new FindFoldersResults();
                foreach (var folder in below
                    .Where(f => searchFilter == null || searchFilter.Matches(p => p == FolderSchema.DisplayName ? f.DisplayName : null))
                    .Take(view.PageSize))
                {
                    results.Folders.Add(new Folder(service) { Id = IdOf(folder), DisplayName = folder.DisplayName });
                }
                return results;
            }
        }

        public FindItemsResults<Item> FindItems(ExchangeService service, FolderId folderId, SearchFilter searchFilter, ItemView view)
        {
            lock (sync)
            {
                var folder = Resolve(folderId);
                var matches = items.Values
                    .Where(r => r.FolderUniqueId == folder.UniqueId)
                    .Where(r => searchFilter == null || searchFilter.Matches(p => r.Properties.GetValueOrDefault(p)))
                    .ToList();
                var results = new FindItemsResults<Item> { MoreAvailable = view.Offset + view.PageSize < matches.Count };
                foreach (var record in matches.Skip(view.Offset).Take(view.PageSize))
                    results.Items.Add(ToItem(service, record));
                return results;
            }
        }

        /// <summary>A new appointment gets a global object id, as a server gives one.</summary>
        public void Create(Item item, FolderId folderId)
        {
            lock (sync)
            {
                var folder = Resolve(folderId);
                var record = new ItemRecord { UniqueId = NewId(), FolderUniqueId = folder.UniqueId, Kind = item.GetType() };
                if (item is Appointment && !item.Properties.ContainsKey(GlobalObjectId))
                {
                    var globalObjectId = Guid.NewGuid().ToByteArray();
                    item.Properties[GlobalObjectId] = globalObjectId;
                    item.Properties[CleanGlobalObjectId] = globalObjectId;
                }
                item.Properties[ItemSchema.LastModifiedTime] = DateTime.Now;
                item.Properties[ItemSchema.ParentFolderId] = IdOf(folder);
                item.Id = new ItemId(record.UniqueId);
                CopyProperties(item.Properties, record.Properties);
                items.Add(record.UniqueId, record);
                Log(record, ChangeType.Create);
            }
        }

        public void Update(Item item)
        {
            lock (sync)
            {
                var record = GetItem(item.Id);
                item.Properties[ItemSchema.LastModifiedTime] = DateTime.Now;
                item.Properties[ItemSchema.ParentFolderId] = record.Properties[ItemSchema.ParentFolderId];
                CopyProperties(item.Properties, record.Properties);
                Log(record, ChangeType.Update);
            }
        }

        public void Load(Item item)
        {
            lock (sync)
            {
                CopyProperties(GetItem(item.Id).Properties, item.Properties);
            }
        }

        public void Delete(ItemId itemId)
        {
            lock (sync)
            {
                var record = GetItem(itemId);
                items.Remove(record.UniqueId);
                Log(record, ChangeType.Delete);
            }
        }

        /// <summary>The item keeps its id; syncs see it deleted in the old folder and created in the new one.</summary>
        public void Move(ItemId itemId, FolderId destinationFolderId)
        {
            lock (sync)
            {
                var record = GetItem(itemId);
                var destination = Resolve(destinationFolderId);
                Log(record, ChangeType.Delete);
                record.FolderUniqueId = destination.UniqueId;
                record.Properties[ItemSchema.ParentFolderId] = IdOf(destination);
                record.Properties[ItemSchema.LastModifiedTime] = DateTime.Now;
                Log(record, ChangeType.Create);
            }
        }

        public T Bind<T>(ExchangeService service, ItemId itemId) where T : Item
        {
            lock (sync)
            {
                var record = GetItem(itemId);
                // A record of another kind throws ErrorItemNotFound here, while EWS throws a local
                // exception saying the stored type does not match.
                return typeof(T).IsAssignableFrom(record.Kind) ? (T)ToItem(service, record)
                    : throw new ServiceResponseException(ServiceError.ErrorItemNotFound, $"Item {itemId} is no {typeof(T).Name}.");
            }
        }

        /// <summary>
        /// The sync state is the number of the last change read. An item that was created and
        /// deleted again since then is not reported at all.
        /// </summary>
        public ChangeCollection<ItemChange> SyncFolderItems(ExchangeService service, FolderId folderId, IEnumerable<ItemId> ignoredItemIds, int maxChangesReturned, string syncState)
        {
            lock (sync)
            {
                var folder = Resolve(folderId);
                long last = long.TryParse(syncState, out var state) ? state : 0;
                var ignored = new HashSet<string>((ignoredItemIds ?? Enumerable.Empty<ItemId>()).Select(i => i.UniqueId));

                // first and last change of each item, in the order the items first changed
                var net = new Dictionary<string, (ChangeType First, ChangeType Last)>();
                foreach (var change in changes.Where(c => c.Sequence > last && c.FolderUniqueId == folder.UniqueId))
                {
                    if (net.TryGetValue(change.ItemUniqueId, out var seen))
                        net[change.ItemUniqueId] = (seen.First, change.ChangeType);
                    else if (net.Count < maxChangesReturned)
                        net[change.ItemUniqueId] = (change.ChangeType, change.ChangeType);
                    else
                        break;
                    last = change.Sequence;
                }

                var result = new ChangeCollection<ItemChange> { SyncState = last.ToString() };
                foreach (var (uniqueId, (first, lastType)) in net.Where(n => !ignored.Contains(n.Key)))
                {
                    var changeType = lastType == ChangeType.Delete ? ChangeType.Delete
                        : first == ChangeType.Create ? ChangeType.Create : ChangeType.Update;
                    if (changeType == ChangeType.Delete && first == ChangeType.Create)
                        continue;
                    result.Changes.Add(new ItemChange
                    {
                        ChangeType = changeType,
                        ItemId = new ItemId(uniqueId),
                        Item = changeType == ChangeType.Delete ? null : ToItem(service, items[uniqueId])
                    });
                }
                return result;
            }
        }

        public byte[] GetConfiguration(FolderId folderId, string name)
        {
            lock (sync)
            {
                return configurations.TryGetValue((Resolve(folderId).UniqueId, name), out var xmlData) ? xmlData
                    : throw new ServiceResponseException(ServiceError.ErrorItemNotFound, $"User configuration {name} not found.");
            }
        }

        public void SetConfiguration(FolderId folderId, string name, byte[] xmlData)
        {
            lock (sync)
            {
                configurations[(Resolve(folderId).UniqueId, name)] = xmlData;
            }
        }
    }
}
