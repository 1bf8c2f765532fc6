// Stand-in for the EWS managed API (Exchange is a host program): items with their property bag, kept by the service's in-memory store.
namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// A mailbox item. Its values live in a property bag: a value that was never set (or was set to
    /// null) is absent, so TryGetProperty gives false for it. Save, Update, Load and Delete copy
    /// the bag to and from the service's store.
    /// </summary>
    public class Item
    {
        internal readonly Dictionary<PropertyDefinitionBase, object> Properties = new();

        protected Item(ExchangeService service) { Service = service; }

        public ExchangeService Service { get; }
        public ItemId Id { get; internal set; }

        public string Subject { get => Get<string>(ItemSchema.Subject); set => Set(ItemSchema.Subject, value); }
        public MessageBody Body { get => Get<MessageBody>(ItemSchema.Body); set => Set(ItemSchema.Body, value); }
        public Importance Importance { get => Get<Importance>(ItemSchema.Importance); set => Set(ItemSchema.Importance, value); }
        public DateTime LastModifiedTime => Get<DateTime>(ItemSchema.LastModifiedTime);
        public FolderId ParentFolderId => Get<FolderId>(ItemSchema.ParentFolderId);
        public MimeContent MimeContent => Get<MimeContent>(ItemSchema.MimeContent);
        public StringList Categories => GetOrAdd(ItemSchema.Categories, () => new StringList());
        public AttachmentCollection Attachments => GetOrAdd(ItemSchema.Attachments, () => new AttachmentCollection());

        /// <summary>
        /// An absent property gives the type's default here (null, zero or false), where EWS throws
        /// for a property of a bound item that was not loaded.
        /// </summary>
        protected T Get<T>(PropertyDefinitionBase property) => Properties.TryGetValue(property, out var value) ? (T)value : default;

        protected void Set(PropertyDefinitionBase property, object value)
        {
            if (value == null)
                Properties.Remove(property);
            else
                Properties[property] = value;
        }

        private T GetOrAdd<T>(PropertyDefinitionBase property, Func<T> create)
        {
            if (!Properties.TryGetValue(property, out var value))
                Properties[property] = value = create();
            return (T)value;
        }

        public bool TryGetProperty(PropertyDefinitionBase propertyDefinition, out object propertyValue) =>
            Properties.TryGetValue(propertyDefinition, out propertyValue);

        public bool TryGetProperty<T>(PropertyDefinitionBase propertyDefinition, out T propertyValue)
        {
            if (Properties.TryGetValue(propertyDefinition, out var value) && value is T typed)
            {
                propertyValue = typed;
                return true;
            }
            propertyValue = default;
            return false;
        }

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value) =>
            Set(extendedPropertyDefinition, value);

        /// <summary>Stores the item as a new item of the folder; Id is set afterwards.</summary>
        public System.Threading.Tasks.Task Save(FolderId parentFolderId)
        {
            Service.Trace("EwsRequest", $"CreateItem {GetType().Name} in {parentFolderId}");
            Service.Store.Create(this, parentFolderId);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The conflict resolution mode is ignored and the store's copy is always overwritten; EWS
        /// sends the mode to the server, where NeverOverwrite can refuse the change.
        /// </summary>
        public System.Threading.Tasks.Task Update(ConflictResolutionMode conflictResolutionMode)
        {
            Service.Trace("EwsRequest", $"UpdateItem {Id}");
            Service.Store.Update(this);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The delete mode is ignored and the item is removed outright, while in EWS
        /// MoveToDeletedItems and SoftDelete leave it recoverable.
        /// </summary>
        public System.Threading.Tasks.Task Delete(DeleteMode deleteMode)
        {
            Service.Trace("EwsRequest", $"DeleteItem {Id}");
            Service.Store.Delete(Id);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>Reloads every stored value of the item (the stand-in does not trim to the set).</summary>
        public System.Threading.Tasks.Task Load(PropertySet propertySet)
        {
            Service.Trace("EwsRequest", $"GetItem {Id}");
            Service.Store.Load(this);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The moved item keeps its id here, while EWS usually gives it a new one.
        /// </summary>
        public Task<Item> Move(FolderId destinationFolderId)
        {
            Service.Trace("EwsRequest", $"MoveItem {Id} to {destinationFolderId}");
            Service.Store.Move(Id, destinationFolderId);
            return System.Threading.Tasks.Task.FromResult(Service.Store.Bind<Item>(Service, Id));
        }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service) { }

        public DateTime Start { get => Get<DateTime>(AppointmentSchema.Start); set => Set(AppointmentSchema.Start, value); }
        public DateTime End { get => Get<DateTime>(AppointmentSchema.End); set => Set(AppointmentSchema.End, value); }
        public string Location { get => Get<string>(AppointmentSchema.Location); set => Set(AppointmentSchema.Location, value); }
        public bool IsAllDayEvent { get => Get<bool>(AppointmentSchema.IsAllDayEvent); set => Set(AppointmentSchema.IsAllDayEvent, value); }
        public bool IsReminderSet { get => Get<bool>(AppointmentSchema.IsReminderSet); set => Set(AppointmentSchema.IsReminderSet, value); }
        public LegacyFreeBusyStatus LegacyFreeBusyStatus
        {
            get => Get<LegacyFreeBusyStatus>(AppointmentSchema.LegacyFreeBusyStatus);
            set => Set(AppointmentSchema.LegacyFreeBusyStatus, value);
        }

        /// <summary>
        /// The property set is ignored and every stored property is loaded, as in Task.Bind; EWS
        /// loads only the requested ones.
        /// </summary>
        public static Task<Appointment> Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            service.Trace("EwsRequest", $"GetItem {id}");
            return System.Threading.Tasks.Task.FromResult(service.Store.Bind<Appointment>(service, id));
        }

        /// <summary>Invitations are not sent: the stand-in has no one to send them to.</summary>
        public System.Threading.Tasks.Task Save(FolderId destinationFolderId, SendInvitationsMode sendInvitationsMode) => Save(destinationFolderId);

        /// <summary>
        /// Updates and cancellations are never sent to attendees, whatever the mode.
        /// </summary>
        public System.Threading.Tasks.Task Update(ConflictResolutionMode conflictResolutionMode, SendInvitationsOrCancellationsMode sendInvitationsOrCancellationsMode) =>
            Update(conflictResolutionMode);
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service) { }

        public DateTime? StartDate { get => Get<DateTime?>(TaskSchema.StartDate); set => Set(TaskSchema.StartDate, value); }
        public DateTime? DueDate { get => Get<DateTime?>(TaskSchema.DueDate); set => Set(TaskSchema.DueDate, value); }
        public TaskStatus Status { get => Get<TaskStatus>(TaskSchema.Status); set => Set(TaskSchema.Status, value); }
        public double PercentComplete { get => Get<double>(TaskSchema.PercentComplete); set => Set(TaskSchema.PercentComplete, value); }

        public static Task<Task> Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            service.Trace("EwsRequest", $"GetItem {id}");
            return System.Threading.Tasks.Task.FromResult(service.Store.Bind<Task>(service, id));
        }
    }

    public class MessageBody
    {
        public MessageBody() : this(BodyType.HTML, "") { }

        public MessageBody(string text) : this(BodyType.HTML, text) { }

        public MessageBody(BodyType bodyType, string text)
        {
            BodyType = bodyType;
            Text = text;
        }

        public BodyType BodyType { get; set; }
        public string Text { get; set; }

        public static implicit operator string(MessageBody messageBody) => messageBody?.Text;

        public override string ToString() => Text;
    }

    public class StringList : List<string>
    {
        public StringList() { }

        public StringList(IEnumerable<string> strings) : base(strings) { }
    }

    public class MimeContent
    {
        public byte[] Content { get; set; }
    }

    public abstract class Attachment
    {
        /// <summary>
        /// Id and LastModifiedTime are set when the object is made, while EWS fills them from the
        /// server after the item is saved.
        /// </summary>
        public string Id { get; internal set; } = Guid.NewGuid().ToString("N");
        public string Name { get; set; }
        public string ContentId { get; set; }
        public DateTime LastModifiedTime { get; internal set; } = DateTime.Now;
        public int Size { get; internal set; }
    }

    public class FileAttachment : Attachment
    {
        internal byte[] Content { get; set; }

        /// <summary>The local file the attachment was made from.</summary>
        public string FileName { get; internal set; }

        /// <summary>Writes the attachment's content to the file at the given path.</summary>
        public System.Threading.Tasks.Task Load(string fileName) => File.WriteAllBytesAsync(fileName, Content ?? Array.Empty<byte>());
    }

    /// <summary>An item attached to another item (the stand-in never makes one itself).</summary>
    public class ItemAttachment : Attachment
    {
        public Item Item { get; internal set; }

        /// <summary>
        /// Does nothing here; in EWS it fetches the attached item from the server.
        /// </summary>
        public System.Threading.Tasks.Task Load(PropertySet propertySet) => System.Threading.Tasks.Task.CompletedTask;
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly List<Attachment> attachments;

        public AttachmentCollection() { attachments = new(); }

        internal AttachmentCollection(IEnumerable<Attachment> attachments) { this.attachments = new(attachments); }

        /// <summary>Reads the file now and attaches its bytes under the given name.</summary>
        public FileAttachment AddFileAttachment(string name, string fileName)
        {
            var content = File.ReadAllBytes(fileName);
            var attachment = new FileAttachment { Name = name, FileName = fileName, Content = content, Size = content.Length };
            attachments.Add(attachment);
            return attachment;
        }

        public bool Remove(Attachment attachment) => attachments.Remove(attachment);

        public IEnumerator<Attachment> GetEnumerator() => attachments.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
