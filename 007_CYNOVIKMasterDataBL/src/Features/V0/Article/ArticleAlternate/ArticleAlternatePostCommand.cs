/*
 * A MediatR request that adds the owning ArticleId and an ArticleAlternateType to the shared
 * alternate fields. The POST permission gates it, and it returns a string.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Yetki;
using CYNOVIK.MasterData.BL.Yetki.Attributes;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

[CheckAuthorizationsAttribute(Permission = IMStaticPermissions.EntityPermissions.ArticleAlternate.POST)]
public class ArticleAlternatePostCommand : ArticleAlternateBase, IRequest<string>
{
    public string? ArticleId { get; set; }
    public ArticleAlternateType? Type { get; set; }
}
