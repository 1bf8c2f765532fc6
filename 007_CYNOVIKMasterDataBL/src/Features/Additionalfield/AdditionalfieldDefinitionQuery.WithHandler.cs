/*
 * Returns the active additional-field definitions of the current user's company for one type, as a
 * MediatR request answered by AdditionalfieldDefinitionQueryHandler against the read-only
 * master-data context. The handler reads the company and language from the current-user service
 * and narrows the definitions by company, inactive flag, optional app relevance and type. It then
 * sorts them and projects them into AdditionalfieldDefinitionDto with a language-specific
 * description. The query is built step by step and runs once, at ToListAsync.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
    public class AdditionalfieldDefinitionQuery : IRequest<List<AdditionalfieldDefinitionDto>>
    {
        /// <summary>
        /// Null means no app filter. True keeps definitions whose ZusFeldEingabeServiceApp is above
        /// 0, and false keeps those where it is exactly 0.
        /// </summary>
        public bool? OnlyForApp { get; set; }

        public AdditionalfieldType Type { get; set; }
    }

    public class AdditionalfieldDefinitionQueryHandler : IRequestHandler<AdditionalfieldDefinitionQuery, List<AdditionalfieldDefinitionDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AdditionalfieldDefinitionQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<AdditionalfieldDefinitionDto>> Handle(AdditionalfieldDefinitionQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            // A blank company id throws before any query is built, so the company filter below
            // never compares against an empty id.
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.Null(request.Type);

            var query = _Context.ZusatzFelderDef.Where(q => q.FirmaID == companyId && !q.Inaktiv);
            if (request.OnlyForApp.HasValue)
            {
                if (request.OnlyForApp.Value)
                {
                    query = query.Where(q => q.ZusFeldEingabeServiceApp > 0);
                }
                else
                {
                    query = query.Where(q => q.ZusFeldEingabeServiceApp == 0);
                }
            }

            if (request.Type == AdditionalfieldType.CorrespondenceAddress)
            {
                // For CorrespondenceAddress, definitions stored with Typ 1 are returned alongside
                // the definitions of the requested type itself.
                query = query.Where(q => q.Typ == (int)request.Type || q.Typ == 1);
            }
            else
            {
                query = query.Where(q => q.Typ == (int)request.Type);
            }

            // Sorting uses the stored Kode; trimming happens only in the output. IsMandatory is
            // true only when ZusFeldEingabeServiceApp is 2, so with OnlyForApp true a definition
            // holding 1 is returned but not mandatory. The description comes from
            // CommonHelper.GetLanguageDescription, which is given the user's language and the
            // three Bezeichnung columns.
            var retList = await query
                .OrderBy(q => q.Folge).ThenBy(q => q.Kode)
                .Select(q => new AdditionalfieldDefinitionDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Type = (AdditionalfieldType)q.Typ,
                    FieldType = (AdditionalfieldFieldType)q.FeldTyp,
                    FieldSpecification = q.FeldFieldspec,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    IsMandatory = q.ZusFeldEingabeServiceApp == 2
                })
                .ToListAsync(cancellationToken);

            return retList;
        }
    }

    public class AdditionalfieldDefinitionDto
    {
        public string? Id { get; set; }

        public string? Code { get; set; }

        public AdditionalfieldType Type { get; set; }

        public AdditionalfieldFieldType FieldType { get; set; }

        public string? FieldSpecification { get; set; }

        public string? Description { get; set; }

        public bool IsMandatory { get; set; }
    }
}
