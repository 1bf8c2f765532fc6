/*
 * Handles requests to create, fully replace or partly update a correspondence address for the
 * current user's company, writing through the shared MasterDataContext. Each handler reads the
 * company ID from the current-user service first and scopes every lookup and write to it. The
 * address part goes through AddressHelper, using a value object that MapToAddress builds from the
 * request. The handler then sets the correspondence-address columns, resolving code strings to
 * foreign keys through CommonHelper, and saves once. Failures inside the write phase are rethrown
 * as InvalidOperationException carrying the original message and inner exception text, and each
 * handler returns the record's ID.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.CorrespondenceAddress;

/// <summary>
/// One handler class serves the Post, Put and Patch commands, so all three share the same context
/// instance and user resolver for a request.
/// </summary>
public class CorrespondenceAddressCommandHandler(
    Infrastructure.MasterData.MasterDataContext context,
    ICurrentUserResolverService currentUserResolverService
    ) :
    IRequestHandler<CorrespondenceAddressPostCommand, string>,
    IRequestHandler<CorrespondenceAddressPutCommand, string>,
    IRequestHandler<CorrespondenceAddressPatchCommand, string>
{
    private readonly Infrastructure.MasterData.MasterDataContext _Context = context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Creates a new address row and a correspondence address that points to it, then returns the
    /// new correspondence address ID.
    /// </summary>
    public async Task<string> Handle(CorrespondenceAddressPostCommand request, CancellationToken cancellationToken)
    {
        // Every query and insert below uses this company ID, so a blank value is rejected by the
        // guard before any database work.
        string companyId = _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();

        #region Check

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
        Guard.Against.NullOrWhiteSpace(request.Country, nameof(request.Country));
        Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));
        Guard.Against.NullOrWhiteSpace(request.Language, nameof(request.Language));

        // Missing or None enum values are replaced with defaults here, so the later `.Value` casts
        // in the initializer cannot fail on null.
        if (!request.Origin.HasValue || request.Origin == Origintype.None)
        {
            request.Origin = Origintype.Inland;
        }

        if (!request.Legalform.HasValue || request.Legalform == Legalformtype.None)
        {
            request.Legalform = Legalformtype.PhysicalPerson;
        }

        if (!request.VatCalculation.HasValue || request.VatCalculation == VatCalculationtype.None)
        {
            request.VatCalculation = VatCalculationtype.Normal;
        }

        #endregion Check
        // Stays empty only if the try block throws, and in that case the method rethrows and never
        // returns it.
        string guid = string.Empty;

        try
        {
            #region Address

            // The address row is created first because the correspondence address below references
            // it through Adressen.
            AdressenDb addressDb = await AddressHelper.PostAddress(_Context, MapToAddress<CYNOVIK.MasterData.BL.Common.ValueObjects.Address>(request), companyId, cancellationToken);

            #endregion Address

            #region Correspondence address

            // Numbers run per company: the highest existing Nummer plus one. With no rows the
            // nullable max is null, so it falls back to 0 and the first number is 1; with a
            // highest number of 7 the new one is 8.
            long correspondencAddressNumber = await _Context.KorrespondenzAdressen.Where(q => q.FirmaID == companyId).MaxAsync(q => (long?)q.Nummer, cancellationToken) ?? 0;

            KorrespondenzAdressenDb correspondenceAddressDb = new()
            {
                FirmaID = companyId,
                Adressen = addressDb,
                Nummer = correspondencAddressNumber + 1,

                WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken),
                VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken),
                StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken),
                ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken),

                MwStBerechnung = (int)request.VatCalculation.Value,
                Herkunft = (int)request.Origin.Value,
                Rechtsform = (int)request.Legalform.Value,
                Bemerkung = request.Note,
                Seit = request.Since ?? default,
                Inaktiv = request.Inactive ?? default,
                Gesperrt = request.LockedSince,
            };

            KorrespondenzAdressenDb correspondenceAddress = correspondenceAddressDb;

            _Context.KorrespondenzAdressen.Add(correspondenceAddress);

            await _Context.SaveChangesAsync(cancellationToken);

            // The ID is read only after SaveChangesAsync has finished, so a failed save never
            // yields an ID.
            guid = correspondenceAddress.ID;

            #endregion
        }
        catch (Exception ex)
        {
            // The original exception is not attached as InnerException; only its message and the
            // text of its inner exception survive in the new message.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        return guid;
    }

    /// <summary>
    /// Overwrites every correspondence field of an existing record, including clearing Note and
    /// LockedSince when the request leaves them null.
    /// </summary>
    public async Task<string> Handle(CorrespondenceAddressPutCommand request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();

        #region Check

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
        // These three enums must be present, since they are cast with `.Value` below; unlike Post,
        // None is not replaced and is stored as its numeric value.
        Guard.Against.Null(request.VatCalculation, nameof(request.VatCalculation), "VatCalculation is empty");
        Guard.Against.Null(request.Origin, nameof(request.Origin), "Origin is empty");
        Guard.Against.Null(request.Legalform, nameof(request.Legalform), "Legalform is empty");

        #endregion Check

        // Filtering by company as well as ID means an ID belonging to another company is reported
        // as not found.
        KorrespondenzAdressenDb? korrespondenzAdresse = await _Context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
        if (korrespondenzAdresse == null)
        {
            throw new InvalidOperationException("Correspondence address not found");
        }

        // Records that are already marked as transferred to a customer or supplier are locked
        // against changes, and these checks run before anything is written.
        if (korrespondenzAdresse.Uebertragen)
        {
            throw new InvalidOperationException("The correspondence address is already a customer. Changes no longer possible!");
        }

        if (korrespondenzAdresse.UebertragenLieferant)
        {
            throw new InvalidOperationException("The correspondence address is already a supplier. Changes no longer possible!");
        }

        // If no address row matches AdrID, null is passed on to AddressHelper.PutAddress.
        AdressenDb? adressenDb = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == korrespondenzAdresse.AdrID, cancellationToken);

        try
        {
            #region Address

            await AddressHelper.PutAddress(_Context, adressenDb, MapToAddress<CYNOVIK.MasterData.BL.Common.ValueObjects.Address>(request), companyId, cancellationToken);

            #endregion Address

            #region Correspondence adress

            // Each reference is resolved again from the request's code, even when the request
            // leaves it empty.
            korrespondenzAdresse.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken);
            korrespondenzAdresse.VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken);
            korrespondenzAdresse.StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken);
            korrespondenzAdresse.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken);

            korrespondenzAdresse.MwStBerechnung = (int)request.VatCalculation.Value;
            korrespondenzAdresse.Herkunft = (int)request.Origin.Value;
            korrespondenzAdresse.Rechtsform = (int)request.Legalform.Value;
            korrespondenzAdresse.Bemerkung = request.Note;
            // A null Since or Inactive resets the column to the default of its type rather than
            // keeping the stored value.
            korrespondenzAdresse.Seit = request.Since ?? default;
            korrespondenzAdresse.Inaktiv = request.Inactive ?? default;
            korrespondenzAdresse.Gesperrt = request.LockedSince;

            await _Context.SaveChangesAsync(cancellationToken);

            #endregion
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        return korrespondenzAdresse.ID;
    }

    /// <summary>
    /// Applies only the fields the request actually supplies and leaves the rest of the stored
    /// record unchanged.
    /// </summary>
    public async Task<string> Handle(CorrespondenceAddressPatchCommand request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();

        #region Check

        // Unlike Post and Put, this handler does not check request itself for null, and request.Id
        // is read directly.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        #endregion Check

        KorrespondenzAdressenDb? correspondenceAddressDb = await _Context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
        if (correspondenceAddressDb == null)
        {
            throw new InvalidOperationException("Correspondence address not found");
        }

        if (correspondenceAddressDb.Uebertragen)
        {
            throw new InvalidOperationException("The correspondence address is already a customer. Changes no longer possible!");
        }

        if (correspondenceAddressDb.UebertragenLieferant)
        {
            throw new InvalidOperationException("The correspondence address is already a supplier. Changes no longer possible!");
        }

        AdressenDb? adressenDb = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == correspondenceAddressDb.AdrID, cancellationToken);

        try
        {
            #region Address

            // PatchAddress receives the same mapped value object as Put; its partial-update rules
            // live in AddressHelper.
            await AddressHelper.PatchAddress(_Context, adressenDb, MapToAddress<CYNOVIK.MasterData.BL.Common.ValueObjects.Address>(request), companyId, cancellationToken);

            #endregion Address

            #region Correspondence adress

            // Blank or whitespace codes count as not supplied, so a patch cannot clear one of
            // these references.
            if (!string.IsNullOrWhiteSpace(request.Currency))
            {
                // This is the only lookup called with the extra true argument; the other three use
                // the helper defaults.
                correspondenceAddressDb.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, true);
            }

            if (!string.IsNullOrWhiteSpace(request.Agent))
            {
                correspondenceAddressDb.VertrID = await CommonHelper.GetVertreterId(_Context, companyId, request.Agent, cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(request.Paymentmethod))
            {
                correspondenceAddressDb.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.Paymentmethod, cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(request.Taxgroup))
            {
                correspondenceAddressDb.StGrpID = await CommonHelper.GetSteuergruppeId(_Context, companyId, request.Taxgroup, cancellationToken);
            }

            // None is treated the same as null here, so a patch can never set one of these enums
            // to None.
            if (request.VatCalculation != null && request.VatCalculation != VatCalculationtype.None)
            {
                correspondenceAddressDb.MwStBerechnung = (int)request.VatCalculation.Value;
            }
            if (request.Origin != null && request.Origin != Origintype.None)
            {
                correspondenceAddressDb.Herkunft = (int)request.Origin.Value;
            }

            if (request.Legalform != null && request.Legalform != Legalformtype.None)
            {
                correspondenceAddressDb.Rechtsform = (int)request.Legalform.Value;
            }
            // Whitespace-only notes are skipped, so the remark cannot be cleared through a patch.
            if (!string.IsNullOrWhiteSpace(request.Note))
            {
                correspondenceAddressDb.Bemerkung = request.Note;
            }
            if (request.Since != null)
            {
                correspondenceAddressDb.Seit = request.Since.Value;
            }
            if (request.Inactive != null)
            {
                correspondenceAddressDb.Inaktiv = request.Inactive ?? default;
            }
            if (request.LockedSince != null)
            {
                correspondenceAddressDb.Gesperrt = request.LockedSince;
            }
            // Only the patch path sets UpdateUser, and it always uses the fixed value "API".
            correspondenceAddressDb.UpdateUser = "API";

            await _Context.SaveChangesAsync(cancellationToken);

            #endregion
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        // The record was loaded and checked for null above, so the null-forgiving operator only
        // affects the compiler's warning about the nullable ID.
        return correspondenceAddressDb.ID!;
    }

    /// <summary>
    /// Put and Patch requests are passed to this method too, so all three handlers hand
    /// AddressHelper the same set of address fields.
    /// </summary>
    private static T MapToAddress<T>(CorrespondenceAddressPostCommand values) where T : CYNOVIK.MasterData.BL.Common.ValueObjects.Address, new()
    {
        // The spread expressions copy Phone, Fax and Email into new collections, so later changes
        // to the request's lists do not reach the address object; a null list stays null.
        T address = new()
        {
            Description = values.Description,
            Description2 = values.Optional,

            Salutation = values.Salutation,
            LetterSalutation = values.LetterSalutation,

            Street = values.Street,
            StreetNumber = values.Streetnumber,
            PostalCode = values.PostalCode,
            Town = values.Town,
            Province = values.Province,
            Country = values.Country,

            Building = values.Building,
            District = values.District,
            ProvinceInternational = values.ProvinceInternational,

            Phone = values.Phone != null ? [.. values.Phone] : null,
            Fax = values.Fax != null ? [.. values.Fax] : null,
            Email = values.Email != null ? [.. values.Email] : null,
            EmailPEC = values.EmailPEC,
            Url = values.Url,
            Language = values.Language,

            IsoVatnumber = values.IsoVatnumber,
            Taxnumber = values.Taxnumber
        };
        // The returned object is used only as input to AddressHelper; it is not added to the
        // context here.
        return address;
    }
}
