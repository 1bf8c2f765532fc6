/*
 * Lists the selectable values of one additional-field definition. The handler filters
 * ZusatzFelderDefDetail rows by definition id and projects each row to its Id, trimmed Code and a
 * description chosen for the current user's language.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
    public class AdditionalfieldDefinitionValueQuery : IRequest<List<AdditionalfieldDefinitionValueDto>>
    {
        public string? AdditionalfieldDefinitionId { get; set; }
    }

    public class AdditionalfieldDefinitionValueQueryHandler : IRequestHandler<AdditionalfieldDefinitionValueQuery, List<AdditionalfieldDefinitionValueDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AdditionalfieldDefinitionValueQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<AdditionalfieldDefinitionValueDto>> Handle(AdditionalfieldDefinitionValueQuery request, CancellationToken cancellationToken)
        {
            var language = _CurrentUserResolverService.GetUserLanguage();

            // Only null is rejected. An empty or whitespace id passes this guard and is compared
            // against ZusFeldDefID as it is.
            Guard.Against.Null(request.AdditionalfieldDefinitionId);

            // Unlike the definition query, no company or inactive filter is applied and no sort
            // order is set. The rows for the given definition therefore come back in the order the
            // database returns them.
            var retList = await _Context.ZusatzFelderDefDetail
                .Where(q => q.ZusFeldDefID == request.AdditionalfieldDefinitionId)
                .Select(q => new AdditionalfieldDefinitionValueDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                })
                .ToListAsync(cancellationToken);

            return retList;
        }
    }

    public class AdditionalfieldDefinitionValueDto
    {
        public string? Id { get; set; }

        public string? Code { get; set; }

        public string? Description { get; set; }
    }
}
