/*
 * Defines a MediatR request that carries optional article filters and paging values, and the DTO
 * shape its handler returns as a list.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.RxPlusService.BL.Feature.Article;

public class SMArticleQuery : IRequest<List<SMArticleDto>>
{
	public string? Id { get; set; }
	public string? Code { get; set; }
	public string? Searchtext { get; set; }
	/// <summary>
	/// These nullable flags can be left unset (null), which is distinct from an explicit false.
	/// </summary>
	public bool? OnlySerialnumberArticle { get; set; }
	public bool? DevicesOnly { get; set; }
	public bool? ReadPrice { get; set; }
	public bool? OnlyUnblocked { get; set; }
	/// <summary>
	/// Skip and Take are non-nullable ints, so they default to 0 when not set.
	/// </summary>
	public int Skip { get; set; }
	public int Take { get; set; }
}

public class SMArticleDto
{
	public string? Id { get; set; }
	public string? Code { get; set; }
	public string? Searchtext { get; set; }
	public string? Model { get; set; }
	public string? Description { get; set; }
	public decimal? Price { get; set; }
	public string? GraficId { get; set; }
	public bool Inactive { get; set; }
	/// <summary>
	/// Blocked is a nullable date rather than a flag, and is kept apart from the Inactive bool.
	/// </summary>
	public DateTime? Blocked { get; set; }
}
