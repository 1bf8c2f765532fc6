/*
 * Handles MediatR requests to create, update and delete campaign records for the current user's
 * company. Creation looks up the register by its code and the current year, reserves the next
 * register number, and stores the campaign with its multilingual HTML texts in one save. It then
 * releases the number lock, and on failure it releases the lock and rethrows. Update and delete
 * look up the campaign by ID, limited to the company. Each handler rewraps exceptions as
 * InvalidOperationException carrying the message and inner exception text.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Campaign;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign
{
    /// <summary>
    /// One class serves three command types, and MediatR sends each request to the Handle overload
    /// whose parameter type matches.
    /// </summary>
    public class CampaignCommandHandler :
        IRequestHandler<CampaignPostCommand, string>,
        IRequestHandler<CampaignPutCommand, string>,
        IRequestHandler<CampaignDeleteCommand, bool>
    {
        // MARK: Fields

        private readonly MasterDataContext _Context;
        /// <summary>
        /// Reserves, commits and unlocks register numbers; only the create handler uses it.
        /// </summary>
        private readonly IPackRegisternummern _PackRegisternummern;
        private readonly ProtokollContext _ProtokollContext;
        /// <summary>
        /// Supplies the company ID that limits every query and is stamped on new records.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        // MARK: Constructors

        public CampaignCommandHandler(
            MasterDataContext context,
            IPackRegisternummern packRegisternummern,
            ProtokollContext protokollContext,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _PackRegisternummern = packRegisternummern;
            _ProtokollContext = protokollContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        // MARK: Methods

        public async Task<string> Handle(CampaignPostCommand request, CancellationToken cancellationToken)
        {
            DateTime logTimeStampStart = DateTime.Now;
            string companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.Null(request);
            Guard.Against.NullOrWhiteSpace(request.Register, "Register");
            Guard.Against.NullOrWhiteSpace(request.DescriptionDe, "Description DE");

            // The stored code is trimmed and the request code is uppercased, so a request "abc"
            // matches a stored "ABC ". Art is projected because it is passed on when the number is
            // committed.
            var register = await _Context.Register
                .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Register.ToUpper())
                .Select(q => new { q.ID, q.Kode, q.Art })
                .FirstOrDefaultAsync();
            Guard.Against.Null(register, "Register");

            var today = DateTime.Today;
            // Only type-1 years whose begin and end dates both include today qualify. If none is
            // found, the guard throws before any number is reserved, so there is no lock to
            // release.
            string? year = await _Context.Jahre
                .Where(q =>
                    q.FirmaID == companyId &&
                    q.Typ == 1 &&
                    q.DatumBeginn <= today &&
                    q.DatumEnde >= today)
                .Select(q => q.Kode)
                .FirstOrDefaultAsync();
            Guard.Against.NullOrWhiteSpace(year, "Year");

            // Stays null until a number is actually reserved, so the catch block only unlocks what
            // this call locked.
            string? lockHandle = null;
            try
            {
                string number = null;
                long nrlng = 0;

                // The package returns a raw numeric value, a new number string that doubles as the
                // lock handle, and an error text. Any non-blank error aborts before the handle is
                // stored.
                var (rawNumber, newNumber, error) = await _PackRegisternummern.GetnaechstenummerAsync(
                        _Context, companyId, register.ID, year, number);

                if (!string.IsNullOrWhiteSpace(error))
                    throw new InvalidOperationException(error);
                lockHandle = newNumber;

                // The decimal goes through its string form to become a long, so 17 becomes "17"
                // and parses to 17. Without a value, nrlng stays 0.
                if (rawNumber.HasValue)
                {
                    decimal val = rawNumber.Value;
                    long.TryParse(val.ToString(), out nrlng);
                }

                KampagnenDb kampagne = new KampagnenDb
                {
                    FirmaID = companyId,
                    KJahr = year,
                    Nummer = nrlng,
                    RegID = register.ID,
                    Bezeichnung1 = request.DescriptionDe,
                    Bezeichnung2 = request.DescriptionIt,
                    Bezeichnung3 = request.DescriptionEn,
                    Startdatum = request.StartDate,
                    Endedatum = request.EndDate,
                    Bemerkung = request.Note,
                };
                // The campaign is only tracked here; nothing reaches the database until the later
                // save.
                _Context.Kampagnen.Add(kampagne);

                // Commits the number for this register, year and Art. The campaign's Nummer then
                // takes the returned value, or 0 when the call yields null.
                long? resNr = await _PackRegisternummern.SetregnumnummerAsync(
                    _Context, companyId, register.ID, year, "", newNumber, nrlng, register.Art);

                kampagne.Nummer = resNr ?? 0;

                // --- TEXT AUFLÖSUNG ---
                string txtId = null;

                // The running txtId is passed into each call, so the DE, IT and EN texts are
                // linked through the ID the helper returns. Blank languages are skipped, and if
                // all three are blank, TxtID stays null.
                if (!string.IsNullOrWhiteSpace(request.HtmlTextDe))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "DE", 43, request.HtmlTextDe, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.HtmlTextIt))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "IT", 43, request.HtmlTextIt, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.HtmlTextEn))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "EN", 43, request.HtmlTextEn, cancellationToken);

                kampagne.TxtID = txtId;

                // The campaign and its texts are saved together. The number is unlocked only after
                // the save succeeds; otherwise the catch block unlocks it.
                await _Context.SaveChangesAsync(cancellationToken);
                await _PackRegisternummern.UnlocknummerAsync(_Context, newNumber);

                return kampagne.ID;
            }
            catch (Exception ex)
            {
                if (lockHandle != null)
                    await _PackRegisternummern.UnlocknummerAsync(_Context, lockHandle);
                // Runs after the unlock, so the caller receives a single exception type whose
                // message combines the original message and inner exception.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(CampaignPutCommand request, CancellationToken cancellationToken)
        {
            DateTime logTimeStampStart = DateTime.Now;
            string companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);

            // The guard runs outside the try block, so a missing or foreign campaign surfaces as
            // the guard's own exception rather than being rewrapped.
            KampagnenDb? kampagne = await _Context.Kampagnen
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync();
            Guard.Against.Null(kampagne, "kampagne");

            try
            {
                kampagne.Bezeichnung1 = request.DescriptionDe;
                kampagne.Bezeichnung2 = request.DescriptionIt;
                kampagne.Bezeichnung3 = request.DescriptionEn;
                kampagne.Startdatum = request.StartDate;
                kampagne.Endedatum = request.EndDate;
                // A request without Concluded sets Erledigt to false, so omitting it marks the
                // campaign as not concluded.
                kampagne.Erledigt = request.Concluded ?? false;
                kampagne.Bemerkung = request.Note;

                // --- TEXT AUFLÖSUNG ---
                string txtId = kampagne.TxtID;

                if (!string.IsNullOrWhiteSpace(request.HtmlTextDe))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "DE", 43, request.HtmlTextDe, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.HtmlTextIt))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "IT", 43, request.HtmlTextIt, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.HtmlTextEn))
                    txtId = await RadixHelper.SetTextWithoutSave(_Context, companyId, txtId, "EN", 43, request.HtmlTextEn, cancellationToken);

                kampagne.TxtID = txtId;

                await _Context.SaveChangesAsync(cancellationToken);
                return kampagne.ID;
            }
            catch (Exception ex) { throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}"); }
        }

        public async Task<bool> Handle(CampaignDeleteCommand request, CancellationToken cancellationToken)
        {
            DateTime logTimeStampStart = DateTime.Now;
            string companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.Null(request);
            Guard.Against.NullOrWhiteSpace(request.Id, "Id");

            try
            {
                // The lookup is limited to the company. Removal and save happen in one step, and
                // true is returned only after the save completes.
                var kampagne = await _Context.Kampagnen
                    .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                    .FirstOrDefaultAsync(cancellationToken);
                _Context.Kampagnen.Remove(kampagne);
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception ex) { throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}"); }
        }
    }
}
