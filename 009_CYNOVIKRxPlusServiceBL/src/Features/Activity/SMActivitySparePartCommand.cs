/*
 * Wraps the master-data spare-part post and patch commands, applying configuration before
 * forwarding them through MediatR. Both handlers wait on one static semaphore with a count of one,
 * so within a process only one spare-part booking or change is forwarded at a time, whichever
 * handler instance receives it. The post path can replace the caller's date with today's date, and
 * both paths take the availability check from configuration rather than from the caller.
 */
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// Quantity is required while Date, Price and Discount1 may be null; Date is ignored when
    /// configuration forces the current date.
    /// </summary>
    public class SMActivitySparePartPostCommand : IRequest<string>
    {
        public SparePartDirectionType Direction { get; set; }
        public string ActivityId { get; set; }
        public string ArticleId { get; set; }
        public string Articlecode { get; set; }
        public string SerialnumberId { get; set; }
        public string Serialnumber { get; set; }
        public string InvoicingTypeId { get; set; }
        public string SerialnumberIdParent { get; set; }
        public string DepositId { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal Quantity { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Only these four values are forwarded; Quantity may be null and is passed on as null.
    /// </summary>
    public class SMActivitySparePartPatchCommand : IRequest<string>
    {
        public string Id { get; set; }
        public string SerialnumberIdParent { get; set; }
        public decimal? Quantity { get; set; }
        public string Description { get; set; }
    }


    /// <summary>
    /// The static semaphore is shared across every instance and both request types, so a slow post
    /// also delays patches.
    /// </summary>
    public class SMActivitySparePartCommandHandler :
           IRequestHandler<SMActivitySparePartPostCommand, string>,
           IRequestHandler<SMActivitySparePartPatchCommand, string>
    {
        private readonly IMediator _mediator;
        private readonly Microsoft.Extensions.Options.IOptionsSnapshot<RxPlusServiceConfig> _config;

        // semaphore for sparepart book and return;

        private static readonly SemaphoreSlim SemaphoreSlim = new(1, 1);

        public SMActivitySparePartCommandHandler(IMediator mediator ,
            Microsoft.Extensions.Options.IOptionsSnapshot<RxPlusServiceConfig> config, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
            {
            _mediator = mediator;
            _config = config;
        }

        /// <summary>
        /// Forwards every caller field unchanged except Date and CheckAvailability, which
        /// configuration decides.
        /// </summary>
        public async Task<string> Handle(SMActivitySparePartPostCommand request, CancellationToken cancellationToken)
        {
            // Cancellation while waiting throws before the lock is taken, so the wait stays
            // outside the try and the finally block releases only a lock that is held.
            await SemaphoreSlim.WaitAsync(cancellationToken);

            try
            {
                // DateTime.Today is the server's local date at midnight, so with the flag on a
                // request dated yesterday 14:30 is booked on today's date with no time part.
                return await _mediator.Send(new MasterData.BL.Features.Activity.ActivitySparePartPostCommand
                {
                    ActivityId = request.ActivityId,
                    Articlecode = request.Articlecode,
                    ArticleId = request.ArticleId,
                    Date = _config.Value.AlwaysUseCurrentDateAsBookingdateWhenBookingSparePart ? DateTime.Today : request.Date,
                    DepositId = request.DepositId,
                    Direction = request.Direction,
                    Discount1 = request.Discount1,
                    InvoicingTypeId = request.InvoicingTypeId,
                    Price = request.Price,
                    Serialnumber = request.Serialnumber,
                    SerialnumberId = request.SerialnumberId,
                    Description = request.Description,
                    Quantity = request.Quantity,
                    SerialnumberIdParent = request.SerialnumberIdParent,
                    CheckAvailability = _config.Value.AlwaysCheckAvailabilityOfSpareParts
                }, cancellationToken);
            }
            finally
            {
                // Runs after the awaited Send completes or throws, so an exception never leaves
                // the semaphore held.
                SemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Uses the same wait-then-try order as the post handler and the same shared semaphore.
        /// </summary>
        public async Task<string> Handle(SMActivitySparePartPatchCommand request, CancellationToken cancellationToken)
        {
            await SemaphoreSlim.WaitAsync(cancellationToken);

            try
            {
                return await _mediator.Send(new MasterData.BL.Features.Activity.ActivitySparePartPatchCommand
                {
                    Id = request.Id,
                    Description = request.Description,
                    Quantity = request.Quantity,
                    SerialnumberIdParent = request.SerialnumberIdParent,
                    CheckAvailability = _config.Value.AlwaysCheckAvailabilityOfSpareParts
                }, cancellationToken);
            }
            finally
            {
                SemaphoreSlim.Release();
            }
        }
    }
}
