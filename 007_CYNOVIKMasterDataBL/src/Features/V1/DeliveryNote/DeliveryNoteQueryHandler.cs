/*
 * Builds delivery-note DTOs from SalesOut rows for one company, one app and a date range, which is
 * split into month windows. Lookup tables are read once from the caches and repositories before
 * any month is processed. Customers, shipping addresses, movements, taxes and additional fields
 * for the whole range are also loaded once up front. For each month, the matching SalesOut ids are
 * listed first, then each document is projected into a DeliveryNoteDto with codes resolved through
 * those lookups, and its lines are attached from the preloaded collections. The per-month lists
 * are handed to SelectManyAsync to form the returned list.
 */
using Ardalis.GuardClauses;

using CYNOVIK.MasterData.BL.Common.Caching;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Country;
using CYNOVIK.MasterData.BL.Features.V0.Currency;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.Customertype;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.Documenttype;
using CYNOVIK.MasterData.BL.Features.V0.Opportunity;
using CYNOVIK.MasterData.BL.Features.V0.Tax;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.ChartOfAccounts;
using CYNOVIK.MasterData.BL.Features.V1.Shippingaddress;
using CYNOVIK.MasterData.BL.Features.V1.Tax;
using CYNOVIK.MasterData.BL.Features.V1.User;
using CYNOVIK.MasterData.Data;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote
{
    public partial class DeliveryNoteQueryHandler :
        IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>
        ,IRequestHandler<DeliveryNoteListQuery, List<IdCodeDescription>>
        , IRequestHandler<DeliveryNoteCountQuery, long>
    {
         /// <summary>
         /// With an empty CompanyCode every month's list stays empty. A document whose customer is
         /// absent from the preloaded customers throws, which ends the whole call rather than
         /// skipping that document.
         /// </summary>
         public async Task<List<DeliveryNoteDto>> Handle(DeliveryNoteQuery request, CancellationToken cancellationToken)
        {
            // A null request throws here, before any cache or database access.
            Guard.Against.Null(request);

            // Each lookup below is fetched whole and keyed by a string, and the per-document
            // projection later searches these in-memory collections by key.
            var countries = await _countryCache.GetAsync<string, IdCodeDescription>(Cache.Keys.Countries, key => new(key));
            var currencies = await _currencyCache.GetAsync<string, IdCode>(Cache.Keys.Currencies, key => new(key));
            var documenttypes = await _documenttypeCache.GetAsync<string, IdCode>(Cache.Keys.Documenttypes, key => new(key));
            var chartOfAccounts = await _chartOfAccounCache.GetAsync<string, IdCode>(Cache.Keys.ChartOfAccounts, key => new(key));
            var actualChartOfAccounts = await _chartOfAccounCache.GetAsync<string, IdCode>(Cache.Keys.ActualChartOfAccounts, key => new(key));
            var accountings = await _accountingCache.GetAsync<string, IdCodeDescription>(Cache.Keys.Accountings, key => new(key));
            var opportunities = await _opportunityCache.GetAsync<string, IdCode>(Cache.Keys.Opportunities, key => new(key));
            var users = await _userCache.GetAsync<string, IdCode>(Cache.Keys.Users, key => new(key));
            var usersTrackingsState = await _usersTrackingsStateCache.GetAsync<string, IdCodeDescription>(Cache.Keys.UsersTrackingsState, key => new(key));
            var documentstateCache = await _documentstateCache.GetAsync<string, IdCodeDescription>(Cache.Keys.Documentstates, key => new (key));
            // Descriptions are read in the request's language, so the state labels follow
            // Filter.Lang.
            var documentstateDescriptions = await _documentstateRepository.GetLangDescription(request.Filter.Lang);
            // The inner join keeps only cached states whose Id has a description in that language,
            // and swaps in that translated description. For example, a cache entry "A" with Id 3
            // and a description row Id 3 "Open" give "A" -> Id 3, "Open". A cached state with no
            // row drops out and later resolves to a null DocumentState. If two description rows
            // share an Id, the same key is produced twice and ToDictionary throws.
            var documentstates = (from cacheItem in documentstateCache
                    join documenttypeItem in documentstateDescriptions
                        on cacheItem.Value.Id equals documenttypeItem.Id
                    select new KeyValuePair<string, IdCodeDescription>(
                        cacheItem.Key,
                        new IdCodeDescription(cacheItem.Key) { Id = cacheItem.Value.Id, Description = documenttypeItem.Description }))
                        .ToDictionary(x => x.Key, x => x.Value);
            var warehouses = await _warehouseCache.GetAsync<string, IdCodeDescription>(Cache.Keys.Warehouses, key => new(key));
            // Customers are loaded once for the company and the whole date range. Each document
            // later looks up its customer here by its Customer text.
            var customers = await GetCustomerTrackings(_masterDataContext, request.Filter.CompanyCode, request.Filter.From, request.Filter.To, cancellationToken);
            // Shipping addresses come back keyed by SalesOut token, which is how documents look
            // them up below. The client id comes from the security provider, not from the filter.
            var shippingaddress = await GetShippingaddressTrackings(_masterDataContext, request.Filter.From, request.Filter.To,_securityProvider.ClientId, cancellationToken);
            // The shipping-address keys are the tokens GetMovements receives, so movements are
            // requested for those sales only.
            var sorter = shippingaddress.Keys.ToList();
            var movements = await GetMovements(_masterDataContext, sorter, cancellationToken);
            // Taxes are read once for the whole range and split per document by SALEID further
            // down.
            var taxesSales = await GetTaxesSales(_masterDataContext, request.Filter.From, request.Filter.To, cancellationToken);
            // Additional-field typings for the filter's range. Each document later takes the first
            // entry for its organization whose Parameter is "DeliveryNoteDto".
            var additionaltypeSales = await _additionalFieldRepository.GetAdditionalFieldTyping(request.Filter,request.Filter.To,request.Filter.From, request.Filter.I_APP, cancellationToken);

            // Each month window from GetMonthRange gets a copy of the filter with only From and To
            // replaced. Grouping by the window and then flattening every group's elements keeps
            // every window, repeats included, and only gathers equal windows together. Each
            // element carries its group key and its filter into the async step.
            return await request.Filter.To.GetMonthRange(request.Filter.From)
                .Select(startDate => new
                {
                    Search = new DeliveryNoteFilter
                    {
                        Filters = request.Filter.Filters,
                        CompanyCode = request.Filter.CompanyCode,
                        Lang = request.Filter.Lang,
                        To = startDate.To,
                        From = startDate.From,
                        I_APP = request.Filter.I_APP
                    }
                })
               .GroupBy(o => new { o.Search.To, o.Search.From })
               .SelectMany(list => list, (current, month) => new
               {
                   current.Key,
                   month.Search
               }).SelectManyAsync(async month =>
               {
                   // Each month builds its own list, so months share nothing except the preloaded
                   // lookups.
                   List<DeliveryNoteDto> response = new();

                   // Without a company code the month is skipped and its list stays empty.
                   if (!month.Search.CompanyCode.IsNullOrEmpty())
                   {
                       // The base query takes SalesOut rows created inside the month's bounds,
                       // both ends inclusive, for the filter's app and owning company. It remains
                       // a query until ToListAsync, so the filters and extra conditions below
                       // compose into the same database request.
                       var tokensData = _masterDataContext.SalesOut
                           .Where(x => x.CreationDate >= month.Search.From && x.CreationDate <= month.Search.To && x.I_APP == month.Search.I_APP && x.OwnerOrganization == month.Search.CompanyCode);

                       if (month.Search.Filters?.Count > 0)
                       {
                           // The caller's Filters are applied onto the query, and the Filter
                           // extension's returned query replaces it.
                           tokensData = month.Search.Filters.Filter(tokensData);
                       }

                       // When both bounds are real dates, neither DateOnly.MinValue nor
                       // DateOnly.MaxValue, the company, app and date conditions are added once
                       // more after the caller's filters.
                       if (!(month.Search.CompanyCode.IsNullOrEmpty() || month.Search.From == DateOnly.MinValue || month.Search.To == DateOnly.MaxValue))
                          tokensData = tokensData.Where(x => x.OwnerOrganization == month.Search.CompanyCode && x.CreationDate >= month.Search.From && x.CreationDate <= month.Search.To && x.I_APP == month.Search.I_APP);

                       // This first pass reads only the ids and document numbers. TotalCount here
                       // counts rows with the same owner and Id as the row itself.
                       var details = await tokensData
                            .Select(s => new DeliveryNoteDto
                            {
                                OwnerOrganization = s.OwnerOrganization,
                                IdElement = s.Documentnumber.ToString(),
                                CentralizedToken = s.Id,
                                DataPaging = new()
                                {
                                    TotalCount = _masterDataContext.SalesOut.Count(w => w.OwnerOrganization == s.OwnerOrganization && w.Id == s.Id),
                                },
                            }).ToListAsync(cancellationToken);

                       // A month with no matching documents returns its empty list before any
                       // per-document query runs.
                       if (details is { Count: 0 }) return response;

                       // Each document found in the first pass triggers its own query. In that
                       // projection, each code lookup uses FirstOrDefault on a dictionary, and
                       // with no matching key it yields the default pair, whose null Value leaves
                       // the field null. Status falls back to "C" and Country to "ES" when nothing
                       // matches. IsFromCrm is true only for IApp.CRM rows, and Typing goes
                       // through Enum.Parse, which throws if the text is not a UserTyping name or
                       // number. DataPaging.TotalCount there counts all SalesOut rows of the
                       // organization, regardless of dates and filters.
                       foreach (var item in details)
                       {
                           // Each document is read again by its token, within this month's base
                           // query and filters.
                           var output = await tokensData
                               .Where(x => x.I_APP ==  request.Filter.I_APP && x.OwnerOrganization == month.Search.CompanyCode && x.Id == item.CentralizedToken)
                               .Select(e => new DeliveryNoteDto
                               {
                                   OwnerOrganization = e.OwnerOrganization,
                                   IdElement = e.Documentnumber.ToString(),
                                   AdditionalFields = additionaltypeSales
                                           .Where(x => x.OwnerOrganization == e.OwnerOrganization &&
                                           x.Parameter == typeof(DeliveryNoteDto).Name).FirstOrDefault(),
                                   CentralizedToken = e.Id,
                                   CreationDate = e.CreationDate.ToDateTimeUnspecified(),
                                   CurrencyExchanges = e.Currency,
                                   Total = e.Total,
                                   Dates = new() { AccountingDate = e.AccountingDate.ToDateTimeUnspecified(), AnalyticStart = e.AnalyticStart.ToDateTimeUnspecified(), AnalyticEnd = e.AnalyticEnd.ToDateTimeUnspecified(), ContabilizationDate = e.ContabilizationDate.ToDateTimeUnspecified(), ForecastDispatch = e.ForecastDispatch.ToDateTimeUnspecified(), ForecastStart = e.ForecastStart.ToDateTimeUnspecified(), ForecastEnd = e.ForecastEnd.ToDateTimeUnspecified(), Actual = e.Actual.ToDateTimeUnspecified(), RealExpenses = e.RealExpenses.ToDateTimeUnspecified(), Analytics = e.Analytics.ToDateTimeUnspecified(), ActualDistribution = e.ActualDistribution.ToDateTimeUnspecified() },
                                   Times = new() { AnalyticStart = e.AnalyticStart, AnalyticEnd = e.AnalyticEnd, ForecastStart = e.ForecastStart, ForecastEnd = e.ForecastEnd, Actual = e.Actual, RealExpenses = e.RealExpenses, Analytics = e.Analytics },
                                   Description = e.Description,
                                   DocumentType = documenttypes.FirstOrDefault(x => x.Key == e.Documenttype).Value?.Code,
                                   DocumentState = documentstates.FirstOrDefault(x => x.Key == e.Documentstate).Value?.Code,
                                   Dtocontrol = e.Salesvalidated,
                                   GenericField1 = e.Genericfield1,
                                   GenericField2 = e.Genericfield2,
                                   GenericField3 = e.Genericfield3,
                                   Notes = e.Notes,
                                   Opportunity = opportunities.FirstOrDefault(x => x.Key == e.Projectid.ToString()).Value?.Code,
                                   OrderPending = e.Salesindenfinition,
                                   Warehouse = warehouses.FirstOrDefault(x => x.Key == e.Contact.ToString()).Value?.Code,
                                   Typing = Enum.Parse<UserTyping>(e.Typing.ToString()),
                                   CreatedUser = users.FirstOrDefault(x => x.Key == e.Createdby.ToStringSafe()).Value?.Code,
                                   LocalCurrency = currencies.FirstOrDefault(x => x.Key == e.Currency).Value?.Code,
                                   Accounting = accountings.FirstOrDefault(x => x.Key == e.Accounting.ToStringSafe()).Value?.Id,
                                   Status = usersTrackingsState.FirstOrDefault(x => x.Key == e.Status.ToString()).Value?.Description ?? "C",
                                   Country = (!countries.TryGetValue(e.Applicationcountry, out var country) || country is null) ? "ES" : country.Code,
                                   CountryGroup = string.Empty,
                                   IsFromCrm = (e.I_APP == Data.Entities.IApp.CRM),
                                   General = new()
                                   {
                                       TokenSalesOut = e.Id,
                                       Locked = e.Locked,
                                       ReconcileCode = e.Reconcilecode,
                                   },
                                   V1DocumentLines = new()
                                   {
                                       TokenSalesOut = e.Id,
                                       Customer = e.Customer.ToStringSafe()
                                   },
                                   DataPaging = new()
                                   {
                                       TotalCount = _masterDataContext.SalesOut
                                       .Count(w => w.OwnerOrganization == e.OwnerOrganization)

                                   }
                               }).ToListAsync(cancellationToken);

                           if (output == null) break;

                           // Each projected document is completed from the preloaded collections
                           // and then added to the month's list.
                           foreach (var items in output)
                           {
                               // A null preloaded collection throws here and fails the whole
                               // request, not just this document.
                               ArgumentNullException.ThrowIfNull(movements, nameof(movements));
                               ArgumentNullException.ThrowIfNull(customers, nameof(customers));
                               ArgumentNullException.ThrowIfNull(shippingaddress, nameof(shippingaddress));

                               // Movements are matched in memory by SalesOut token. A document
                               // with none gets an empty list, not null.
                               var resultMovement = movements.Where(x => x.SalesOut == items.General.TokenSalesOut).ToList();

                               // A customer absent from the preloaded dictionary becomes null, and
                               // the check below then throws, ending the request for every month.
                               var resultRestCustomers = customers.TryGetValue(items.V1DocumentLines.Customer, out var customerValue) ? customerValue : null;
                               ArgumentNullException.ThrowIfNull(resultRestCustomers, nameof(resultRestCustomers));

                               // A missing shipping address is allowed and leaves ShippingAddress
                               // null.
                               var resultRestShippingAddresses = shippingaddress.TryGetValue(items.General.TokenSalesOut, out var shippingaddressValue) ? shippingaddressValue : null;

                               items.V1DocumentLines.DocumentMovements = resultMovement;
                               items.V1DocumentLines.Customers = resultRestCustomers;
                               items.V1DocumentLines.ShippingAddress = resultRestShippingAddresses;
                               // Taxes are set only when taxesSales passes the negated IsNullOrAny
                               // check. In that case the TAX_VARCHAR of every tax row whose SALEID
                               // equals this document's token is collected, so two such rows give
                               // a two-item list.
                               if (!taxesSales.IsNullOrAny()) { var res = taxesSales.Where(x => x.SALEID == items.General.TokenSalesOut).Select(e => e.TAX_VARCHAR).ToList(); items.V1DocumentLines.Taxes = res; };
                               // Documents are added in the order the first pass returned their
                               // ids.
                               response.Add(items);
                           }
                       }
                   }
                   // The month's list may be empty, either because there was no company code or
                   // because no rows matched the month.
                   return response;
               },
               cancellationToken);
        }
    }
}
