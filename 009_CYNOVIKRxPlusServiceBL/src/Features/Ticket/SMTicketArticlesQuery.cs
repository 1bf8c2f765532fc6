/*
 * Returns ticket articles by sending the shared TicketArticlesQuery through MediatR, mapping each
 * result into SMTicketArticleDto, and then attaching a thumbnail to each article. For every
 * article the handler looks up article graphics under the configured ArticleGraphicDefinitionId.
 * It takes the first graphic's GraphicId and loads that graphic's PNG bytes through
 * GraphicQueryHandler. Both graphic handlers are constructed directly with this handler's
 * read-only contexts and resolver rather than sent through the mediator. Articles without a usable
 * graphic keep GrafikId and ThumbImageAsPNG null.
 */
using CYNOVIK.MasterData.BL.Feature.Ticket;
using CYNOVIK.MasterData.BL.Features.ArticleGraphic;
using CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.System.BL.Features.Graphic;
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Features.Ticket
{
    /// <summary>
    /// Query for all TicketArticles
    /// </summary>
    public class SMTicketArticlesQuery : IRequest<List<SMTicketArticleDto>>
    {
        /// <summary>
        /// Id of TicketArticle to return
        /// </summary>
        public string? Id { get; set; }


        /// <summary>
        /// Ids of TicketArticles to return
        /// </summary>
        public List<string>? Ids { get; set; }


        /// <summary>
        /// Id of Ticket to return
        /// </summary>
        public string? TicketId { get; set; }
    }

    /// <summary>
    /// Handler for SMTicketArticlesQuery
    /// </summary>
    public class SMTicketArticlesQueryHandler : IRequestHandler<SMTicketArticlesQuery, List<SMTicketArticleDto>>
    {
        private readonly IMediator                      _Mediator;
        private readonly MasterDataContextReadOnly      _MasterDataContextReadOnly;
        private readonly SystemContextReadOnly          _SystemContextReadOnly;
        /// <summary>
        /// The snapshot itself is stored, and Value is read again inside the loop for each article.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig>         _Config;
        private readonly ICurrentUserResolverService    _CurrentUserResolverService;
        

        /// <summary>
        /// ctor
        /// </summary>
        public SMTicketArticlesQueryHandler(IMediator mediator, MasterDataContextReadOnly masterDataContextReadOnly, SystemContextReadOnly systemContextReadOnly
                    , IOptionsSnapshot<RxPlusServiceConfig> config
                    , ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator                    = mediator;
            _MasterDataContextReadOnly   = masterDataContextReadOnly;
            _SystemContextReadOnly       = systemContextReadOnly;
            _Config                      = config;
            _CurrentUserResolverService  = currentUserResolverService;
        }
        

        /// <summary>
        /// Handler for SMTicketArticlesQuery
        /// </summary>
        public async Task<List<SMTicketArticleDto>> Handle(SMTicketArticlesQuery request, CancellationToken cancellationToken)
        {
            // Id, Ids and TicketId are forwarded unchanged; the shared query's handler does the
            // filtering.
            List<TicketArticleDto>? ticketArticles = await _Mediator.Send(new TicketArticlesQuery { Id = request.Id, Ids = request.Ids, TicketId = request.TicketId }, cancellationToken);

            // Map leaves GrafikId and ThumbImageAsPNG unset; the loop below fills them in.
            List<SMTicketArticleDto> sMTicketArticles = Map(ticketArticles);

            // The graphic handlers are built only when there is at least one article.
            if (sMTicketArticles.Any())
            {
                var handlerArticleGraphic   = new ArticleGraphicQueryHandler(_MasterDataContextReadOnly, _CurrentUserResolverService);
                var handlerGraphic          = new GraphicQueryHandler(_SystemContextReadOnly, _CurrentUserResolverService);

                // Articles are processed one after another with two awaited queries each, so 5
                // articles that all have graphics cause 5 article-graphic queries and 5 graphic
                // queries.
                foreach (var sMTicketArticle in sMTicketArticles)
                {
                    List<ArticleGraphicDto>? articleGraphics = await handlerArticleGraphic.Handle(new ArticleGraphicQuery { ArticleId = sMTicketArticle.ArticleId, GraphicDefinitionId = _Config.Value!.ArticleGraphicDefinitionId }, cancellationToken);

                    // Only the first returned graphic is used. An empty or null list, or a blank
                    // GraphicId, leaves the article without an image.
                    if (articleGraphics != null && articleGraphics.Any() && !string.IsNullOrWhiteSpace(articleGraphics[0].GraphicId))
                    {
                        // GrafikId is set before the image is loaded, so it stays set even when no
                        // bytes come back.
                        sMTicketArticle.GrafikId = articleGraphics[0].GraphicId;
                        byte[]? graphicAsPNG = await handlerGraphic.Handle(new GraphicQuery { Id = sMTicketArticle.GrafikId }, cancellationToken);

                        // A null result leaves ThumbImageAsPNG at null.
                        if (graphicAsPNG != null)
                        {
                            sMTicketArticle.ThumbImageAsPNG = graphicAsPNG;
                        }
                    }
                }
            }

            return sMTicketArticles;
        }


        /// <summary>
        /// Copies the fields one to one without the two graphic fields. Contracts becomes a new
        /// list through ToList and stays null when the source has none.
        /// </summary>
        private List<SMTicketArticleDto> Map(List<TicketArticleDto> ticketArticles)
        {
            return ticketArticles.ConvertAll(ticketArticle => new SMTicketArticleDto
            {
                  Id                                            = ticketArticle.Id
                , TicketId                                      = ticketArticle.TicketId
                , CustomerId                                    = ticketArticle.CustomerId
                , ArticleId                                     = ticketArticle.ArticleId
                , ArticleCode                                   = ticketArticle.ArticleCode
                , ArticleSearchtext                             = ticketArticle.ArticleSearchtext
                , ArticleDescription                            = ticketArticle.ArticleDescription
                , ArticleModel                                  = ticketArticle.ArticleModel
                , SerialnumberId                                = ticketArticle.SerialnumberId
                , Serialnumber                                  = ticketArticle.Serialnumber
                , SerialnumberLocation                          = ticketArticle.SerialnumberLocation
                , SerialnumberNumberManufactor                  = ticketArticle.SerialnumberNumberManufactor
                , SerialnumberTonerDeliveryAutomatically        = ticketArticle.SerialnumberTonerDeliveryAutomatically
                , SerialnumberMonitoring                        = ticketArticle.SerialnumberMonitoring
                , SerialnumberMonitoringState                   = ticketArticle.SerialnumberMonitoringState
                , SerialnumberMonitoringLastDate                = ticketArticle.SerialnumberMonitoringLastDate
                , SerialnumberCustomerWarrantyStart             = ticketArticle.SerialnumberCustomerWarrantyStart
                , SerialnumberCustomerWarrantyEnd               = ticketArticle.SerialnumberCustomerWarrantyEnd
                , Contracts                                     = ticketArticle.Contracts?.ToList()
                , SerialnumberOutgoingDate                      = ticketArticle.SerialnumberOutgoingDate
                , AddressId                                     = ticketArticle.AddressId
                , ContactId                                     = ticketArticle.ContactId
            });
        }
    }
}
