using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Supplier;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Supplier;

/// <summary>
/// Deletes a supplier of the current user's company (the supplier commands live in
/// Features.V0.Supplier; create and update are handled in Features.Supplier).
/// </summary>
public class SupplierCommandHandler : IRequestHandler<SupplierDeleteCommand, bool>
{
    private readonly MasterDataContext _context;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public SupplierCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<bool> Handle(SupplierDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // The lookup is limited to the caller's company, so ids of other companies are never
            // found.
            var supplier = await _context.Lieferanten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

            if (supplier == null)
            {
                throw new InvalidOperationException("Supplier not found");
            }

            _context.Lieferanten.Remove(supplier);

            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
