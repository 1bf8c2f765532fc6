using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

/// <summary>
/// Deletes a correspondence address of the current user's company.
/// </summary>
public class CorrespondenceAddressCommandHandler : IRequestHandler<CorrespondenceAddressDeleteCommand, bool>
{
    private readonly MasterDataContext _context;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CorrespondenceAddressCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<bool> Handle(CorrespondenceAddressDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _currentUserResolverService.GetCompanyID();

        try
        {
            // The lookup is limited to the caller's company, so ids of other companies are never
            // found.
            var correspondenceAddress = await _context.KorrespondenzAdressen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);

            if (correspondenceAddress == null)
            {
                throw new InvalidOperationException("Correspondence address not found");
            }

            _context.KorrespondenzAdressen.Remove(correspondenceAddress);

            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
