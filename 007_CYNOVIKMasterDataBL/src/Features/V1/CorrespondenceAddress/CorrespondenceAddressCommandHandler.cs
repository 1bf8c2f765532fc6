/*
 * Creates, changes and deletes correspondence addresses (KorrespondenzAdressen) for the signed-in
 * user's company. For create and change, MapToV0 copies the V1 fields into the matching V0
 * command, and the V0 handler is sent that command and returns the address id. SetV1Values then
 * writes what the V0 command cannot carry: references given by id, additional fields and
 * classifications, all in one SaveChangesAsync. Delete works directly on the context and removes
 * the record only when it belongs to the caller's company. Exceptions inside the try blocks are
 * rethrown as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.Classification;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

/// <summary>
/// Creates, updates and deletes correspondence addresses of the current user's company. Create and
/// update are handed to the V0 correspondence address handler, which does the same job for the
/// same fields; the V1 references given by id, the additional fields and the classifications are
/// set here afterwards.
/// </summary>
public class CorrespondenceAddressCommandHandler : IRequestHandler<CorrespondenceAddressPostCommand, string>,
                                                   IRequestHandler<CorrespondenceAddressPatchCommand, string>,
                                                   IRequestHandler<CorrespondenceAddressDeleteCommand, bool>
{
    private readonly IMediator _mediator;
    private readonly MasterDataContext _context;
    private readonly MasterDataContextReadOnly _contextReadOnly;
    private readonly ViewContext _viewContext;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CorrespondenceAddressCommandHandler(IMediator mediator, MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _contextReadOnly = contextReadOnly;
        _viewContext = viewContext;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(CorrespondenceAddressPostCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));

        // The V0 handler does the create and supplies the id that SetV1Values uses to find the new
        // address.
        var id = await _mediator.Send(MapToV0<V0.CorrespondenceAddress.CorrespondenceAddressPostCommand>(request), cancellationToken);

        await SetV1Values(id, request, request.AdditionalFields, request.Classifications, cancellationToken);

        return id;
    }

    public async Task<string> Handle(CorrespondenceAddressPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));

        // The generic constraint shows that the V0 patch command derives from the V0 post command,
        // so the same field copy serves both. The id is the only patch-specific field.
        var patchCommand = MapToV0<V0.CorrespondenceAddress.CorrespondenceAddressPatchCommand>(request);
        patchCommand.Id = request.Id;

        var id = await _mediator.Send(patchCommand, cancellationToken);

        await SetV1Values(id, request, request.AdditionalFields, request.Classifications, cancellationToken);

        return id;
    }

    /// <summary>
    /// The V0 command names agent, payment method and tax group by code; the V1 code goes there.
    /// </summary>
    private static T MapToV0<T>(CorrespondenceAddressPostCommand values) where T : V0.CorrespondenceAddress.CorrespondenceAddressPostCommand, new()
    {
        // Description2 maps to Optional. A missing agent, payment method or tax group reference
        // passes a null code.
        return new T
        {
            Description = values.Description,
            Optional = values.Description2,
            Salutation = values.Salutation,
            LetterSalutation = values.LetterSalutation,
            Street = values.Street,
            Streetnumber = values.StreetNumber,
            PostalCode = values.PostalCode,
            Town = values.Town,
            Province = values.Province,
            Country = values.Country,
            District = values.District,
            Building = values.Building,
            ProvinceInternational = values.ProvinceInternational,
            Phone = values.Phone,
            Fax = values.Fax,
            Email = values.Email,
            EmailPEC = values.EmailPEC,
            Url = values.Url,
            Language = values.Language,
            IsoVatnumber = values.IsoVatNumber,
            Taxnumber = values.TaxNumber,
            Currency = values.Currency,
            Agent = values.Agent?.Code,
            Paymentmethod = values.PaymentMethod?.Code,
            Legalform = values.LegalForm,
            Origin = values.Origin,
            VatCalculation = values.VatCalculation,
            Taxgroup = values.TaxGroup?.Code,
            Note = values.Note,
            Since = values.Since,
            Inactive = values.Inactive,
            LockedSince = values.LockedSince
        };
    }

    /// <summary>
    /// References given by id are written as they are, then the additional fields and the
    /// classifications of the correspondence address are set.
    /// </summary>
    private async Task SetV1Values(string id, CorrespondenceAddressPostCommand request, IEnumerable<AdditionalFieldBase> additionalFields, IEnumerable<ClassificationV1Base> classifications, CancellationToken cancellationToken)
    {
        // The company id limits the address lookup here, and it also limits the definition lookup
        // by code.
        var companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // The address is only loaded when at least one reference is given by id. It must then
            // exist in the caller's company, or the guard throws.
            if (!string.IsNullOrWhiteSpace(request.Agent?.Id) || !string.IsNullOrWhiteSpace(request.PaymentMethod?.Id) || !string.IsNullOrWhiteSpace(request.TaxGroup?.Id))
            {
                var correspondenceAddressDb = await _context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == id && q.FirmaID == companyId, cancellationToken);
                Guard.Against.Null(correspondenceAddressDb, "Correspondence address");

                // A blank id leaves the stored reference as it is, so a reference given only by
                // code keeps the value the V0 handler set.
                if (!string.IsNullOrWhiteSpace(request.Agent?.Id)) correspondenceAddressDb.VertrID = request.Agent.Id;
                if (!string.IsNullOrWhiteSpace(request.PaymentMethod?.Id)) correspondenceAddressDb.ZartID = request.PaymentMethod.Id;
                if (!string.IsNullOrWhiteSpace(request.TaxGroup?.Id)) correspondenceAddressDb.StGrpID = request.TaxGroup.Id;
            }

            if (additionalFields != null)
            {
                foreach (var additionalField in additionalFields)
                {
                    var definitionId = additionalField.DefinitionId;
                    // A given definition id is used as is. Otherwise the definition code is
                    // matched, trimmed and case-insensitively, against the company's additional
                    // field definitions.
                    if (string.IsNullOrWhiteSpace(definitionId) && !string.IsNullOrWhiteSpace(additionalField.DefinitionCode))
                    {
                        definitionId = await _context.ZusatzFelderDef.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == additionalField.DefinitionCode.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    }
                    // When neither the id nor the code yields a definition, this guard throws. The
                    // message names the code, which is empty when only an id was given.
                    Guard.Against.NullOrWhiteSpace(definitionId, "AdditionalfieldDefinition", $"Definition of additionalfield not found: {additionalField.DefinitionCode}");

                    // Only patch items carry a record id. For post items the cast yields null, and
                    // an empty string is passed instead.
                    await AdditionalfieldHelper.SetAdditionalfield(_context, (additionalField as AdditionalFieldPatchBase)?.Id ?? "", id, definitionId, additionalField.Value, cancellationToken, true, true);
                }
            }

            if (classifications != null)
            {
                foreach (var classification in classifications)
                {
                    // Example: an entry with a definition id but a blank value and no
                    // classification id is skipped. This is the same filter the V1 classification
                    // patch uses.
                    if (!string.IsNullOrWhiteSpace(classification.ClassificationId) || (!string.IsNullOrWhiteSpace(classification.DefinitionId) && !string.IsNullOrWhiteSpace(classification.Value)))
                    {
                        // As with additional fields, only patch items supply an existing record
                        // id, and post items pass an empty string.
                        await ClassificationHelper.SetClassification(_context, _contextReadOnly, _viewContext, (classification as ClassificationV1PatchCommand)?.Id ?? "", id, classification.ClassificationId, classification.DefinitionId, classification.Value, cancellationToken, true);
                    }
                }
            }

            // One save covers the reference changes, the additional fields and the
            // classifications.
            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Errors from the guards and helpers leave this method wrapped, with the original
            // message and inner exception joined by " - ".
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    public async Task<bool> Handle(CorrespondenceAddressDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        // Both the request and its id are required before anything is read.
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // The lookup is limited to the caller's company, so ids of other companies are never
            // found.
            var correspondenceAddress = await _context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

            if (correspondenceAddress == null)
            {
                // This throw is inside the try block, so the caller receives the wrapped message
                // "Correspondence address not found - ".
                throw new InvalidOperationException("Correspondence address not found");
            }

            _context.KorrespondenzAdressen.Remove(correspondenceAddress);

            await _context.SaveChangesAsync(cancellationToken);

            // True is the only value returned. Every failure throws instead.
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
