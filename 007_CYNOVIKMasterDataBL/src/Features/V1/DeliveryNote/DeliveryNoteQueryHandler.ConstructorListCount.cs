using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

/// <summary>
/// DeliveryNote query handler
/// </summary>
public partial class DeliveryNoteQueryHandler : IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>,
                                                IRequestHandler<DeliveryNoteListQuery, List<IdCodeDescription>>,
                                                IRequestHandler<DeliveryNoteCountQuery, long>
{
    private readonly IMediator mediator;
    private readonly MasterDataContextReadOnly flx;
    private readonly SalesContextReadOnly fly;
    private readonly SalesContext flz;
    private readonly ViewContext fma;
    private readonly ICurrentUserResolverService fmc;

    public DeliveryNoteQueryHandler(
        IMediator mediator,
        MasterDataContextReadOnly masterDataContextReadOnly,
        SalesContextReadOnly salesContextReadOnly,
        SalesContext salesContext,
        ViewContext viewContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        this.mediator = mediator;
        flx = masterDataContextReadOnly;
        fly = salesContextReadOnly;
        flz = salesContext;
        fma = viewContext;
        fmc = currentUserResolverService;
    }

    /// <summary>
    /// Delivery notes of the current company, narrowed by the filters given in the request.
    /// </summary>
    private IQueryable<ViewVklieferscheine_DokumenteDb> GetDeliveryNoteQueryWithFilters(DeliveryNoteBaseQuery request, CancellationToken cancellationToken)
    {
        var companyId = fmc.GetCompanyID();
        // The company id is bound as parameter {0}. Every filter below only narrows this set.
        var sql = "Select * from ViewVklieferscheine_Dokumente where ViewVklieferscheine_Dokumente.firmaid = {0}";
        if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
        {
            // The extra filter goes in parentheses so that an OR inside it stays under the company
            // condition. Its braces are doubled because FromSqlRaw reads the text as a format
            // string, where a single brace would be taken as a placeholder or fail to parse.
            sql += " and (" + request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}") + ")";
        }

        // The raw SQL has to stay a composable SELECT, because EF wraps it as a subquery for the
        // LINQ filters added below.
        IQueryable<ViewVklieferscheine_DokumenteDb> query = fma.ViewVklieferscheine_Dokumente.FromSqlRaw(sql, companyId ?? string.Empty);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.Vklfsid == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.DokId))
        {
            query = query.Where(q => q.Dokid == request.DokId);
        }

        // Both date bounds are inclusive. Null or DateTime.MinValue means no bound.
        if (request.From != null && request.From.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Dokdatum >= request.From.Value);
        }

        if (request.Until != null && request.Until.Value > DateTime.MinValue)
        {
            query = query.Where(q => q.Dokdatum <= request.Until.Value);
        }

        return query;
    }

    public async Task<List<IdCodeDescription>> Handle(DeliveryNoteListQuery request, CancellationToken cancellationToken)
    {
        // Sorted by the key after projection. The description carries the document date as text.
        return await GetDeliveryNoteQueryWithFilters(request, cancellationToken)
            .Select(q => new IdCodeDescription
            {
                Id = q.Vklfsid,
                Code = q.Vkkey,
                Description = q.Dokdatum.ToString()
            })
            .OrderBy(q => q.Code)
            .ToListAsync(cancellationToken);
    }

    public async Task<long> Handle(DeliveryNoteCountQuery request, CancellationToken cancellationToken)
    {
        // This uses the same filtered query as the list, so for the same request the count matches
        // the number of list entries.
        return await GetDeliveryNoteQueryWithFilters(request, cancellationToken).LongCountAsync(cancellationToken);
    }

    /// <summary>
    /// One row of the VAT table query: the VAT code of a document with its amounts.
    /// </summary>
    private class TaxSalesTemp
    {
        public string DocumentId { get; set; }
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public double Percent { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountVat { get; set; }
        public decimal AmountVatIncluded { get; set; }
    }
}
