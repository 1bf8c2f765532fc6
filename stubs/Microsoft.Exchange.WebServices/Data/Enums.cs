// Stand-in for the EWS managed API (Exchange is a host program): the enumerations that the callers name.
namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010_SP1, Exchange2010_SP2 }

    /// <summary>Trace categories; callers switch all of them on with (TraceFlags)long.MaxValue.</summary>
    [Flags]
    public enum TraceFlags : long { None = 0 }

    public enum ConnectingIdType { SmtpAddress }

    public enum WellKnownFolderName { Calendar, Tasks }

    public enum FolderTraversal { Shallow, Deep }

    public enum BasePropertySet { IdOnly }

    public enum SyncFolderItemsScope { NormalItems }

    public enum ChangeType { Create, Update, Delete }

    public enum ServiceResult { Success, Warning, Error }

    public enum ServiceError { ErrorItemNotFound, ErrorFolderNotFound }

    public enum ConflictResolutionMode { AlwaysOverwrite }

    public enum SendInvitationsMode { SendToNone }

    public enum SendInvitationsOrCancellationsMode { SendToNone }

    public enum DeleteMode { SoftDelete }

    public enum BodyType { HTML, Text }

    public enum Importance { Low, Normal, High }

    public enum LegacyFreeBusyStatus { Free, Tentative, Busy, OOF, WorkingElsewhere, NoData }

    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }

    public enum DefaultExtendedPropertySet { Meeting, PublicStrings }

    public enum MapiPropertyType { Binary, String }

    public enum LogicalOperator { And, Or }

    /// <summary>Substring matches anywhere in the value, Prefixed only at its start.</summary>
    public enum ContainmentMode { Substring, Prefixed }

    public enum ComparisonMode { Exact, IgnoreCase }

    public enum UserConfigurationProperties { XmlData }
}
