/*
 * Creates, partially updates and deletes employee expense postings in response to MediatR
 * commands. Each handler resolves the current company and user, maps the user to an employee ID
 * through the read-only context, and changes MitarbSpesenBewegungen rows through the writable
 * context, saving once at the end. Create and update hand amount and currency values to
 * ExpensesHelper.SetExpencesValues and store non-blank additional fields through
 * SetAdditionalField before that single save. Exceptions raised inside the try blocks are rethrown
 * as InvalidOperationException carrying the original message and its inner exception's message.
 */
using JalraRo.Core.BL.Abstractions.Features.Customerparam.Queries;
using JalraRo.Core.BL.Abstractions.Features.Language.Queries;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Additionalfield;
using CYNOVIK.MasterData.BL.Features.Expenses.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;

using CYNOVIK.MasterData.BL.Resources;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpenseCommandHandler : IRequestHandler<ExpensePostCommand, ExpenseResultDto>, IRequestHandler<ExpensePatchCommand, ExpenseResultDto>, IRequestHandler<ExpenseDeleteCommand, bool>
{
    /// <summary>
    /// Tracked context; entities loaded or added here are written by SaveChangesAsync, while
    /// _ContextReadOnly serves lookups only.
    /// </summary>
    private readonly MasterDataContext _Context;
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackWaehrung _PackWaehrung;
    private readonly IPackAcslib _PackAcslib;

    public ExpenseCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackWaehrung packWaehrung, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _CurrentUserResolverService = currentUserResolverService;
        _PackWaehrung = packWaehrung;
        _PackAcslib = packAcslib;
    }

    public async Task<ExpenseResultDto> Handle(ExpensePostCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userid = _CurrentUserResolverService.GetUserID();
        Guard.Against.Null(request, nameof(request));

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // Finds the employee row for the current user in the current company; FirstOrDefaultAsync
        // yields null when there is no match.
        var mitaId = await _ContextReadOnly.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userid).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

        // Raised before the try block, so it reaches the caller with the localized message and is
        // not rewrapped.
        if (mitaId == null)
            throw new InvalidOperationException(Localize.ID_MITARBEITER_NICHT_VORHANDEN);

        // if date is default, set Date.Today
        if (request.Date == DateTime.MinValue)
            request.Date = DateTime.Today;

        // Loaded from the writable context; its KontoID becomes the posting's account and it is
        // passed to SetExpencesValues.
        var expenceType = await _Context.MitarbSpesenArten.Where(q => q.ID == request.ExpensesTypeId).FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(expenceType, "ExpensesType", $"Expensestype {request.ExpensesTypeId} not exists");

        // The booking year comes from the document date, so the MinValue-to-today defaulting above
        // must run first.
        string BJahr = await RadixHelper.GetJahr(_ContextReadOnly, request.Date, _CurrentUserResolverService, cancellationToken);

        try
        {
            // Rates start at 1 and amounts, kilometres and kWh at zero; SetExpencesValues then
            // fills in the values from the request and the expense type.
            var Posting = new MitarbSpesenBewegungenDb
            {
                FirmaID = companyId,
                BJahr = BJahr,
                KursDivi = 1,
                KursMulti = 1,
                DokAnzahl = 1,
                MitArbID = mitaId,
                Beschreibung = request.Description,
                DokDatum = request.Date,
                DokNummer = request.DocNumber,
                Grund = request.Reason,
                MaSpArtID = request.ExpensesTypeId,
                Bemerkung = request.Annotation,
                MaSpZahlungID = request.PaymentTypeId,
                BetragOW = 0m,
                AnzahlKM = 0,
                FahrtVonBis = "",
                AnzahlkWh = 0,
                KontoID = expenceType.KontoID
            };

            // The posting is added to the context before the helper and additional-field calls
            // receive it and its ID; nothing is written until SaveChangesAsync.
            _Context.MitarbSpesenBewegungen.Add(Posting);

            // The final true is the recalculation flag; the update handler passes its RecalcDivi
            // variable, which is false.
            await ExpensesHelper.SetExpencesValues(_Context, _PackWaehrung, _PackAcslib, Posting, expenceType, request, true);

            if (request.Zusatzfelder is not null)
            foreach (var item in request.Zusatzfelder)
            {
                // Entries with a blank value or definition ID are skipped, so this path never
                // stores an empty additional field.
                if (string.IsNullOrWhiteSpace(item.Value) || string.IsNullOrWhiteSpace(item.DefinitionId))
                    continue;

                await ExpensesHelper.SetAdditionalField(_Context, companyId, Posting.ID, new CustomerAdditionalfield()
                {
                    DefinitionCode = item.DefinitionId,
                    StringValue = item.Value
                });
            }

            // One save persists the posting and its additional fields together; a failure here is
            // rewrapped by the catch below.
            await _Context.SaveChangesAsync(cancellationToken);

            return new ExpenseResultDto
            {
                Id = Posting.ID
            };
        }
        catch (Exception ex)
        {
            // The original exception is not attached as InnerException; only its message and its
            // inner exception's message are kept in the text.
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    /// <summary>
    /// Partial update: null strings, blank IDs and a MinValue date leave the stored values
    /// unchanged.
    /// </summary>
    public async Task<ExpenseResultDto> Handle(ExpensePatchCommand request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userid = _CurrentUserResolverService.GetUserID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.Null(request.Date, nameof(request.Date));

        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        try
        {
            var mitaId = await _ContextReadOnly.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userid).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // The posting must belong to both the current company and the current user's employee
            // ID; any other posting counts as not found.
            var posting = await _Context.MitarbSpesenBewegungen.Where(q => q.ID == request.Id && q.FirmaID == companyId && q.MitArbID == mitaId).FirstOrDefaultAsync(cancellationToken);

            if (posting == null)
            {
                throw new Exception("MitSpesenBew not found");
            }


            // Never set to true in this handler, so SetExpencesValues always receives false here.
            var RecalcDivi = false;

            // Defaults to the posting's current expense type via its navigation property, and is
            // replaced when the request names a new type.
            var expencesType = posting.MitarbSpesenArten;

            if (!string.IsNullOrWhiteSpace(request.ExpensesTypeId))
            {
                expencesType = await _Context.MitarbSpesenArten.Where(q => q.ID == request.ExpensesTypeId).FirstOrDefaultAsync(cancellationToken);

                Guard.Against.Null(expencesType, "ExpensesType", $"Expensestype {request.ExpensesTypeId} not exists");

                posting.MaSpArtID = expencesType!.ID;
            }

            if (!string.IsNullOrWhiteSpace(request.PaymentTypeId))
                posting.MaSpZahlungID = request.PaymentTypeId;

            if (request.Description is not null)
                posting.Beschreibung = request.Description!;

            if (request.Annotation is not null)
                posting.Bemerkung = request.Annotation!;

            // BJahr is not recomputed here, so the stored booking year stays as it was when the
            // date changes.
            if (request.Date > DateTime.MinValue)
                posting.DokDatum = request.Date;

            if (request.DocNumber is not null)
                posting.DokNummer = request.DocNumber!;

            if (request.Reason is not null)
                posting.Grund = request.Reason!;

            // Called on every update, including when no amount-related fields were supplied.
            await ExpensesHelper.SetExpencesValues(_Context, _PackWaehrung, _PackAcslib, posting, expencesType, request, RecalcDivi);

            if (request.Zusatzfelder is not null)
            foreach (var item in request.Zusatzfelder)
            {
                if (string.IsNullOrWhiteSpace(item.Value) || string.IsNullOrWhiteSpace(item.DefinitionId))
                    continue;

                await ExpensesHelper.SetAdditionalField(_Context, companyId, posting.ID, new CustomerAdditionalfield
                {
                    DefinitionCode = item.DefinitionId,
                    StringValue = item.Value
                });
            }

            await _Context.SaveChangesAsync(cancellationToken);

            // Echoes the requested ID, which equals posting.ID because the query matched on it.
            return new ExpenseResultDto
            {
                Id = request.Id
            };
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }

    public async Task<bool> Handle(ExpenseDeleteCommand request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        Guard.Against.Null(request, nameof(request));
        // An empty ID is rejected before any database access.
        Guard.Against.NullOrEmpty(request.Id, nameof(request.Id));

        try
        {
            // load the expense postings with the given id
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userid = _CurrentUserResolverService.GetUserID();
            var mitaId = await _ContextReadOnly.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userid).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // ToListAsync collects every posting matching the ID, company and employee, and all of
            // them are removed.
            var posting = await _Context.MitarbSpesenBewegungen.Where(q => q.ID == request.Id && q.FirmaID == companyId && q.MitArbID == mitaId).ToListAsync(cancellationToken);

            // remove the postings
            if (posting?.Count > 0)
                _Context.MitarbSpesenBewegungen.RemoveRange(posting);

            // apply changes
            await _Context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }

        // True only signals that no exception occurred, not that a posting was deleted.
        return true;
    }
}
