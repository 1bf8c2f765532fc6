/*
 * Each V1 create or update is turned by MapToV0 into the matching V0 command and sent through the
 * mediator. The id that comes back is then used to reload the stored address, set its VAT values
 * and save again. The customer delete is forwarded to V0, while the supplier delete is done here
 * directly against the context. The V0 write and the VAT write are separate steps, so an error
 * raised in the VAT step comes after the V0 handler has already run.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.ShippingAddress;

/// <summary>
/// Creates, updates and deletes shipping addresses of customers and suppliers. Create, update and
/// the customer delete are handed to the V0 shipping address handler, which does the same job for
/// the same fields; the V1-only VAT values are set here afterwards.
/// </summary>
public class ShippingAddressCommandHandler : IRequestHandler<CustomerShippingAddressPostCommand, string>,
                                             IRequestHandler<CustomerShippingAddressPatchCommand, string>,
                                             IRequestHandler<CustomerShippingAddressDeleteCommand, bool>,
                                             IRequestHandler<SupplierShippingAddressPostCommand, string>,
                                             IRequestHandler<SupplierShippingAddressPatchCommand, string>,
                                             IRequestHandler<SupplierShippingAddressDeleteCommand, bool>
{
    private readonly IMediator _mediator;
    /// <summary>
    /// The writable context, used for the VAT updates and the supplier delete.
    /// </summary>
    private readonly MasterDataContext _context;
    /// <summary>
    /// Gives the company id used to resolve VAT codes and to scope the supplier delete.
    /// </summary>
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public ShippingAddressCommandHandler(IMediator mediator, MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(CustomerShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        // MapToV0 fills only the shared fields, so the owning customer is set on the next line.
        var command = MapToV0<V0.ShippingAddress.CustomerShippingAddressPostCommand>(request);
        command.CustomerId = request.CustomerId;

        // The V0 handler returns the new address id; the VAT step and the caller both use that id.
        var id = await _mediator.Send(command, cancellationToken);

        // Must run after the send, because it reloads the address the V0 handler stored.
        await SetCustomerVatValues(id, request, cancellationToken);

        return id;
    }

    public async Task<string> Handle(CustomerShippingAddressPatchCommand request, CancellationToken cancellationToken)
    {
        // The patch command goes through the same mapping as the post; the target Id is set
        // afterwards.
        var command = MapToV0<V0.ShippingAddress.CustomerShippingAddressPatchCommand>(request);
        command.Id = request.Id;

        var id = await _mediator.Send(command, cancellationToken);

        await SetCustomerVatValues(id, request, cancellationToken);

        return id;
    }

    public async Task<bool> Handle(CustomerShippingAddressDeleteCommand request, CancellationToken cancellationToken)
    {
        // Only the Id is forwarded, and the V0 handler's result is returned unchanged.
        return await _mediator.Send(new V0.ShippingAddress.CustomerShippingAddressDeleteCommand { Id = request.Id }, cancellationToken);
    }

    public async Task<string> Handle(SupplierShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        var command = MapToV0<V0.ShippingAddress.SupplierShippingAddressPostCommand>(request);
        command.SupplierId = request.SupplierId;

        var id = await _mediator.Send(command, cancellationToken);

        await SetSupplierVatValues(id, request, cancellationToken);

        return id;
    }

    public async Task<string> Handle(SupplierShippingAddressPatchCommand request, CancellationToken cancellationToken)
    {
        var command = MapToV0<V0.ShippingAddress.SupplierShippingAddressPatchCommand>(request);
        command.Id = request.Id;

        var id = await _mediator.Send(command, cancellationToken);

        await SetSupplierVatValues(id, request, cancellationToken);

        return id;
    }

    public async Task<bool> Handle(SupplierShippingAddressDeleteCommand request, CancellationToken cancellationToken)
    {
        // Both guards throw before any database access.
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        var companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // Only shipping addresses of suppliers of the caller's company are found.
            var shippingAddress = await _context.LieferantenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && _context.Lieferanten.Any(l => l.ID == q.LiefID && l.FirmaID == companyId), cancellationToken);
            // An unknown id and an address belonging to another company's supplier both end up
            // here.
            if (shippingAddress == null)
            {
                throw new InvalidOperationException("Shipping address not found");
            }

            _context.LieferantenZusatzAdressen.Remove(shippingAddress);

            // Removing the address is persisted here; returning true means the save completed.
            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            // Callers see only InvalidOperationException, whose message joins the original message
            // with the inner exception's text; the original exception is not attached.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// The V0 command carries the tax group as id and as code; the V1 reference gives both.
    /// </summary>
    private static T MapToV0<T>(ShippingAddressPostCommand values) where T : V0.ShippingAddress.ShippingAddressPostCommand, new()
    {
        // Copies the shared fields, whose names partly differ in casing between V1 and V0. A null
        // TaxGroup leaves both the tax group id and the tax group code null.
        return new T
        {
            DefaultShippingAddress = values.DefaultShippingAddress,
            Searchtext = values.SearchText,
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
            Phone = values.Phone,
            Fax = values.Fax,
            Email = values.Email,
            EmailPEC = values.EmailPEC,
            Url = values.Url,
            Language = values.Language,
            IsoVatnumber = values.IsoVatnumber,
            Taxnumber = values.Taxnumber,
            Note = values.Note,
            MapLat = values.MapLat,
            MapLong = values.MapLong,
            TaxGroupId = values.TaxGroup?.Id,
            TaxGroup = values.TaxGroup?.Code,
            Inactive = values.Inactive,
            LockedSince = values.LockedSince,
            OpeningHours = values.OpeningHours
        };
    }

    private async Task SetCustomerVatValues(string id, ShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        // With neither value set, nothing is read or saved, so a plain create or patch costs no
        // extra round trip.
        if (request.Vat == null && request.VatCalculation == null)
        {
            return;
        }

        var companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // Loads the address by the id the V0 handler returned.
            var shippingAddress = await _context.KundenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == id, cancellationToken);
            // A missing address throws here, and the catch below rewraps that error.
            Guard.Against.Null(shippingAddress, "Shipping address");

            if (request.Vat != null)
            {
                // Resolves the Vat reference into the stored MwStID, using the company and the
                // GetMwStKodeId lookup.
                shippingAddress.MwStID = await CommonHelper.GetId(request.Vat, _context, companyId, CommonHelper.GetMwStKodeId, cancellationToken);
            }

            // None counts as not given and keeps the stored value; with Vat set and VatCalculation
            // None, only MwStID changes, but the save still runs.
            if (request.VatCalculation != null && request.VatCalculation != VatCalculationtype.None)
            {
                // Stored as the enum's int value.
                shippingAddress.KZusMwStBerechnung = (int)request.VatCalculation.Value;
            }

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    private async Task SetSupplierVatValues(string id, ShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        // Supplier addresses only take the VAT code; VatCalculation is ignored here even when it
        // is sent.
        if (request.Vat == null)
        {
            return;
        }

        var companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            var shippingAddress = await _context.LieferantenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == id, cancellationToken);
            Guard.Against.Null(shippingAddress, "Shipping address");

            // Resolved the same way as for customer addresses.
            shippingAddress.MwStID = await CommonHelper.GetId(request.Vat, _context, companyId, CommonHelper.GetMwStKodeId, cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Rewrapped the same way as in the other methods, including for the not-found guard.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
