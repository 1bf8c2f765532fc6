/*
 * Answers an additional-field MediatR query for the current user's company by handing both
 * contexts, the RTF packer and the user's language to AdditionalfieldHelper.ReadListV1. The
 * company id is checked before any read starts.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

public class AdditionalFieldQueryHandler(
    MasterDataContext context, 
    MasterDataContextReadOnly contextReadOnly,
    IPackRtf packRtf,
    ICurrentUserResolverService currentUserResolverService)
    : IRequestHandler<AdditionalFieldQuery, List<AdditionalFieldDto>>
{
    private MasterDataContext _context = context;
    private MasterDataContextReadOnly _contextReadOnly = contextReadOnly;
    private readonly IPackRtf _packRtf = packRtf;
    private readonly ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;
    
    public async Task<List<AdditionalFieldDto>> Handle(AdditionalFieldQuery request, CancellationToken cancellationToken)
    {
        // The null-forgiving operator only silences compiler warnings; the Guard call below is
        // what actually rejects a missing id.
        var companyId = _currentUserResolverService.GetCompanyID()!;
        UserLanguage ul = _currentUserResolverService.GetUserLanguage();
        
        // Throws for a null, empty or whitespace company id, so the helper never runs without a
        // company.
        Guard.Against.NullOrWhiteSpace(companyId);

        return await AdditionalfieldHelper.ReadListV1(
            _context,
            _contextReadOnly,
            companyId!,
            request.Type,
            string.IsNullOrWhiteSpace(request.DefinitionId) ? null : [request.DefinitionId],
            request.FkIds,
            _packRtf,
            ul);
    }
}
