/*
 * Returns the current company's service calls as CallDto rows, optionally narrowed by id and by a
 * date range taken from the CallQuery. The servicemanagement context loads the calls in one
 * projected query. Customer and shipping-address names are then read from the master-data context
 * in batches and joined to the calls in memory. Finally, the customer and technical texts are
 * passed through the HtmlHelper routines.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Feature.Call
{
    /// <summary>
    /// MediatR handler for CallQuery; all data access goes through the read-only contexts injected
    /// below.
    /// </summary>
    public class CallQueryHandler
       : IRequestHandler<CallQuery, List<CallDto>>
    {
        #region Fields

        private readonly ServicemanagementContextReadOnly _Context;
        private readonly MasterDataContextReadOnly _MasterDataContext;
        private readonly ViewContext _ViewContext;
        /// <summary>
        /// Supplies the company id that scopes every query.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        #endregion

        #region Constructor

        /// <summary>
        /// The view context is stored but is not used by Handle.
        /// </summary>
        public CallQueryHandler(ServicemanagementContextReadOnly context,
            MasterDataContextReadOnly masterDataContext,
            ViewContext viewContext,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _MasterDataContext = masterDataContext;
            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        #endregion 

        #region Handle

        public async Task<List<CallDto>?> Handle(CallQuery request, CancellationToken cancellationToken)
        {
            // These values are read before the request guard; companyId becomes the mandatory
            // filter on FirmaID.
            var companyId = _CurrentUserResolverService?.GetCompanyID();
            var userId = _CurrentUserResolverService?.GetUserID();
            var userLanguage = _CurrentUserResolverService?.GetUserLanguage();
            // Throws ArgumentNullException when the request is null, before any database query is
            // built.
            Guard.Against.Null(request, "Request");

            var query = _Context.Calls.Where(q => q.FirmaID == companyId);
            // Each filter is optional and stacks with AND; From and Until are inclusive bounds on
            // DateTime.
            if (!string.IsNullOrWhiteSpace(request.Id)) query = query.Where(q => q.ID == request.Id);
            if (request.From.HasValue) query = query.Where(q => q.DateTime >= request.From);
            if (request.Until.HasValue) query = query.Where(q => q.DateTime <= request.Until);
            // The projection runs in the database. Code joins the trimmed register code, the first
            // four characters of KJahr and Nummer, so register "A ", KJahr "1234xx" and number 5
            // give "A-1234-5". Missing serial number, priority, state or contract navigations
            // become empty strings.
            var items = await query.Select(q => new CallDto
            {
                Id = q.ID,
                Code = $"{q.Register_CallRegID.Kode.Trim()}-{q.KJahr.Substring(0, 4)}-{q.Nummer}",
                Number = q.Nummer,
                Year = Convert.ToInt32(q.KJahr.Substring(0, 4)),
                RegisterId = q.CallRegID,
                Register = q.Register_CallRegID.Kode.Trim(),
                CompanyId = q.FirmaID,
                CustomerId = q.KunID,
                ShippingAddressId = q.KZusAdrID,
                SerialnumberId = q.Snid,
                Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer.Trim() : "",
                Description = q.Beschreibung,
                CustomerDescription = q.KundenText,
                TechnicalDescription = q.TechnischenText,
                PriorityId = q.PriorID,
                Priority = q.Prioritaeten != null ? q.Prioritaeten.Kode.Trim() : "",
                StateId = q.CallStatusID,
                State = q.CallStati != null ? q.CallStati.Kode.Trim() : "",
                ContractId = q.SMVertrID,
                Contract = q.SMVertraege != null ? $"{q.SMVertraege.Register_SMVertrRegID.Kode.Trim()}-{q.SMVertraege.KJahr.Substring(0, 4)}-{q.SMVertraege.Nummer}" : ""
            }).ToListAsync(cancellationToken);

            // Enrichment runs only when calls were found; an empty list is returned unchanged.
            if (items?.Count > 0)
            {
                //Customer
                var ids = items.Where(q => !string.IsNullOrWhiteSpace(q.CustomerId)).Select(q => q.CustomerId!).Distinct().ToList();
                // Collects distinct, non-blank customer ids, so each customer is fetched once.
                List<IdCodeDescription> customerData = new();
                // Each part produced by SplitStringList is sent as its own Contains query and the
                // results are appended, which keeps the id list in a single query bounded.
                foreach (var part in CommonHelper.SplitStringList(ids, 500))
                    customerData.AddRange(await _MasterDataContext.Kunden.Where(q => part.Contains(q.ID)).Select(q => new IdCodeDescription
                    {
                        Id = q.ID,
                        Code = q.Nummer.ToString(),
                        Description = q.Adressen.Bezeichnung
                    }).ToListAsync(cancellationToken));
                //Shipping address
                var shippingAddressIds = items.Where(q => !string.IsNullOrWhiteSpace(q.ShippingAddressId)).Select(q => q.ShippingAddressId!).Distinct().ToList();
                // Shipping addresses get no Code, only the address description.
                List<IdCodeDescription> shippingAddressData = new();
                foreach (var part in CommonHelper.SplitStringList(shippingAddressIds, 500))
                    shippingAddressData.AddRange(await _MasterDataContext.KundenZusatzAdressen.Where(q => part.Contains(q.ID)).Select(q => new IdCodeDescription
                    {
                        Id = q.ID,
                        Description = q.Adressen.Bezeichnung
                    }).ToListAsync(cancellationToken));
                //Assign to Calls
                foreach (var item in items!)
                {
                    //Customer
                    var customerItem = customerData?.FirstOrDefault(q => q.Id == item.CustomerId);

                    // A call whose customer is not found keeps Customer and Customernumber unset.
                    if (customerItem != null)
                    {
                        item.Customer = customerItem.Description;
                        // Code holds Nummer as text, so parsing it back restores the number; if
                        // parsing fails, Customernumber stays unset.
                        if (long.TryParse(customerItem.Code, out var intValue))
                            item.Customernumber = intValue;
                    }

                    //Shipping address
                    if (!string.IsNullOrWhiteSpace(item.ShippingAddressId))
                        item.ShippingAddress = shippingAddressData?.Where(q => q.Id == item.ShippingAddressId).Select(q => q.Description).FirstOrDefault();

                    // This runs in memory after the query, applying GetTextNoHTML first and then
                    // ReplaceHTMLTags to each text.
                    item.CustomerDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.CustomerDescription));
                    item.TechnicalDescription = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(item.TechnicalDescription));
                }
            }

            // The list is returned even when the enrichment step was skipped.
            return items;
        }

        #endregion Handle 
    }
}
