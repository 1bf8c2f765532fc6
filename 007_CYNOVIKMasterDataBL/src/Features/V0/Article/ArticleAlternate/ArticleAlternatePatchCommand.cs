/*
 * A MediatR request that returns a string. It pairs the target Id with the nullable fields
 * inherited from the shared base, and the PATCH permission gates it.
 */
using CYNOVIK.MasterData.BL.Yetki;
using CYNOVIK.MasterData.BL.Yetki.Attributes;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

[CheckAuthorizationsAttribute(Permission = IMStaticPermissions.EntityPermissions.ArticleAlternate.PATCH)]
public class ArticleAlternatePatchCommand : ArticleAlternateBase, IRequest<string>
{
    public string Id { get; set; }
}
