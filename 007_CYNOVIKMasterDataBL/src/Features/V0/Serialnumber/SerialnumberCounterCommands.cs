/*
 * Handles a patch command for one serial-number counter. It looks the counter up by Id, and when a
 * movement value is supplied it records a counter reading through the pack service, then logs that
 * call by sending a protocol command through the mediator. The query class only carries filter
 * values and asks for a list of counter DTOs. The handler returns true whenever both guards pass,
 * whether or not a reading was written.
 */
using Ardalis.GuardClauses;

using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Radix;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    #region "Models"

    #endregion
    #region "Queries"
    /// <summary>
    /// query
    /// </summary>
    public class SerialnumberCounterQuery : IRequest<List<SerialnumberCounterDto>>
    {
        /// <summary>
        /// Id and Ids are alternative selectors for the query: one counter or several.
        /// </summary>
        public string? Id { get; set; }
        public List<string>? Ids { get; set; }
        // search
        public string? SerialnumberId { get; set; }
        public string? TicketId { get; set; }
    }
    #endregion
    #region "Commands"

    #region "CommandHandler"

    /// <summary>
    /// CommandHandler
    /// </summary>
    public class SerialnumberCounterCommandHandler : IRequestHandler<SerialnumberCounterPatchCommand, bool>
    {
        #region Declarations

        private readonly IMediator _mediator;

        /// <summary>
        /// Shared with the pack service call, which receives this same context as its first
        /// argument.
        /// </summary>
        private readonly ServicemanagementContext _context;
        private readonly IPackService3 _packService3;
        #endregion
        #region  Constructors 

        /// <param name="mediator"></param>
        /// <param name="context"></param>
        /// <param name="packService3"></param>
        public SerialnumberCounterCommandHandler(IMediator mediator, ServicemanagementContext context, IPackService3 packService3)
        {
            _mediator = mediator;
            _context = context;
            _packService3 = packService3;
        }
        #endregion

        /// <summary>
        /// Handle
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> Handle(SerialnumberCounterPatchCommand request, CancellationToken cancellationToken)
        {
            // Throws when Id is null, empty or whitespace, so the lookup below never runs with an
            // empty key.
            Guard.Against.NullOrWhiteSpace(request.Id);
            // Only ID, Snid and FirmaID are projected; ID and FirmaID feed the create call below.
            var seriennummernZaehler = await _context.SeriennummernZaehler
                .Select(q => new { q.ID, q.Snid, q.FirmaID })
                .FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);
            // An unknown Id throws here, so callers get an exception rather than a false result.
            Guard.Against.Null(seriennummernZaehler);
            // Without a movement value nothing is written, yet the handler still returns true.
            if (request.MovementValue != null)
            {
                // Both start as empty strings, not null, so an absent or unknown activity passes
                // empty values on.
                string? snaktid = "";
                string? sntckid = "";
                // The activity is optional, and an id that matches no row is tolerated silently.
                if (!string.IsNullOrWhiteSpace(request.MovementActivityId))
                {
                    var aktivitaet = await _context.Aktivitaeten
                        .Select(q => new { q.ID, q.TckID })
                        .FirstOrDefaultAsync(q => q.ID == request.MovementActivityId, cancellationToken);
                    if (aktivitaet != null)
                    {
                        snaktid = aktivitaet.ID;
                        sntckid = aktivitaet.TckID;
                    }
                }
                // The reading date falls back to today and is passed on as an eight-digit yyyyMMdd
                // string.
                var p_bemerkung = request.MovementDate ?? DateTime.Today;
                // A missing reading type becomes 1 and a missing value 0; the double value is cast
                // to decimal, and z holds the result that is logged below.
                var z = await _packService3.Create_Zaehlerstaende1Async(
                    _context
                    , seriennummernZaehler.FirmaID
                    , seriennummernZaehler.ID
                    , p_bemerkung.ToString("yyyyMMdd")
                    , (int?)request.MovementRadingType ?? 1
                    , (decimal)(request.MovementValue ?? 0)
                    , 0
                    , 0
                    , request.MovementNote
                    , sntckid
                    , snaktid
                    , 1);
                // Awaited, so a failure while logging propagates to the caller after the reading
                // has already been created.
                await _mediator.Send(new RadixSystemProtocolCommand()
                {
                    Command = "SerialnumberCounter",
                    Target = "PATCH",
                    Text = $"packService3.Create_Zaehlerstaende1 => p_aktid:{snaktid}, p_tckid:{sntckid}, p_snzaehlid:{seriennummernZaehler.ID}, p_typ:{request.MovementRadingType ?? CounterRateType.None}, p_zaehlerstand:{request.MovementValue ?? 0}, Bemerkung:{request.MovementNote} => ID:{z}",
                }, cancellationToken);
                sntckid = null;
                snaktid = null;
            }
            // Constant result; failures surface only as exceptions.
            return true;
        }
    }
    #endregion
    #endregion
}
