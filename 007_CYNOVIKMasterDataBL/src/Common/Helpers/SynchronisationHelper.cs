/*
 * Queues, for one device and each requested data type, the keys of the records the device is to
 * receive, by filling the appsyncdata table through raw SQL, and reports what was queued in
 * numbered blocks. GetSynchronisation walks the requested types. When a full pass applies, it
 * clears the type's queued rows and its appsyncinfo row; otherwise it reads the stored appsyncinfo
 * date so that only rows changed since then are picked. Only when nothing of a type is queued does
 * it build a key column and a FROM/WHERE text, mostly through setKeyfieldAndFromWithWhere and the
 * GetZusatzfilter helpers that turn id lists into chunked IN clauses, and hand them to InsertData,
 * which numbers the rows into blocks of 200 after the highest existing block. It then sums the
 * queued blocks into one SynchronisationDetail per type and writes the appsyncinfo date, saving
 * once per type. Most ids are placed into quoted SQL literals after EscapeSqlLiteral doubles their
 * single quotes.
 */
using System.Data;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.AppSync;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Serilog;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    /// <summary>
    /// Helper for synchronisation
    /// </summary>
    public static class SynchronisationHelper
    {
        /// <summary>
        /// compute 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="viewContext"></param>
        /// <param name="packUty"></param>
        /// <param name="synchronisationParameter"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public static async Task<SynchronisationDto> GetSynchronisation(AppSyncContext context, ViewContext viewContext, IPackUty packUty,
            SynchronisationParameter synchronisationParameter,CancellationToken cancellationToken)
        {
            // Builds the reply for one device: the DeviceId is copied, and one
            // SynchronisationDetail per processed type is collected. The method writes to the
            // database as it goes (deletes, inserts, appsyncinfo updates and one SaveChangesAsync
            // per type), so an exception part-way leaves the types handled before it already
            // written.
            var result = new SynchronisationDto();
            result.DeviceId = synchronisationParameter.DeviceId;
            result.SynchronisationDetails = new List<SynchronisationDetail>();

            // The ticket filter text is built once before the loop and reused by every
            // ticket-scoped branch below. It is "" when TicketIds is null or empty, and those
            // branches test for that before queuing anything.
            var zusatzfilterticketids = await SynchronisationHelper.GetZusatzfilterTicketIds(synchronisationParameter,viewContext, cancellationToken);

            // Two separate aktid filters. The first, from ActivitiesIds, is used for activity
            // times, activity spare parts, additional fields of activities and service notes. The
            // second, from ActivitiesIdsForQualityControls, is used only by the two
            // quality-control types.
            var zusatzfilteractivityids = SynchronisationHelper.GetZusatzfilterActivityIds(synchronisationParameter.ActivitiesIds);
            var zusatzfilteractivityidsforqualitycontrols = SynchronisationHelper.GetZusatzfilterActivityIds(synchronisationParameter.ActivitiesIdsForQualityControls);

            // Each requested type is handled on its own, with its own delete or date read, its own
            // queued rows and its own appsyncinfo row, all keyed by company, device and the
            // upper-case type name.
            foreach (AppSyncDataType appsynctype in synchronisationParameter.Types)
            {
                AppSyncInfoDb appsyncinfo = null;
                // Taken at the start of the pass, before the insert query runs. When new rows are
                // queued it becomes the stored appsyncinfo date, and the next incremental pass
                // picks rows whose modify date is later than it.
                DateTime timestamp = DateTime.Now;
                // MinValue means there is no earlier run. setKeyfieldAndFromWithWhere treats it
                // like null, so no date condition is added and the inactive and locked conditions
                // apply instead.
                DateTime dateLastsync = DateTime.MinValue;
                // Rows per block: InsertData gives the first 200 selected rows one block number,
                // the next 200 the following number, and so on.
                int blockcount = 200;
                // These strings stay empty unless a type branch below fills them. The shared
                // insert after the branches runs only when both sqlinsert and sqlfrom are filled,
                // and sqlinsertfkidadditional is set only by the spare-part branch.
                String sqlinsert = "";
                String sqlinsertfkidadditional = "";
                String sqlfrom = "";
                String zusatzfilter = "";

                // Used as the stored type key in appsyncdata and appsyncinfo; for example,
                // AppSyncDataType.Ticket_Article becomes "TICKET_ARTICLE". If Types holds a value
                // with no enum name, Enum.GetName returns null and ToUpper throws.
                var appSyncDataTypeAsString = Enum.GetName(typeof(AppSyncDataType), appsynctype)!.ToUpper();

                // Types that are rebuilt from scratch on every call instead of being updated by
                // change date: the fixed type lists, menu and user settings, the ticket- and
                // activity-scoped data, and customers, contacts and shipping addresses when
                // TicketIds is given. An empty TicketIds list counts as given, since only null is
                // tested.
                bool zusatzFilterAbTicket = appsynctype == AppSyncDataType.Menu
                                            || appsynctype == AppSyncDataType.UserSettings
                                            || appsynctype == AppSyncDataType.Common_Phonetypes
                                            || appsynctype == AppSyncDataType.Common_Emailtypes
                                            || appsynctype == AppSyncDataType.Common_Faxtypes
                                            || appsynctype == AppSyncDataType.Common_Infoboxfolder
                                            || appsynctype == AppSyncDataType.Ticket
                                            || appsynctype == AppSyncDataType.Ticket_Article
                                            || appsynctype == AppSyncDataType.Ticket_Activity
                                            || appsynctype == AppSyncDataType.Activity
                                            || appsynctype == AppSyncDataType.Activity_Time
                                            || appsynctype == AppSyncDataType.Employee_TravelTime
                                            || appsynctype == AppSyncDataType.Activity_Sparepart
                                            || appsynctype == AppSyncDataType.Article_Sparepart
                                            || appsynctype == AppSyncDataType.Serialnumber_Counter
                                            || appsynctype == AppSyncDataType.QualityControl
                                            || appsynctype == AppSyncDataType.QualityControl_TicketArticle
                                            || appsynctype == AppSyncDataType.Common_Servicemanangementnote
                                            || appsynctype == AppSyncDataType.Common_ClassificationsOfTicket
                                            || appsynctype == AppSyncDataType.Common_AdditionalfieldsOfTickets
                                            || appsynctype == AppSyncDataType.Common_AdditionalfieldsOfActivities
                                            || (appsynctype == AppSyncDataType.Customer && synchronisationParameter.TicketIds != null)
                                            || (appsynctype == AppSyncDataType.Customer_Contact && synchronisationParameter.TicketIds != null)
                                            || (appsynctype == AppSyncDataType.Customer_Shippingaddress && synchronisationParameter.TicketIds != null);

                // A Reset request forces the same full rebuild for every requested type.
                bool fullsync = synchronisationParameter.Reset || zusatzFilterAbTicket;

                if (fullsync)
                {
                    // A full pass first drops everything queued for this company, device and type,
                    // so the block query below finds nothing and the type is queued afresh.
                    String deletesql = "Delete from Appsyncdata where FIRMAID = '" + EscapeSqlLiteral(synchronisationParameter.CompanyId) + 
                                       "' and APPSYNCDATADEVICEID = '" + EscapeSqlLiteral(synchronisationParameter.DeviceId) +
                                       "' and APPSYNCDATATYPE = '" + appSyncDataTypeAsString + "'";
                    try
                    {
                        await context.Database.ExecuteSqlRawAsync(deletesql, cancellationToken);
                    }
                    catch (Exception ex)
                    {
                        // Database errors are rethrown as InvalidOperationException whose message
                        // carries the outer and inner messages as text. The exception ends the
                        // whole call at this type.
                        throw new InvalidOperationException("Error: " + ex.Message+" - Detail:" + ex.InnerException?.Message);
                    }

                    // The appsyncinfo row is removed too, so a new one is created further down.
                    // appsyncinfo stays null on this path, and dateLastsync remains MinValue.
                    deletesql = "Delete from Appsyncinfo where FIRMAID = '" + EscapeSqlLiteral(synchronisationParameter.CompanyId) + 
                                "' and APPSYNCINFODEVICEID = '" + EscapeSqlLiteral(synchronisationParameter.DeviceId) +
                                "' and APPSYNCINFOTYPE = '" + appSyncDataTypeAsString + "'";
                    try
                    {
                        await context.Database.ExecuteSqlRawAsync(deletesql, cancellationToken);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException("Error: " + ex.Message+" - Detail:" + ex.InnerException?.Message);
                    }
                }
                else
                {
                    // Incremental pass: the stored appsyncinfo row, if there is one, supplies the
                    // date of the last run. Without a row, dateLastsync stays MinValue and the
                    // type is queued in full, minus inactive and locked rows for types that name
                    // such fields.
                    appsyncinfo = await context.AppSyncInfo
                        .Where(q => q.FirmaID == synchronisationParameter.CompanyId &&
                                    q.DeviceID == synchronisationParameter.DeviceId &&
                                    q.Type == appSyncDataTypeAsString
                        )
                        .FirstOrDefaultAsync(cancellationToken);
                    if (appsyncinfo != null)
                    {
                        dateLastsync = appsyncinfo.Date;
                    }
                }

                // Counts the queued rows per block number for this device and type. A non-empty
                // result means earlier blocks are still queued; in that case nothing new is
                // inserted for the type in this call.
                var blocknumbers = await context.AppSyncData
                    .Where(q => q.FirmaID == synchronisationParameter.CompanyId &&
                                q.DeviceID == synchronisationParameter.DeviceId &&
                                q.Type == appSyncDataTypeAsString
                    )
                    .GroupBy(q => new
                        {q.BlockNumber})
                    .Select(q => new
                        {Blocknumber = q.Key.BlockNumber, Anzahl = q.Count()})
                    .ToListAsync(cancellationToken);

                // Only an empty queue leads to new rows. Each branch below either inserts fixed
                // rows at once or fills sqlinsert and sqlfrom for the shared insert further down.
                // A type that matches no branch, or whose filter comes out empty, queues nothing
                // but still gets a detail and a stored date.
                if (blocknumbers.Count == 0)
                {
                    if (appsynctype == AppSyncDataType.Menu)
                    {
                        // Menu and UserSettings each queue a single row in block 1 whose fkid is
                        // the literal word passed here instead of a record key.
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Menu", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                    }
                    else if (appsynctype == AppSyncDataType.UserSettings)
                    {
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "UserSettings", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                    }
                    else if (appsynctype == AppSyncDataType.Ticket)
                    {
                        //filter anwenden, wenn Tickets ausgewählt sind
                        if (!String.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            //Ticketfelder aus "Tickets"
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Tckid",
                                "viewtickets", "", "", "modifydate", zusatzfilterticketids, "", "", null, out sqlinsert,
                                out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Ticket_Activity)
                    {
                        //filter anwenden, wenn Tickets ausgewählt sind
                        if (!String.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            // Activities of the selected tickets: the tckid filter is applied to
                            // viewaktivitaeten and the queued key is Aktid, ordered by modifydate
                            // and then Aktid.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktid",
                                "viewaktivitaeten", "", "", "modifydate", zusatzfilterticketids, "", "", null, out sqlinsert,
                                out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Ticket_Article)
                    {
                        //filter anwenden, wenn Tickets ausgewählt sind
                        if (!String.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            //Ticketfelder aus "Tickets"
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Tckartid",
                                "Ticketsartikel", "", "", "modifydate", zusatzfilterticketids, "", "", null, out sqlinsert,
                                out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Customer)
                    {
                        // With tickets given, only customers referenced by the selected tickets
                        // are queued. The date argument is null, so the Kuninaktiv = 0 condition
                        // applies. If no ticket yields a customer id, nothing is queued.
                        if (synchronisationParameter.TicketIds != null)
                        {
                            var stringdata = await SynchronisationHelper.GetZusatzfilterTicketKunIds(
                                synchronisationParameter, viewContext,
                                cancellationToken);
                            if (!String.IsNullOrWhiteSpace(stringdata))
                            {
                                SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                    "Kunid", "viewkunden", "Kuninaktiv", "", "modifydate", stringdata, "", "", null, out sqlinsert,
                                    out sqlfrom);
                            }
                        }
                        else
                        {
                            // Without tickets, all customers of the company are queued. On a first
                            // or reset run these are the ones with Kuninaktiv = 0; later, only
                            // those whose modifydate is after the stored date, whether inactive or
                            // not.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                "Kunid", "viewkunden", "Kuninaktiv", "", "modifydate", "", "", "", dateLastsync,
                                out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Customer_Shippingaddress)
                    {
                        if (synchronisationParameter.TicketIds != null)
                        {
                            // Shipping addresses follow the same pattern as customers, with their
                            // ids found through the customers of the selected tickets.
                            var stringdata = await SynchronisationHelper.GetZusatzfilterTicketKzuAdrIds(
                                synchronisationParameter, viewContext,
                                cancellationToken);
                            if (!String.IsNullOrWhiteSpace(stringdata))
                            {
                                SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                    "Kzusadrid", "ViewKundenzusatzadressen", "Kzusadrinaktiv", "", "modifydate", stringdata,
                                    "", "", null, out sqlinsert, out sqlfrom);
                            }
                        }
                        else
                        {
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                "Kzusadrid", "ViewKundenzusatzadressen", "Kzusadrinaktiv", "", "modifydate", "", "", "",
                                dateLastsync, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Customer_Contact)
                    {
                        if (synchronisationParameter.TicketIds != null)
                        {
                            // Contacts are reached in three steps inside the helper: tickets to
                            // customers, customers to their Adrid, and Adridkontakt to Kontaktid.
                            var stringdata = await SynchronisationHelper.GetZusatzfilterTicketKontaktIds(
                                synchronisationParameter, viewContext,
                                cancellationToken);
                            if (!String.IsNullOrWhiteSpace(stringdata))
                            {
                                SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                    "Kontaktid", "ViewKontakte", "Kontaktinaktiv", "", "modifydate", stringdata, "", "",
                                    null, out sqlinsert, out sqlfrom);
                            }
                        }
                        else
                        {
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                "Kontaktid", "ViewKontakte", "Kontaktinaktiv", "", "modifydate", "", "", "", dateLastsync,
                                out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Employee)
                    {
                        // zusatzfilter is still "" here, so employees are limited only by company
                        // and by either the change date or the inactive and locked conditions.
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Mitarbid",
                            "Mitarbeiter", "Mitarbinaktiv", "Mitarbgesperrt", "modifydate", zusatzfilter, "", "",
                            dateLastsync, out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Languages)
                    {
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Sprid",
                            "Sprachen", "", "", "modifydate", zusatzfilter, "", "", dateLastsync, out sqlinsert,
                            out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Countries)
                    {
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Landid",
                            "Landesbezeichnungen", "", "", "modifydate", zusatzfilter, "", "", dateLastsync,
                            out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Invoicetypes)
                    {
                        // With invoice type ids given, only those Smfakartid values are queued.
                        // Otherwise every invoice type of the company is queued, subject to the
                        // date or active conditions. A null list counts as empty, because ?.Count
                        // > 0 is false for null.
                        if (synchronisationParameter.InvoiceTypeIds?.Count > 0)
                        {
                            zusatzfilter = "Smfakartid in ('" +
                                           string.Join("','", synchronisationParameter.InvoiceTypeIds.Select(id => EscapeSqlLiteral(id))) +
                                           "')";
                        }

                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Smfakartid",
                            "Smfakturierarten", "Smfakartinaktiv", "Smfakartgesperrt", "modifydate", zusatzfilter,
                            "", "", dateLastsync, out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Emailtypes)
                    {
                        // Fixed list of thirteen rows, one per email type word. Each row is
                        // inserted with block number 1, so the detail reports one block holding 13
                        // rows.
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email2", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email3", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email4", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email5", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email6", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email7", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email8", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email9", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email10", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email11", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email12", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Email13", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Phonetypes)
                    {
                        // Same as the email list: thirteen phone type words, all in block 1.
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Business", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Mobile", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Private", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Business2", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone5", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone6", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone7", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone8", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone9", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone10", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone11", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone12", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Phone13", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Faxtypes)
                    {
                        // Thirteen fax type words in block 1, stored exactly as spelled here.
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Business", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Addional", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax3", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax4", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax5", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax6", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax7", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax8", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax9", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax10", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax11", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax12", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                        await SynchronisationHelper.InsertData(context, synchronisationParameter, "Fax13", result,
                            appSyncDataTypeAsString, "", blockcount, "", cancellationToken);
                    }
                    else if (appsynctype == AppSyncDataType.Common_AdditionalfieldsOfTickets)
                    {
                        //filter anwenden, wenn Tickets ausgewählt sind
                        if (!String.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            // Additional fields of tickets queue ticket keys: Dokid from
                            // viewtickets for the selected tickets, ordered by Dokid alone because
                            // no modify date field is passed.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Dokid",
                                "viewtickets", "", "", "", zusatzfilterticketids, "", "", null, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Common_AdditionalfieldsOfActivities)
                    {
                        //filter anwenden, wenn Aktivitäten ausgewählt sind
                        if (!String.IsNullOrWhiteSpace(zusatzfilteractivityids))
                        {
                            // The activity counterpart queues Aktid for the activities in
                            // ActivitiesIds, ordered by Aktid.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktid",
                                "viewaktivitaeten", "", "", "", zusatzfilteractivityids, "", "", null, out sqlinsert,
                                out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Common_AdditionalfieldDefinitionValue)
                    {
                        // Without definition ids, the whole Zusatzfelderdefdetail set of the
                        // company is queued, either incrementally or restricted to
                        // Zusfelddefdetinaktiv = 0.
                        if (synchronisationParameter.AdditionalfieldDefinitionIds?.Count > 0)
                        {
                            zusatzfilter = "Zusfelddefid in ('" +
                                           string.Join("','", synchronisationParameter.AdditionalfieldDefinitionIds.Select(id => EscapeSqlLiteral(id))) + "')";
                        }

                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Zusfelddefdetid",
                            "Zusatzfelderdefdetail", "Zusfelddefdetinaktiv", "", "modifydate", zusatzfilter, "",
                            "", dateLastsync, out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_ClassificationsOfTicket)
                    {
                        //filter anwenden, wenn Tickets ausgewählt sind
                        if (synchronisationParameter.ClassificationDefinitionIds?.Count > 0 &&
                            !String.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            // Queues the selected tickets' Tckid only when classification
                            // definition ids are also given; if either is missing, nothing is
                            // queued for this type.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Tckid",
                                "viewtickets", "", "", "", zusatzfilterticketids, "", "", null, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Common_ClassificationDefinitionValue)
                    {
                        // Unlike invoice types, classification values are queued only when
                        // definition ids are given; without them this type stays empty.
                        if (synchronisationParameter.ClassificationDefinitionIds?.Count > 0)
                        {
                            zusatzfilter = "Kladefid in ('" +
                                           string.Join("','", synchronisationParameter.ClassificationDefinitionIds.Select(id => EscapeSqlLiteral(id))) + "')";
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Klaid",
                                "Klassifizierungen", "", "", "modifydate", zusatzfilter, "", "", dateLastsync,
                                out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Common_Infoboxfolder)
                    {
                        // Passing "" as the company skips the firmaid condition. Because this type
                        // always runs as a full pass, the date is MinValue, and with no inactive
                        // or locked field the WHERE part is empty, so every Textdefordner row is
                        // queued.
                        SynchronisationHelper.setKeyfieldAndFromWithWhere("", "Txdefordid", "Textdefordner", "", "",
                            "modifydate", "", "", "", dateLastsync, out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Notegroup)
                    {
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Ntzgrpid",
                            "Notizengruppen", "Ntzgrpinaktiv", "Ntzgrpgesperrt", "modifydate", zusatzfilter, "", "",
                            dateLastsync, out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Common_Servicemanangementnote)
                    {
                        //Zusatzfilter für Tickets und Aktivitäten
                        if (!String.IsNullOrWhiteSpace(zusatzfilterticketids) &&
                            !String.IsNullOrWhiteSpace(zusatzfilteractivityids))
                        {
                            // Service notes need both filters. They are joined with or, for
                            // example "(tckid in ('T1')) or (aktid in ('A1'))", and appended after
                            // the firmaid condition.
                            zusatzfilter =
                                zusatzfilterticketids + " or " + zusatzfilteractivityids;

                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Smnotizid",
                                "Smnotizen", "", "", "", zusatzfilter, "", "", null, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Activity_Time)
                    {
                        if (!string.IsNullOrWhiteSpace(zusatzfilteractivityids))
                        {
                            // Activity times are selected through the aktid column of Aktzeiten
                            // using the ActivitiesIds filter, and each row's Aktzeitid is queued.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktzeitid",
                                "Aktzeiten", "", "", "", zusatzfilteractivityids, "", "", null, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Activity_Sparepart)
                    {
                        if (!string.IsNullOrWhiteSpace(zusatzfilteractivityids))
                        {
                            // Same activity filter applied to AktErsatzteile, queuing Aktersatzid.
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktersatzid",
                                "AktErsatzteile", "", "", "", zusatzfilteractivityids, "", "", null, out sqlinsert,
                                out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Article_Sparepart)
                    {
                        // Spare parts depend on the depot of the employee linked to the calling
                        // user and company; without a depot id, nothing is queued.
                        String depoid = await viewContext.ViewMitarbeiter
                            .Where(q => q.Benid == synchronisationParameter.UserId &&
                                        q.Firmaid == synchronisationParameter.CompanyId)
                            .Select(q => q.Depotid)
                            .FirstOrDefaultAsync(cancellationToken);

                        if (!string.IsNullOrWhiteSpace(depoid))
                        {
                            String sql;
                            List<String>? artids = null;

                            // A user property can hold a WHERE fragment for articles; its text is
                            // appended to the query below as it stands.
                            String benpropwhere1 = await packUty.Getbenpropwhere1Async(context,
                                synchronisationParameter.CompanyId,
                                synchronisationParameter.UserId,
                                "APPSM_ERSATZTEIL_ARTIKELFILTER",
                                ""
                            );

                            if (!String.IsNullOrWhiteSpace(benpropwhere1))
                            {
                                // With such a fragment, the candidate articles come from
                                // VIEWARTIKEL for the company, with the sprid value 'DE ' exactly
                                // as written, including the blank.
                                sql =
                                    "SELECT artid from VIEWARTIKEL WHERE sprid = 'DE ' and firmaid = '" +
                                    EscapeSqlLiteral(synchronisationParameter.CompanyId) +
                                    "' and " + benpropwhere1;

                                artids = await viewContext.ViewArtikel
                                    .FromSqlRaw(sql)
                                    .Select(q => q.Artid)
                                    .ToListAsync(cancellationToken);
                            }
                            else
                            {
                                // Without it, the candidates are the articles with positive stock
                                // (receipts minus issues) in the depot, one row per Artid because
                                // of the group by.
                                sql =
                                    "Select ViewArtikellagersummen_Info.Artid from ViewArtikellagersummen_Info";
                                sql = sql + " where ViewArtikellagersummen_Info.Depotid = '" + EscapeSqlLiteral(depoid) + "'" +
                                      " and (ViewArtikellagersummen_Info.Artlagereingangmenge - ViewArtikellagersummen_Info.Artlagerausgangmenge) > 0";
                                sql += " group by ViewArtikellagersummen_Info.Artid";

                                artids = await viewContext.ViewArtikellagersummen_Info
                                    .FromSqlRaw(sql)
                                    .Select(q => q.Artid)
                                    .ToListAsync(cancellationToken);
                            }

                            // Nothing is queued when no candidate article is found.
                            if (artids != null && artids.Count > 0)
                            {
                                // Each queued row carries the article id as fkid and the serial
                                // number id as FKIDAdditional; for articles without serial
                                // numbers, the left outer join leaves Snid null.
                                sqlinsert = "ViewArtikellagersummen_Info.Artid";
                                sqlinsertfkidadditional = "Viewseriennummernsummen.Snid";
                                sqlfrom = "from ViewArtikellagersummen_Info left outer join Viewseriennummernsummen on ViewArtikellagersummen_Info.Artid = Viewseriennummernsummen.Artid";

                                String artidfilter = "";
                                // Builds "(Artid in (...) or Artid in (...))" from the chunks
                                // returned by CommonHelper.SplitStringList with the size argument
                                // 500. The first chunk opens the parenthesis, and the line after
                                // the loop closes it.
                                foreach (List<String> ids in CommonHelper.SplitStringList(artids, 500))
                                {
                                    if (String.IsNullOrWhiteSpace(artidfilter))
                                    {
                                        artidfilter = "(ViewArtikellagersummen_Info.Artid in ('" +
                                                      string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                    }
                                    else
                                    {
                                        artidfilter = artidfilter + " or ViewArtikellagersummen_Info.Artid in ('" +
                                                      string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                    }
                                }

                                artidfilter = artidfilter + ")";

                                sqlfrom = sqlfrom + " where " + artidfilter;
                                // Keeps only rows with positive article stock and either a serial
                                // number with positive stock or no serial number at all. For
                                // example, an article with two serial numbers in stock gives two
                                // rows, and an article without serial numbers gives one row with a
                                // null Snid.
                                sqlfrom += " and (ViewArtikellagersummen_Info.Artlagereingangmenge - ViewArtikellagersummen_Info.Artlagerausgangmenge) > 0 and ((Viewseriennummernsummen.Snsumeingangmenge - Viewseriennummernsummen.Snsumausgangmenge) > 0 or Viewseriennummernsummen.Snid is null)";

                                // The article sums and any serial number sums must both belong to
                                // the user's depot. This FROM text is built here directly rather
                                // than through setKeyfieldAndFromWithWhere, so it carries no order
                                // by.
                                sqlfrom = sqlfrom + " and ViewArtikellagersummen_Info.Depotid = '" + EscapeSqlLiteral(depoid) +
                                          "' and (Viewseriennummernsummen.Depotid = '" + EscapeSqlLiteral(depoid) + "' or Viewseriennummernsummen.Snid is null)";
                            }
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Serialnumber_Counter)
                    {
                        if (!string.IsNullOrWhiteSpace(zusatzfilterticketids))
                        {
                            // Serial number counters follow the selected tickets: the distinct
                            // non-null snid values of their ticket articles are collected first,
                            // and the counters are then filtered by those values in chunks of 500.
                            String sql = "Select snid from ViewTicketsartikel where " + zusatzfilterticketids + " and snid is not null";

                            List<String> snids = await viewContext.ViewTicketsartikel
                                .FromSqlRaw(sql)
                                .Select(q => q.Snid)
                                .Distinct()
                                .ToListAsync(cancellationToken);

                            if (snids.Any())
                            {
                                zusatzfilter = "";
                                foreach (List<String> ids in CommonHelper.SplitStringList(snids, 500))
                                {
                                    if (String.IsNullOrWhiteSpace(zusatzfilter))
                                    {
                                        zusatzfilter = "(snid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                    }
                                    else
                                    {
                                        zusatzfilter = zusatzfilter + " or snid in ('" +
                                                       string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                    }
                                }

                                zusatzfilter = zusatzfilter + ")";
                                SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Snzaehlid",
                                    "Seriennummernzaehler", "", "", "", zusatzfilter, "", "", null, out sqlinsert,
                                    out sqlfrom);
                            }
                        }
                    }
                    else if (appsynctype == AppSyncDataType.QualityControl)
                    {
                        // Both quality-control types queue the Aktid of the activities listed in
                        // ActivitiesIdsForQualityControls; if none are given, they stay empty.
                        if (!String.IsNullOrWhiteSpace(zusatzfilteractivityidsforqualitycontrols))
                        {
                            //Aktivitätsfelder aus "Aktivitäten"
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktid",
                                "viewaktivitaeten", "", "", "", zusatzfilteractivityidsforqualitycontrols, "", "", null,
                                out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.QualityControl_TicketArticle)
                    {
                        if (!String.IsNullOrWhiteSpace(zusatzfilteractivityidsforqualitycontrols))
                        {
                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Aktid",
                                "viewaktivitaeten", "", "", "", zusatzfilteractivityidsforqualitycontrols, "", "", null,
                                out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Ticket_Priorities)
                    {
                        // Priorities, like states further below, are company-wide lookups: queued
                        // incrementally by Modifydate, or filtered by their inactive and locked
                        // fields on a full pass.
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Priorid",
                            "Prioritaeten", "Priorinaktiv", "Priorgesperrt", "Modifydate", "", "", "", dateLastsync,
                            out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Employee_TravelTime)
                    {
                        // Looks up the Mitarbid of the employee linked to the calling user; the
                        // variable is named benid but holds that Mitarbid.
                        String benid = await viewContext.ViewMitarbeiter
                            .Where(q => q.Benid == synchronisationParameter.UserId &&
                                        q.Firmaid == synchronisationParameter.CompanyId)
                            .Select(q => q.Mitarbid)
                            .FirstOrDefaultAsync(cancellationToken);

                        // Travel-time rows need both an employee and a configured time type. The
                        // filter keeps that employee's rows with Mitarbzeitendezeit = 0, the given
                        // time type, and a date no earlier than midnight five days before today.
                        if (!string.IsNullOrWhiteSpace(benid) &&
                            !String.IsNullOrWhiteSpace(synchronisationParameter.EmployeeTimeTypeIdTravelTime))
                        {
                            //filter aufnehmen
                            var stringdata = "Mitarbid = '" + EscapeSqlLiteral(benid) +
                                             "' and Mitarbzeitendezeit = 0 and Mitarbzeitdatum >= TO_DATE('" +
                                             DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd HH:mm:ss") +
                                             "', 'YYYY-MM-DD HH24:MI:SS') and Mitarbzeitvgid = '" +
                                             EscapeSqlLiteral(synchronisationParameter.EmployeeTimeTypeIdTravelTime) + "'";

                            SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Mitarbzeitid",
                                "MitarbeiterZeiten", "", "", "", stringdata, "", "", null, out sqlinsert, out sqlfrom);
                        }
                    }
                    else if (appsynctype == AppSyncDataType.Ticket_States)
                    {
                        SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId, "Smzustandid",
                            "Smzustaende", "Smzustandinaktiv", "Smzustandgesperrt", "Modifydate", "", "", "", dateLastsync,
                            out sqlinsert, out sqlfrom);
                    }
                    else if (appsynctype == AppSyncDataType.Activity)
                    {
                        // Activities build the same aktid filter as zusatzfilteractivityids and
                        // queue Aktid, ordered by modifydate and then Aktid. With no ids given,
                        // nothing is queued.
                        if (synchronisationParameter.ActivitiesIds != null &&
                            synchronisationParameter.ActivitiesIds.Any())
                        {
                            String stringdata = "";
                            foreach (List<String> ids in CommonHelper.SplitStringList(synchronisationParameter.ActivitiesIds,
                                         500))
                            {
                                if (String.IsNullOrWhiteSpace(stringdata))
                                {
                                    stringdata = "(aktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                }
                                else
                                {
                                    stringdata = stringdata + " or aktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                                }
                            }

                            stringdata = stringdata + ")";

                            if (!string.IsNullOrWhiteSpace(stringdata))
                            {
                                //Aktivitätsfelder aus "Aktivitäten"
                                SynchronisationHelper.setKeyfieldAndFromWithWhere(synchronisationParameter.CompanyId,
                                    "Aktid", "viewaktivitaeten",
                                    "", "", "modifydate", stringdata, "", "", null, out sqlinsert, out sqlfrom);
                            }
                        }
                    }

                    // Shared insert for every branch that only filled the strings. On this path no
                    // rows of the type exist, so InsertData's highest block is 0 and the new
                    // blocks start at 1.
                    if (!String.IsNullOrWhiteSpace(sqlfrom) && !String.IsNullOrWhiteSpace(sqlinsert))
                    {
                        try
                        {
                            await SynchronisationHelper.InsertData(context, synchronisationParameter, sqlinsert,
                                result, appSyncDataTypeAsString, sqlfrom, blockcount, sqlinsertfkidadditional,
                                cancellationToken);
                        }
                        catch (Exception ex)
                        {
                            throw new InvalidOperationException("Error: " + ex.Message+" - Detail:" + ex.InnerException?.Message);
                        }
                    }

                    // Re-reads the block counts after inserting, so the detail below describes
                    // what was just queued.
                    blocknumbers = await context.AppSyncData
                        .Where(q => q.FirmaID == synchronisationParameter.CompanyId &&
                                    q.DeviceID == synchronisationParameter.DeviceId &&
                                    q.Type == appSyncDataTypeAsString
                        )
                        .GroupBy(q => new
                            {q.BlockNumber})
                        .Select(q => new
                            {Blocknumber = q.Key.BlockNumber, Anzahl = q.Count()})
                        .ToListAsync(cancellationToken);
                }
                else if (appsyncinfo != null)
                {
                    // Rows from an earlier call are still queued, so the stored date is reused as
                    // the timestamp. Writing it back below leaves the incremental window unchanged
                    // until the queue is empty.
                    timestamp = appsyncinfo.Date;
                }

                //create or update timestamp
                if (blocknumbers != null)
                {
                    //auf Datentyp synchronisieren
                    SynchronisationDetail? detail =
                        result.SynchronisationDetails.Find(q => q.Type == appsynctype);

                    // A detail is created the first time a type is seen and reused if the same
                    // type appears again in Types. FullSync reports zusatzFilterAbTicket, not the
                    // Reset flag.
                    if (detail == null)
                    {
                        detail = new SynchronisationDetail
                        {
                            Type = appsynctype,
                            StartWithBlock = 0,
                            BlockCount = 0,
                            DataCount = 0,
                            FullSync = zusatzFilterAbTicket
                        };
                        result.SynchronisationDetails.Add(detail);
                    }

                    // Walks the block counts in ascending order: StartWithBlock takes the first
                    // block number, BlockCount counts the blocks and DataCount adds their rows.
                    // For example, block 1 with 200 rows and block 2 with 35 give 1, 2 and 235. A
                    // type with nothing queued keeps 0, 0 and 0.
                    foreach (var blocknumber in blocknumbers.OrderBy(q => q.Blocknumber))
                    {
                        if (detail.StartWithBlock == 0)
                        {
                            detail.StartWithBlock = blocknumber.Blocknumber;
                        }

                        detail.BlockCount += 1;
                        detail.DataCount += blocknumber.Anzahl;
                    }


                    // Read again because a full pass deleted the row. A missing row is created for
                    // this company, device and type.
                    appsyncinfo = await context.AppSyncInfo
                        .Where(q => q.FirmaID == synchronisationParameter.CompanyId &&
                                    q.DeviceID == synchronisationParameter.DeviceId &&
                                    q.Type == appSyncDataTypeAsString
                        )
                        .FirstOrDefaultAsync(cancellationToken);

                    if (appsyncinfo == null)
                    {
                        appsyncinfo = new AppSyncInfoDb
                        {
                            DeviceID = synchronisationParameter.DeviceId,
                            Type = appSyncDataTypeAsString,
                            FirmaID = synchronisationParameter.CompanyId
                        };
                        context.AppSyncInfo.Add(appsyncinfo);
                    }

                    // The stored date is either the new start-of-pass time after queuing, or the
                    // unchanged old date while earlier blocks are pending; each type saves its own
                    // change.
                    appsyncinfo.Date = timestamp;
                    await context.SaveChangesAsync(cancellationToken);
                }
            }


            // Details appear in the order their types were first met in Types.
            return result;
        }

        /// <summary>
        /// Inserts into appsyncdata for one device and type. With a FROM/WHERE text, it runs a
        /// single INSERT ... SELECT in the database, where inFkid and inFkidAdditional are column
        /// expressions. Without one, it inserts one row whose fkid is inFkid as a quoted literal.
        /// </summary>
        static async Task InsertData(AppSyncContext inContext, SynchronisationParameter inSynchronisationParameter,
            string inFkid, SynchronisationDto inResult, string inAppSyncDataTypeAsString, string inFromAndWhere, int inBlockcount,
            string inFkidAdditional, CancellationToken inCancellationToken)
        {
            //index bestimmen
            int blocknummermax = 0;
            // Highest block number already queued for this company, device and type, or 0 when
            // there is none; new blocks continue after it.
            var maxBlocknumber = await inContext.AppSyncData
                .Where(q => q.FirmaID == inSynchronisationParameter.CompanyId &&
                            q.DeviceID == inSynchronisationParameter.DeviceId &&
                            q.Type == inAppSyncDataTypeAsString
                )
                .GroupBy(q => new {q.DeviceID, q.Type})
                .Select(q => new
                    {q.Key.DeviceID, q.Key.Type, BlocknummerMax = q.Max(q => q.BlockNumber)})
                .FirstOrDefaultAsync(inCancellationToken);

            if (maxBlocknumber != null)
            {
                blocknummermax = maxBlocknumber.BlocknummerMax;
            }

            var companyId = EscapeSqlLiteral(inSynchronisationParameter.CompanyId);
            var deviceId = EscapeSqlLiteral(inResult.DeviceId);

            if (!string.IsNullOrWhiteSpace(inFromAndWhere))
            {
                if (string.IsNullOrWhiteSpace(inFkidAdditional))
                {
                    // Oracle-style INSERT ... SELECT. The row id is the company id concatenated
                    // with the result of APPSYNCDATA_SEQ_VO(), and CEIL(ROWNUM / inBlockcount) +
                    // blocknummermax gives the block. With 200 per block and a previous maximum of
                    // 3, rows 1 to 200 get block 4 and rows 201 to 400 get block 5.
                    var sql =
                        "INSERT INTO appsyncdata (appsyncdataid, firmaid, fkid, appsyncdatadeviceid, appsyncdatatype, appsyncdatablocknumber) SELECT '" +
                        companyId + "' || APPSYNCDATA_SEQ_VO(), '" + companyId + "', " + inFkid +
                        ", '" + deviceId + "', '" + inAppSyncDataTypeAsString +
                        "', CEIL(ROWNUM / " + inBlockcount + ") + " + blocknummermax + " " + inFromAndWhere;
                    await inContext.Database.ExecuteSqlRawAsync(sql, inCancellationToken);
                }
                else
                {
                    // Same statement with the extra FKIDAdditional column, filled from the second
                    // column expression.
                    var sql =
                        "INSERT INTO appsyncdata (appsyncdataid, firmaid, fkid, FKIDAdditional, appsyncdatadeviceid, appsyncdatatype, appsyncdatablocknumber) SELECT '" +
                        companyId + "' || APPSYNCDATA_SEQ_VO(), '" + companyId + "', " + inFkid +
                        ", " + inFkidAdditional + ", '" + deviceId +
                        "', '" + inAppSyncDataTypeAsString + "', CEIL(ROWNUM / " + inBlockcount + ") + " + blocknummermax + " " +
                        inFromAndWhere;
                    await inContext.Database.ExecuteSqlRawAsync(sql, inCancellationToken);
                }
            }
            else
            {
                // Single-row form for fixed entries; the block number is 1 regardless of
                // blocknummermax.
                var sql = "INSERT INTO appsyncdata (appsyncdataid, firmaid, fkid, appsyncdatadeviceid, appsyncdatatype, appsyncdatablocknumber) VALUES ('" +
                          companyId + "' || APPSYNCDATA_SEQ_VO(), '" + companyId + "', '" + inFkid + "', '" +
                          deviceId + "', '" + inAppSyncDataTypeAsString + "', 1)";
                await inContext.Database.ExecuteSqlRawAsync(sql, inCancellationToken);
            }
        }

        /// <summary>
        /// Turns TicketIds into one parenthesised tckid filter for WHERE clauses, or returns ""
        /// when the list is null or empty.
        /// </summary>
        private static async Task<String> GetZusatzfilterTicketIds(SynchronisationParameter synchronisationParameter,
            ViewContext viewContext, CancellationToken cancellationToken)
        {
            if (synchronisationParameter.TicketIds != null && synchronisationParameter.TicketIds.Any())
            {
                String stringdata = "";
                // Each chunk from CommonHelper.SplitStringList (size argument 500) becomes its own
                // IN list, joined by or; for example, ids T1 and T2 in one chunk give "(tckid in
                // ('T1','T2'))". The first chunk supplies the opening parenthesis, and the line
                // after the loop adds the closing one.
                foreach (List<String> ids in CommonHelper.SplitStringList(synchronisationParameter.TicketIds, 500))
                {
                    if (String.IsNullOrWhiteSpace(stringdata))
                    {
                        stringdata = "(tckid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                    else
                    {
                        stringdata = stringdata + " or tckid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                }

                stringdata = stringdata + ")";
                return stringdata;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same construction for activity ids on the aktid column. It queries nothing and returns
        /// "" for a null or empty list.
        /// </summary>
        private static String GetZusatzfilterActivityIds(List<String> activitiesIds)
        {
            if (activitiesIds != null && activitiesIds.Any())
            {
                String stringdata = "";
                foreach (List<String> ids in CommonHelper.SplitStringList(activitiesIds, 500))
                {
                    if (String.IsNullOrWhiteSpace(stringdata))
                    {
                        stringdata = "(aktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                    else
                    {
                        stringdata = stringdata + " or aktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                }

                stringdata = stringdata + ")";
                return stringdata;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Maps the selected tickets to their customers. The ticket filter is run against
        /// viewtickets, the distinct kunid values are read, and a "(kunid in (...))" filter is
        /// built from them. Returns "" when there are no tickets or no customer ids.
        /// </summary>
        private static async Task<String> GetZusatzfilterTicketKunIds(SynchronisationParameter synchronisationParameter,
            ViewContext viewContext, CancellationToken cancellationToken)
        {
            if (synchronisationParameter.TicketIds != null && synchronisationParameter.TicketIds.Any())
            {
                String stringdata = "";
                foreach (List<String> ids in CommonHelper.SplitStringList(synchronisationParameter.TicketIds, 500))
                {
                    if (String.IsNullOrWhiteSpace(stringdata))
                    {
                        stringdata = "(tckid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                    else
                    {
                        stringdata = stringdata + " or tckid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                    }
                }

                stringdata = stringdata + ")";

                String sql = "Select kunid from viewtickets where " + stringdata;
                List<String> kunids = await viewContext.ViewTickets
                    .FromSqlRaw(sql)
                    .Select(q => q.Kunid)
                    .Distinct()
                    .ToListAsync(cancellationToken);

                // A null kunid among the results becomes the literal '' through EscapeSqlLiteral.
                if (kunids.Any())
                {
                    stringdata = "";
                    foreach (List<String> ids in CommonHelper.SplitStringList(kunids, 500))
                    {
                        if (String.IsNullOrWhiteSpace(stringdata))
                        {
                            stringdata = "(kunid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                        else
                        {
                            stringdata = stringdata + " or kunid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                    }

                    stringdata = stringdata + ")";
                    return stringdata;
                }

                return "";
            }

            return "";
        }

        /// <summary>
        /// Runs the kunid filter from GetZusatzfilterTicketKunIds against ViewKundenzusatzadressen,
        /// so only shipping addresses of the selected tickets' customers are returned, as a
        /// "(Kzusadrid in (...))" filter. Returns "" if either step finds nothing.
        /// </summary>
        private static async Task<String> GetZusatzfilterTicketKzuAdrIds(
            SynchronisationParameter synchronisationParameter, ViewContext viewContext, CancellationToken cancellationToken)
        {
            String stringdata =
                await SynchronisationHelper.GetZusatzfilterTicketKunIds(synchronisationParameter, viewContext,
                    cancellationToken);

            if (!String.IsNullOrWhiteSpace(stringdata))
            {
                String sql = "Select Kzusadrid from ViewKundenzusatzadressen where " + stringdata;
                List<String> zusids = await viewContext.ViewKundenzusatzadressen
                    .FromSqlRaw(sql)
                    .Select(q => q.Kzusadrid)
                    .Distinct()
                    .ToListAsync(cancellationToken);
                if (zusids.Any())
                {
                    stringdata = "";
                    foreach (List<String> ids in CommonHelper.SplitStringList(zusids, 500))
                    {
                        if (String.IsNullOrWhiteSpace(stringdata))
                        {
                            stringdata = "(Kzusadrid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                        else
                        {
                            stringdata = stringdata + " or Kzusadrid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                    }

                    stringdata = stringdata + ")";
                    return stringdata;
                }

                return "";
            }

            return "";
        }

        /// <summary>
        /// Goes from the kunid filter to the customers' Adrid values in ViewKunden, then to the
        /// contacts whose Adridkontakt matches, and returns a "(Kontaktid in (...))" filter. Each
        /// step that finds nothing returns "".
        /// </summary>
        private static async Task<String> GetZusatzfilterTicketKontaktIds(
            SynchronisationParameter synchronisationParameter, ViewContext viewContext, CancellationToken cancellationToken)
        {
            String stringdata =
                await SynchronisationHelper.GetZusatzfilterTicketKunIds(synchronisationParameter, viewContext,
                    cancellationToken);

            if (!String.IsNullOrWhiteSpace(stringdata))
            {
                String sql = "Select Adrid from ViewKunden where " + stringdata;
                List<String> adrids = await viewContext.ViewKunden
                    .FromSqlRaw(sql)
                    .Select(q => q.Adrid)
                    .Distinct()
                    .ToListAsync(cancellationToken);

                if (adrids.Any())
                {
                    stringdata = "";
                    foreach (List<String> ids in CommonHelper.SplitStringList(adrids, 500))
                    {
                        if (String.IsNullOrWhiteSpace(stringdata))
                        {
                            stringdata = "(Adridkontakt in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                        else
                        {
                            stringdata = stringdata + " or Adridkontakt in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                        }
                    }

                    // The Adridkontakt filter built above has no closing parenthesis yet; it is
                    // added here as part of the query text.
                    sql = "Select Kontaktid from ViewKontakte where " + stringdata + ")";
                    List<String> kontaktids = await viewContext.ViewKontakte
                        .FromSqlRaw(sql)
                        .Select(q => q.Kontaktid)
                        .Distinct()
                        .ToListAsync(cancellationToken);

                    if (kontaktids.Any())
                    {
                        stringdata = "";
                        foreach (List<String> ids in CommonHelper.SplitStringList(kontaktids, 500))
                        {
                            if (String.IsNullOrWhiteSpace(stringdata))
                            {
                                stringdata = "(Kontaktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                            }
                            else
                            {
                                stringdata = stringdata + " or Kontaktid in ('" + string.Join("','", ids.Select(id => EscapeSqlLiteral(id))) + "')";
                            }
                        }

                        stringdata = stringdata + ")";
                        return stringdata;
                    }

                    return "";
                }

                return "";
            }

            return "";
        }

        /// <summary>
        /// Ermitteln der notwendigen Felder für den Select von AppsyncData
        /// </summary>
        /// <param name="firmaId"></param>
        /// <param name="keyField"></param>
        /// <param name="tablename"></param>
        /// <param name="inaktivField"></param>
        /// <param name="gesperrtField"></param>
        /// <param name="modifydateField"></param>
        /// <param name="additionalFilter"></param>
        /// <param name="tableJoin"></param>
        /// <param name="groupBy"></param>
        /// <param name="dateLastSync"></param>
        /// <param name="_FKid"></param>
        /// <param name="_FromAndWhere"></param>
        private static void setKeyfieldAndFromWithWhere(String firmaId, String keyField, String tablename, String inaktivField,
            String gesperrtField, String modifydateField, String additionalFilter, String tableJoin, String groupBy,
            DateTime? dateLastSync, out String _FKid, out String _FromAndWhere
        )
        {
            // Builds the two strings InsertData needs: the qualified key column, such as
            // "Mitarbeiter.Mitarbid", and a FROM ... WHERE ... ORDER BY text. Conditions are
            // joined with and in this order: company, then either the change date or the inactive
            // and locked tests, then additionalFilter.
            _FKid = tablename + "." + keyField;
            String where = "";
            String and = "";
            // An empty firmaId leaves out the company condition.
            if (!String.IsNullOrWhiteSpace(firmaId))
            {
                where = tablename + ".firmaid = '" + EscapeSqlLiteral(firmaId) + "'";
                and = " and ";
            }

            // Incremental mode: a date after MinValue selects rows whose modifydateField is later
            // than it, formatted for TO_DATE. The inactive and locked tests are skipped, so rows
            // deactivated or locked since the last run are queued as well.
            if (dateLastSync != null && dateLastSync > DateTime.MinValue)
            {
                where = where + " " + and + " " + tablename + "." + modifydateField + " > TO_DATE ('" +
                        dateLastSync.Value.ToString("yyyy-MM-dd HH:mm:ss") + "', 'YYYY-MM-DD HH24:MI:SS')";
                and = " and ";
            }
            else
            {
                // Full mode: inaktivField must be 0, and gesperrtField must be later than midnight
                // today or null. For example, a lock date of tomorrow passes, and a lock date of
                // yesterday does not.
                if (!String.IsNullOrWhiteSpace(inaktivField))
                {
                    where = where + " " + and + " " + tablename + "." + inaktivField + " = 0";
                    and = " and ";
                }

                if (!String.IsNullOrWhiteSpace(gesperrtField))
                {
                    where = where + " " + and + " (" + tablename + "." + gesperrtField + " > TO_DATE ('" +
                            DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "', 'YYYY-MM-DD HH24:MI:SS') or " +
                            tablename + "." + gesperrtField + " is null)";
                    and = " and ";
                }
            }

            // The extra filter follows an and when an earlier condition exists. With nothing
            // before it, the text starts with blanks, which the SQL ignores.
            if (!String.IsNullOrWhiteSpace(additionalFilter))
            {
                where = where + " " + and + " " + additionalFilter;
            }

            // tableJoin is inserted verbatim after the table name, and groupBy verbatim after the
            // WHERE part.
            _FromAndWhere = "FROM " + tablename;
            if (!String.IsNullOrWhiteSpace(tableJoin))
            {
                _FromAndWhere = _FromAndWhere + " " + tableJoin;
            }

            //where muss im fromwhere sonst funktioniert das kopieren übe rviele datensätze nicht
            if (!String.IsNullOrWhiteSpace(where))
            {
                _FromAndWhere = _FromAndWhere + " where " + where;
            }

            if (!String.IsNullOrWhiteSpace(groupBy))
            {
                _FromAndWhere = _FromAndWhere + " group by " + groupBy;
            }

            // Rows are ordered by change date and then key when a modify date field is named,
            // otherwise by key alone.
            if (!String.IsNullOrWhiteSpace(modifydateField))
            {
                _FromAndWhere = _FromAndWhere + " order by " + tablename + "." + modifydateField + ", " + tablename + "." +
                                keyField;
            }
            else
            {
                _FromAndWhere = _FromAndWhere + " order by " + tablename + "." + keyField;
            }
        }

        private static String EscapeSqlLiteral(String? value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; for example,
            // ab'c becomes ab''c. A null value becomes "".
            return value?.Replace("'", "''") ?? "";
        }
    }
}
