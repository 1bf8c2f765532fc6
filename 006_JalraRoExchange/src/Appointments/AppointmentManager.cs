/*
 * Keeps appointments in one mailbox calendar in step with this program's Appointment objects over
 * Exchange Web Services. GetManagerAsync connects, binds the calendar folder and stores the
 * service, folder id and folder that every later call uses. Outbound, CreateOrUpdateAsync and
 * UpdateAsync find the stored item by Id or by the hex global object id. ConvertToExchangeAsync
 * copies fields, categories, Radix extended properties and attachments onto it, and the caller
 * then saves, updates or moves it and writes the ids back. Inbound, GetAppointmentByIdAsync and
 * SyncWithSyncStateAsync read items with one of the static property sets and map them back through
 * ConvertFromExchangeAsync. The static constructor must finish the extended property definitions
 * before it builds the property sets that include them.
 */
using JalraRo.Exchange.Attachments;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using NLog;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace JalraRo.Exchange.Appointments
{
    /// <summary>
    /// Instances come only from GetManagerAsync because the constructor is private; the extended
    /// property definitions, property sets, retry policy and regex are static and shared by every
    /// instance.
    /// </summary>
    public class AppointmentManager
    {
        /// <summary>
        /// Binary meeting properties for the global object id: the first is read and turned into a
        /// hex string, the second is the one compared against Base64 text in
        /// GetEwsAppointmentByGlobalObjectIdAsync.
        /// </summary>
        public static ExtendedPropertyDefinition PidLidGlobalObjectIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition PidLidGlobalObjectIdBase64Definition { get; private set; }
        /// <summary>
        /// Named string properties in the public strings set that carry the Radix ids on each item;
        /// ConvertToExchangeAsync writes them, ConvertFromExchangeAsync reads them, and the sync
        /// filter and IsRadixAppointmentAsync test for them.
        /// </summary>
        public static ExtendedPropertyDefinition RadixTckIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixAktIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixSMPlanIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixAppTypeDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixKunIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixKontaktIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixKorrAdrIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixOutTIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixPzbschlzeitenIdDefinition { get; private set; }
        public static ExtendedPropertyDefinition RadixLiefIdDefinition { get; private set; }
        /// <summary>
        /// Sync requests the first-class set, so items from sync lack body, importance and
        /// free/busy status and get the defaults of ConvertFromExchangeAsync; the WithBody set is
        /// loaded only for the subject-marker check; AppointmentPropertySet is used when binding
        /// single items.
        /// </summary>
        protected static PropertySet AppointmentFirstClassPropertySet { get; private set; }
        protected static PropertySet AppointmentFirstClassPropertySetWithBody { get; private set; }
        protected static PropertySet AppointmentPropertySet { get; private set; }
        /// <summary>
        /// When true, sync keeps only the items IsRadixAppointmentAsync accepts, and a first sync
        /// adds a server-side filter; when false, every appointment passes IsValidItemAsync.
        /// </summary>
        private bool RadixAppointments { get; set; }

        private static readonly AsyncPolicy retryServiceRequestExceptionPolicy;
        private static string patternRadixAppointment;
        private static Regex regexPatternRadixAppointment;

        private static readonly ILogger logger;

        static AppointmentManager()
        {
            // Retries only on ServiceRequestException, twice and 100 ms apart, so there are at
            // most three attempts before the exception reaches the caller; the callback reads
            // logger only when a retry happens, after the constructor has set it.
            retryServiceRequestExceptionPolicy = Policy
                .Handle<ServiceRequestException>()
                .WaitAndRetryAsync(2, retryAttempt => TimeSpan.FromMilliseconds(100), (ex, timespan) => { logger.Error(ex, "Retry"); });
            // Matches a link start such as <a href="RadixTckID:ABCDEFGH123456"> and captures the
            // field name and a 14-character alphanumeric id; a 13- or 15-character id fails
            // because the quote must follow right after 14. IgnoreCase lets the field come in any
            // case, which is why ConvertFromExchangeAsync uppercases it before the switch.
            patternRadixAppointment = "<a href=\\\"\\b(?<field>SMZustandID|RadixTckID|RadixAktID)\\b:(?<id>[a-zA-Z0-9]{14})\\\">";
            regexPatternRadixAppointment = new Regex(patternRadixAppointment, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

            logger = LogManager.GetCurrentClassLogger();

            // Order matters: the property sets below add the extended definitions, so
            // CreateExtendedProperties has to run first or the sets would be built from still
            // unassigned definitions.
            CreateExtendedProperties();
            AppointmentFirstClassPropertySet = GetFirstClassProperties();
            AppointmentFirstClassPropertySetWithBody = GetFirstClassPropertiesWithBody();
            AppointmentPropertySet = GetAppointmentPropertySet();
        }

        private static void CreateExtendedProperties()
        {
            PidLidGlobalObjectIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.Meeting, 3, MapiPropertyType.Binary);
            PidLidGlobalObjectIdBase64Definition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.Meeting, 35, MapiPropertyType.Binary);
            RadixSMPlanIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixSMPlanID", MapiPropertyType.String);
            RadixTckIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixTckID", MapiPropertyType.String);
            RadixAktIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixAktID", MapiPropertyType.String);
            RadixAppTypeDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixAppointmentType", MapiPropertyType.String);
            RadixKunIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixKunId", MapiPropertyType.String);
            RadixKontaktIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixKontaktId", MapiPropertyType.String);
            RadixKorrAdrIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixKorrAdrID", MapiPropertyType.String);
            RadixOutTIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixOutTId", MapiPropertyType.String);
            RadixPzbschlzeitenIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixPzbschlzeitenId", MapiPropertyType.String);
            RadixLiefIdDefinition = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.PublicStrings, "RadixLiefId", MapiPropertyType.String);

        }

        private static PropertySet GetFirstClassProperties()
        {
            // IdOnly as base limits the request to the listed properties plus the Radix ones; each
            // call builds a new set, so the variants below add to their own copy without changing
            // this one.
            var props = new PropertySet(BasePropertySet.IdOnly)
                   {
                       AppointmentSchema.Start,
                       AppointmentSchema.End,
                       ItemSchema.LastModifiedTime,
                       ItemSchema.Categories,
                       PidLidGlobalObjectIdDefinition,
                       ItemSchema.ParentFolderId,
                       ItemSchema.Subject,
                       AppointmentSchema.Location,
                   };
            AddRadixProperties(props);
            return props;
        }
        private static PropertySet GetFirstClassPropertiesWithBody()
        {
            var props = GetFirstClassProperties();
            props.Add(ItemSchema.Body);
            return props;
        }

        /// <summary>
        /// Used for single-item binds in ConvertToExchangeAsync and GetAppointmentByIdAsync, so
        /// those items carry the body, importance and free/busy status as well as the parent folder
        /// id that CreateOrUpdateAsync compares.
        /// </summary>
        private static PropertySet GetAppointmentPropertySet()
        {
            var props = GetFirstClassProperties();
            props.Add(AppointmentSchema.LegacyFreeBusyStatus);
            props.Add(ItemSchema.Importance);
            props.Add(ItemSchema.Body);
            return props;
        }

        /// <summary>
        /// Adds all ten Radix definitions, so an item fetched with these sets can report every
        /// Radix id; a definition left out here would read back as its default in
        /// ConvertFromExchangeAsync.
        /// </summary>
        private static void AddRadixProperties(PropertySet propertySet)
        {
            propertySet.Add(RadixSMPlanIdDefinition);
            propertySet.Add(RadixTckIdDefinition);
            propertySet.Add(RadixAktIdDefinition);
            propertySet.Add(RadixAppTypeDefinition);
            propertySet.Add(RadixKunIdDefinition);
            propertySet.Add(RadixKontaktIdDefinition);
            propertySet.Add(RadixKorrAdrIdDefinition);
            propertySet.Add(RadixOutTIdDefinition);
            propertySet.Add(RadixLiefIdDefinition);
            propertySet.Add(RadixPzbschlzeitenIdDefinition);
        }

        /// <summary>
        /// Set once by GetManagerAsync; folderId is the target for Save, Move and every FindItems,
        /// and folder's Id is compared with an item's parent folder to spot items lying in another
        /// calendar.
        /// </summary>
        private ExchangeService service;
        private FolderId folderId;
        private Folder folder;
        /// <summary>
        /// One per manager; ConvertToExchangeAsync hands it the appointment's attachments for the
        /// outgoing item.
        /// </summary>
        private Attachments.AttachmentManager attachmentManager = new Attachments.AttachmentManager();


        public static async Task<AppointmentManager> GetManagerAsync(IUserData userData, bool radixAppointments)
        {
            // Tracing follows whether the shared LogTraceListener is enabled at the moment of the
            // call.
            return await GetManagerAsync(userData, radixAppointments, LogTraceListener.Instance.IsEnabled);
        }
        /// <summary>
        /// Connects with Exchange2010_SP2, addresses the Calendar of the mailbox
        /// EwsService.GetMailbox returns for userData, and binds that folder before creating the
        /// manager, so a calendar that cannot be bound fails here rather than in a later call.
        /// </summary>
        public static async Task<AppointmentManager> GetManagerAsync(IUserData userData, bool radixAppointments, bool enableTrace)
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
            var mailbox = EwsService.GetMailbox(userData);
            var folderId = new FolderId(WellKnownFolderName.Calendar, mailbox);
            var folder = await Folder.Bind(service, folderId);
            return new AppointmentManager()
            {
                service = service,
                RadixAppointments = radixAppointments,
                folderId = folderId,
                folder = folder
            };
        }

        private AppointmentManager()
        { }

        /// <summary>
        /// Creates the item when it has no ids or was not found, otherwise overwrites it;
        /// afterwards Id and GlobalObjectId on the passed appointment come from the stored item.
        /// With withoutTimes the item becomes all-day with Start and End untouched, and a not-found
        /// item is not created: the call just logs and returns.
        /// </summary>
        public async System.Threading.Tasks.Task CreateOrUpdateAsync(JalraRo.Exchange.Appointments.Appointment appointment, IEnumerable<string> knownCategories, bool withoutTimes)
        {

            var ewsAppointment = await ConvertToExchangeAsync(appointment, knownCategories, true, withoutTimes, false);
            // Null comes back only on the withoutTimes paths of ConvertToExchangeAsync where the
            // item could not be loaded.
            if (ewsAppointment == null)
            {
                logger.Info("Appointment wurde nicht gefunden: SMPlanId = {0}, Mailbox = {1}", appointment.SMPlanId, folderId.Mailbox.Address);
                return;
            }
            //if appointment not found, create new
            var fromNotFound = appointment.NotFound && !withoutTimes;
            // && binds tighter than ||, so this reads (no Id and no GlobalObjectId) or
            // fromNotFound. Example: Id set, Bind fails with ErrorItemNotFound and withoutTimes is
            // false, so NotFound is true and the fresh item is saved.
            if (string.IsNullOrWhiteSpace(appointment.Id) && string.IsNullOrWhiteSpace(appointment.GlobalObjectId) || fromNotFound)
            {
                logger.Info("Neues Appointment wurde angelegt: SMPlanId = {0}, Mailbox = {1}", appointment.SMPlanId, folderId.Mailbox.Address);
                await ewsAppointment.Save(folderId, SendInvitationsMode.SendToNone);
            }
            else
            {
                // AlwaysOverwrite lets the local values win over changes made on the server since
                // the item was loaded; SendToNone sends no meeting updates.
                await ewsAppointment.Update(ConflictResolutionMode.AlwaysOverwrite, SendInvitationsOrCancellationsMode.SendToNone);
                // Binding by id finds an item in any folder, so it may sit in another calendar; it
                // is moved into this manager's calendar and looked up again by its three Radix
                // ids, since the moved item has a new id. If that search finds nothing, the ids
                // below are not written back.
                if (ewsAppointment.ParentFolderId.UniqueId != folder.Id.UniqueId)
                {
                    logger.Info("Appointment muss in anderen Kalender verschoben werden: SMPlanId = {0}, Mailbox = {1}", appointment.SMPlanId, folderId.Mailbox.Address);
                    await ewsAppointment.Move(folderId);
                    ewsAppointment = await GetEwsAppointmentByRadixIdsAsync(appointment.SMPlanId, appointment.TckId, appointment.AktId, AppointmentPropertySet);
                }
            }
            if (ewsAppointment != null)
            {
                appointment.Id = ewsAppointment.Id.UniqueId;
                // GetObjectIdStringFromUidAsync loads the global object id when the item does not
                // hold it yet, as after a Save.
                appointment.GlobalObjectId = await GetObjectIdStringFromUidAsync(ewsAppointment);
            }

        }
        public System.Threading.Tasks.Task CreateOrUpdateAsync(JalraRo.Exchange.Appointments.Appointment appointment, IEnumerable<string> knownCategories)
        {
            // Times are kept, so the item is not all-day.
            return CreateOrUpdateAsync(appointment, knownCategories, false);
        }

        public async System.Threading.Tasks.Task UpdateAsync(JalraRo.Exchange.Appointments.Appointment appointment, IEnumerable<string> knownCategories)
        {
            await UpdateAsync(appointment, knownCategories, false);
        }

        /// <summary>
        /// Unlike CreateOrUpdateAsync this does not create on a failed Id lookup:
        /// forceCreateIfNotFound is false, so the Exchange error is rethrown. With onlyCategories
        /// only the category list changes. Ids already on the appointment are kept; only blank ones
        /// are filled, before the update is sent.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateAsync(JalraRo.Exchange.Appointments.Appointment appointment, IEnumerable<string> knownCategories, bool onlyCategories)
        {
            var ewsAppointment = await ConvertToExchangeAsync(appointment, knownCategories, false, false, onlyCategories);
            if (ewsAppointment != null)
            {
                if (string.IsNullOrWhiteSpace(appointment.Id))
                {
                    appointment.Id = ewsAppointment.Id.UniqueId;
                }
                if (string.IsNullOrWhiteSpace(appointment.GlobalObjectId))
                {
                    appointment.GlobalObjectId = await GetObjectIdStringFromUidAsync(ewsAppointment);
                }
                await ewsAppointment.Update(ConflictResolutionMode.AlwaysOverwrite, SendInvitationsOrCancellationsMode.SendToNone);
            }

        }

        /// <summary>
        /// Bind fails with ServiceResponseException for an unknown id; the item is read with
        /// AppointmentPropertySet, so body, importance and free/busy status are filled.
        /// </summary>
        public async Task<JalraRo.Exchange.Appointments.Appointment> GetAppointmentByIdAsync(string id)
        {
            var ewsAppointment = await GetEwsAppointmentByIdAsync(id, AppointmentPropertySet);
            return await ConvertFromExchangeAsync(ewsAppointment);
        }

        public async System.Threading.Tasks.Task DeleteAsync(string id)
        {
            // Only the id is requested because the item is deleted, not read.
            var ewsAppointment = await GetEwsAppointmentByIdAsync(id, PropertySet.IdOnly);
            await ewsAppointment.Delete(DeleteMode.SoftDelete);
        }

        /// <summary>
        /// Replaces only the categories this program owns: entries of the item found in
        /// knownCategories are removed, others stay, then the appointment's categories are
        /// appended. Example: item [Private, A], known [A, B], new [B] gives [Private, B]. With
        /// null or empty knownCategories nothing is removed, so [A] plus new [A] gives [A, A].
        /// </summary>
        private void SetCategories(Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment, IEnumerable<string> categories, IEnumerable<string> knownCategories = null)
        {
            var tempCategories = ewsAppointment.Categories.ToList();
            if (knownCategories != null && knownCategories.Count() > 0)
            {
                tempCategories.RemoveAll(cat => knownCategories.Contains(cat));
            }
            tempCategories.AddRange(categories);

            ewsAppointment.Categories.Clear();
            ewsAppointment.Categories.AddRange(tempCategories);
        }

        /// <summary>
        /// Returns the Exchange item to save or update: the existing one found by Id, else by
        /// GlobalObjectId, else a new unsaved one. It only edits the item in memory; the caller
        /// sends it. The flags decide not-found handling: with forceCreateIfNotFound and times,
        /// NotFound is set and a new item is built; with withoutTimes, NotFound is set and null is
        /// returned; otherwise the exception goes up.
        /// </summary>
        private async Task<Microsoft.Exchange.WebServices.Data.Appointment> ConvertToExchangeAsync(JalraRo.Exchange.Appointments.Appointment appointment, IEnumerable<string> knownCategories, bool forceCreateIfNotFound, bool withoutTimes, bool onlyCategories)
        {
            Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment = null;
            if (!string.IsNullOrEmpty(appointment.Id))
            {
                try
                {
                    ewsAppointment = await GetEwsAppointmentByIdAsync(appointment.Id, AppointmentPropertySet);

                }
                catch (ServiceResponseException ex)
                {
                    //Exchange error ErrorItemNotFound (errorcode = 249)
                    logger.Info("Appointment not found in Exchange: SMPlanId = {0}, StartTime= {1}, EndTime = {2}, ServiceResponseException= {3}", appointment.SMPlanId, appointment.StartTime, appointment.EndTime, ex.ErrorCode.ToString());
                    // With withoutTimes, any ServiceResponseException, not only ErrorItemNotFound,
                    // ends in NotFound and null; without it, only ErrorItemNotFound together with
                    // forceCreateIfNotFound continues, and everything else is rethrown.
                    if (ex.ErrorCode == ServiceError.ErrorItemNotFound && forceCreateIfNotFound && !withoutTimes)
                    {
                        appointment.NotFound = true;
                    }
                    else
                    {
                        if (withoutTimes)
                        {
                            appointment.NotFound = true;

                            return null;
                        }
                        throw;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(appointment.GlobalObjectId))
            {
                try
                {
                    // The search returns null instead of throwing when nothing matches; when
                    // neither flag case applies, that null passes on and a new item is built
                    // below.
                    ewsAppointment = await GetEwsAppointmentByGlobalObjectIdAsync(appointment.GlobalObjectId, AppointmentPropertySet);
                    if (ewsAppointment == null && forceCreateIfNotFound && !withoutTimes)
                    {
                        appointment.NotFound = true;
                    }
                    else if (ewsAppointment == null && withoutTimes)
                    {
                        appointment.NotFound = true;
                        return null;
                    }

                }
                catch (ServiceResponseException ex)
                {
                    //Exchange error ErrorItemNotFound (errorcode = 249)
                    logger.Info("Appointment not found in Exchange: SMPlanId = {0}, StartTime= {1}, EndTime = {2}, ServiceResponseException= {3}", appointment.SMPlanId, appointment.StartTime, appointment.EndTime, ex.ErrorCode.ToString());
                    // Same rules as for the Id lookup.
                    if (ex.ErrorCode == ServiceError.ErrorItemNotFound && forceCreateIfNotFound && !withoutTimes)
                    {
                        appointment.NotFound = true;
                    }
                    else
                    {
                        if (withoutTimes)
                        {
                            appointment.NotFound = true;
                            return null;
                        }
                        throw;
                    }
                }
            }

            if (ewsAppointment == null)
            {
                // A new item gets an empty MessageBody so the body code below always has an object
                // to set BodyType and Text on.
                ewsAppointment = new Microsoft.Exchange.WebServices.Data.Appointment(service)
                {
                    Body = new MessageBody()
                };
            }
            // With onlyCategories the subject, body, times, Radix properties and attachments stay
            // as loaded; only categories are touched.
            if (!onlyCategories)
            {
                ewsAppointment.Subject = appointment.Subject;
                // Body text is HTML-encoded first, then line breaks become <br>. For example
                // "a<b\r\nc" becomes "a&lt;b<br>c". CRLF is replaced before LF so it does not
                // yield two breaks.
                var ewsBodyPart = appointment.Body == null ? "" : WebUtility.HtmlEncode(appointment.Body).Replace("\r\n", "\n").Replace("\n", "<br>");
                var ewsBody = ewsAppointment.Body;
                ewsBody.BodyType = BodyType.HTML;
                // The link follows the body after one <br>; without either link value the body
                // alone is wrapped. ConvertFromExchangeAsync does not parse the link back out.
                if (!string.IsNullOrWhiteSpace(appointment.LinkUrl) || !string.IsNullOrWhiteSpace(appointment.LinkText))
                {
                    // A missing LinkUrl gives an empty href when only LinkText was given. XElement
                    // encodes the href and the link text.
                    var linkUrl = (appointment.LinkUrl ?? "").Replace("\r\n", "");
                    var ewsLinkPart = new XElement("a", new XAttribute("href", linkUrl), appointment.LinkText).ToString();
                    ewsBody.Text = "<html><head></head><body>" + ewsBodyPart + "<br>" + ewsLinkPart + "</body></html>";
                }
                else
                {
                    ewsBody.Text = "<html><head></head><body>" + ewsBodyPart + "</body></html>";
                }
                ewsAppointment.Body = ewsBody;
                // All-day when withoutTimes; Start and End are then not written, so an existing
                // item keeps its stored times.
                ewsAppointment.IsAllDayEvent = withoutTimes;
                if (!withoutTimes)
                {
                    ewsAppointment.Start = appointment.StartTime;
                    ewsAppointment.End = appointment.EndTime;
                }
                ewsAppointment.LegacyFreeBusyStatus = appointment.LegacyFreeBusyStatus;
                ewsAppointment.IsReminderSet = appointment.IsReminderSet;
                ewsAppointment.Location = appointment.Location;
                ewsAppointment.Importance = appointment.Importance;
            }
            // A null category list leaves the item's categories untouched, while an empty list
            // still strips the known ones.
            if (appointment.Categories != null)
            {
                SetCategories(ewsAppointment, appointment.Categories, knownCategories);
            }
            // Each Radix id is written only when non-blank, so a blank value leaves an existing
            // stored value in place rather than clearing it; AppointmentType None is treated the
            // same way.
            if (!onlyCategories)
            {
                if (!string.IsNullOrWhiteSpace(appointment.TckId)) ewsAppointment.SetExtendedProperty(RadixTckIdDefinition, appointment.TckId);
                if (!string.IsNullOrWhiteSpace(appointment.AktId)) ewsAppointment.SetExtendedProperty(RadixAktIdDefinition, appointment.AktId);
                if (!string.IsNullOrWhiteSpace(appointment.SMPlanId)) ewsAppointment.SetExtendedProperty(RadixSMPlanIdDefinition, appointment.SMPlanId);
                if (!string.IsNullOrWhiteSpace(appointment.KunId)) ewsAppointment.SetExtendedProperty(RadixKunIdDefinition, appointment.KunId);
                if (!string.IsNullOrWhiteSpace(appointment.KontaktId)) ewsAppointment.SetExtendedProperty(RadixKontaktIdDefinition, appointment.KontaktId);
                if (!string.IsNullOrWhiteSpace(appointment.KorrAdrId)) ewsAppointment.SetExtendedProperty(RadixKorrAdrIdDefinition, appointment.KorrAdrId);
                if (!string.IsNullOrWhiteSpace(appointment.OutTId)) ewsAppointment.SetExtendedProperty(RadixOutTIdDefinition, appointment.OutTId);
                if (!string.IsNullOrWhiteSpace(appointment.PzbschlzeitenId)) ewsAppointment.SetExtendedProperty(RadixPzbschlzeitenIdDefinition, appointment.PzbschlzeitenId);
                if (!string.IsNullOrWhiteSpace(appointment.LiefID)) ewsAppointment.SetExtendedProperty(RadixLiefIdDefinition, appointment.LiefID);
                if (appointment.AppointmentType != AppointmentType.None) ewsAppointment.SetExtendedProperty(RadixAppTypeDefinition, appointment.AppointmentType.ToString());
            }
            if (!onlyCategories)
            {
                // Attachments are handed to AttachmentManager before the caller saves or updates
                // the item.
                attachmentManager.AddToEwsItem(appointment.Attachments, ewsAppointment);
            }
            return ewsAppointment;
        }

        private async Task<Microsoft.Exchange.WebServices.Data.Appointment> GetEwsAppointmentByIdAsync(string id, PropertySet propertySet)
        {
            // Bind fetches just the given properties and throws ServiceResponseException when the
            // id is unknown; ConvertToExchangeAsync catches that to detect missing items.
            return await Microsoft.Exchange.WebServices.Data.Appointment.Bind(service, id, propertySet);
        }

        /// <summary>
        /// Returns an empty string, not null, when no item in this calendar has that global object
        /// id.
        /// </summary>
        public async Task<string> GetAppointmentIdByGlobalObjectIdAsync(string globalObjectId)
        {
            var ewsAppointment = await GetEwsAppointmentByGlobalObjectIdAsync(globalObjectId, new PropertySet(PropertySet.IdOnly));
            if (ewsAppointment != null) return ewsAppointment.Id.UniqueId;
            return "";
        }

        /// <summary>
        /// Turns the hex string back into bytes and searches this calendar for an item whose
        /// Base64-form property equals their Base64 text. Only the first hit is taken (view size
        /// 1), then loaded with the requested set, since FindItems does not return every property,
        /// such as the body.
        /// </summary>
        private async Task<Microsoft.Exchange.WebServices.Data.Appointment> GetEwsAppointmentByGlobalObjectIdAsync(string globalObjectId, PropertySet propertySet)
        {
            // Create the search filter.
            SearchFilter searchFilter = new SearchFilter.IsEqualTo()
            {
                PropertyDefinition = PidLidGlobalObjectIdBase64Definition,
                Value = Convert.ToBase64String(HexStringToByteArray(globalObjectId))
            };

            var view = new ItemView(1) { PropertySet = propertySet };

            FindItemsResults<Item> results = await service.FindItems(folderId, searchFilter, view);

            var appointment = (results.FirstOrDefault() as Microsoft.Exchange.WebServices.Data.Appointment);
            if (appointment != null)
                await appointment.Load(propertySet);
            return appointment;
        }

        /// <summary>
        /// Finds an item by SMPlanId, TckId and AktId together; a SearchFilterCollection defaults
        /// to And, so all three must match. FindItems returns only the id, and the requested set is
        /// then loaded on the first hit.
        /// </summary>
        private async Task<Microsoft.Exchange.WebServices.Data.Appointment> GetEwsAppointmentByRadixIdsAsync(string smPlanId, string tckId, string aktId, PropertySet propertySet)
        {
            // Create the search filter.
            var searchFilterCollection = new SearchFilter.SearchFilterCollection();
            searchFilterCollection.Add(new SearchFilter.IsEqualTo()
            {
                PropertyDefinition = RadixSMPlanIdDefinition,
                Value = smPlanId
            });
            searchFilterCollection.Add(new SearchFilter.IsEqualTo()
            {
                PropertyDefinition = RadixTckIdDefinition,
                Value = tckId
            });
            searchFilterCollection.Add(new SearchFilter.IsEqualTo()
            {
                PropertyDefinition = RadixAktIdDefinition,
                Value = aktId
            });
            var view = new ItemView(1)
            {
                PropertySet = new PropertySet(BasePropertySet.IdOnly)
            };

            FindItemsResults<Item> results = await service.FindItems(folderId, searchFilterCollection, view);

            var appointment = (results.FirstOrDefault() as Microsoft.Exchange.WebServices.Data.Appointment);
            if (appointment != null)
                await appointment.Load(propertySet);
            return appointment;
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first; bytes {0x04, 0xA0} give
        /// "04A0".
        /// </summary>
        private static string ByteArrayToHexString(byte[] Bytes)
        {
            var Result = new StringBuilder(Bytes.Length * 2);
            string HexAlphabet = "0123456789ABCDEF";
            foreach (byte B in Bytes)
            {
                Result.Append(HexAlphabet[B >> 4]);
                Result.Append(HexAlphabet[B & 0xF]);
            }
            return Result.ToString();
        }
        /// <summary>
        /// Reads two characters per byte, so the result has Hex.Length / 2 bytes; the first
        /// character gives the upper four bits, the second the lower four. Characters are
        /// uppercased before the lookup, so "a0" and "A0" give the same byte. It receives the hex
        /// strings GetObjectIdStringFromUidAsync produces.
        /// </summary>
        private static byte[] HexStringToByteArray(string Hex)
        {
            byte[] Bytes = new byte[Hex.Length / 2];
            int[] HexValue = new int[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };
            int i = 0;
            for (int i1 = 0; i1 < Hex.Length; i1 += 2)
            {
                Bytes[i] = (byte)(HexValue[Char.ToUpper(Hex[i1 + 0]) - '0'] << 4 | HexValue[Char.ToUpper(Hex[i1 + 1]) - '0']);
                i++;
            }

            return Bytes;
        }

        /// <summary>
        /// Returns the global object id as hex, or an empty string when the item lacks the property
        /// even after loading it; the extra Load happens only when the property is missing, so
        /// items fetched with it cost no extra call.
        /// </summary>
        private static async Task<string> GetObjectIdStringFromUidAsync(Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment)
        {
            string goidString = "";
            byte[] goidData = null;
            var hasProp = ewsAppointment.TryGetProperty(PidLidGlobalObjectIdDefinition, out goidData);
            if (!hasProp)
            {
                await ewsAppointment.Load(new PropertySet(PidLidGlobalObjectIdDefinition));
                hasProp = ewsAppointment.TryGetProperty(PidLidGlobalObjectIdDefinition, out goidData);
            }
            if (hasProp)
            {
                goidString = ByteArrayToHexString(goidData);
            }
            return goidString;
        }

        /// <summary>
        /// Every field goes through TryGetProperty with a default, so properties not in the set the
        /// item was fetched with read as defaults instead of raising; sync items, for example, lack
        /// Importance and read as Normal. It may call Exchange once to load the global object id.
        /// </summary>
        public async Task<JalraRo.Exchange.Appointments.Appointment> ConvertFromExchangeAsync(Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment)
        {
            var appointment = new JalraRo.Exchange.Appointments.Appointment();

            appointment.GlobalObjectId = await GetObjectIdStringFromUidAsync(ewsAppointment);
            appointment.Id = ewsAppointment.Id.UniqueId;
            appointment.Subject = TryGetProperty(ewsAppointment, ItemSchema.Subject, "");
            appointment.Body = TryGetProperty(ewsAppointment, ItemSchema.Body, new MessageBody("")).Text;
            appointment.StartTime = TryGetProperty(ewsAppointment, AppointmentSchema.Start, DateTime.MinValue);
            appointment.EndTime = TryGetProperty(ewsAppointment, AppointmentSchema.End, DateTime.MinValue);
            appointment.LegacyFreeBusyStatus = TryGetProperty(ewsAppointment, AppointmentSchema.LegacyFreeBusyStatus, LegacyFreeBusyStatus.NoData);
            appointment.LastModifiedTime = TryGetProperty(ewsAppointment, ItemSchema.LastModifiedTime, DateTime.MinValue);
            appointment.Location = TryGetProperty(ewsAppointment, AppointmentSchema.Location, "");
            appointment.Importance = TryGetProperty(ewsAppointment, ItemSchema.Importance, Importance.Normal);
            appointment.SMPlanId = TryGetProperty(ewsAppointment, RadixSMPlanIdDefinition, "");
            appointment.TckId = TryGetProperty(ewsAppointment, RadixTckIdDefinition, "");
            appointment.AktId = TryGetProperty(ewsAppointment, RadixAktIdDefinition, "");
            appointment.KunId = TryGetProperty<string>(ewsAppointment, RadixKunIdDefinition, "");
            appointment.KontaktId = TryGetProperty<string>(ewsAppointment, RadixKontaktIdDefinition, "");
            appointment.KorrAdrId = TryGetProperty<string>(ewsAppointment, RadixKorrAdrIdDefinition, "");
            appointment.OutTId = TryGetProperty<string>(ewsAppointment, RadixOutTIdDefinition, "");
            appointment.PzbschlzeitenId = TryGetProperty<string>(ewsAppointment, RadixPzbschlzeitenIdDefinition, "");
            appointment.LiefID = TryGetProperty<string>(ewsAppointment, RadixLiefIdDefinition, "");
            // Only items with neither Radix id are scanned: links matching the regex supply TckId
            // or AktId and set NewDragDropItem, while SMZustandID only sets SMZustandId. When the
            // same field appears twice, the later link wins.
            if (appointment.Body != null && string.IsNullOrEmpty(appointment.TckId) && string.IsNullOrEmpty(appointment.AktId))
            {
                foreach (Match m in regexPatternRadixAppointment.Matches(appointment.Body))
                {
                    var field = m.Groups["field"].Value;
                    var id = m.Groups["id"].Value;
                    switch (field.ToUpper())
                    {
                        case "RADIXTCKID":
                            appointment.TckId = id;
                            appointment.NewDragDropItem = true;
                            break;
                        case "RADIXAKTID":
                            appointment.AktId = id;
                            appointment.NewDragDropItem = true;
                            break;
                        case "SMZUSTANDID":
                            appointment.SMZustandId = id;
                            break;
                    }
                }

            }
            var type = AppointmentType.None;
            var typeString = TryGetProperty(ewsAppointment, RadixAppTypeDefinition, "");
            // An unknown or missing type string gives AppointmentType.None.
            if (string.IsNullOrEmpty(typeString) || !Enum.TryParse<AppointmentType>(typeString, out type)) type = AppointmentType.None;
            appointment.AppointmentType = type;
            appointment.LinkText = "";
            appointment.LinkUrl = "";


            // Categories default to an empty list, never null.
            var categories = TryGetProperty(ewsAppointment, ItemSchema.Categories, new StringList());
            appointment.Categories = categories.ToList();
            return appointment;
        }

        private async Task<JalraRo.Exchange.Appointments.Appointment> ConvertFromExchangeSecureAsync(ChangeType changeType, ItemChange itemChange, IEnumerable<string> knownCategories, PropertySet propertySet)
        {
            // Wraps the per-change conversion in the retry policy: a ServiceRequestException from
            // its Load calls is retried up to twice, while other exceptions pass straight through.
            return await retryServiceRequestExceptionPolicy
                .ExecuteAsync(() => ConvertFromExchangeAsync(changeType, itemChange, knownCategories, propertySet));
        }

        /// <summary>
        /// Deletions yield only Id and Action, since a deleted item has no properties to read. For
        /// other changes the body is blanked whenever the requested set lacks Body, whatever the
        /// item holds. With knownCategories, categories are cut to the known ones: [Private, A]
        /// with known [A, B] gives [A], the reverse of SetCategories, which keeps foreign ones on
        /// the server.
        /// </summary>
        private async Task<JalraRo.Exchange.Appointments.Appointment> ConvertFromExchangeAsync(ChangeType changeType, ItemChange itemChange, IEnumerable<string> knownCategories, PropertySet propertySet)
        {
            var ewsAppointment = (Microsoft.Exchange.WebServices.Data.Appointment)itemChange.Item;
            if (changeType == ChangeType.Delete)
            {
                return new JalraRo.Exchange.Appointments.Appointment()
                {
                    Id = itemChange.ItemId.UniqueId,
                    Action = itemChange.ChangeType
                };
            }
            var appointment = await ConvertFromExchangeAsync(ewsAppointment);
            appointment.Action = changeType;
            if (!propertySet.Contains(ItemSchema.Body))
                appointment.Body = "";

            if (knownCategories != null)
                appointment.Categories = appointment.Categories.Where(x => knownCategories.Contains(x)).ToList();
            logger.Debug("Appointment received with action = {0}: Id = {1}\n LastModifiedTime = {2}\n Subject = {3}\n Time = {4} - {5}", appointment.Action, appointment.Id, appointment.LastModifiedTime, appointment.Subject, appointment.StartTime, appointment.EndTime);
            return appointment;
        }

        /// <summary>
        /// Returns defaultValue when the property is absent or not loaded, instead of the exception
        /// a direct property read raises for an unloaded property.
        /// </summary>
        private static T TryGetProperty<T>(Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment, PropertyDefinitionBase propDef, T defaultValue)
        {
            T value;
            if (!ewsAppointment.TryGetProperty(propDef, out value))
                return defaultValue;
            return value;
        }
        /// <summary>
        /// Only an empty syncState with RadixAppointments on gets the filter below, which matches
        /// items that have none of the SMPlanId, TckId and AktId properties and no "(RadixTck)" in
        /// the subject. Every returned item is also checked by IsValidItemAsync.
        /// </summary>
        public async Task<(IEnumerable<JalraRo.Exchange.Appointments.Appointment> appointments, string syncState)> SyncWithSyncStateAsync(JalraRo.Exchange.Tasks.TaskManager.SyncMode syncMode, IEnumerable<string> knownCategories, string syncState)
        {

            SearchFilter searchFilter = null;
            if (RadixAppointments && string.IsNullOrEmpty(syncState))
            {
                var searchFilterCollection = new SearchFilter.SearchFilterCollection();
                searchFilterCollection.Add(new SearchFilter.Not(new SearchFilter.Exists(RadixSMPlanIdDefinition)));
                searchFilterCollection.Add(new SearchFilter.Not(new SearchFilter.Exists(RadixTckIdDefinition)));
                searchFilterCollection.Add(new SearchFilter.Not(new SearchFilter.Exists(RadixAktIdDefinition)));
                searchFilterCollection.Add(new SearchFilter.Not(GetSearchSubjectFilter()));

                searchFilter = searchFilterCollection;
            }            

            var (changes, p_syncState) = await EwsService.SyncItemsAsync(service, folderId, AppointmentFirstClassPropertySet, searchFilter, (item) => IsValidItemAsync(item), syncState);
            // Select is lazy: conversion, with its Exchange calls and retries, runs only when the
            // caller enumerates the result, again on every enumeration, each blocking on Result.
            // Conversion uses the first-class set, so Body comes back empty.
            var appointments = changes.Select(itemChange => ConvertFromExchangeSecureAsync(itemChange.ChangeType, itemChange, knownCategories, AppointmentFirstClassPropertySet)).Select(q => q.Result);
            return (appointments, p_syncState);
        }

        private static SearchFilter GetSearchSubjectFilter()
        {
            // Exact comparison makes the "(RadixTck)" match case-sensitive; SyncWithSyncStateAsync
            // uses it negated.
            var searchFilter = new SearchFilter.ContainsSubstring
            {
                PropertyDefinition = ItemSchema.Subject,
                Value = "(RadixTck)",
                ComparisonMode = ComparisonMode.Exact
            };

            return searchFilter;
        }


        /// <summary>
        /// Non-appointments are never valid; with RadixAppointments off every appointment is,
        /// otherwise IsRadixAppointmentAsync decides.
        /// </summary>
        public async Task<bool> IsValidItemAsync(Item item)
        {
            bool valid = item is Microsoft.Exchange.WebServices.Data.Appointment;
            if (valid)
                valid = !RadixAppointments || await IsRadixAppointmentAsync((Microsoft.Exchange.WebServices.Data.Appointment)item);
            return valid;
        }

        /// <summary>
        /// True when any of five Radix properties (TckId, AktId, SMPlanId, OutTId, PzbschlzeitenId)
        /// is present as fetched; the other Radix properties do not count. Otherwise a subject
        /// containing "(RadixTck)" (case-sensitive) loads the body onto this item, costing a call,
        /// and the item counts when the body holds a link matching the regex. A null subject gives
        /// false.
        /// </summary>
        private static async Task<bool> IsRadixAppointmentAsync(Microsoft.Exchange.WebServices.Data.Appointment ewsAppointment)
        {
            if (
                ewsAppointment.TryGetProperty(RadixTckIdDefinition, out _) ||
                ewsAppointment.TryGetProperty(RadixAktIdDefinition, out _) ||
                ewsAppointment.TryGetProperty(RadixSMPlanIdDefinition, out _) ||
                ewsAppointment.TryGetProperty(RadixOutTIdDefinition, out _) ||
                ewsAppointment.TryGetProperty(RadixPzbschlzeitenIdDefinition, out _))
            {
                return true;
            }

            if (ewsAppointment.Subject?.Contains("(RadixTck)") == true)
            {
                await ewsAppointment.Load(AppointmentFirstClassPropertySetWithBody);
                if (ewsAppointment.TryGetProperty(ItemSchema.Body, out MessageBody body) &&
                    (regexPatternRadixAppointment.IsMatch(body?.Text ?? "")))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing; the manager holds nothing that this method releases.
        /// </summary>
        public void Close()
        {
        }
    }
}
