/*
 * Reads stored additional-field values for the current company by delegating to
 * AdditionalfieldHelper.ReadList with the type, an optional definition filter and optional
 * foreign-key ids. AdditionalfieldDto carries one value row together with its definition's code,
 * field type and field specification. It holds the definition and value descriptions in German,
 * Italian and English rather than as a single language-resolved text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
    public class AdditionalfieldQuery : IRequest<List<AdditionalfieldDto>>
    {
        public AdditionalfieldType Type { get; set; }

        public string? DefId { get; set; }

        /// <summary>
        /// Passed on unchanged to AdditionalfieldHelper.ReadList, whether it is null or contains
        /// null entries.
        /// </summary>
        public List<string?>? FkIds { get; set; }
    }

    public class AdditionalfieldQueryHandler : IRequestHandler<AdditionalfieldQuery, List<AdditionalfieldDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AdditionalfieldQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<AdditionalfieldDto>> Handle(AdditionalfieldQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // The company id must be non-blank before ReadList is called.
            Guard.Against.NullOrWhiteSpace(companyId);

            // A blank or whitespace DefId becomes null instead of a one-element list, so "  " and
            // null reach ReadList the same way, while "A1" becomes a list holding "A1".
            return await AdditionalfieldHelper.ReadList(_Context, companyId, request.Type, string.IsNullOrWhiteSpace(request.DefId) ? null : new List<string> { request.DefId }, request.FkIds);
        }
    }

    public class AdditionalfieldDto
    {
        public string? FkId { get; set; }

        public string? Id { get; set; }

        public string? DefId { get; set; }

        public string? DefCode { get; set; }

        public string? DefDescriptionDE { get; set; }

        public string? DefDescriptionIT { get; set; }

        public string? DefDescriptionEN { get; set; }

        public AdditionalfieldFieldType DefFeldType { get; set; }

        public string? DefFeldFieldspec { get; set; }

        public string? StringValue { get; set; }

        public DateTime? DateValue { get; set; }

        public decimal? NumberValue { get; set; }

        public bool? LogicValue { get; set; }

        public string? DescriptionDE { get; set; }

        public string? DescriptionIT { get; set; }

        public string? DescriptionEN { get; set; }
    }
}
