/*
 * A MediatR request that carries the Id of an article alternate to delete. The DELETE permission
 * attribute gates it, and it returns a bool.
 */
using CYNOVIK.MasterData.BL.Yetki;
using CYNOVIK.MasterData.BL.Yetki.Attributes;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

[CheckAuthorizationsAttribute(Permission = IMStaticPermissions.EntityPermissions.ArticleAlternate.DELETE)]
public class ArticleAlternateDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
