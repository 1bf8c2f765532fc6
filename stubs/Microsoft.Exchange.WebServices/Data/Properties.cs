// Stand-in for the EWS managed API (Exchange is a host program): property definitions, schemas and property sets.
using System.Collections;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>Key of one value in an item's or folder's property bag.</summary>
    public abstract class PropertyDefinitionBase
    {
    }

    /// <summary>A named first-class property of the schemas below.</summary>
    public class PropertyDefinition : PropertyDefinitionBase
    {
        internal PropertyDefinition(string name) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }

    /// <summary>A custom (MAPI) property, told apart by its set, its id or name, and its type.</summary>
    public class ExtendedPropertyDefinition : PropertyDefinitionBase
    {
        public ExtendedPropertyDefinition(DefaultExtendedPropertySet propertySet, int id, MapiPropertyType mapiType)
        {
            PropertySet = propertySet;
            Id = id;
            MapiType = mapiType;
        }

        public ExtendedPropertyDefinition(DefaultExtendedPropertySet propertySet, string name, MapiPropertyType mapiType)
        {
            PropertySet = propertySet;
            Name = name;
            MapiType = mapiType;
        }

        public DefaultExtendedPropertySet PropertySet { get; }
        public int? Id { get; }
        public string Name { get; }
        public MapiPropertyType MapiType { get; }

        public override bool Equals(object obj) =>
            obj is ExtendedPropertyDefinition other && other.PropertySet == PropertySet && other.Id == Id
            && other.Name == Name && other.MapiType == MapiType;

        public override int GetHashCode() => HashCode.Combine(PropertySet, Id, Name, MapiType);

        public override string ToString() => $"{PropertySet}:{(object)Name ?? Id}";
    }

    public static class FolderSchema
    {
        public static readonly PropertyDefinition DisplayName = new("DisplayName");
    }

    public static class ItemSchema
    {
        public static readonly PropertyDefinition Subject = new("Subject");
        public static readonly PropertyDefinition Body = new("Body");
        public static readonly PropertyDefinition Importance = new("Importance");
        public static readonly PropertyDefinition Categories = new("Categories");
        public static readonly PropertyDefinition LastModifiedTime = new("LastModifiedTime");
        public static readonly PropertyDefinition ParentFolderId = new("ParentFolderId");
        public static readonly PropertyDefinition Attachments = new("Attachments");
        public static readonly PropertyDefinition MimeContent = new("MimeContent");
    }

    public static class AppointmentSchema
    {
        public static readonly PropertyDefinition Start = new("Start");
        public static readonly PropertyDefinition End = new("End");
        public static readonly PropertyDefinition Location = new("Location");
        public static readonly PropertyDefinition LegacyFreeBusyStatus = new("LegacyFreeBusyStatus");
        public static readonly PropertyDefinition IsAllDayEvent = new("IsAllDayEvent");
        public static readonly PropertyDefinition IsReminderSet = new("IsReminderSet");
    }

    public static class TaskSchema
    {
        public static readonly PropertyDefinition Status = new("Status");
        public static readonly PropertyDefinition PercentComplete = new("PercentComplete");
        public static readonly PropertyDefinition StartDate = new("StartDate");
        public static readonly PropertyDefinition DueDate = new("DueDate");
    }

    /// <summary>
    /// The properties a request asks for. The stand-in always hands back every stored property, so
    /// the set only says what the caller wanted.
    /// </summary>
    public class PropertySet : IEnumerable<PropertyDefinitionBase>
    {
        public static readonly PropertySet IdOnly = new(BasePropertySet.IdOnly);

        private readonly List<PropertyDefinitionBase> properties = new();

        public PropertySet(BasePropertySet basePropertySet, params PropertyDefinitionBase[] additionalProperties)
        {
            BasePropertySet = basePropertySet;
            properties.AddRange(additionalProperties);
        }

        public PropertySet(params PropertyDefinitionBase[] additionalProperties)
            : this(BasePropertySet.IdOnly, additionalProperties)
        {
        }

        public PropertySet(PropertySet basis)
            : this(basis.BasePropertySet, basis.properties.ToArray())
        {
        }

        public BasePropertySet BasePropertySet { get; }

        /// <summary>
        /// Add on the shared IdOnly set changes it for every later user here, while the predefined
        /// sets of EWS are read-only and Add throws on them.
        /// </summary>
        public void Add(PropertyDefinitionBase property) => properties.Add(property);

        public bool Contains(PropertyDefinitionBase property) => properties.Contains(property);

        public IEnumerator<PropertyDefinitionBase> GetEnumerator() => properties.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
