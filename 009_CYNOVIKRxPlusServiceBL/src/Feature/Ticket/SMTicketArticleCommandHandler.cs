/*
 * Checks whether a ticket article post or patch may create a new serial number, then forwards the
 * request to the inhouse ticket article commands through MediatR. Both handlers use the same rule.
 * When no serial number id is given but an article id and serial number text are, the read-only
 * context is searched for a matching serial number. If none exists and the configuration forbids
 * creating serial numbers, an InvalidOperationException is thrown. The post handler also rejects a
 * positive quantity of serial numbers to create when creation is forbidden. Otherwise the fields
 * are copied into the inhouse command, and its result is returned unchanged.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Features.V0.Ticket;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.RxPlusService.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketArticleCommandHandler : IRequestHandler<SMTicketArticlePostCommand, string>, IRequestHandler<SMTicketArticlePatchCommand, bool>
    {
        /// <summary>
        /// Used only for the serial number lookups, never for writes.
        /// </summary>
        private readonly ServicemanagementContextReadOnly contextReadOnly;
        /// <summary>
        /// Dispatches the inhouse command once the serial number checks have passed.
        /// </summary>
        private readonly IMediator                        mediator;
        /// <summary>
        /// Read through the snapshot on every check, so AllowCreationOfNewSerialnumbers is taken
        /// from the options value current for the scope.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> config;

        public SMTicketArticleCommandHandler(ServicemanagementContextReadOnly contextReadOnly, IMediator mediator,
            IOptionsSnapshot<RxPlusServiceConfig> config)
        {
            this.contextReadOnly = contextReadOnly;
            this.mediator        = mediator;
            this.config          = config;
        }

        /// <summary>
        /// Runs the quantity check first. A null quantity counts as 0 and never throws. A quantity
        /// of 3 throws while creation is disabled, even if a matching serial number exists.
        /// </summary>
        public async Task<string> Handle(SMTicketArticlePostCommand request, CancellationToken cancellationToken)
        {
            // check if SerialnumerId is empty but Artikelnummer has value
            // check SerialNumberQuantityToCreate has value and greater the 0 else throw exception
            if (string.IsNullOrWhiteSpace(request.SerialnumberId) &&
                !string.IsNullOrWhiteSpace(request.ArticleId))
            {
                // this means the user want to create new serialnummer
                if (request.SerialNumberQuantityToCreate.GetValueOrDefault(0) > 0 &&
                    !this.config.Value.AllowCreationOfNewSerialnumbers)
                {
                    throw new InvalidOperationException(Localize.CreatingNewSerialNumberNotAllowed);
                }
            }

            // Both sides are trimmed and upper-cased before comparing, so " ab-12 " entered for
            // the article matches a stored "AB-12". The projected fields only decide whether the
            // result is null.
            if (string.IsNullOrWhiteSpace(request.SerialnumberId) &&
              !string.IsNullOrWhiteSpace(request.ArticleId)       &&
              !string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                // try get serial number
                var serialNumber = await this.contextReadOnly
                    .Seriennummern.Where(q => q.ArtID == request.ArticleId
                                              && q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper())
                    .Select(q => new
                    {
                        q.ID,
                        q.ArtID,
                        q.Seriennummer
                    })
                    .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                // if it is null, check config if it we are allowed to create new serial number
                if (serialNumber == null && !this.config.Value.AllowCreationOfNewSerialnumbers)
                {
                    throw new InvalidOperationException(Localize.CreatingNewSerialNumberNotAllowed);
                }
            }

            // everything is OK to create it in inhouse
            var result = await this.mediator.Send(
                new TicketArticlePostCommand
                {
                    ArticleId = request.ArticleId
                  , Serialnumber = request.Serialnumber
                  , SerialnumberId = request.SerialnumberId
                  , TicketId = request.TicketId
                  , SerialNumberQuantityToCreate = request.SerialNumberQuantityToCreate
                },
                cancellationToken);

            // The string comes straight from the inhouse post handler. Nothing else is added.
            return result;
        }

        /// <summary>
        /// Has no quantity check. It runs only the lookup rule and then copies ArticleId, Id,
        /// ContactId, the serial number fields and SerialnumberLocation into the inhouse patch.
        /// </summary>
        public async Task<bool> Handle(SMTicketArticlePatchCommand request, CancellationToken cancellationToken)
        {
            // Skipped when a SerialnumberId is supplied, so an existing id bypasses the lookup and
            // the configuration check entirely.
            if (string.IsNullOrWhiteSpace(request.SerialnumberId) &&
                !string.IsNullOrWhiteSpace(request.ArticleId)     &&
                !string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                // try get serial number
                var serialNumber = await this.contextReadOnly
                    .Seriennummern.Where(q => q.ArtID == request.ArticleId
                                              && q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper())
                    .Select(q => new
                    {
                        q.ID,
                        q.ArtID,
                        q.Seriennummer
                    })
                    .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                // if it is null, check config if it we are allowed to create new serial number
                if (serialNumber == null && !this.config.Value.AllowCreationOfNewSerialnumbers)
                {
                    throw new InvalidOperationException(Localize.CreatingNewSerialNumberNotAllowed);
                }
            }

            // everything is OK to create it in inhouse
            var result = await this.mediator.Send(
                new TicketArticlePatchCommand
                {
                    ArticleId = request.ArticleId,
                    Id = request.Id,
                    ContactId = request.ContactId,
                    Serialnumber = request.Serialnumber,
                    SerialnumberId = request.SerialnumberId,
                    SerialnumberLocation = request.SerialnumberLocation,
                },
                cancellationToken);

            // Returns the inhouse patch handler's result as is.
            return result;
        }
    }
}
