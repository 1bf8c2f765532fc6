/*
 * Answers three MediatR queries about the purchase-order documents of the current user's company:
 * a full list of order DTOs, a short id/code/date list, and a count. All three start from one
 * shared query over the ViewBestellungen_Dokumente view. That query applies a raw SQL company
 * filter, an optional caller-supplied SQL condition, and optional order id, document id and
 * date-range filters. The full handler first reads the view rows into DTOs whose linked records
 * hold only an id. It then loads each kind of linked record in one batched query keyed by id,
 * fetches movements for all orders through a nested MediatR request, and walks the orders once to
 * swap each id-only stub for its loaded record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder
{
    /// <summary>
    /// A query handler with all the necessary implementations to fetch the data.
    /// </summary>
    public class PurchaseOrderQueryHandler : IRequestHandler<PurchaseOrderQuery, List<PurchaseOrderDto>>, IRequestHandler<PurchaseOrderListQuery, List<IdCodeDescription>>, IRequestHandler<PurchaseOrderCountQuery, long>
    {
        /// <summary>
        /// Read-only master-data context. The full handler uses it to load registers, depots,
        /// customers, suppliers and both kinds of extra shipping address when it enriches the order
        /// stubs.
        /// </summary>
        private readonly MasterDataContextReadOnly context;
        /// <summary>
        /// View context. It supplies the purchase-order document view that every handler queries
        /// with raw SQL, and the project view that is used only when the full result is enriched.
        /// </summary>
        private readonly Infrastructure.Views.ViewContext viewContext;
        /// <summary>
        /// Used only to send the nested movement query, so movements come from whichever handler
        /// MediatR has registered for that request rather than from a query in this class.
        /// </summary>
        private readonly IMediator mediator;
        /// <summary>
        /// Supplies the company id that scopes every query, and the user language from which the
        /// project language id is derived.
        /// </summary>
        private readonly ICurrentUserResolverService currentUserResolverService;

        /// <summary>
        /// Dependencies are injected and stored as given. The handler keeps no other state, so each
        /// Handle call works only with its request and these services.
        /// </summary>
        public PurchaseOrderQueryHandler(MasterDataContextReadOnly context, Infrastructure.Views.ViewContext viewContext, IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            this.context = context;
            this.viewContext = viewContext;
            this.mediator = mediator;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the query shared by all three handlers but does not run it, which is why each
        /// handler can pass its own request type here as the base query. Each caller adds its own
        /// projection and terminal call, so the SQL sent to the database is this filtered view
        /// query plus that caller's select, order or count. The filters are combined with AND: a
        /// request with Id and From set matches only rows that have that order id and a document
        /// date on or after From.
        /// </summary>
        public IQueryable<ViewBestellungen_DokumenteDb> GetPurchaseOrderQueryWithFilters(PurchaseOrderBaseQuery request, CancellationToken cancellationToken)
        {
            // The company id is read from the current user on every call, so two users of
            // different companies who send the same request get results from their own company
            // only.
            string companyId = currentUserResolverService.GetCompanyID();
            // {0} is a format placeholder that FromSqlRaw turns into a database parameter holding
            // companyId, so the id value itself is not written into the SQL text.
            string sqlRaw = "Select * from ViewBestellungen_Dokumente where ViewBestellungen_Dokumente.firmaid = {0}";
            // A null, empty or whitespace AdditionalWhere adds nothing, which leaves the company
            // condition as the only raw SQL filter.
            if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
            {
                // The extra condition is appended as SQL text. Braces are doubled because
                // FromSqlRaw reads single braces as parameter placeholders like {0`}`, and
                // doubling them makes them literal braces in the final SQL. The parentheses keep
                // an OR inside the condition from escaping the company filter: 'a or b' becomes
                // 'firmaid = {0} and (a or b)' rather than 'firmaid = {0} and a or b'.
                sqlRaw += $" and ({request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}")})";
            }
            // FromSqlRaw starts a composable query. EF Core adds the Where calls below, and each
            // caller's Select, OrderBy or Count, around this SELECT in SQL instead of applying
            // them in memory.
            var query = viewContext.ViewBestellungen_Dokumente.FromSqlRaw(sqlRaw, companyId);
            // An Id filter narrows the result to the rows of one order. A null, empty or
            // whitespace Id means no filter on the order id.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // Compared by plain equality, so only rows whose Bestid matches the given text
                // exactly are kept.
                query = query.Where(q => q.Bestid == request.Id);
            }
            // The same rule applies to the document id: only a non-blank value adds a filter.
            if (!string.IsNullOrWhiteSpace(request.DokId))
            {
                query = query.Where(q => q.Dokid == request.DokId);
            }
            // A date bound applies only when it has a value that is later than DateTime.MinValue,
            // so both null and MinValue mean there is no lower bound.
            if (request.From != null)
            {
                if (request.From.Value > DateTime.MinValue)
                {
                    // The lower bound is inclusive, so a document dated exactly at From is
                    // returned.
                    query = query.Where(q => q.Dokdatum >= request.From.Value);
                }
            }
            // The upper bound follows the same rule: a null or MinValue Until leaves the range
            // open at the top.
            if (request.Until != null)
            {
                if (request.Until.Value > DateTime.MinValue)
                {
                    // The upper bound is inclusive and compares the full date and time. If
                    // Dokdatum carries a time of day and Until is at midnight, documents later on
                    // that same day fall outside the range.
                    query = query.Where(q => q.Dokdatum <= request.Until.Value);
                }
            }
            // Returned without being executed. Nothing reaches the database until a caller
            // enumerates the query or counts it.
            return query;
        }

        /// <summary>
        /// The query handler for getting all the list of Purchase code
        /// </summary>
        /// <param name="request">PurchaseOrderListQuery</param>
        /// <param name="cancellationToken"></param>
        public async Task<List<IdCodeDescription>> Handle(PurchaseOrderListQuery request, CancellationToken cancellationToken)
        {
            // Runs the shared filters and returns one entry per matching view row: the order id as
            // Id, the order key as Code, and the document date turned into text as Description,
            // sorted by Code. Rows are not made distinct, so if the view holds several rows for
            // one order, that order appears once per row.
            return await GetPurchaseOrderQueryWithFilters(request, cancellationToken).Select(q => new IdCodeDescription { Id = q.Bestid, Code = q.Bestkey, Description = q.Dokdatum.ToString() }).OrderBy(q => q.Code).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// The query handler for getting all the count of Purchase
        /// </summary>
        public async Task<long> Handle(PurchaseOrderCountQuery request, CancellationToken cancellationToken)
        {
            // Counts, in the database, the rows matched by the same filters the list handlers use;
            // the int from CountAsync widens to the long this request type returns. Because the
            // count and the lists share one filter builder, a count and a list sent with the same
            // request values describe the same rows.
            return await GetPurchaseOrderQueryWithFilters(request, cancellationToken).CountAsync(cancellationToken);
        }

        /// <summary>
        /// The query handler for getting all of the Purchase order.
        /// </summary>
        public async Task<List<PurchaseOrderDto>> Handle(PurchaseOrderQuery request, CancellationToken cancellationToken)
        {
            // The company id is read here as well as inside the filter builder, so that it can be
            // checked before any query is built.
            string companyId = currentUserResolverService.GetCompanyID();

            // Derived from the user's language and used only to select the project view rows in
            // that language during enrichment.
            var radixSprId = CommonHelper.GetRadixSprId(currentUserResolverService.GetUserLanguage());

            // Stops the call before any database work if the current user yields no company id.
            // The Ardalis guard throws ArgumentNullException for null and ArgumentException for an
            // empty or whitespace value.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // First pass: one query over the filtered view maps each row to an order DTO. Each
            // link holds only an id stub, for example Supplier = { Id = Liefid }, or is null when
            // the view's id column is null or empty, so later steps can tell a missing link from a
            // link that is not loaded yet. Movements starts as an empty list so an order never
            // carries a null list.
            var purchaseOrders = await GetPurchaseOrderQueryWithFilters(request, cancellationToken).Select(q => new PurchaseOrderDto
                                                                                                                {
                                                                                                                    Id = q.Bestid,
                                                                                                                    DocumentId = q.Dokid,
                                                                                                                    Supplier = !string.IsNullOrEmpty(q.Liefid) ? new PurchaseOrderSupplierDto
                                                                                                                                                                 {
                                                                                                                                                                     Id = q.Liefid
                                                                                                                                                                 } : null,
                                                                                                                    SupplierShippingAddress = !string.IsNullOrEmpty(q.Lzusadrid) ? new PurchaseOrderShippingAddressDto
                                                                                                                                                                                   {
                                                                                                                                                                                       Id = q.Lzusadrid
                                                                                                                                                                                   } : null,
                                                                                                                    Customer = !string.IsNullOrEmpty(q.Kunid) ? new PurchaseOrderCustomerDto
                                                                                                                                                                {
                                                                                                                                                                    Id = q.Kunid
                                                                                                                                                                } : null,
                                                                                                                    CustomerShippingAddress = !string.IsNullOrEmpty(q.Kzusadrid) ? new PurchaseOrderShippingAddressDto
                                                                                                                                                                                   {
                                                                                                                                                                                       Id = q.Kzusadrid
                                                                                                                                                                                   } : null,
                                                                                                                    Number = q.Bestkey,
                                                                                                                    DocumentDate = q.Dokdatum,
                                                                                                                    ConfirmedNumber = q.Bestbestaetigtnummer,
                                                                                                                    ConfirmedOnDate = q.Bestbestaetigtdatum,
                                                                                                                    DeliveryDate = q.Besttermindatum,
                                                                                                                    Movements = new(),
                                                                                                                    Register = !string.IsNullOrEmpty(q.Bestregid) ? new IdCode
                                                                                                                                                                    {
                                                                                                                                                                        Id = q.Bestregid
                                                                                                                                                                    } : null,
                                                                                                                    Project = !string.IsNullOrEmpty(q.Prjid) ? new IdCode
                                                                                                                                                               {
                                                                                                                                                                   Id = q.Prjid
                                                                                                                                                               } : null,
                                                                                                                    Deposit = !string.IsNullOrEmpty(q.Depotid) ? new IdCode
                                                                                                                                                                 {
                                                                                                                                                                     Id = q.Depotid
                                                                                                                                                                 } : null
                                                                                                                }).ToListAsync(cancellationToken);

            // ToListAsync returns a list, so this test fails only when no row matched. In that
            // case none of the lookups below run and the empty list is returned as it is.
            if (purchaseOrders?.Count > 0)
            {
                #region S3-I1070 - Fill nested properties

                // Collects each register id that at least one order references, once, so the
                // lookup query's IN list has no repeats. Orders whose Register stub is null
                // contribute nothing.
                var registerIds = purchaseOrders.Where(q => q.Register != null).Select(q => q.Register.Id).Distinct().ToList();

                // Loads the code of every referenced register in a single query; Contains over the
                // id list becomes an SQL IN condition. The result is keyed by register ID for the
                // merge loop below, and ToDictionaryAsync throws if two returned rows share an ID.
                // Ids with no matching register row get no entry, and an empty id list gives an
                // empty dictionary.
                var registers = await context.Register.Where(q => registerIds.Contains(q.ID)).Select(q => new
                                                                                                           {
                                                                                                               ID = q.ID,
                                                                                                               data = new IdCode
                                                                                                                      {
                                                                                                                          Id = q.ID,
                                                                                                                          Code = q.Kode
                                                                                                                      }
                                                                                                           }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

                // Distinct project ids taken from the Project stubs, collected the same way as the
                // register ids.
                var projectIds = purchaseOrders.Where(q => q.Project != null).Select(q => q.Project.Id).Distinct().ToList();

                // Projects come from the project view, filtered by id and by the language id
                // computed at the start, so only rows in the user's language are read. A project
                // with no row in that language gets no entry, and its order keeps the id-only
                // stub. Two rows with the same Prjid in that language would make ToDictionaryAsync
                // throw.
                var projects = await viewContext.ViewProjekte.Where(q => projectIds.Contains(q.Prjid) && q.Sprid == radixSprId).Select(q => new
                                                                                                                                            {

                                                                                                                                                Prjid = q.Prjid,
                                                                                                                                                data = new IdCode
                                                                                                                                                       {
                                                                                                                                                           Id = q.Prjid,
                                                                                                                                                           Code = q.Prjkey
                                                                                                                                                       }
                                                                                                                                            }).ToDictionaryAsync(q => q.Prjid, q => q.data, cancellationToken);

                // Distinct depot ids taken from the Deposit stubs.
                var depositIds = purchaseOrders.Where(q => q.Deposit != null).Select(q => q.Deposit.Id).Distinct().ToList();

                // Loads the id and code of each referenced depot in one query, keyed by ID, in the
                // same shape as the register lookup.
                var deposits = await context.Depots.Where(q => depositIds.Contains(q.ID)).Select(q => new
                                                                                                      {
                                                                                                          ID = q.ID,
                                                                                                          data = new IdCode
                                                                                                                 {
                                                                                                                     Id = q.ID,
                                                                                                                     Code = q.Kode
                                                                                                                 }
                                                                                                      }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

                // Distinct customer ids taken from the Customer stubs.
                var customerIds = purchaseOrders.Where(q => q.Customer != null).Select(q => q.Customer.Id).Distinct().ToList();

                // Loads full customer data, read through its address record, in one query. Country
                // and Currency become the trimmed code of the linked record, or an empty string
                // when there is no linked record. Language is the trimmed correspondence language,
                // or an empty string when it is blank. The e-mail, phone and fax helpers turn the
                // stored text into lists; EF Core allows such client calls in a final projection
                // and runs them after the rows are read.
                var customers = await context.Kunden.Where(q => customerIds.Contains(q.ID)).Select(q => new
                                                                                                        {
                                                                                                            ID = q.ID,
                                                                                                            data = new PurchaseOrderCustomerDto
                                                                                                                   {
                                                                                                                       Id = q.ID,
                                                                                                                       Number = q.Nummer,
                                                                                                                       Description = q.Adressen.Bezeichnung,
                                                                                                                       Description2 = q.Adressen.Zusatz,
                                                                                                                       Street = q.Adressen.Strasse,
                                                                                                                       StreetNumber = q.Adressen.Hausnummer,
                                                                                                                       PostalCode = q.Adressen.PLZ,
                                                                                                                       Town = q.Adressen.Ort,
                                                                                                                       Province = q.Adressen.Provinz,
                                                                                                                       Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                                                                       Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                                                                                                                       Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                                                                       IsoVatNumber = new IsoVatnumber
                                                                                                                                      {
                                                                                                                                          VatNumber = q.Adressen.MwStNr,
                                                                                                                                          Isocode = q.Adressen.IsoNr
                                                                                                                                      },
                                                                                                                       TaxNumber = q.Adressen.SteuerNr,
                                                                                                                       Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                                                                       EmailPEC = q.Adressen.EMailPEC,
                                                                                                                       Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                                                                       Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                                                                       Url = q.Adressen.Url
                                                                                                                   }
                                                                                                        }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

                // Distinct supplier ids taken from the Supplier stubs.
                var supplierIds = purchaseOrders.Where(q => q.Supplier != null).Select(q => q.Supplier.Id).Distinct().ToList();

                // The supplier lookup is built exactly like the customer lookup, from the supplier
                // table and its address record. A supplier DTO and a customer DTO therefore carry
                // the same fields, with the same empty-string rules for Country, Currency and
                // Language.
                var suppliers = await context.Lieferanten.Where(q => supplierIds.Contains(q.ID)).Select(q => new
                                                                                                            {
                                                                                                                ID = q.ID,
                                                                                                                data = new PurchaseOrderSupplierDto
                                                                                                                       {
                                                                                                                           Id = q.ID,
                                                                                                                           Number = q.Nummer,
                                                                                                                           Description = q.Adressen.Bezeichnung,
                                                                                                                           Description2 = q.Adressen.Zusatz,
                                                                                                                           Street = q.Adressen.Strasse,
                                                                                                                           StreetNumber = q.Adressen.Hausnummer,
                                                                                                                           PostalCode = q.Adressen.PLZ,
                                                                                                                           Town = q.Adressen.Ort,
                                                                                                                           Province = q.Adressen.Provinz,
                                                                                                                           Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                                                                           Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                                                                                                                           Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                                                                           IsoVatNumber = new IsoVatnumber
                                                                                                                                          {
                                                                                                                                              VatNumber = q.Adressen.MwStNr,
                                                                                                                                              Isocode = q.Adressen.IsoNr
                                                                                                                                          },
                                                                                                                           TaxNumber = q.Adressen.SteuerNr,
                                                                                                                           Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                                                                           EmailPEC = q.Adressen.EMailPEC,
                                                                                                                           Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                                                                           Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                                                                           Url = q.Adressen.Url
                                                                                                                       }
                                                                                                            }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);

                // Starts empty so the merge loop can call TryGetValue even when no order has a
                // customer shipping address and the query below is skipped.
                var customerShippingAddresses = new Dictionary<string, PurchaseOrderShippingAddressDto>();

                // Distinct ids taken from the customer shipping address stubs.
                var customerShippingAddressIds = purchaseOrders.Where(q => q.CustomerShippingAddress != null).Select(q => q.CustomerShippingAddress.Id).Distinct().ToList();

                // Unlike the register, project, depot, customer and supplier lookups, the shipping
                // address queries run only when at least one id was collected.
                if (customerShippingAddressIds.Any())
                {
                    // Loads each referenced extra customer address with its address fields, and
                    // maps the Vorschlag flag to DefaultShippingAddress. Country and Language
                    // follow the same trim-or-empty rule as for customers. There is no Currency
                    // here, because the shipping address DTO is filled without one.
                    customerShippingAddresses = await context.KundenZusatzAdressen.Where(q => customerShippingAddressIds.Contains(q.ID)).Select(q => new
                                                                                                                                                      {
                                                                                                                                                          ID = q.ID,
                                                                                                                                                          data = new PurchaseOrderShippingAddressDto
                                                                                                                                                                 {
                                                                                                                                                                     Id = q.ID,
                                                                                                                                                                     DefaultShippingAddress = q.Vorschlag,
                                                                                                                                                                     Description = q.Adressen.Bezeichnung,
                                                                                                                                                                     Description2 = q.Adressen.Zusatz,
                                                                                                                                                                     Street = q.Adressen.Strasse,
                                                                                                                                                                     StreetNumber = q.Adressen.Hausnummer,
                                                                                                                                                                     PostalCode = q.Adressen.PLZ,
                                                                                                                                                                     Town = q.Adressen.Ort,
                                                                                                                                                                     Province = q.Adressen.Provinz,
                                                                                                                                                                     Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                                                                                                                     Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                                                                                                                     IsoVatNumber = new IsoVatnumber
                                                                                                                                                                                    {
                                                                                                                                                                                        VatNumber = q.Adressen.MwStNr,
                                                                                                                                                                                        Isocode = q.Adressen.IsoNr
                                                                                                                                                                                    },
                                                                                                                                                                     TaxNumber = q.Adressen.SteuerNr,
                                                                                                                                                                     Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                                                                                                                     EmailPEC = q.Adressen.EMailPEC,
                                                                                                                                                                     Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                                                                                                                     Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                                                                                                                     Url = q.Adressen.Url
                                                                                                                                                                 }
                                                                                                                                                      }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
                }

                // Empty by default, for the same reason as the customer shipping addresses: the
                // merge loop needs a dictionary even when no query runs.
                var supplierShippingAddresses = new Dictionary<string, PurchaseOrderShippingAddressDto>();

                // Distinct ids taken from the supplier shipping address stubs.
                var supplierShippingAddressIds = purchaseOrders.Where(q => q.SupplierShippingAddress != null).Select(q => q.SupplierShippingAddress.Id).Distinct().ToList();

                // The query runs only when at least one supplier shipping address id was
                // collected.
                if (supplierShippingAddressIds.Any())
                {
                    // Same mapping as for customer shipping addresses, but read from the supplier
                    // extra address table.
                    supplierShippingAddresses = await context.LieferantenZusatzAdressen.Where(q => supplierShippingAddressIds.Contains(q.ID)).Select(q => new
                                                                                                                                                          {
                                                                                                                                                              ID = q.ID,
                                                                                                                                                              data = new PurchaseOrderShippingAddressDto
                                                                                                                                                                     {
                                                                                                                                                                         Id = q.ID,
                                                                                                                                                                         DefaultShippingAddress = q.Vorschlag,
                                                                                                                                                                         Description = q.Adressen.Bezeichnung,
                                                                                                                                                                         Description2 = q.Adressen.Zusatz,
                                                                                                                                                                         Street = q.Adressen.Strasse,
                                                                                                                                                                         StreetNumber = q.Adressen.Hausnummer,
                                                                                                                                                                         PostalCode = q.Adressen.PLZ,
                                                                                                                                                                         Town = q.Adressen.Ort,
                                                                                                                                                                         Province = q.Adressen.Provinz,
                                                                                                                                                                         Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                                                                                                                                                                         Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                                                                                                                                                                         IsoVatNumber = new IsoVatnumber
                                                                                                                                                                                        {
                                                                                                                                                                                            VatNumber = q.Adressen.MwStNr,
                                                                                                                                                                                            Isocode = q.Adressen.IsoNr
                                                                                                                                                                                        },
                                                                                                                                                                         TaxNumber = q.Adressen.SteuerNr,
                                                                                                                                                                         Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                                                                                                                                                                         EmailPEC = q.Adressen.EMailPEC,
                                                                                                                                                                         Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                                                                                                                                                                         Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                                                                                                                                                                         Url = q.Adressen.Url
                                                                                                                                                                     }
                                                                                                                                                          }).ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
                }

                // Fill Movements
                var ids = purchaseOrders.Select(q => q.Id).ToList();
                // Movements for all loaded orders are requested in one nested MediatR call that
                // carries every order id, instead of one call per order. The loop below splits the
                // returned movements by order.
                var mvts = await mediator.Send(new PurchaseOrderMovementQuery { PurchaseOrderIds = ids }, cancellationToken);
                // Single merge pass: each stub is replaced by the loaded record with the same id.
                // When a lookup has no entry, for example a project without a row in the user's
                // language, the stub stays: Project keeps its Id and its Code stays unset. Null
                // links stay null because every check first tests the stub.
                foreach (var purchaseOrder in purchaseOrders)
                {
                    // The null test comes first, so TryGetValue is only called with the Id of a
                    // stub that exists; the loaded supplier then replaces the stub as a whole.
                    if (purchaseOrder.Supplier != null && suppliers.TryGetValue(purchaseOrder.Supplier.Id, out var sup))
                    {
                        purchaseOrder.Supplier = sup;
                    }

                    // The supplier shipping address is merged in the same way; the dictionary is
                    // empty when its query was skipped, so the stub stays.
                    if (purchaseOrder.SupplierShippingAddress != null && supplierShippingAddresses.TryGetValue(purchaseOrder.SupplierShippingAddress.Id, out var supAddr))
                    {
                        purchaseOrder.SupplierShippingAddress = supAddr;
                    }

                    // The customer stub is replaced by the loaded customer with the same id, if
                    // one was found.
                    if (purchaseOrder.Customer != null && customers.TryGetValue(purchaseOrder.Customer.Id, out var cust))
                    {
                        purchaseOrder.Customer = cust;
                    }

                    // The customer shipping address is merged like the supplier one; the
                    // dictionary is empty when no id was collected.
                    if (purchaseOrder.CustomerShippingAddress != null && customerShippingAddresses.TryGetValue(purchaseOrder.CustomerShippingAddress.Id, out var cusAddr))
                    {
                        purchaseOrder.CustomerShippingAddress = cusAddr;
                    }

                    // The register stub gets its code by being replaced with the loaded IdCode.
                    if (purchaseOrder.Register != null && registers.TryGetValue(purchaseOrder.Register.Id, out var reg))
                    {
                        purchaseOrder.Register = reg;
                    }

                    // The project stub is replaced only when the project has a row in the user's
                    // language.
                    if (purchaseOrder.Project != null && projects.TryGetValue(purchaseOrder.Project.Id, out var prj))
                    {
                        purchaseOrder.Project = prj;
                    }

                    // The depot stub is replaced by the loaded IdCode carrying the depot's code.
                    if (purchaseOrder.Deposit != null && deposits.TryGetValue(purchaseOrder.Deposit.Id, out var dep))
                    {
                        purchaseOrder.Deposit = dep;
                    }

                    // Overwrites the empty list from the first pass with this order's movements,
                    // matched by PurchaseOrderId. An order with no movements gets a new empty
                    // list. The whole movement set is scanned once for each order.
                    purchaseOrder.Movements = mvts.Where(q => q.PurchaseOrderId == purchaseOrder.Id).ToList();
                }

                #endregion
            }
            // Returns the orders in the order the view query produced them, since the full handler
            // applies no sort. The list is empty when nothing matched the filters.
            return purchaseOrders;
        }
    }
}
