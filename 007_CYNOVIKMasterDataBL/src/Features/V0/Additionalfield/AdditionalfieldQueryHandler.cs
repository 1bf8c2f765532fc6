/*
 * Resolves the current company and hands the read to AdditionalfieldHelper.ReadList, passing both
 * the writable and the read-only contexts and the RTF package.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldQueryHandler : IRequestHandler<AdditionalfieldQuery, List<AdditionalfieldDto>>
{
    private readonly MasterDataContext _Context;
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly IPackRtf _PackRtf;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AdditionalfieldQueryHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _PackRtf = packRtf;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<AdditionalfieldDto>> Handle(AdditionalfieldQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();

        // Fails fast when there is no company, before any database access.
        Guard.Against.NullOrWhiteSpace(companyId);

        // A blank DefId becomes null rather than a one-item list, so no definition filter is
        // passed; FkIds goes through unchanged, including null.
        return await AdditionalfieldHelper.ReadList(_Context, _ContextReadOnly, companyId, request.Type, string.IsNullOrWhiteSpace(request.DefId) ? null : new List<string> { request.DefId }, request.FkIds, _PackRtf);
    }
}
