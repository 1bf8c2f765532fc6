/*
 * Reads and writes Outlook tasks in an Exchange mailbox through EWS and maps them to and from the
 * program's own Task type, including attachments. A TaskManager is built only through
 * GetManagerAsync, which connects the ExchangeService and stores the user data and the RadixItems
 * flag that the other methods read. SyncTasksAsync resolves the task folder, runs an incremental
 * sync with FirstClassPropertySet and converts each change, reloading ExtendedPropertySet and
 * copying attachments to a temp directory unless only first-class properties are wanted.
 * CreateOrUpdateAsync, SetTaskIdAndSubjectAsync and DeleteAsync write back by item id, and folder
 * ids are cached in static dictionaries shared by every instance.
 */
using JalraRo.Exchange.Exceptions;
using Microsoft.Exchange.WebServices.Data;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalraRo.Common.ExtensionMethods;
using System.IO;
using NLog;
using JalraRo.Exchange.Attachments;

namespace JalraRo.Exchange.Tasks
{
    public class TaskManager
    {
        /// <summary>
        /// Controls how much ConvertFromExchangeAsync loads per change; in this class only
        /// FirstClassProperties differs, and All and AllForEmptyPrjChkDetId both trigger the full
        /// reload with ExtendedPropertySet.
        /// </summary>
        public enum SyncMode
        {
            FirstClassProperties,
            All,
            AllForEmptyPrjChkDetId
        }

        /// <summary>
        /// Shared retry policy for ServiceRequestException: two retries 100 ms apart, so up to
        /// three attempts in all, each retry logged as an error.
        /// </summary>
        private static readonly AsyncPolicy retryServiceRequestExceptionPolicy;
        private static readonly ILogger logger;
        private ExchangeService service;

        protected static ExtendedPropertyDefinition RadixPrjChkDetID { get; private set; }
        protected static PropertySet FirstClassPropertySet { get; private set; }
        protected static PropertySet ExtendedPropertySet { get; private set; }
        /// <summary>
        /// Static caches shared by all TaskManager instances for the life of the process:
        /// well-known Tasks folder ids keyed by mailbox address, and named folder ids keyed by
        /// mailbox address plus display name.
        /// </summary>
        protected static Dictionary<string, FolderId> DictWellKnownFolders { get; private set; }
        protected static Dictionary<(string emailAddress, string folderName), FolderId> DictFolderNames { get; private set; }
        private IUserData UserData { get; set; }
        /// <summary>
        /// When false, every item counts as valid and SyncTasksAsync sends no filter; when true,
        /// items must carry a RadixPrjChkDetID or a subject with a valid prefix.
        /// </summary>
        private bool RadixItems { get; set; }

        static TaskManager()
        {
            // The retry callback refers to logger, which is assigned on the next line; this works
            // because the lambda runs only when a retry happens, after the static constructor has
            // finished.
            retryServiceRequestExceptionPolicy = Policy.Handle<ServiceRequestException>().WaitAndRetryAsync(2, retryAttempt => TimeSpan.FromMilliseconds(100), (ex, timespan) => logger.Error(ex, "Retry"));
            logger = LogManager.GetCurrentClassLogger();
            DictWellKnownFolders = new Dictionary<string, FolderId>();
            DictFolderNames = new Dictionary<(string emailAddress, string folderName), FolderId>();
            //RadixItem
            RadixPrjChkDetID = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixPrjChkDetID", MapiPropertyType.String); //PidNameRadixPrjChkDetID

            // Light set requested during the sync itself: the id plus subject, status, importance,
            // percent complete, modification time, parent folder and the RadixPrjChkDetID
            // property.
            FirstClassPropertySet = new PropertySet(PropertySet.IdOnly)
            {
                ItemSchema.Subject,
                TaskSchema.Status,
                ItemSchema.Importance,
                TaskSchema.PercentComplete,
                ItemSchema.LastModifiedTime,
                ItemSchema.ParentFolderId,
                RadixPrjChkDetID
            };

            // Full set used when reading or writing a single task; beyond FirstClassPropertySet it
            // adds start date, due date, body and attachments.
            ExtendedPropertySet = new PropertySet(PropertySet.IdOnly)
            {
                RadixPrjChkDetID,
                TaskSchema.StartDate,
                TaskSchema.DueDate,
                ItemSchema.Body,
                ItemSchema.Subject,
                TaskSchema.Status,
                ItemSchema.Importance,
                TaskSchema.PercentComplete,
                ItemSchema.LastModifiedTime,
                ItemSchema.ParentFolderId,
                ItemSchema.Attachments
            };
        }

