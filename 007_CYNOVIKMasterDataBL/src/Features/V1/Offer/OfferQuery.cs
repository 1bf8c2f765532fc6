/*
 * MediatR requests that share one filter set (Id, DokId, a From/Until date range and extra where
 * text) and differ only in their result: full offers, id/code/description pairs, or a count.
 */
using MediatR;
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer;

public class OfferBaseQuery
{
    public string? Id { get; set; }
    public string? DokId { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public string? AdditionalWhere { get; set; }
}

public class OfferQuery : OfferBaseQuery, IRequest<List<OfferDto>>
{
}

public class OfferListQuery : OfferBaseQuery, IRequest<List<IdCodeDescription>>
{
}

public class OfferCountQuery : OfferBaseQuery, IRequest<long>
{
}
