/*
 * Creates, updates and deletes sales opportunities for the current user's company through MediatR
 * commands. Create and update both go through SetSalesOpportunityValues, which copies only the
 * supplied request fields onto the entity, keeps the customer and correspondence-address links
 * exclusive of each other, and writes the closing-probability classification. Create finds exactly
 * one register and the business year that covers the creation date, then gets a number from
 * IPackRegisternummern under a lock handle that is always released, on success or failure. Sales
 * data is saved through SalesContext, then classification and other master-data changes through
 * MasterDataContext; every failure reaches the caller as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.SalesOpportunities
{
    /// <summary>
    /// One handler serves three commands; create and patch share the field-mapping logic, and
    /// delete only removes the row.
    /// </summary>
    public class SalesOpportunityCommandHandler : IRequestHandler<SalesOpportunityPostCommand, SalesOpportunityResponse>,
                                                  IRequestHandler<SalesOpportunityPatchCommand, SalesOpportunityResponse>,
                                                  IRequestHandler<SalesOpportunityDeleteCommand, bool>
    {
        /// <summary>
        /// Holds registers, years and the sales opportunities themselves; it is the context passed
        /// to the numbering package.
        /// </summary>
        private readonly SalesContext _context;
        /// <summary>
        /// Receives classification changes and serves customer, contact and address lookups, so it
        /// is saved after the sales context.
        /// </summary>
        private readonly MasterDataContext _masterDataContext;
        private readonly MasterDataContextReadOnly _masterDataContextReadOnly;
        private readonly IPackRegisternummern _packRegisternummern;
        /// <summary>
        /// Used to resolve a closing-probability classification level from its total code.
        /// </summary>
        private readonly ViewContext _viewContext;
        /// <summary>
        /// Supplies the company ID that scopes every query and every new record.
        /// </summary>
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public SalesOpportunityCommandHandler(SalesContext context, MasterDataContext masterDataContext, MasterDataContextReadOnly masterDataContextReadOnly, IPackRegisternummern packRegisternummern, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _masterDataContext = masterDataContext;
            _masterDataContextReadOnly = masterDataContextReadOnly;
            _packRegisternummern = packRegisternummern;
            _viewContext = viewContext;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<SalesOpportunityResponse> Handle(SalesOpportunityPostCommand request, CancellationToken cancellationToken)
        {
            string companyId = _currentUserResolverService.GetCompanyID();

            // Only registers of kind 1002 of the current company are candidates; the optional Id
            // and Code filters below narrow this set further.
            IQueryable<Infrastructure.Sales.RegisterDb> query = _context.Register.Where(q => q.FirmaID == companyId && q.Art == 1002);

            if (request.Register is not null)
            {
                if (!string.IsNullOrWhiteSpace(request.Register.Id)) query = query.Where(q => q.ID == request.Register.Id);

                // Only the request code is upper-cased and the stored code is only trimmed, so a
                // stored code containing lowercase letters never matches.
                if (!string.IsNullOrWhiteSpace(request.Register.Code)) query = query.Where(q => q.Kode.Trim() == request.Register.Code.ToUpper());
            }

            var ids = await query.Select(q => new { q.ID, q.Kode, q.Art }).ToListAsync(cancellationToken);

            // Exactly one register must remain: with no filters and two candidate registers the
            // result is null, and the guard below throws.
            var register = ids.Count == 1 ? ids.FirstOrDefault() : null;

            Guard.Against.Null(register, nameof(register));

            // With no creation date, today is used; this date picks the year and is also stored
            // without its time part.
            DateTime creationDate = request.CreationDate ?? DateTime.Today;

            // The year of type 1 whose inclusive begin–end range contains the creation date
            // supplies the year code.
            string? year = await _context.Jahre.Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= creationDate && q.DatumEnde >= creationDate).Select(q => q.Kode).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(year, "Year");

            SalesOpportunityResponse result = new();

            // Declared outside the try so the catch can release a handle that was obtained before
            // the failure.
            string? lockHandle = null;
            try
            {
                string? lockId = default;
                var count = await _packRegisternummern.GetnaechstenummerAsync(_context, companyId, register.ID, year, lockId);
                // lockHandle is assigned only after this check, so an error reported here leaves
                // nothing for the catch to release.
                if (!string.IsNullOrWhiteSpace(count.errormessage)) throw new InvalidOperationException(count.errormessage);
                lockHandle = count.Item2;
                if (!count.nummer.HasValue) throw new InvalidOperationException(Localize.ErrorInitializedNumber);
                // Decimal.ToInt64 drops any fractional part and throws OverflowException when the
                // value is outside the long range.
                long number = Decimal.ToInt64(count.nummer.Value);

                VKChancenDb salesOpportunityDb = new()
                {
                    FirmaID = companyId,
                    KJahr = year,
                    Nummer = number,
                    VKChnRegID = register.ID,
                    DatumErstellung = creationDate.Date,
                    Bezeichnung1 = CommonHelper.GetLanguageDescription(UserLanguage.German, request.DescriptionDe, request.DescriptionIt, request.DescriptionEn),
                    Bezeichnung2 = CommonHelper.GetLanguageDescription(UserLanguage.Italian, request.DescriptionDe, request.DescriptionIt, request.DescriptionEn),
                    Bezeichnung3 = CommonHelper.GetLanguageDescription(UserLanguage.English, request.DescriptionDe, request.DescriptionIt, request.DescriptionEn),
                    Erledigt = request.Done ?? false
                };

                // The entity is added before the values are applied, so SetSalesOpportunityValues
                // works on a tracked instance, and it can replace the descriptions set here when
                // the request supplies them.
                _context.VKChancen.Add(salesOpportunityDb);

                await SetSalesOpportunityValues(request, cancellationToken, salesOpportunityDb, companyId);

                // The stored number is replaced by the value SetregnumnummerAsync returns, using
                // the same handle; a null result is stored as 0.
                salesOpportunityDb.Nummer = (await _packRegisternummern.SetregnumnummerAsync(_context, companyId, register.ID, year, "", count.Item2, number, register.Art)) ?? 0;

                // Sales data is saved first, then the master-data changes (classifications) made
                // by SetSalesOpportunityValues.
                await _context.SaveChangesAsync(cancellationToken);

                await _masterDataContext.SaveChangesAsync(cancellationToken);

                // The register lock is released here on the success path; if any step before this
                // throws, the catch releases it.
                await _packRegisternummern.UnlocknummerAsync(_context, count.Item2);

                result.Id = salesOpportunityDb.ID;
                // Builds "code - first four characters of year - number", e.g. Kode "R1 ", KJahr
                // "Y001A", Nummer 17 gives "R1 - Y001 - 17"; a year code shorter than four
                // characters makes Substring throw.
                result.Number = $"{register.Kode.Trim()} - {salesOpportunityDb.KJahr.Substring(0, 4)} - {salesOpportunityDb.Nummer.ToString()}";

                return result;
            }
            catch (Exception ex)
            {
                if (lockHandle != null)
                    await _packRegisternummern.UnlocknummerAsync(_context, lockHandle);
                // Any exception, including the guards' within the try, is rethrown as
                // InvalidOperationException carrying the original message and the inner
                // exception's text.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// A null request field means "leave unchanged", so a patch touches only what it sends.
        /// Customer is applied before correspondence address, so when both are sent non-empty the
        /// correspondence address wins and the customer fields are cleared.
        /// </summary>
        private async Task SetSalesOpportunityValues(SalesOpportunityBaseCommand request, CancellationToken cancellationToken, VKChancenDb salesOpportunityDb, string companyId)
        {
            // An empty customer ID clears the customer and its dependents but keeps the
            // correspondence address; only a non-empty one removes it.
            if (request.CustomerId is not null && salesOpportunityDb.KunID != request.CustomerId)
            {
                salesOpportunityDb.KunID = request.CustomerId;
                salesOpportunityDb.KunKontaktID = null;
                salesOpportunityDb.KzusAdrID = null;

                if (!string.IsNullOrWhiteSpace(salesOpportunityDb.KunID))
                {
                    salesOpportunityDb.KorrAdrID = null;
                    salesOpportunityDb.KorrAdrKontaktID = null;
                }
            }

            // Mirror of the customer rule: a non-empty correspondence address drops the customer,
            // its contact and its shipping address.
            if (request.CorrespondenceAddressId is not null && salesOpportunityDb.KorrAdrID != request.CorrespondenceAddressId)
            {
                salesOpportunityDb.KorrAdrID = request.CorrespondenceAddressId;
                salesOpportunityDb.KorrAdrKontaktID = null;

                if (!string.IsNullOrWhiteSpace(salesOpportunityDb.KorrAdrID))
                {
                    salesOpportunityDb.KunID = null;
                    salesOpportunityDb.KunKontaktID = null;
                    salesOpportunityDb.KzusAdrID = null;
                }
            }

            if (request.CustomerShippingAddressId is not null && salesOpportunityDb.KzusAdrID != request.CustomerShippingAddressId)
            {
                // The shipping address is kept only if it belongs to the current customer;
                // otherwise the query yields null and the field is cleared.
                salesOpportunityDb.KzusAdrID = await _masterDataContext.KundenZusatzAdressen.Where(q => q.ID == request.CustomerShippingAddressId && q.KunID == salesOpportunityDb.KunID).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (request.CustomerContactId is not null && salesOpportunityDb.KunKontaktID != request.CustomerContactId)
            {
                // A customer contact is accepted only when it belongs to the customer's address; a
                // mismatch stores null.
                var addressId = await _masterDataContext.Kunden.Where(q => q.ID == salesOpportunityDb.KunID).Select(q => q.AdrID).FirstOrDefaultAsync(cancellationToken);
                salesOpportunityDb.KunKontaktID = await _masterDataContext.Kontakte.Where(q => q.ID == request.CustomerContactId && q.AdrID == addressId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (request.CorrespondenceAddressContactId is not null && salesOpportunityDb.KorrAdrKontaktID != request.CorrespondenceAddressContactId)
            {
                // Same check for the correspondence contact, against the address of the current
                // correspondence address.
                var addressId = await _masterDataContext.KorrespondenzAdressen.Where(q => q.ID == salesOpportunityDb.KorrAdrID).Select(q => q.AdrID).FirstOrDefaultAsync(cancellationToken);
                salesOpportunityDb.KorrAdrKontaktID = await _masterDataContext.Kontakte.Where(q => q.ID == request.CorrespondenceAddressContactId && q.AdrID == addressId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (request.CommissionList.HasValue) salesOpportunityDb.ProvisionsListe = request.CommissionList.Value;
            if (request.Done.HasValue) salesOpportunityDb.Erledigt = request.Done.Value;
            if (request.ResetMainCommission.HasValue) salesOpportunityDb.HauptProvUeberschreiben = request.ResetMainCommission.Value;
            if (request.Annotation is not null) salesOpportunityDb.Bemerkung = request.Annotation;
            if (request.PlannedBalancing.HasValue) salesOpportunityDb.GeplanterAbschluss = request.PlannedBalancing.Value.Date; //Only date
            if (request.Volume.HasValue) salesOpportunityDb.Volumen = request.Volume.Value;
            if (request.DescriptionDe is not null) salesOpportunityDb.Bezeichnung1 = request.DescriptionDe;
            if (request.DescriptionIt is not null) salesOpportunityDb.Bezeichnung2 = request.DescriptionIt;
            if (request.DescriptionEn is not null) salesOpportunityDb.Bezeichnung3 = request.DescriptionEn;

            // The state Id wins; the Code is looked up only when the Id is empty, and with neither
            // the field takes the empty or null Id. Agent, employee and clerk below follow the
            // same rule.
            if (request.State is not null)
            {
                salesOpportunityDb.VKChnStatusID = request.State.Id;

                if (string.IsNullOrWhiteSpace(salesOpportunityDb.VKChnStatusID) && !string.IsNullOrWhiteSpace(request.State.Code))
                {
                    salesOpportunityDb.VKChnStatusID = await CommonHelper.GetVKChancenStatiId(_context, companyId, request.State.Code, cancellationToken);
                }
            }

            if (request.Agent is not null)
            {
                salesOpportunityDb.VertrID = request.Agent.Id;

                if (string.IsNullOrWhiteSpace(salesOpportunityDb.VertrID) && !string.IsNullOrWhiteSpace(request.Agent.Code))
                {
                    salesOpportunityDb.VertrID = await CommonHelper.GetVertreterId(_masterDataContext, companyId, request.Agent.Code, cancellationToken);
                }
            }

            if (request.ResponsibleEmployee is not null)
            {
                salesOpportunityDb.MitArbID = request.ResponsibleEmployee.Id;

                if (string.IsNullOrWhiteSpace(salesOpportunityDb.MitArbID) && !string.IsNullOrWhiteSpace(request.ResponsibleEmployee.Code))
                {
                    salesOpportunityDb.MitArbID = await CommonHelper.GetMitarbeiterId(_masterDataContext, companyId, request.ResponsibleEmployee.Code, cancellationToken);
                }
            }

            if (request.Clerk is not null)
            {
                salesOpportunityDb.MitarbIDSachbearbeiter = request.Clerk.Id;

                if (string.IsNullOrWhiteSpace(salesOpportunityDb.MitarbIDSachbearbeiter) && !string.IsNullOrWhiteSpace(request.Clerk.Code))
                {
                    salesOpportunityDb.MitarbIDSachbearbeiter = await CommonHelper.GetMitarbeiterId(_masterDataContext, companyId, request.Clerk.Code, cancellationToken);
                }
            }

            if (request.BalancingProbability is not null)
            {
                // The company's first classification definition flagged as closing probability is
                // the one this field reads and writes.
                var balancingProbabilityClassificiationDefinitionId = await _masterDataContext.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Abschlusswahrsch).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

                var classificationLevelId = request.BalancingProbability.Id;

                if (string.IsNullOrWhiteSpace(classificationLevelId) && !string.IsNullOrWhiteSpace(request.BalancingProbability.Code))
                {
                    // Both the stored total code and the request code are upper-cased, so the
                    // code matches regardless of case.
                    classificationLevelId = await _viewContext.ViewKlassifizierungen.Where(q => q.Kladefid == balancingProbabilityClassificiationDefinitionId && q.Klakodegesamt.ToUpper() == request.BalancingProbability.Code.ToUpper()).Select(q => q.Klaid).FirstOrDefaultAsync(cancellationToken);
                }

                // No resolvable level removes the closing-probability classification from this
                // opportunity; otherwise the given level is set.
                if (string.IsNullOrWhiteSpace(classificationLevelId))
                {
                    await ClassificationHelper.Delete(_masterDataContext, _masterDataContextReadOnly, ClassificationFkType.SalesOpportunity, "", salesOpportunityDb.ID, new() { balancingProbabilityClassificiationDefinitionId }, cancellationToken, false, false);
                }
                else
                {
                    await ClassificationHelper.SetClassification(_masterDataContext, _masterDataContextReadOnly, _viewContext, "", salesOpportunityDb.ID, classificationLevelId, balancingProbabilityClassificiationDefinitionId, "", cancellationToken, false, false);
                }
            }
        }

        /// <summary>
        /// Updates an existing opportunity of the current company; its register and number stay
        /// unchanged and are only used to build the response.
        /// </summary>
        public async Task<SalesOpportunityResponse> Handle(SalesOpportunityPatchCommand request, CancellationToken cancellationToken)
        {
            string companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");

            VKChancenDb? salesOpportunityDb = await _context.VKChancen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(salesOpportunityDb, nameof(salesOpportunityDb));

            // The register is read by the entity's register ID alone, without the company filter
            // used elsewhere.
            var register = await _context.Register.Where(q => q.ID == salesOpportunityDb.VKChnRegID).Select(q => new { q.ID, q.Kode, q.Art }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(register, nameof(register));

            try
            {
                await SetSalesOpportunityValues(request, cancellationToken, salesOpportunityDb, companyId);

                await _context.SaveChangesAsync(cancellationToken);

                await _masterDataContext.SaveChangesAsync(cancellationToken);

                // KJahr is null-checked here, so a missing year gives an empty middle part instead
                // of an exception.
                SalesOpportunityResponse result = new() { Id = salesOpportunityDb.ID, Number = $"{register.Kode.Trim()} - {salesOpportunityDb.KJahr?.Substring(0, 4)} - {salesOpportunityDb.Nummer.ToString()}" };

                return result;
            }
            catch (Exception ex)
            {
                // As in create, callers only ever see InvalidOperationException, here with no lock
                // to release.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Returns true when the row was deleted; failures throw rather than returning false.
        /// </summary>
        public async Task<bool> Handle(SalesOpportunityDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            string companyId = _currentUserResolverService.GetCompanyID();

            try
            {
                // The lookup is scoped to the company, so an ID belonging to another company is
                // treated as not found.
                var salesOpportunity = await _context.VKChancen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

                // When nothing was found the null entity makes Remove fail, and that failure
                // reaches the caller through the catch below.
                _context.VKChancen.Remove(salesOpportunity!);

                await _context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
