/*
 * Handles create, full-replace and partial-update commands for correspondence address records
 * through MediatR, scoping each one to the company of the current user. Each handler validates the
 * request and writes the linked address through AddressHelper, using an Address built by
 * MapToAddress. It then resolves the currency, agent, tax group and payment method codes to IDs
 * through CommonHelper and saves through the shared MasterDataContext. The put and patch paths
 * first load the record by ID and company, and they refuse to change records already flagged as
 * transferred to a customer or supplier. Each handler returns the record's ID and rethrows any
 * failure inside its write block as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.CorrespondenceAddress
{
    /// <summary>
    /// One class serves all three command types, so MediatR resolves this same handler for post,
    /// put and patch requests, and each returns the record ID as a string.
    /// </summary>
    public class CorrespondenceAddressCommandHandler : IRequestHandler<CorrespondenceAddressPostCommand, string>,
                                                       IRequestHandler<CorrespondenceAddressPutCommand, string>,
                                                       IRequestHandler<CorrespondenceAddressPatchCommand, string>
    {
        /// <summary>
        /// Passed into every AddressHelper and CommonHelper call, so the helpers work on the same
        /// tracked context that each handler later saves.
        /// </summary>
        private readonly MasterDataContext _Context;
        /// <summary>
        /// Supplies the company ID that filters every lookup and is stamped on new records.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Both dependencies are injected once and used by all three Handle methods.
        /// </summary>
        public CorrespondenceAddressCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            // Setting the context
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Handler for the insert
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<string> Handle(CorrespondenceAddressPostCommand request, CancellationToken cancellationToken)
        {
            // The company comes from the current user, not from the request, so a request cannot
            // choose the company it writes to.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var languageId = _CurrentUserResolverService.GetUserLanguage();

            // Parameter validation
            Guard.Against.Null(request, nameof(request));
            // These guards run before any database work; a null value raises ArgumentNullException
            // and an empty or whitespace value raises ArgumentException.
            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Country, nameof(request.Country));
            Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));
            Guard.Against.NullOrWhiteSpace(request.Language, nameof(request.Language));

            // A missing or None enum is replaced with a default before the int casts below, so a
            // new record never stores None; for example, a request without Origin is saved as
            // Inland.
            if (request.Origin == null || request.Origin == Origintype.None)
                request.Origin = Origintype.Inland; // Set the default value here

            if (request.Legalform == null || request.Legalform == Legalformtype.None)
                request.Legalform = Legalformtype.PhysicalPerson; // Set the default value here

            if (request.VatCalculation == null || request.VatCalculation == VatCalculationtype.None)
                request.VatCalculation = VatCalculationtype.Normal; // Set the default value here

            // Return value
            string RetVal = "";

            // Insert
            try
            {
                // Address
                var adresse = await AddressHelper.PostAddress(_Context, MapToAddress<Address>(request), companyId, cancellationToken);

                // Create main object
                var korrespondenzAdresse = new KorrespondenzAdressenDb
                {
                    FirmaID = companyId,
                    // link to address
                    Adressen = adresse,
                    // Generate number
                    Nummer = (await _Context.KorrespondenzAdressen.Where(q => q.FirmaID == companyId).MaxAsync(q => (long?)q.Nummer, cancellationToken) ?? 0) + 1,
                    WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, false),
                    VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken),
                    StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken),
                    ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken),
                    MwStBerechnung = (int)request.VatCalculation,
                    Herkunft = (int)request.Origin,
                    Rechtsform = (int)request.Legalform,
                    Bemerkung = request.Note,
                    Seit = request.Since ?? default(DateTime),
                    Inaktiv = request.Inactive ?? false,
                    Gesperrt = request.LockedSince
                };

                // Nummer above is one more than the highest number this company already uses. A
                // company with no records starts at 1 because the null maximum falls back to 0;
                // for example, existing numbers 3 and 41 give 42. A missing Since is stored as the
                // default DateTime value and a missing Inactive as false.
                _Context.KorrespondenzAdressen.Add(korrespondenzAdresse);
                // The address is linked through the Adressen navigation property rather than by an
                // ID, so EF Core fills in the foreign key when this save runs.
                await _Context.SaveChangesAsync(cancellationToken);

                // The ID is read after the save, so the caller receives the value as persisted.
                RetVal = korrespondenzAdresse.ID;
            }
            catch (Exception ex)
            {
                // The new exception's message joins the original message and the inner exception's
                // text, so callers see one exception type for every write failure.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

            return RetVal;
        }

        /// <summary>
        /// Handler for the change
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<string> Handle(CorrespondenceAddressPutCommand request, CancellationToken cancellationToken)
        {
            // Put treats the request as the complete new state: every field below is overwritten,
            // so a value left out of the request resets or clears the stored one.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var languageId = _CurrentUserResolverService.GetUserLanguage();

            // Parameter validation
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            // The three enums must be present, but unlike the insert there is no None-to-default
            // substitution, so a None value is cast and stored as it is.
            Guard.Against.Null(request.VatCalculation, nameof(request.VatCalculation), message: "VatCalculation is empty");
            Guard.Against.Null(request.Origin, nameof(request.Origin), message: "Origin is empty");
            Guard.Against.Null(request.Legalform, nameof(request.Legalform), message: "Legalform is empty");

            // Return value
            string RetVal = "";

            // Get current address
            var korrespondenzAdresse = await _Context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            // if address exists and is not transferred to code 
            if (korrespondenzAdresse == null) throw new InvalidOperationException("Correspondence address not found");
            // Records already transferred to a customer or supplier are frozen; both flags are
            // checked before the address or any field is touched.
            if (korrespondenzAdresse.Uebertragen == true) throw new InvalidOperationException("The correspondence address is already a customer. Changes no longer possible!");
            if (korrespondenzAdresse.UebertragenLieferant == true) throw new InvalidOperationException("The correspondence address is already a supplier. Changes no longer possible!");

            // The address row is loaded by the record's AdrID and handed to
            // AddressHelper.PutAddress together with a fresh Address mapped from the request.
            var adresse = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == korrespondenzAdresse.AdrID, cancellationToken);

            // Update
            try
            {
                // Address update
                await AddressHelper.PutAddress(_Context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

                // Correspondence address
                korrespondenzAdresse.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, false);
                korrespondenzAdresse.VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken);
                korrespondenzAdresse.StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken);
                korrespondenzAdresse.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken);
                korrespondenzAdresse.MwStBerechnung = (int)request.VatCalculation;
                korrespondenzAdresse.Herkunft = (int)request.Origin;
                korrespondenzAdresse.Rechtsform = (int)request.Legalform;
                korrespondenzAdresse.Bemerkung = request.Note;
                // A missing Since resets the date to the default DateTime value and a missing
                // Inactive resets the flag to false, replacing whatever was stored.
                korrespondenzAdresse.Seit = request.Since ?? default(DateTime);
                korrespondenzAdresse.Inaktiv = request.Inactive ?? false;
                // LockedSince is assigned even when null, which clears a stored lock date.
                korrespondenzAdresse.Gesperrt = request.LockedSince;

                // Save all
                await _Context.SaveChangesAsync(cancellationToken);

                RetVal = korrespondenzAdresse.ID;
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in the insert.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

            return RetVal;
        }

        /// <summary>
        /// Handler for the patch
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<string> Handle(CorrespondenceAddressPatchCommand request, CancellationToken cancellationToken)
        {
            // Patch changes only what the request supplies; unlike put, it has no guards on the
            // enum values, because a missing enum simply leaves the stored one.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var languageId = _CurrentUserResolverService.GetUserLanguage();

            // Parameter validation
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // Return value
            string RetVal = "";

            // Get current address
            var korrespondenzAdresse = await _Context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            // if address exists and is not transferred to code 
            if (korrespondenzAdresse == null) throw new InvalidOperationException("Correspondence address not found");
            if (korrespondenzAdresse.Uebertragen == true) throw new InvalidOperationException("The correspondence address is already a customer. Changes no longer possible!");
            if (korrespondenzAdresse.UebertragenLieferant == true) throw new InvalidOperationException("The correspondence address is already a supplier. Changes no longer possible!");

            // Loaded the same way as in put, after the same company scoping and transfer checks.
            var adresse = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == korrespondenzAdresse.AdrID, cancellationToken);

            // Update
            try
            {
                // Address update
                await AddressHelper.PatchAddress(_Context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

                // Correspondence address
                if (!string.IsNullOrWhiteSpace(request.Currency))
                    korrespondenzAdresse.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, true);
                // Blank or whitespace codes are skipped, so a patch cannot clear a currency,
                // agent, payment method or tax group. The currency lookup passes true as its last
                // argument, where post and put pass false.
                if (!string.IsNullOrWhiteSpace(request.Agent))
                    korrespondenzAdresse.VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken);
                if (!string.IsNullOrWhiteSpace(request.Paymentmethod))
                    korrespondenzAdresse.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken);
                if (!string.IsNullOrWhiteSpace(request.Taxgroup))
                    korrespondenzAdresse.StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken);
                // None counts as not supplied, so a patch can change an enum to another value but
                // can never set it back to None.
                if (request.VatCalculation != null && request.VatCalculation != VatCalculationtype.None)
                    korrespondenzAdresse.MwStBerechnung = (int)request.VatCalculation;
                if (request.Origin != null && request.Origin != Origintype.None)
                    korrespondenzAdresse.Herkunft = (int)request.Origin;
                if (request.Legalform != null && request.Legalform != Legalformtype.None)
                    korrespondenzAdresse.Rechtsform = (int)request.Legalform;
                // A blank Note is ignored, so a patch can replace the remark but cannot clear it.
                if (!string.IsNullOrWhiteSpace(request.Note))
                    korrespondenzAdresse.Bemerkung = request.Note;
                // Since, Inactive and LockedSince change only when non-null, so null leaves the
                // stored value; inside each branch the value is already known to be non-null.
                if (request.Since != null)
                    korrespondenzAdresse.Seit = request.Since ?? DateTime.Now;
                if (request.Inactive != null)
                    korrespondenzAdresse.Inaktiv = request.Inactive ?? false;
                // Because null means unchanged here, a lock date cannot be removed through patch,
                // whereas put clears it.
                if (request.LockedSince != null)
                    korrespondenzAdresse.Gesperrt = request.LockedSince;

                // Save all
                await _Context.SaveChangesAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in the insert and put handlers.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

            // The ID is read after the try block; reaching this line means the save succeeded,
            // since every failure inside the block rethrows.
            RetVal = korrespondenzAdresse.ID;
            return RetVal;
        }

        /// <summary>
        /// Maps the given request object to an Address object.
        /// </summary>
        /// <typeparam name="T">The type of the Address object.</typeparam>
        /// <param name="values">The values to map from.</param>
        /// <returns>The mapped Address object.</returns>
        private static T MapToAddress<T>(CorrespondenceAddressPostCommand values)
                   where T : Address, new()
        {
            // Builds a new T from the request's address fields. The put and patch commands are
            // passed here too, so they must convert to CorrespondenceAddressPostCommand. Phone,
            // Fax and Email are copied into new lists with ToList, so the Address does not share
            // the request's collections, and a null list stays null.
            return new T
            {
                Description = values.Description,
                Optional = values.Optional,
                Salutation = values.Salutation,
                LetterSalutation = values.LetterSalutation,
                Street = values.Street,
                Streetnumber = values.Streetnumber,
                PostalCode = values.PostalCode,
                Town = values.Town,
                Province = values.Province,
                Country = values.Country,
                Building = values.Building,
                District = values.District,
                ProvinceInternational = values.ProvinceInternational,
                Phone = values.Phone?.ToList(),
                Fax = values.Fax?.ToList(),
                Email = values.Email?.ToList(),
                EmailPEC = values.EmailPEC,
                Url = values.Url,
                Language = values.Language,
                IsoVatnumber = values.IsoVatnumber,
                Taxnumber = values.Taxnumber
            };
        }
    }
}
