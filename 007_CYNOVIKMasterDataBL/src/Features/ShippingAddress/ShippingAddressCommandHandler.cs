/*
 * Creates, replaces, partially updates and deletes extra shipping addresses for customers and
 * suppliers through MediatR requests. Each create or update loads or builds a link row
 * (KundenZusatzAdressen or LieferantenZusatzAdressen), turns the command into an Address with
 * MapToAddress, and hands the underlying address record to AddressHelper (PostAddress, PutAddress
 * or PatchAddress). It then sets the link row's flags and calls SaveChangesAsync once on the
 * shared MasterDataContext. Create and update paths need a company id from the current-user
 * resolver. Failures inside each write block are rethrown as InvalidOperationException, with the
 * original exception kept as inner exception.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Jtl.Workers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.ShippingAddress;

/// <summary>
/// One handler serves seven request types. The string results are the IDs of the link rows, and the
/// delete request returns true once the row is removed.
/// </summary>
public class ShippingAddressCommandHandler :
    IRequestHandler<CustomerShippingAddressPostCommand, string>,
    IRequestHandler<SupplierShippingAddressPostCommand, string>,
    IRequestHandler<CustomerShippingAddressPutCommand, string>,
    IRequestHandler<CustomerShippingAddressPatchCommand, string>,
    IRequestHandler<SupplierShippingAddressPutCommand, string>,
    IRequestHandler<SupplierShippingAddressPatchCommand, string>,
    IRequestHandler<CustomerShippingAddressDeleteCommand, bool>
{
    /// <summary>
    /// All reads and writes in every handler go through this context, and each handler commits its
    /// own changes with one SaveChangesAsync call.
    /// </summary>
    private readonly MasterDataContext _Context;
    private readonly ProtokollContext _ProtokollContext;
    /// <summary>
    /// Supplies the company id that is written to new link rows and passed to AddressHelper and
    /// CommonHelper.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ShippingAddressCommandHandler(
        MasterDataContext context,
        ProtokollContext protokollContext,
        ICurrentUserResolverService currentUserResolverService
    )
    {
        _Context = context;
        _ProtokollContext = protokollContext;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(
        CustomerShippingAddressPostCommand request,
        CancellationToken cancellationToken
    )
    {
        var now = DateTime.Now;
        // The null-forgiving operator only silences the compiler. The guard on the next line does
        // the real check and throws on a null, empty or whitespace id.
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.CustomerId);
        // Projects only the customer ID, its address ID and the correspondence language of its
        // main address, so the full entities are not loaded. A missing customer gives null, which
        // the guard below rejects.
        var customer = await _Context.Kunden
            .Where(q => q.ID == request.CustomerId)
            .Select(q => new { q.ID, q.AdrID, KorrSprID = q.Adressen!.KorrSprID })
            .FirstOrDefaultAsync(cancellationToken);
        _ = Guard.Against.Null(customer, "customer");
        // This mutates the request before MapToAddress reads it, so a caller who sends no language
        // gets the customer's correspondence language on the new address.
        if (string.IsNullOrWhiteSpace(request.Language))
        {
            request.Language = customer.KorrSprID;
        }
        string newGuid = "";
        try
        {
            // The address is created first because the link row needs its ID and its Suchbegriff.
            var additionalAddress = await AddressHelper.PostAddress(_Context, MapToAddress<Address>(request), companyId,   cancellationToken);

            var kundenZusatzAdresseDb = new KundenZusatzAdressenDb
            {
                FirmaID = companyId,
                KunID = request.CustomerId,
                AdrID = additionalAddress.ID,
                Suchbegriff = additionalAddress.Suchbegriff,
                Typ = 2, // sonstiges
                Inaktiv = request.Inactive ?? false,
                Gesperrt = request.LockedSince,
                Vorschlag = request.DefaultShippingAddress ?? false,
            };

            _Context.KundenZusatzAdressen.Add(kundenZusatzAdresseDb);

            // A tax group is assigned only when an id or a name is given, and the id wins. For
            // example, TaxGroupId blank and TaxGroup set resolves the id by name through
            // GetSteuergruppeId. With both blank, StgrpID and KZusStGrpBehandlung keep their
            // defaults.
            if (!(string.IsNullOrWhiteSpace(request.TaxGroupId) && string.IsNullOrWhiteSpace(request.TaxGroup)))
            {

                kundenZusatzAdresseDb.StgrpID = (string.IsNullOrWhiteSpace(request.TaxGroupId)) ?
                    await CommonHelper.GetSteuergruppeId(_Context, companyId, request.TaxGroup, cancellationToken) : request.TaxGroupId;
                kundenZusatzAdresseDb.KZusStGrpBehandlung = 1;
            }
            await _Context.SaveChangesAsync(cancellationToken);
            // The ID is read only after SaveChangesAsync, so any value assigned on insert is
            // present.
            newGuid = kundenZusatzAdresseDb.ID;
        }
        catch (Exception ex)
        {
            // Guards above the try block throw their own exceptions. Only errors from the write
            // block are wrapped here, keeping the message text.
            throw new InvalidOperationException(ex.Message, ex);
        }
        return newGuid;

    }

    /// <summary>
    /// Full replacement of a customer shipping address. A null Inactive or DefaultShippingAddress
    /// becomes false, and a null LockedSince clears the lock.
    /// </summary>
    public async Task<string> Handle(
        CustomerShippingAddressPutCommand request,
        CancellationToken cancellationToken
    )
    {
        var now = DateTime.Now;
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.Id);
        var kundenZusatzAdresse = await _Context.KundenZusatzAdressen
            .Where(q => q.ID == request.Id)
            .FirstOrDefaultAsync(cancellationToken);

        if (kundenZusatzAdresse is null)
        {
            throw new InvalidOperationException($"ShippingAddress not found");
        }

        var kundenAddress = await _Context.Adressen
            .Where(q => q.ID == kundenZusatzAdresse.AdrID)
            .FirstOrDefaultAsync(cancellationToken);

        try
        {
            await AddressHelper.PutAddress(_Context, kundenAddress!, MapToAddress<Address>(request), companyId, cancellationToken);

            kundenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            kundenZusatzAdresse.Gesperrt = request.LockedSince;
            kundenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;
            // Unlike the create and patch paths, the tax group is always overwritten. When both id
            // and name are blank, GetSteuergruppeId is still called with the blank name, and its
            // result decides the flag below.
            kundenZusatzAdresse.StgrpID = (string.IsNullOrWhiteSpace(request.TaxGroupId)) ?
                    await CommonHelper.GetSteuergruppeId(_Context, companyId, request.TaxGroup, cancellationToken) : request.TaxGroupId;
            // The flag follows the final StgrpID: 1 when a tax group ended up assigned, 0
            // otherwise.
            if (!string.IsNullOrWhiteSpace(kundenZusatzAdresse.StgrpID))
            {
                kundenZusatzAdresse.KZusStGrpBehandlung = 1;
            }
            else
            {
                kundenZusatzAdresse.KZusStGrpBehandlung = 0;
            }

            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }

        return kundenZusatzAdresse.ID;

    }

    /// <summary>
    /// Partial update. Only fields sent as non-null, or for the tax group as non-blank, overwrite
    /// stored values.
    /// </summary>
    public async Task<string> Handle(
       CustomerShippingAddressPatchCommand request,
        CancellationToken cancellationToken
   )
    {
        var now = DateTime.Now;
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.Id);
        var kundenZusatzAdresse = await _Context.KundenZusatzAdressen
            .Where(q => q.ID == request.Id)
            .FirstOrDefaultAsync(cancellationToken);

        if (kundenZusatzAdresse is null)
        {
            throw new InvalidOperationException("ShippingAddress not found");
        }

        var kundenAddress = await _Context.Adressen
            .Where(q => q.ID == kundenZusatzAdresse.AdrID)
            .FirstOrDefaultAsync(cancellationToken);
        try
        {
            await AddressHelper.PatchAddress(_Context, kundenAddress!, MapToAddress<Address>(request), companyId , cancellationToken);

            if (request.Inactive is not null)
            {
                kundenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            }
            // Because null means "leave unchanged", this path cannot clear an existing lock date.
            // Clearing needs the put request.
            if (request.LockedSince is not null)
            {
                kundenZusatzAdresse.Gesperrt = request.LockedSince;
            }
            if (request.DefaultShippingAddress is not null)
            {
                kundenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;
            }
            // The same id-before-name rule as in the create path applies. The flag is set to 1
            // here but never reset to 0 by a patch.
            if (!(string.IsNullOrWhiteSpace(request.TaxGroupId) && string.IsNullOrWhiteSpace(request.TaxGroup)))
            {
                kundenZusatzAdresse.StgrpID = (string.IsNullOrWhiteSpace(request.TaxGroupId)) ?
                    await CommonHelper.GetSteuergruppeId(_Context, companyId, request.TaxGroup, cancellationToken) : request.TaxGroupId;
                kundenZusatzAdresse.KZusStGrpBehandlung = 1;
            }
            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }

        return kundenZusatzAdresse.ID;


    }

    /// <summary>
    /// Removes only the customer link row, looked up by its ID. This path reads no company id.
    /// </summary>
    public async Task<bool> Handle(
        CustomerShippingAddressDeleteCommand request,
        CancellationToken cancellationToken
    )
    {
        _ = Guard.Against.NullOrWhiteSpace(request.Id);
        try
        {
            var kundenZusatzAdresse = await _Context.KundenZusatzAdressen
                .Where(q => q.ID == request.Id)
                .FirstOrDefaultAsync(cancellationToken);

            _Context.KundenZusatzAdressen.Remove(kundenZusatzAdresse!);
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            // Unlike the other handlers, the message also carries the inner exception's text.
            throw new InvalidOperationException($"{ex.Message} - {ex?.InnerException}", ex);
        }
    }

    /// <summary>
    /// Supplier counterpart of the customer create path. It has no language default and no tax
    /// group handling, and it stores Note in Bemerkung instead of copying Suchbegriff.
    /// </summary>
    public async Task<string> Handle(
       SupplierShippingAddressPostCommand request,
        CancellationToken cancellationToken
   )
    {
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.SupplierId);
        var lieferant = await _Context.Lieferanten
            .Where(q => q.ID == request.SupplierId)
            .Select(q => new { q.ID, q.AdrID })
            .FirstOrDefaultAsync(cancellationToken);
        // The projection both confirms that the supplier exists and supplies the LiefID used
        // below.
        _ = Guard.Against.Null(lieferant, "lieferant");
        string newGuid = "";
        try
        {
            var additionalAddress = await AddressHelper.PostAddress(_Context, MapToAddress<Address>(request), companyId, cancellationToken);

            var lieferantenZusatzAdresseDb = new LieferantenZusatzAdressenDb
            {
                FirmaID = companyId,
                LiefID = lieferant.ID,
                AdrID = additionalAddress.ID,
                Inaktiv = request.Inactive ?? false,
                Gesperrt = request.LockedSince,
                Vorschlag = request.DefaultShippingAddress ?? false,
                Bemerkung = request.Note,
            };

            _Context.LieferantenZusatzAdressen.Add(lieferantenZusatzAdresseDb);
            await _Context.SaveChangesAsync(cancellationToken);
            newGuid = lieferantenZusatzAdresseDb.ID;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }
        return newGuid;
    }
    /// <summary>
    /// Full replacement for a supplier link. Note is copied as given, so a null Note clears
    /// Bemerkung.
    /// </summary>
    public async Task<string> Handle(
       SupplierShippingAddressPutCommand request,
        CancellationToken cancellationToken
   )
    {
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.Id);
        var lieferantenZusatzAdresse = await _Context.LieferantenZusatzAdressen
            .Where(q => q.ID == request.Id)
            .FirstOrDefaultAsync(cancellationToken);

        if (lieferantenZusatzAdresse is null)
        {
            throw new InvalidOperationException("ShippingAddress not found");
        }

        var lieferantAddress = await _Context.Adressen
            .Where(q => q.ID == lieferantenZusatzAdresse.AdrID)
            .FirstOrDefaultAsync(cancellationToken);
        try
        {

            await AddressHelper.PutAddress(_Context, lieferantAddress!, MapToAddress<Address>(request), companyId, cancellationToken);

            lieferantenZusatzAdresse.Bemerkung = request.Note;
            lieferantenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            lieferantenZusatzAdresse.Gesperrt = request.LockedSince;
            lieferantenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;

            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }

        return lieferantenZusatzAdresse.ID;

    }

    public async Task<string> Handle(
       SupplierShippingAddressPatchCommand request,
        CancellationToken cancellationToken
   )
    {
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        _ = Guard.Against.NullOrWhiteSpace(companyId);
        _ = Guard.Against.NullOrWhiteSpace(request.Id);
        var lieferantenZusatzAdresse = await _Context.LieferantenZusatzAdressen
            .Where(q => q.ID == request.Id)
            .FirstOrDefaultAsync(cancellationToken);

        if (lieferantenZusatzAdresse is null)
        {
            throw new InvalidOperationException("ShippingAddress not found");
        }

        var lieferantAddress = await _Context.Adressen
            .Where(q => q.ID == lieferantenZusatzAdresse.AdrID)
            .FirstOrDefaultAsync(cancellationToken);
        try
        {
            await AddressHelper.PatchAddress(_Context, lieferantAddress!, MapToAddress<Address>(request), companyId,  cancellationToken);

            // A blank Note is treated as absent here, so a patch cannot empty an existing
            // Bemerkung.
            if (!string.IsNullOrWhiteSpace(request.Note))
            {
                lieferantenZusatzAdresse.Bemerkung = request.Note;
            }
            if (request.Inactive is not null)
            {
                lieferantenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            }
            if (request.LockedSince is not null)
            {
                lieferantenZusatzAdresse.Gesperrt = request.LockedSince;
            }
            if (request.DefaultShippingAddress is not null)
            {
                lieferantenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;
            }


            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }

        return lieferantenZusatzAdresse.ID;


    }
    /// <summary>
    /// Every handler passes its command here, so each command type must be usable as a
    /// ShippingAddressPostCommand. Phone, Fax and Email are copied into new lists, and null stays
    /// null. All shown callers use T = Address.
    /// </summary>
    private T MapToAddress<T>(ShippingAddressPostCommand values)
        where T : Address, new()
    {
        var address = new T
        {
            Searchtext = values.Searchtext,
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
            Phone = values.Phone?.ToList(),
            Fax = values.Fax?.ToList(),
            Email = values.Email?.ToList(),
            EmailPEC = values.EmailPEC,
            Url = values.Url,
            Language = values.Language,
            IsoVatnumber = values.IsoVatnumber,
            Taxnumber = values.Taxnumber,
            MapLat = values.MapLat,
            MapLong = values.MapLong,
        };

        return address;
    }


}
