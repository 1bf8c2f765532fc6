/*
 * Filter values for a MediatR request whose handler returns matching ArticleDto objects; unset
 * filters stay null.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article
{
	public class ArticleQuery : IRequest<List<ArticleDto>>
	{
		public string? CompanyId { get; set; }
		public string? Id { get; set; }
		public string? Code { get; set; }
		public string? Model { get; set; }
		public string? Searchtext { get; set; }
		public bool? Active { get; set; }
		public bool? IgnoreKeywordSearch { get; set; }
		public bool? NotReadDetails { get; set; }
	}
}
