/*
 * Creates, replaces, partially updates and deletes extra shipping addresses for customers, and
 * creates, replaces and partially updates them for suppliers, each as a MediatR command handler.
 * Every write first resolves the caller's company ID. It then either creates a base Adressen row
 * through AddressHelper and links it from a KundenZusatzAdressen or LieferantenZusatzAdressen row,
 * or loads an existing link row scoped to that company and updates both it and its address.
 * MapToAddress turns each incoming command into the Address value object the helpers take. Each
 * handler ends with SaveChangesAsync, and the customer create, replace and patch paths also write
 * failures to the protocol context before rethrowing.
 */
using Ardalis.GuardClauses;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.ShippingAddress;

public class ShippingAddressCommandHandler : IRequestHandler<CustomerShippingAddressPostCommand, string>,
                                             IRequestHandler<SupplierShippingAddressPostCommand, string>,
                                             IRequestHandler<CustomerShippingAddressPutCommand, string>,
                                             IRequestHandler<CustomerShippingAddressPatchCommand, string>,
                                             IRequestHandler<SupplierShippingAddressPutCommand, string>,
                                             IRequestHandler<SupplierShippingAddressPatchCommand, string>,
                                             IRequestHandler<CustomerShippingAddressDeleteCommand, bool>
{
    /// <summary>
    /// Shared by every handler: the context holding addresses and link rows, the separate context
    /// that only receives error entries from the customer create, replace and patch handlers, and
    /// the resolver supplying company and user IDs.
    /// </summary>
    private MasterDataContext                    _context;
    private ProtokollContext                     _protokollContext;
    private ICurrentUserResolverService _currentUserResolverService;

    public ShippingAddressCommandHandler(MasterDataContext context, ProtokollContext protokollContext, ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _protokollContext                    = protokollContext;
        _currentUserResolverService        = currentUserResolverService;
    }

    /// <summary>
    /// Creates a customer shipping address and returns the ID of the new link row.
    /// </summary>
    public async Task<string> Handle(CustomerShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        // These guards throw before any database access when the company or customer ID is null,
        // empty or whitespace.
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.CustomerId);

        // Projects only the customer ID, its address ID and the correspondence language of the
        // customer's main address; the result is null when no customer has that ID, and the guard
        // below then throws.
        var customer = await _context.Kunden.Where(q => q.ID == request.CustomerId)
                                            .Select(q => new { q.ID, q.AdrID, q.Adressen.KorrSprID })
                                            .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(customer);

        // This must run before MapToAddress, which copies Language into the new address: a request
        // with a blank Language and a customer whose KorrSprID is "DE" produces an address with
        // Language "DE".
        if (string.IsNullOrWhiteSpace(request.Language))
        {
            request.Language = customer.KorrSprID;
        }


        string shippingAddressId = "";

        try
        {
            // The base address is created first because the link row needs its ID and Suchbegriff.
            AdressenDb adresse = await AddressHelper.PostAddress(_context, MapToAddress<Address>(request), companyId, cancellationToken);

            // Null request flags become false, and Typ is always 2 for rows created here.
            KundenZusatzAdressenDb kundenZusatzAdresse = new()
                                              {
                                                  FirmaID = companyId, 
                                                  KunID = request.CustomerId, 
                                                  AdrID = adresse.ID, 
                                                  Suchbegriff = adresse.Suchbegriff, 
                                                  Typ = 2,
                                                  Gesperrt = request.LockedSince, 
                                                  Inaktiv = request.Inactive ?? false, 
                                                  Vorschlag = request.DefaultShippingAddress ?? false,
                                                  OeffnungsZeiten = request.OpeningHours,
                                                  Bemerkung = request.Note
                                              };

            _context.KundenZusatzAdressen.Add(kundenZusatzAdresse);

            // An explicit tax group ID wins over a name. With TaxGroupId "G1" the row gets "G1"
            // without a lookup. With only TaxGroup "Export", the ID comes from GetSteuergruppeId.
            // In both cases KZusStGrpBehandlung becomes 1. With neither, both fields keep their
            // defaults.
            if (!string.IsNullOrWhiteSpace(request.TaxGroupId) ||
                !string.IsNullOrWhiteSpace(request.TaxGroup))
            {
                kundenZusatzAdresse.StgrpID = !string.IsNullOrWhiteSpace(request.TaxGroupId)
                                  ? request.TaxGroupId
                                  : await CommonHelper.GetSteuergruppeId(_context, companyId, request.TaxGroup, cancellationToken);

                kundenZusatzAdresse.KZusStGrpBehandlung = 1;
            }

            await _context.SaveChangesAsync(cancellationToken);
        
            // The ID is read only after the save, so any value assigned while saving is what gets
            // returned.
            shippingAddressId = kundenZusatzAdresse.ID;
        }
        catch (Exception e)
        {
            // Writes the error message and inner exception to the protocol log under
            // "CustomerShippingAddress" and "POST". The rethrow keeps the original as the inner
            // exception. Guard failures and the customer lookup happen before the try, so they are
            // never logged.
            await ProtocollHelper.CreateProtocoll(_protokollContext,
                                                       companyId,
                                                       _currentUserResolverService.GetUserID(),
                                                       "CustomerShippingAddress",
                                                       "POST",
                                                       $"Error: {e.Message} - {e.InnerException}",
                                                       cancellationToken);

            throw new InvalidOperationException(e.Message, e);
        }

        return shippingAddressId;
    }

    /// <summary>
    /// Full replace: nullable flags missing from the request become false, and LockedSince and
    /// OpeningHours are overwritten, even with null.
    /// </summary>
    public async Task<string> Handle(CustomerShippingAddressPutCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        // The lookup is restricted to the caller's company, so an ID belonging to another company
        // is treated as not found. That exception is raised outside the try and is not logged.
        KundenZusatzAdressenDb kundenZusatzAdresse = await _context.KundenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken) ??
                                                     throw new InvalidOperationException("ShippingAddress not found");

        AdressenDb adresse = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == kundenZusatzAdresse.AdrID, cancellationToken);

        try
        {
            // PutAddress replaces the linked base address with the mapped request values.
            await AddressHelper.PutAddress(_context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

            kundenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            kundenZusatzAdresse.Gesperrt = request.LockedSince;
            kundenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;

            // Unlike the create and patch paths, the tax group is always reassigned. When neither
            // an ID nor a name is given, the value comes from whatever GetSteuergruppeId returns
            // for the blank name.
            kundenZusatzAdresse.StgrpID = !string.IsNullOrWhiteSpace(request.TaxGroupId)
                                              ? request.TaxGroupId
                                              : await CommonHelper.GetSteuergruppeId(_context, companyId, request.TaxGroup, cancellationToken);

            // The treatment flag follows the resolved ID. If the result is blank the flag is 0,
            // otherwise 1. For example, TaxGroupId "G1" gives StgrpID "G1" and flag 1.
            if (string.IsNullOrWhiteSpace(kundenZusatzAdresse.StgrpID))
            {
                kundenZusatzAdresse.KZusStGrpBehandlung = 0;
            }
            else
            {
                kundenZusatzAdresse.KZusStGrpBehandlung = 1;
            }

            kundenZusatzAdresse.OeffnungsZeiten = request.OpeningHours;

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception e)
        {
            // Same error logging as the create path, tagged "PUT".
            await ProtocollHelper.CreateProtocoll(_protokollContext,
                                                       companyId,
                                                       _currentUserResolverService.GetUserID(),
                                                       "CustomerShippingAddress",
                                                       "PUT",
                                                       $"Error: {e.Message} - {e.InnerException}",
                                                       cancellationToken);

            throw new InvalidOperationException(e.Message, e);
        }

        return kundenZusatzAdresse.ID;
    }

    /// <summary>
    /// Partial update: each field changes only when the request supplies it, and omitted fields
    /// keep their stored values.
    /// </summary>
    public async Task<string> Handle(CustomerShippingAddressPatchCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        // Company-scoped lookup, as in the replace handler, raised before the try.
        KundenZusatzAdressenDb kundenZusatzAdresse = await _context.KundenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId,
                                                                                                              cancellationToken) ??
                                                     throw new InvalidOperationException("ShippingAddress not found");

        AdressenDb adresse = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == kundenZusatzAdresse.AdrID, cancellationToken);

        try
        {
            // PatchAddress receives the full mapped Address and decides which address fields to
            // apply.
            await AddressHelper.PatchAddress(_context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

            if (request.Inactive != null)
            {
                // The ?? false only unwraps the nullable, since null was excluded above.
                kundenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            }

            if (request.LockedSince != null)
            {
                kundenZusatzAdresse.Gesperrt = request.LockedSince;
            }

            if (request.DefaultShippingAddress != null)
            {
                kundenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;
            }

            // The tax group changes only when an ID or a name is supplied, and the flag is then
            // set to 1. This path never resets the flag to 0.
            if (!string.IsNullOrWhiteSpace(request.TaxGroupId) ||
                !string.IsNullOrWhiteSpace(request.TaxGroup))
            {
                kundenZusatzAdresse.StgrpID = !string.IsNullOrWhiteSpace(request.TaxGroupId)
                                      ? request.TaxGroupId
                                      : await CommonHelper.GetSteuergruppeId(_context, companyId, request.TaxGroup, cancellationToken);

                kundenZusatzAdresse.KZusStGrpBehandlung = 1;
            }

            // Opening hours use a whitespace check, so a blank value cannot clear them. Note below
            // uses a null check, so an empty string does clear it.
            if (!string.IsNullOrWhiteSpace(request.OpeningHours))
            {
                kundenZusatzAdresse.OeffnungsZeiten = request.OpeningHours;
            }

            if (request.Note != null)
            {
                kundenZusatzAdresse.Bemerkung = request.Note;
            }

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception e)
        {
            // Same error logging as the other customer handlers, tagged "PATCH".
            await ProtocollHelper.CreateProtocoll(_protokollContext,
                                                       companyId,
                                                       _currentUserResolverService.GetUserID(),
                                                       "CustomerShippingAddress",
                                                       "PATCH",
                                                       $"Error: {e.Message} - {e.InnerException}",
                                                       cancellationToken);

            throw new InvalidOperationException(e.Message, e);
        }

        return kundenZusatzAdresse.ID;
    }

    /// <summary>
    /// Removes only the link row matching the ID and company, and returns true once the save
    /// succeeds. The Adressen row it pointed to is not removed here.
    /// </summary>
    public async Task<bool> Handle(CustomerShippingAddressDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id);
        string companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // If no row matches, the null entity makes Remove throw, and that error is wrapped by
            // the catch like any other failure.
            KundenZusatzAdressenDb kundenZusatzAdresse = await _context.KundenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

            _context.KundenZusatzAdressen.Remove(kundenZusatzAdresse);

            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception e)
        {
            // The message carries both the original and the inner exception text, and the original
            // is kept as the inner exception. Nothing is written to the protocol log here.
            throw new InvalidOperationException($"{e.Message} - {e?.InnerException}", e);
        }
    }

    /// <summary>
    /// Creates a supplier shipping address by the same address-then-link sequence as the customer
    /// path. It has no language fallback, tax group, Typ or opening hours, and it does not write to
    /// the protocol log.
    /// </summary>
    public async Task<string> Handle(SupplierShippingAddressPostCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.SupplierId);

        // Null when no supplier has that ID, and the guard below then throws. The new link row
        // takes the supplier ID from this result.
        var lieferant = await _context.Lieferanten.Where(q => q.ID == request.SupplierId).Select(q => new { q.ID, q.AdrID })
                                                  .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(lieferant);

        string shippingAddressId = "";

        try
        {
            // The base address comes first so its ID and Suchbegriff can be copied into the link
            // row.
            AdressenDb adresse = await AddressHelper.PostAddress(_context, MapToAddress<Address>(request), companyId, cancellationToken);

            LieferantenZusatzAdressenDb lieferantenZusatzAdresse = new()
                                                   {
                                                       FirmaID = companyId,
                                                       LiefID = lieferant.ID,
                                                       AdrID = adresse.ID,
                                                       Suchbegriff = adresse.Suchbegriff,
                                                       Gesperrt = request.LockedSince,
                                                       Inaktiv = request.Inactive ?? false,
                                                       Vorschlag = request.DefaultShippingAddress ?? false,
                                                       Bemerkung = request.Note
                                                   };

            _context.LieferantenZusatzAdressen.Add(lieferantenZusatzAdresse);

            await _context.SaveChangesAsync(cancellationToken);

            // Read after the save, as in the customer create path.
            shippingAddressId = lieferantenZusatzAdresse.ID;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException(e.Message, e);
        }

        return shippingAddressId;
    }

    /// <summary>
    /// Full replace of a supplier shipping address. The note and LockedSince are overwritten, even
    /// with null, and missing flags become false.
    /// </summary>
    public async Task<string> Handle(SupplierShippingAddressPutCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        // Company-scoped lookup, raised outside the try.
        LieferantenZusatzAdressenDb lieferantenZusatzAdresse = await _context.LieferantenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId,
                                                                                                                        cancellationToken) ??
                                                               throw new InvalidOperationException("ShippingAddress not found");

        AdressenDb adresse = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == lieferantenZusatzAdresse.AdrID,
                                                                         cancellationToken);

        try
        {
            // The linked base address is replaced with the mapped request values.
            await AddressHelper.PutAddress(_context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

            lieferantenZusatzAdresse.Bemerkung = request.Note;
            lieferantenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            lieferantenZusatzAdresse.Gesperrt = request.LockedSince;
            lieferantenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception e)
        {
            throw new InvalidOperationException(e.Message, e);
        }

        return lieferantenZusatzAdresse.ID;
    }

    /// <summary>
    /// Partial update of a supplier shipping address. The note, flags and LockedSince change only
    /// when the request supplies them.
    /// </summary>
    public async Task<string> Handle(SupplierShippingAddressPatchCommand request, CancellationToken cancellationToken)
    {
        string companyId = _currentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.Id);

        LieferantenZusatzAdressenDb lieferantenZusatzAdresse = await _context.LieferantenZusatzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId,
                                                                                                                        cancellationToken) ??
                                                               throw new InvalidOperationException("ShippingAddress not found");

        AdressenDb adresse = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == lieferantenZusatzAdresse.AdrID,
                                                                         cancellationToken);

        try
        {
            // PatchAddress receives the full mapped Address and decides which address fields to
            // apply.
            await AddressHelper.PatchAddress(_context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

            // A null check rather than a whitespace check, so an empty string clears the note.
            if (request.Note != null)
            {
                lieferantenZusatzAdresse.Bemerkung = request.Note;
            }

            if (request.Inactive != null)
            {
                lieferantenZusatzAdresse.Inaktiv = request.Inactive ?? false;
            }

            if (request.LockedSince != null)
            {
                lieferantenZusatzAdresse.Gesperrt = request.LockedSince;
            }

            if (request.DefaultShippingAddress != null)
            {
                lieferantenZusatzAdresse.Vorschlag = request.DefaultShippingAddress ?? false;
            }

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception e)
        {
            throw new InvalidOperationException(e.Message, e);
        }

        return lieferantenZusatzAdresse.ID;
    }


    /// <summary>
    /// Every command type handled here is passed in as a ShippingAddressPostCommand, so each must
    /// be usable as one. Optional maps to Description2, and the phone, fax and email sequences
    /// become new lists. A null sequence stays null, so the address helpers can tell an omitted
    /// list from an empty one.
    /// </summary>
    private T MapToAddress<T>(ShippingAddressPostCommand values) where T : Address, new()
    {
        T address = new()
        {
            Searchtext         = values.Searchtext,
            Description        = values.Description,
            Description2       = values.Optional,
            Salutation         = values.Salutation,
            LetterSalutation   = values.LetterSalutation,
            Street             = values.Street,
            StreetNumber       = values.Streetnumber,
            PostalCode         = values.PostalCode,
            Town               = values.Town,
            Province           = values.Province,
            Country            = values.Country,
            Phone              = values.Phone?.ToList(),
            Fax                = values.Fax?.ToList(),
            Email              = values.Email?.ToList(),
            EmailPEC           = values.EmailPEC,
            Url                = values.Url,
            Language           = values.Language,
            IsoVatnumber       = values.IsoVatnumber,
            Taxnumber          = values.Taxnumber,
            MapLat             = values.MapLat,
            MapLong            = values.MapLong
        };

        return address;
    }
}
