/*
 * Defines MediatR request types for part lists: a paged, text-searchable query that returns full
 * part list DTOs, a lighter list query that returns only id, code and description, and a count
 * query that returns a long.
 */
using CYNOVIK.MasterData.BL.Common.Requests;
using MediatR;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection.Metadata.Ecma335;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListsQuery : SearchTextWithSkipTakeRequest, IRequest<List<PartListDto>>
{
    public string? Id { get; set; }

    public string ArticleCode { get; set; }

    public int Variant { get; set; }
}

public class PartListListDto
{
    public string? Id { get; set; }

    public string ArticleCode { get; set; }

    public string? Description { get; set; }
}

public class SearchTextsListQuery : SearchTextWithSkipTakeRequest, IRequest<List<PartListListDto>>
{
}

public class PartListsCountQuery : SearchTextRequest, IRequest<long>
{
}