        /// <summary>
        /// Decides whether a synced item belongs to the program. With the property missing and
        /// prefixes given, the subject is checked with leading blanks trimmed: prefix "ABC" accepts
        /// "  ABC-12 Review" but not "ABC12". With the property present, its value must not be
        /// blank; with it missing and validPrefixes null, the item is rejected.
        /// </summary>
        public async Task<bool> IsValidItemAsync(Item item, List<string> validPrefixes)
        {
            if (!RadixItems)
                return true;
            else
            {
                var exists = item.TryGetProperty(RadixPrjChkDetID, out string prjChkDetId);
                if (!exists && validPrefixes != null)
                    return validPrefixes.Any(s => item.Subject?.TrimStart().StartsWith(s + "-") ?? false);
                else
                    return exists && !string.IsNullOrWhiteSpace(prjChkDetId);
            }
        }

        /// <summary>
        /// Creates a new, randomly named folder under the system temp path on each call, so
        /// attachments from different tasks never share a directory.
        /// </summary>
        protected string GetTemporaryDirectory()
        {
            var tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// Returns a path that does not yet exist by appending a counter before the extension: if
        /// "report.pdf" exists, it tries "report1.pdf", then "report2.pdf", and so on.
        /// </summary>
        protected string GetFilePath(string dir, string filename)
        {
            string result = Path.Combine(dir, filename);
            if (File.Exists(result))
            {
                for (int i = 1; i < int.MaxValue; i++)
                {
                    result = Path.Combine(dir, Path.GetFileNameWithoutExtension(filename) + i.ToString() + Path.GetExtension(filename));
                    if (!File.Exists(result))
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Turns one sync change into a Task. A delete carries only the id and change type, and a
        /// change whose item is not an EWS task yields null.
        /// </summary>
        protected async Task<Task> ConvertFromExchangeAsync(ItemChange itemChange, SyncMode syncMode)
        {
            var result = new Task
            {
                Id = itemChange.ItemId.UniqueId,
                Action = itemChange.ChangeType
            };

            if (itemChange.ChangeType != ChangeType.Delete)
            { 
                if (!(itemChange.Item is Microsoft.Exchange.WebServices.Data.Task ewsTask))
                    return null;

                // Outside FirstClassProperties mode, the item is reloaded with ExtendedPropertySet
                // so that body, dates and attachments are present before they are read below.
                if (syncMode != SyncMode.FirstClassProperties)
                    await service.LoadPropertiesForItems(new List<Microsoft.Exchange.WebServices.Data.Task>() { ewsTask }, ExtendedPropertySet);

                result.PrjChkDetID = EwsService.TryGetProperty(ewsTask, RadixPrjChkDetID, "");
                result.StartDate = EwsService.TryGetProperty(ewsTask, TaskSchema.StartDate, DateTime.MinValue);
                result.DueDate = EwsService.TryGetProperty(ewsTask, TaskSchema.DueDate, DateTime.MinValue);
                result.LastModifiedTime = EwsService.TryGetProperty(ewsTask, ItemSchema.LastModifiedTime, DateTime.MinValue);
                result.Subject = EwsService.TryGetProperty(ewsTask, ItemSchema.Subject, "");
                result.Body = EwsService.TryGetProperty(ewsTask, ItemSchema.Body, new MessageBody("")).Text;
                // The body is stored as plain text; ConvertToExchangeAsync compares against this
                // plain-text form when it decides whether to rewrite the body.
                result.Body = JalraRo.Common.HtmlToText.ToPlainText(result.Body);
                result.Status = EwsService.TryGetProperty(ewsTask, TaskSchema.Status, Microsoft.Exchange.WebServices.Data.TaskStatus.NotStarted);
                result.Importance = EwsService.TryGetProperty(ewsTask, ItemSchema.Importance, Importance.Normal);
                result.PercentComplete = EwsService.TryGetProperty(ewsTask, TaskSchema.PercentComplete, (double)0);
                var attachments = EwsService.TryGetProperty(ewsTask, ItemSchema.Attachments, (AttachmentCollection)null);
                if (attachments != null && attachments.Any())
                {
                    var tmpPath = GetTemporaryDirectory();
                    result.Attachments = new List<JalraRo.Exchange.Attachments.Attachment>();
                    foreach(var att in attachments)
                    {
                        if (att is FileAttachment ewsFileAttachment)
                        {
                            // File attachments whose Name is a valid internet URL are skipped and
                            // get no entry in result.Attachments.
                            if (!ewsFileAttachment.Name.IsValidInternetUrl())
                            {
                                // FileName is preferred over Name, and Path.GetFileName strips any
                                // directory part before GetFilePath makes the name unique in the
                                // temp folder.
                                var path = GetFilePath(tmpPath, (ewsFileAttachment.FileName != null ? Path.GetFileName(ewsFileAttachment.FileName) : Path.GetFileName(ewsFileAttachment.Name)));
                                await ewsFileAttachment.Load(path);
                                // The timestamp comes from attachmentManager and is applied to
                                // both creation and last write time, so the file on disk carries
                                // that time rather than the download time.
                                var lastWriteTime = attachmentManager.GetLastModifiedTime(ewsFileAttachment.ContentId, ewsFileAttachment.LastModifiedTime, ewsFileAttachment.Name);
                                logger.Debug(string.Format("Schreibe Datei {0} mit Datum {1}", path, lastWriteTime));
                                File.SetCreationTime(path, lastWriteTime);
                                File.SetLastWriteTime(path, lastWriteTime);
                                var attachment = new JalraRo.Exchange.Attachments.Attachment
                                {
                                    Id = ewsFileAttachment.Id,
                                    ContentId = lastWriteTime.ToString("s").Replace("T", " "),
                                    Filename = path,
                                    Name = ewsFileAttachment.Name,
                                    Size = (int)new FileInfo(path).Length
                                };
                                result.Attachments.Add(attachment);
                            }
                        }
                        else if (att is ItemAttachment ewsItemAttachment)
                        {
                            // Embedded items are saved as .eml files holding their MIME content,
                            // so the name gets ".eml" and is passed through Convert2ValidFilename.
                            var filename = JalraRo.Common.FileHelper.Convert2ValidFilename(ewsItemAttachment.Name + ".eml");
                            // MimeContent must be loaded explicitly before the Item's content
                            // bytes are written.
                            await ewsItemAttachment.Load(new PropertySet(ItemSchema.MimeContent));
                            var path = GetFilePath(tmpPath, filename);
                            File.WriteAllBytes(path, ewsItemAttachment.Item.MimeContent.Content);
                            DateTime lastWriteTime = attachmentManager.GetLastModifiedTime(ewsItemAttachment.ContentId, ewsItemAttachment.LastModifiedTime, ewsItemAttachment.Name);
                            logger.Debug(string.Format("Schreibe Datei {0} mit Datum {1}", path, lastWriteTime));
                            File.SetCreationTime(path, lastWriteTime);
                            File.SetLastWriteTime(path, lastWriteTime);
                            var attachment = new JalraRo.Exchange.Attachments.Attachment
                            {
                                Id = ewsItemAttachment.Id,
                                ContentId = lastWriteTime.ToString("s").Replace("T", " "),
                                Filename = path,
                                Name = filename,
                                Size = ewsItemAttachment.Size
                            };
                            result.Attachments.Add(attachment);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps ConvertFromExchangeAsync in the retry policy; each retry repeats the whole
        /// conversion, including a fresh temp directory and new attachment downloads.
        /// </summary>
        protected async Task<Task> ConvertFromExchangeSecureAsync(ItemChange itemChange, SyncMode syncMode)
        {
            return await retryServiceRequestExceptionPolicy.ExecuteAsync(() => ConvertFromExchangeAsync(itemChange, syncMode));
        }


        /// <summary>
        /// Returns the converted changes together with the sync state to pass in on the next call.
        /// </summary>
        public async Task<(IEnumerable<Task> taskSync, string nextSyncState)> SyncTasksAsync(SyncMode syncMode, bool useWellKnownFolder, string folderName, List<string> validPrefixes, string syncState)
        {
            SearchFilter searchFilterIgnoreItems = null;
            if (RadixItems)
            {
                // With RadixItems on, builds a filter, combined with AND by default, that matches
                // items lacking RadixPrjChkDetID whose subject starts with none of "prefix-"; this
                // is the counterpart of IsValidItemAsync.
                var searchFilter = new SearchFilter.SearchFilterCollection();
                searchFilter.Add(new SearchFilter.Not(new SearchFilter.Exists(RadixPrjChkDetID)));
                if (validPrefixes?.Any() ?? false)
                {
                    var searchFilter2 = new SearchFilter.SearchFilterCollection(LogicalOperator.Or);
                    foreach (var prefix in validPrefixes)
                    {
                        // The prefix match ignores case here, while IsValidItemAsync uses
                        // StartsWith on the trimmed subject.
                        var search = new SearchFilter.ContainsSubstring(ItemSchema.Subject, prefix + "-", ContainmentMode.Prefixed, ComparisonMode.IgnoreCase);
                        searchFilter2.Add(search);
                    }
                    searchFilter.Add(new SearchFilter.Not(searchFilter2));
                }

                searchFilterIgnoreItems = searchFilter;
            }

            // Sync always uses the user's own mailbox and never creates a missing folder; an empty
            // folder name with useWellKnownFolder false throws InvalidParameterExceptions.
            var folderId = await GetFolderIdAsync("", UserData.EmailAddress, useWellKnownFolder, folderName, false);
            var (tasks, nextState) = await EwsService.SyncItemsAsync(service, folderId, FirstClassPropertySet, searchFilterIgnoreItems, (Item item) => IsValidItemAsync(item, validPrefixes), syncState);

            // The sequence is lazy: conversions start only when the caller enumerates it, and each
            // one blocks on Result, so items are converted one by one and each enumeration
            // converts them again.
            var result = tasks
                .Select(async itemChange => await ConvertFromExchangeSecureAsync(itemChange, syncMode))
                .Select(q => q.Result);

            return (result, nextState);
        }


        /// <summary>
        /// Uses tracing whenever the shared LogTraceListener is enabled.
        /// </summary>
        public static async Task<TaskManager> GetManagerAsync(IUserData userData, bool radixItems)
        {
            return await GetManagerAsync(userData, radixItems, LogTraceListener.Instance.IsEnabled);
        }

        /// <summary>
        /// Connects for Exchange2010_SP2, attaching LogTraceListener when enableTrace is set, and
        /// fills the private fields that the instance methods rely on.
        /// </summary>
        public static async Task<TaskManager> GetManagerAsync(IUserData userData, bool radixItems, bool enableTrace)
        {
            ExchangeService service;
            if (enableTrace)
            {
                service = await EwsService.ConnectToServiceAsync(userData, ExchangeVersion.Exchange2010_SP2, LogTraceListener.Instance);
            }
            else
            {
                service = await EwsService.ConnectToServiceAsync(userData, ExchangeVersion.Exchange2010_SP2);
            }

            var manager = new TaskManager()
            {
                service = service,
                RadixItems = radixItems,
                UserData = userData,
            };

            return manager;
        }

        JalraRo.Exchange.Attachments.AttachmentManager attachmentManager = new JalraRo.Exchange.Attachments.AttachmentManager();


        /// <summary>
        /// Private so that instances come only from GetManagerAsync, with service and UserData
        /// already set.
        /// </summary>
        private TaskManager()
        {
        }

        private async Task<Microsoft.Exchange.WebServices.Data.Task> GetEwsTaskByIdAsync(string id, PropertySet propertySet)
        {
            return await Microsoft.Exchange.WebServices.Data.Task.Bind(service, id, propertySet);
        }

        /// <summary>
        /// Builds or loads the EWS task for a Task and copies its fields over; created tells the
        /// caller whether to Save into a folder or Update in place.
        /// </summary>
        private async Task<(Microsoft.Exchange.WebServices.Data.Task ewsTask, bool created)> ConvertToExchangeAsync(Task task, bool forceCreateIfNotFound)
        {
            bool notFound = false;
            Microsoft.Exchange.WebServices.Data.Task ewsTask = null;
            bool created = false;
            if (!string.IsNullOrEmpty(task.Id))
            {
                try
                {
                    ewsTask = await GetEwsTaskByIdAsync(task.Id, ExtendedPropertySet);
                }
                catch (ServiceResponseException ex)
                {
                    logger.Info("Task not found in Exchange: PrjChkDetID = {0}, StartTime= {1}, DueDate = {2}, ServiceResponseException= {3}", task.PrjChkDetID, task.StartDate, task.DueDate, ex.ErrorCode.ToString());

                    // A missing item is tolerated only when forceCreateIfNotFound is set; any
                    // other error code, or a missing item without that flag, is rethrown.
                    if (ex.ErrorCode == ServiceError.ErrorItemNotFound && forceCreateIfNotFound)
                        notFound = true;
                    else
                        throw;
                }
            }

            // Creates a new task when there was no id to bind, or when the id was not found and
            // creation is forced; otherwise the bound task is updated.
            if (ewsTask == null && !notFound|| ewsTask == null && notFound && forceCreateIfNotFound)
            {
                ewsTask = new Microsoft.Exchange.WebServices.Data.Task(service);
                (ewsTask as Item).Body = new MessageBody(BodyType.Text, task.Body);
                created = true;
            }
            else
            {
                await service.LoadPropertiesForItems(new List<Microsoft.Exchange.WebServices.Data.Task>() { ewsTask }, ExtendedPropertySet);
                // The body is rewritten only if it differs from both the stored body and its
                // plain-text form, so an unchanged HTML body returned as plain text by
                // ConvertFromExchangeAsync is kept.
                if(task.Body != (string)(ewsTask as Item).Body && task.Body != JalraRo.Common.HtmlToText.ToPlainText((string)(ewsTask as Item).Body))
                    (ewsTask as Item).Body = new MessageBody(BodyType.Text, task.Body);
            }
           
            ewsTask.Subject = task.Subject;
            ewsTask.StartDate = task.StartDate;
            ewsTask.DueDate = task.DueDate;
            ewsTask.Status = task.Status;
            ewsTask.Importance = task.Importance;
            ewsTask.PercentComplete = task.PercentComplete;

            // Attachments are handed to attachmentManager, which decides how they are added to the
            // item.
            attachmentManager.AddToEwsItem(task.Attachments, ewsTask);

          
            // A blank PrjChkDetID leaves any existing property value on the item as it is.
            if (!string.IsNullOrWhiteSpace(task.PrjChkDetID))
                (ewsTask as Item).SetExtendedProperty(RadixPrjChkDetID, task.PrjChkDetID);

            return (ewsTask, created);
        }

        /// <summary>
        /// Builds the well-known Tasks folder id for a mailbox once and reuses it from
        /// DictWellKnownFolders afterwards.
        /// </summary>
        private static FolderId GetWellKnownFolderId(Mailbox mailbox)
        {
            if (!DictWellKnownFolders.TryGetValue(mailbox.Address, out var folderId))
            {
                folderId = new FolderId(WellKnownFolderName.Tasks, mailbox);
                DictWellKnownFolders.Add(mailbox.Address, folderId);
            }
            return folderId;
        }

        /// <summary>
        /// Resolves the target folder: the well-known Tasks folder if requested, else a folder
        /// found by display name in the mailbox's Tasks tree; a missing setting throws
        /// InvalidParameterExceptions naming prjChkDetId.
        /// </summary>
        private async Task<FolderId> GetFolderIdAsync(string prjChkDetId, string emailAddress, bool useWellKnownFolder, string folderName, bool createIfNotFound)
        {
            logger.Info($"Ermittle Ordner-Id: Mailbox = {emailAddress}, Ordner = {useWellKnownFolder},{folderName}, createIfNotFound = {createIfNotFound}");

            FolderId result;
            if (useWellKnownFolder)
            {
                result = GetWellKnownFolderId(EwsService.GetMailbox(UserData, emailAddress));
            }
            else if(!string.IsNullOrWhiteSpace(folderName))
            {
                // The cache is keyed by email address and folder name, so each folder of a mailbox
                // is resolved once.
                if (!DictFolderNames.TryGetValue((emailAddress, folderName), out result))
                {
                    Mailbox mailbox = EwsService.GetMailbox(UserData, emailAddress);

                    // Searches the whole Tasks subtree, so a matching display name at any depth
                    // counts.
                    var folderIds = await EwsService.FindFolderIdsByDisplayNameAsync(service, mailbox, WellKnownFolderName.Tasks, FolderTraversal.Deep, folderName);
                    switch (folderIds.Count)
                    {
                        // No match creates the folder directly under Tasks when allowed and throws
                        // FolderNotFoundException otherwise; more than one match also throws,
                        // since the name is ambiguous.
                        case 0:
                            if (createIfNotFound)
                            {
                                var folder = new TasksFolder(service)
                                {
                                    DisplayName = folderName
                                };
                                var parentFolderId = new FolderId(WellKnownFolderName.Tasks, mailbox);
                                await folder.Save(parentFolderId);
                                result = folder.Id;
                            }
                            else
                                throw new FolderNotFoundException(mailbox.Address, folderName);
                            break;
                        case 1:
                            result = folderIds.First();
                            break;
                        default:
                            throw new FolderNotFoundException(mailbox.Address, folderName);
                    }
                    // Both found and newly created ids are cached, so later calls with the same
                    // pair skip the search.
                    DictFolderNames.Add((emailAddress, folderName), result);
                }
            }
            else                
            {
                logger.Info("Keine gültige Einstellung für den Ordner: PrjChkDetId = {0}, Mailbox = {1}", prjChkDetId, emailAddress);

                var connectionParameters = new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "UseWellKnownFolder", useWellKnownFolder.ToString() },
                    { "FolderName", folderName}
                };

                throw new InvalidParameterExceptions(emailAddress, connectionParameters, "PrjChkDetId=" + prjChkDetId);
            }
            return result;
        }

        /// <summary>
        /// Updates only the subject and RadixPrjChkDetID of an existing task, overwriting server
        /// changes, then writes the item's id back into task.Id.
        /// </summary>
        public async System.Threading.Tasks.Task SetTaskIdAndSubjectAsync(Task task)
        {
            Microsoft.Exchange.WebServices.Data.Task ewsTask = null;
            if (!string.IsNullOrEmpty(task.Id))
            {
                try
                {
                    ewsTask = await GetEwsTaskByIdAsync(task.Id, ExtendedPropertySet);
                }
                catch (ServiceResponseException ex)
                {
                    logger.Info("Task not found in Exchange: PrjChkDetID = {0}, StartTime= {1}, DueDate = {2}, ServiceResponseException= {3}",
                        task.PrjChkDetID,
                        task.StartDate,
                        task.DueDate,
                        ex.ErrorCode.ToString());

                    // ErrorItemNotFound is turned into TaskNotFoundException with the mailbox, id
                    // and PrjChkDetID; other service errors pass through unchanged.
                    if (ex.ErrorCode == ServiceError.ErrorItemNotFound)
                        throw new TaskNotFoundException(task.EmailAddress, task.Id, "PrjChkDetID=" + task.PrjChkDetID);
                    else
                        throw;
                }
            }

            (ewsTask as Item).Subject = task.Subject;
            if (!string.IsNullOrWhiteSpace(task.PrjChkDetID))
                (ewsTask as Item).SetExtendedProperty(RadixPrjChkDetID, task.PrjChkDetID);

            await ewsTask.Update(ConflictResolutionMode.AlwaysOverwrite);
            if (ewsTask != null)
                task.Id = ewsTask.Id.UniqueId;
        }

        /// <summary>
        /// Creates or updates the task in Exchange and returns true if it was created. A new task
        /// goes into the folder resolved from the task's own settings, which may create that
        /// folder; an existing one is updated with AlwaysOverwrite.
        /// </summary>
        public async Task<bool> CreateOrUpdateAsync(Task task, bool forceCreateIfNotFound)
        {
            var (ewsTask, created) = await ConvertToExchangeAsync(task, forceCreateIfNotFound);
            if (ewsTask == null)
            {
                logger.Info("Task wurde nicht gefunden: PrjChkDetID = {0}, Mailbox = {1}", task.PrjChkDetID, task.EmailAddress);
                throw new TaskNotFoundException(task.EmailAddress, task.Id, "PrjChkDetID=" + task.PrjChkDetID);
            }
            else if (created)
            {
                FolderId folderId = await GetFolderIdAsync(task.PrjChkDetID, task.EmailAddress, task.UseWellKnownFolder, task.FolderName, true);
                await (ewsTask as Item).Save(folderId);
            }
            else
                await ewsTask.Update(ConflictResolutionMode.AlwaysOverwrite);

            // Saving or updating gives the item its id, which is written back so that later calls
            // bind to the same item.
            if (ewsTask != null)
                task.Id = ewsTask.Id.UniqueId;

            return created;
        }

        /// <summary>
        /// Finds a task by its RadixPrjChkDetID value in one folder; the view asks for one id-only
        /// result, and only a match is loaded with propertySet. Returns null if nothing matches or
        /// the match is not a task.
        /// </summary>
        private async Task<Microsoft.Exchange.WebServices.Data.Task> GetEwsTaskByRadixIdAsync(FolderId folderId, string prjChkDetID, PropertySet propertySet)
        {
            var searchFilter = new SearchFilter.SearchFilterCollection();
            SearchFilter.IsEqualTo isEqual = new SearchFilter.IsEqualTo();
            isEqual.PropertyDefinition = RadixPrjChkDetID;
            isEqual.Value = prjChkDetID;
            searchFilter.Add(isEqual);

            var view = new ItemView(1)
            {
                PropertySet = new PropertySet(PropertySet.IdOnly)
            };

            var findResult = await service.FindItems(folderId, searchFilter, view);
            var ewsTask = findResult.FirstOrDefault() as Microsoft.Exchange.WebServices.Data.Task;
            if (ewsTask != null)
                await ewsTask.Load(propertySet);

            return ewsTask;
        }

        /// <summary>
        /// Binds by id with only the id loaded and soft-deletes the task.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteAsync(string id)
        {
            var ewsTask = await GetEwsTaskByIdAsync(id, PropertySet.IdOnly);
            await ewsTask.Delete(DeleteMode.SoftDelete);
        }


    }
}
