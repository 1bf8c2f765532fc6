// Stand-in for the EWS managed API (Exchange is a host program): the service object; it talks to no server but to its own in-memory store.
namespace Microsoft.Exchange.WebServices.Data
{
    public delegate bool RedirectionUrlValidationCallback(string redirectionUrl);

    public interface ITraceListener
    {
        void Trace(string traceType, string traceMessage);
    }

    public abstract class ExchangeCredentials
    {
    }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }
        public string Password { get; }
    }

    public class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id)
        {
            IdType = idType;
            Id = id;
        }

        public ConnectingIdType IdType { get; }
        public string Id { get; }
    }

    /// <summary>
    /// One connection. Each service keeps its mailboxes' folders and items in its own in-memory
    /// store, which lives as long as the service object; credentials are kept but not checked.
    /// </summary>
    public class ExchangeService
    {
        internal readonly Store Store = new();

        public ExchangeService(ExchangeVersion requestedServerVersion) { RequestedServerVersion = requestedServerVersion; }

        public ExchangeVersion RequestedServerVersion { get; }
        public Uri Url { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public ImpersonatedUserId ImpersonatedUserId { get; set; }
        public ITraceListener TraceListener { get; set; }
        public TraceFlags TraceFlags { get; set; }
        public bool TraceEnabled { get; set; }

        internal void Trace(string traceType, string traceMessage)
        {
            if (TraceEnabled)
                TraceListener?.Trace(traceType, traceMessage);
        }

        /// <summary>
        /// Sets Url to the EWS address of the e-mail address's domain, e.g. "a@b.example" gives
        /// https://b.example/EWS/Exchange.asmx. No autodiscover service is asked, so no redirection
        /// has to be validated.
        /// </summary>
        public System.Threading.Tasks.Task AutodiscoverUrl(string emailAddress, RedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            Url = new Uri($"https://{emailAddress.Substring(emailAddress.LastIndexOf('@') + 1)}/EWS/Exchange.asmx");
            Trace("AutodiscoverResponse", Url.ToString());
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public Task<FindFoldersResults> FindFolders(FolderId parentFolderId, SearchFilter searchFilter, FolderView view)
        {
            Trace("EwsRequest", $"FindFolder {parentFolderId}");
            return System.Threading.Tasks.Task.FromResult(Store.FindFolders(this, parentFolderId, searchFilter, view));
        }

        public Task<FindItemsResults<Item>> FindItems(FolderId parentFolderId, SearchFilter searchFilter, ItemView view)
        {
            Trace("EwsRequest", $"FindItem {parentFolderId}");
            return System.Threading.Tasks.Task.FromResult(Store.FindItems(this, parentFolderId, searchFilter, view));
        }

        public async System.Threading.Tasks.Task LoadPropertiesForItems(IEnumerable<Item> items, PropertySet propertySet)
        {
            foreach (var item in items)
                await item.Load(propertySet);
        }

        /// <summary>Moves each item; an id that is not in the store gives an Error response.</summary>
        public Task<ServiceResponseCollection<MoveCopyItemResponse>> MoveItems(IEnumerable<ItemId> itemIds, FolderId destinationFolderId)
        {
            Trace("EwsRequest", $"MoveItem to {destinationFolderId}");
            var responses = new ServiceResponseCollection<MoveCopyItemResponse>();
            foreach (var itemId in itemIds)
            {
                try
                {
                    Store.Move(itemId, destinationFolderId);
                    responses.Add(new MoveCopyItemResponse { Result = ServiceResult.Success });
                }
                catch (ServiceResponseException ex)
                {
                    responses.Add(new MoveCopyItemResponse { Result = ServiceResult.Error, ErrorMessage = ex.Message });
                }
            }
            return System.Threading.Tasks.Task.FromResult(responses);
        }

        /// <summary>
        /// The folder's changes since syncState (all items for a null state), one change per item,
        /// at most maxChangesReturned items; ignored ids are left out.
        /// </summary>
        public Task<ChangeCollection<ItemChange>> SyncFolderItems(FolderId syncFolderId, PropertySet propertySet, IEnumerable<ItemId> ignoredItemIds,
            int maxChangesReturned, SyncFolderItemsScope syncScope, string syncState)
        {
            Trace("EwsRequest", $"SyncFolderItems {syncFolderId} from {syncState}");
            return System.Threading.Tasks.Task.FromResult(Store.SyncFolderItems(this, syncFolderId, ignoredItemIds, maxChangesReturned, syncState));
        }
    }
}
