/*
 * Builds EWS ExchangeService connections and wraps common mailbox calls: folder lookup, moving
 * items and folder change sync. ConnectToServiceAsync sets the version, tracing, credentials and
 * impersonation. It then takes the EWS URL from an explicit address or from autodiscovery, and
 * keeps each discovered URL in a static per-address cache for one calendar day. Most server calls
 * go through one shared Polly policy that retries ServiceRequestException. SyncItemsAsync first
 * pages through a filter to collect ids to skip, then hands them to SyncWithSyncStateAsync, which
 * reduces one change batch to one entry per item and returns the new sync state for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Polly;
using System.Threading.Tasks;
using JalraRo.Exchange.Attachments;
using Microsoft.Exchange.WebServices.Data;
using NLog;

namespace JalraRo.Exchange
{
    public static class EwsService
    {
        /// <summary>
        /// Logger name shared with LogTraceListener, so EWS trace output is written under this
        /// name.
        /// </summary>
        public static readonly string loggerName = "Exchange";

        private static bool RedirectionUrlValidationCallback(string redirectionUrl)
        {
            bool result = Uri.TryCreate(redirectionUrl, UriKind.Absolute, out Uri redirectionUri)
                          && redirectionUri.Scheme == Uri.UriSchemeHttps;
            return result;
        }
        /// <summary>
        /// Switches the shared LogTraceListener on; its Trace method writes nothing while IsEnabled
        /// is false, even when the listener is attached to a service.
        /// </summary>
        public static void EnableLogging()
        {
            LogTraceListener.Instance.IsEnabled = true;
        }
        public static void DisableLogging()
        {
            LogTraceListener.Instance.IsEnabled = false;
        }
        /// <summary>
        /// Overload without a trace listener; it passes null, so tracing is set up only when the
        /// static debug flag is on.
        /// </summary>
        public static async Task<ExchangeService> ConnectToServiceAsync(
            IUserData userData,
            ExchangeVersion? version)
        {
            return await ConnectToServiceAsync(userData, version, null);
        }
        /// <summary>
        /// Chooses the autodiscovery address: EmailAddress if it matches emailRegex, otherwise
        /// LoginAccount if that matches, trimmed in either case; null when neither matches, which
        /// ConnectToServiceAsync turns into an exception.
        /// </summary>
        private static string GetAutodiscoveryEmail(IUserData userData)
        {
            // Use EmailAddress if it validates.
            if (!string.IsNullOrWhiteSpace(userData.EmailAddress) &&
                    emailRegex.IsMatch(userData.EmailAddress))
                return userData.EmailAddress.Trim();

            // Otherwise, fallback to the LoginAccount, if it validates.
            if (!string.IsNullOrWhiteSpace(userData.LoginAccount) &&
                    emailRegex.IsMatch(userData.LoginAccount))
                return userData.LoginAccount.Trim();


            // Neither address validates.
            return null;
        }

        private static string GetAutodiscoveryDomain(string email)
        {
            return email?.Substring(email.LastIndexOf('@') + 1);
        }

        /// <summary>
        /// On ServiceRequestException it waits a fixed 100 ms and tries again up to two more times,
        /// three attempts in all, logging each failure before the retry; other exceptions, and a
        /// failure on the third attempt, reach the caller.
        /// </summary>
        private static readonly Polly.AsyncPolicy retryServiceRequestExceptionPolicy =
                    Polly.Policy.Handle<ServiceRequestException>()
                    .WaitAndRetryAsync(
                         retryCount: 2, // Retry 2 times
                         sleepDurationProvider: retryAttempt =>
                         TimeSpan.FromMilliseconds(100), // Wait 100ms between each try.
                         (ex, timespan) =>
                         {
                             logger.Error(ex, "Retry");
                         });

        #region Autodiscover internal or external server -- start

        /// <summary>
        /// Address pattern: a local part of word characters and the listed symbols, optionally
        /// dot-separated, then '@' and either dotted labels ending in a 2-4 letter suffix or four
        /// dot-separated groups of 1-3 digits; compiled once because the field is static.
        /// </summary>
        private static System.Text.RegularExpressions.Regex emailRegex =
            new System.Text.RegularExpressions.Regex("^[\\w!#$%&'*+\\-/=?\\^_`{|}~]+(\\.[\\w!#$%&'*+\\-/=?\\^_`{|}~]+)*@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))$",
                System.Text.RegularExpressions.RegexOptions.Compiled);
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// When true, ConnectToServiceAsync attaches LogTraceListener to services created without
        /// an explicit listener.
        /// </summary>
        private static bool debug = false;

        /// <summary>
        /// Cache entry: the EWS URL found by autodiscovery and the day it was found, stored as
        /// DateTime.Today, so its time part is midnight.
        /// </summary>
        class ExchangeInfo
        {
            public Uri Url { get; set; }
            public DateTime LastAutodiscovery { get; set; }
        }

        /// <summary>
        /// Keyed by the exact trimmed autodiscovery address, so differently cased spellings get
        /// separate entries. It is a plain Dictionary, so every access takes a lock on it; two
        /// first-time calls for one address may both autodiscover, and the later write wins.
        /// </summary>
        static Dictionary<string, ExchangeInfo> autodiscoveryInfo = new();

        /// <summary>
        /// Creates a service for one user and sets its EWS URL. A null version means
        /// Exchange2007_SP1. Tracing is switched on only when a listener is passed in or debug
        /// supplies one. A non-null AutodiscoverUrl is used directly as the EWS endpoint and
        /// bypasses the cache.
        /// </summary>
        public static async Task<ExchangeService> ConnectToServiceAsync(
            IUserData userData,
            ExchangeVersion? version,
            ITraceListener listener)
        {
            string autodiscoveryEmail;

            ExchangeVersion lVersion = ExchangeVersion.Exchange2007_SP1;
            if (version is not null) lVersion = version.Value;
 
            ExchangeService service = new ExchangeService(lVersion);

            if (debug && listener is null)
            {
                listener = LogTraceListener.Instance;
            }

            if (listener is not null)
            {
                service.TraceListener = listener;
                // Casting long.MaxValue sets every flag bit, so all trace categories are written.
                service.TraceFlags = (TraceFlags)long.MaxValue;
                service.TraceEnabled = true;
            }

            // Plain login and password credentials built from userData.
            service.Credentials = new WebCredentials(userData.LoginAccount, userData.Password);

            if (userData.IsImpersonation)
            {
                // Impersonation acts as EmailAddress, not LoginAccount, so EmailAddress must hold
                // the SMTP address of the target mailbox.
                service.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, userData.EmailAddress);
            }
            
            if (userData.AutodiscoverUrl is null)
            {
                autodiscoveryEmail = GetAutodiscoveryEmail(userData);

                if (!string.IsNullOrWhiteSpace(autodiscoveryEmail))
                {
                    logger.Debug($"Using Autodiscover to find EWS URL for {autodiscoveryEmail}. Please wait... ");
                    ExchangeInfo einfo;
                    bool found;
                    // Only the lookup and the later write hold the lock; the network call between
                    // them runs outside it, so other callers are not blocked while autodiscovery
                    // runs.
                    lock (autodiscoveryInfo) found = autodiscoveryInfo.TryGetValue(autodiscoveryEmail, out einfo);
                    if (!found)
                    {
                        // Autodiscovery sets service.Url itself, and the cache entry below copies
                        // it after success; if all attempts fail, the exception leaves the method
                        // and nothing is cached.
                        await retryServiceRequestExceptionPolicy.ExecuteAsync(() => service.AutodiscoverUrl(autodiscoveryEmail, RedirectionUrlValidationCallback));
                        lock (autodiscoveryInfo) autodiscoveryInfo[autodiscoveryEmail] = new()
                        {
                            Url = service.Url,
                            LastAutodiscovery = DateTime.Today
                        };
                        logger.Debug($"Autodiscover Complete: {service.Url}");
                    }
                    else if (einfo.LastAutodiscovery <= DateTime.Today.AddDays(-1)) // if last access is more than a day
                    {
                        // Refresh case: entries are dated by calendar day, so an entry stored
                        // today passes this test from tomorrow on, because tomorrow minus one day
                        // equals the stored midnight value.
                        await retryServiceRequestExceptionPolicy.ExecuteAsync(() => service.AutodiscoverUrl(autodiscoveryEmail, RedirectionUrlValidationCallback));
                        lock (autodiscoveryInfo) autodiscoveryInfo[autodiscoveryEmail] = new()
                        {
                            Url = service.Url,
                            LastAutodiscovery = DateTime.Today
                        };
                        logger.Debug($"Autodiscover update Complete: {service.Url}");
                    }
                    else
                    {
                        // Cache hit on the same day: the stored URL is reused and autodiscovery is
                        // not contacted.
                        service.Url = einfo.Url;
                        logger.Debug($"Using cached information for EWS URL {einfo.Url}");
                    }
                }
                else
                {
                    // Reached when neither EmailAddress nor LoginAccount matches emailRegex; the
                    // message shows both raw values.
                    throw new System.Exception($"Invalid emailAddress for autodiscovery [{userData.LoginAccount},{userData.EmailAddress}]");
                }
            }
            else
            {
                // The explicit value is taken as the full EWS endpoint; new Uri throws if it is
                // not a valid absolute URI.
                service.Url = new Uri(userData.AutodiscoverUrl);
            }
            return service;
        }

        #endregion Autodiscover internal or external server -- end


        /// <summary>
        /// Same as passing an empty address, so the mailbox falls back to the values in userData.
        /// </summary>
        public static Mailbox GetMailbox(IUserData userData)
        {
            return GetMailbox(userData, "");
        }

        /// <summary>
        /// Address precedence: a non-blank emailAddress argument, then userData.EmailAddress, then
        /// LoginAccount, which is used even when it is blank.
        /// </summary>
        public static Mailbox GetMailbox(IUserData userData, string emailAddress)
        {
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                return new Mailbox(emailAddress);
            }
            else if (!string.IsNullOrWhiteSpace(userData.EmailAddress))
            {
                return new Mailbox(userData.EmailAddress);
            }
            else
            {
                return new Mailbox(userData.LoginAccount);
            }
        }

        /// <summary>
        /// Find folder with search folder/foldername
        /// </summary>
        /// <param name="service"></param>
        /// <param name="mailbox"></param>
        /// <param name="SearchFolder"></param>
        /// <param name="folderTraversal"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public static async Task<List<FolderId>> FindFolderIdsByDisplayNameAsync(
                ExchangeService service,
                Mailbox mailbox,
                WellKnownFolderName SearchFolder,
                FolderTraversal folderTraversal,
                string folderName)
        {
            // At most 10 folders are requested and no further pages are read, so only the first 10
            // matches come back; only the id and display name are loaded.
            var folderView = new FolderView(10)
            {
                PropertySet = new PropertySet(BasePropertySet.IdOnly)
                {
                    FolderSchema.DisplayName
                }
            };

            // Exact match on the display name, evaluated by the server.
            SearchFilter searchFilter = new SearchFilter.IsEqualTo(
                FolderSchema.DisplayName,
                folderName);

            folderView.Traversal = folderTraversal;

            // The search starts at the well-known folder inside the given mailbox rather than the
            // connected account's own.
            var rootFolderId = new FolderId(
                SearchFolder,
                mailbox);
            
            // An empty list means no folder matched.
            return (await service.FindFolders(
                                    rootFolderId,
                                    searchFilter,
                                    folderView))
                                    .Folders
                                    .Select(folder=>folder.Id)
                                    .ToList();
        }

        /// <summary>
        /// Find folder by the folder name in a specific search folder
        /// </summary>
        /// <param name="service"></param>
        /// <param name="folderName"></param>
        /// <param name="SearchFolder"></param>
        /// <param name="userData"></param>
        /// <returns></returns>
        public static async Task<FolderId> FindFolderIdByDisplayNameAsync(
            ExchangeService service,
            string folderName,
            WellKnownFolderName SearchFolder,
            IUserData userData)
        {
            // The root is the well-known folder in userData's mailbox, or in the connected
            // account's mailbox when EmailAddress is blank.
            var folderId = GetFolderId(SearchFolder, userData);

            // Bind to the rootFolder.
            var rootFolder = await retryServiceRequestExceptionPolicy.ExecuteAsync(() => Folder.Bind(service, folderId));

            // Find the folder.
            var findFolderResults = await retryServiceRequestExceptionPolicy.ExecuteAsync(() => rootFolder.FindFolders(new FolderView(200)));
            // Only one page of up to 200 direct children is checked (FolderView's default shallow
            // traversal); == compares ordinally and is case-sensitive, and the first match wins.
            foreach (Folder folder in findFolderResults)
            {
                if (folder.DisplayName == folderName)
                {
                    return folder.Id;
                }
            }
            // null means no match among the checked folders.
            return null;
        }

        /// <summary>
        /// Get WellKnown folderId by name
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="userData"></param>
        /// <returns></returns>
        public static FolderId GetFolderId(WellKnownFolderName folderName, IUserData userData)
        {
            FolderId folderId;
            
            if (!string.IsNullOrWhiteSpace(userData.EmailAddress))
            {
                var mailbox = new Mailbox(userData.EmailAddress);
                folderId = new FolderId(folderName, mailbox);
            }
            else
            {
                // Without a mailbox, the id refers to the well-known folder of the account the
                // service connects as or impersonates.
                folderId = new FolderId(folderName);
            }

            return folderId;
        }

        /// <summary>
        /// Moves the item from the one folder location to another location in the Exchange server using EWS
        /// </summary>
        /// <param name="service"></param>
        /// <param name="ids"></param>
        /// <param name="folderTo"></param>
        /// <returns></returns>
        public static async Task<(bool, List<string>, List<string>)> MoveEmailsAsync (
            ExchangeService service,
            IList<string> ids,
            FolderId folderTo)
        {
            // Stays true unless the server reports a non-success overall result.
            bool lOk = true;
            var itemIds = new List<ItemId>();
            List<string> warnings = new();
            List<string> errors = new();

            // Each string is taken as an EWS item unique id, and one MoveItems call moves them
            // all.
            itemIds = ids.Select(id => new ItemId(id)).ToList();

            try
            {
                ServiceResponseCollection<MoveCopyItemResponse> responses =
                    await retryServiceRequestExceptionPolicy.ExecuteAsync(()=> service.MoveItems(itemIds, folderTo));

                // Per-item results are split into Error and Warning messages; successful item
                // responses are not reported.
                if (responses.OverallResult != ServiceResult.Success)
                {
                    errors = responses.Where (response => response.Result == ServiceResult.Error)
                                      .Select (response => response.ErrorMessage)
                                      .ToList ();

                    warnings = responses.Where (response => response.Result == ServiceResult.Warning)
                                        .Select (response => response.ErrorMessage)
                                        .ToList ();

                    lOk = false;
                }
            }
            // catch block is not necessary for failed responses, just for ServiceResponseExceptions
            catch (ServiceResponseException ex)
            {
                // The exception text is recorded in errors and the method returns instead of
                // throwing; other exceptions, including a ServiceRequestException after the
                // retries, still propagate.
                errors.Add(ex.ToString());
            }
            // Tuple order is (ok, warnings, errors).
            return (lOk, warnings, errors);
        }

        /// <summary>
        /// Sync Folder items in the Exchange store. 
        /// </summary>
        /// <param name="service"></param>
        /// <param name="folderId"></param>
        /// <param name="propertySet"></param>
        /// <param name="syncState"></param>
        /// <param name="searchFilterIgnoreItems"></param>
        /// <returns></returns>
        public static async Task<(IEnumerable<ItemChange>, string)> SyncItemsAsync(
            ExchangeService service,
            FolderId folderId,
            PropertySet propertySet,
            SearchFilter searchFilterIgnoreItems,
            Func<Item, Task<bool>> IsValidItem,
            string syncState)
        {
            // Ignore item list. Only matching item ids should be returned.
            List<ItemId> ignoredItemIds = new List<ItemId>();

            // Create search view
            ItemView view;

            // Get all Ids that matches with ignore filter searchFilterIgnoreItems, if any.
            if (searchFilterIgnoreItems != null)
            {
                // Ids only, 1000 per page. The offset advances by the number of items read, so
                // 2500 matches are read at offsets 0, 1000 and 2000, stopping when MoreAvailable
                // is false.
                view = new ItemView(1000)
                {
                    PropertySet = new PropertySet(BasePropertySet.IdOnly)
                };

                FindItemsResults<Item> findResults = null;
                do
                {
                    findResults = await retryServiceRequestExceptionPolicy.ExecuteAsync(()=> service.FindItems(folderId, searchFilterIgnoreItems, view));

                    view.Offset += findResults.Items.Count;
                    // Add Ids to ignore list.
                    ignoredItemIds.AddRange(findResults.Select(a => a.Id));
                } while (findResults.MoreAvailable);
            }

            // A count of 0 means no filter was given or nothing matched it.
            logger.Debug("Ignore {0} items for sync", ignoredItemIds.Count);

            // The collected ids are excluded by the server during the sync itself.
            var (frs, syncStateNew) = await SyncWithSyncStateAsync(service, folderId, propertySet, ignoredItemIds, IsValidItem, syncState);

            return (frs, syncStateNew);
        }

        /// <summary>
        /// Sync Folder items in the Exchange store. 
        /// </summary>
        ///  Retrieves the items added, updated, and deleted since the SyncState value.
        /// <param name="service"></param>
        /// <param name="folderId"></param>
        /// <param name="propertySet"></param>
        /// <param name="syncState"></param>
        /// <param name="ignoredItemIds"></param>
        /// <returns></returns>
        public static async Task<(IEnumerable<ItemChange>, string)> SyncWithSyncStateAsync(
            ExchangeService service,
            FolderId folderId,
            PropertySet propertySet,
            IEnumerable<ItemId> ignoredItemIds,
            Func<Item, Task<bool>> IsValidItem,
            string syncState)
        {
            // Dictionary for changed items. This will eliminate multiple updates for the same Exchange Item
            var items = new Dictionary<ItemId, ItemChange>();
            // Only one batch of up to 512 normal-item changes is read per call, so a caller
            // continues by calling again with the state this method returns.
            string tempSyncState = syncState;

            // Subsequent calls to SyncFolderItems need to provide a synchronization value
            // to pick up from where the previous call left off.
            var changeLog = await retryServiceRequestExceptionPolicy.ExecuteAsync(()=>service.SyncFolderItems(
                folderId,
                propertySet,
                ignoredItemIds,
                512,
                SyncFolderItemsScope.NormalItems,
                tempSyncState));

            foreach (ItemChange changedItem in changeLog)
            {
                switch (changedItem.ChangeType)
                {
                    case ChangeType.Create:
                    case ChangeType.Update:
                        {
                            var item = changedItem.Item;

                            // A create or update that arrives without item data is dropped.
                            if (item == null)
                                break;

                            // check for valid item via predicate
                            var lValid = await IsValidItem(item);
                            // Items the predicate rejects are left out entirely and do not replace
                            // an earlier entry for the same id.
                            if (lValid)
                            {
                                var ID = changedItem.ItemId;
                                if (items.ContainsKey(ID))
                                {
                                    var prevItem = items[ID].Item; // old item info in dictionary
                                    // The newer LastModifiedTime wins; an equal or older timestamp
                                    // keeps the earlier change.
                                    if (item.LastModifiedTime > prevItem.LastModifiedTime)
                                    {
                                        items[changedItem.ItemId] = changedItem;
                                    }
                                    else
                                    {
                                        logger.Debug("Ignore {0} for item with Id = {1}", changedItem.ChangeType, ID);
                                    }
                                }
                                else
                                {
                                    logger.Debug("Item changed with action = {0}: Id = {1}\n LastModifiedTime = {2}\n ",
                                        changedItem.ChangeType,
                                        changedItem.ItemId.UniqueId,
                                        changedItem.Item.LastModifiedTime);

                                    // First change seen for this id in the batch.
                                    items.Add(changedItem.ItemId, changedItem);
                                }
                            }
                        }
                        break;

                    case ChangeType.Delete:
                        // A delete replaces any earlier create or update for the same id in this
                        // batch.
                        items[changedItem.ItemId] = changedItem;
                        logger.Debug("Delete item with Id = {0}", changedItem.ItemId);
                        break;
                }
            }

            // The values hold one change per item id, in no guaranteed order; the new state is
            // returned even when every change was filtered out.
            return (items.Values, changeLog.SyncState);
        }

        /// <summary>
        /// Helper function for working with null-aware TryGetProperty method. 
        /// This method handles returning either the real property or a default.
        /// </summary>
        public static T TryGetProperty<T>(Item ewsItem, PropertyDefinitionBase propDef, T defaultValue)
        {
            // Returns the default when the property is missing or null; otherwise the cast
            // requires T to match the stored type, or it throws InvalidCastException.
            if (ewsItem.TryGetProperty(propDef, out object value) && value != null)
            {
                return (T)value;
            }

            // Not set, return the indicated default instead.
            return defaultValue;
        }
    }
}
