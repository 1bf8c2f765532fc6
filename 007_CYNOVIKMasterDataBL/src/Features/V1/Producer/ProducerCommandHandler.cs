/*
 * Handles MediatR create, partial update, full replace and delete commands for producer records
 * (the Hersteller set), each scoped to the company returned by the current-user resolver. Every
 * handler first validates the request and loads or checks the row inside that company. It then
 * changes the tracked entity and commits with a single SaveChangesAsync. Localized descriptions
 * are built by chaining RadixHelper.SetTextWithoutSave calls, and the final value is stored in
 * TxtID. Errors raised inside the try blocks are rethrown as InvalidOperationException, with the
 * message and inner exception text joined.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Resources;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer
{
    public class ProducerCommandHandler : IRequestHandler<ProducerPostCommand, string>,
        IRequestHandler<ProducerPatchCommand, string>,
        IRequestHandler<ProducerPutCommand, string>,
        IRequestHandler<ProducerDeleteCommand, bool>
    {
        /// <summary>
        /// Every query filters on the company ID from the resolver, so a caller can never read or
        /// change another company's producers through these handlers.
        /// </summary>
        private readonly MasterDataContext _context;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public ProducerCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ProducerPostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.Code, nameof(request.Code));
            Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));

            // The duplicate check runs before the try block, so the ProducerAlreadyExists error
            // reaches the caller unwrapped. The stored code is trimmed and compared with the
            // uppercased request code.
            var exitsItem = await _context.Hersteller!
                .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Code.ToUpper())
                .Select(q => new { q.ID })      
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (exitsItem != null)
                throw new InvalidOperationException(Localize.ProducerAlreadyExists);

            try
            {
                var item = new HerstellerDb
                {
                    FirmaID = companyId,
                    Kode = request.Code,
                    Bezeichnung = request.Description,
                    Inaktiv = request.Inactive ?? false,
                };

                // The new row is only tracked here; it is written together with any text changes
                // by the SaveChangesAsync below.
                _context.Hersteller!.Add(item);

                var text = string.Empty;

                // Gestion del detail descriptions
                foreach (var detailDescription in request.DetailDescriptions.Where(q => !string.IsNullOrWhiteSpace(q.Text)))
                {
                    // Each call gets the value returned by the previous one, and the last value
                    // becomes TxtID. With descriptions in two languages the second call receives
                    // the first call's result. If no description has text, TxtID stays the empty
                    // string.
                    text = await RadixHelper.SetTextWithoutSave(_context, companyId, text, detailDescription.Language,
                        RadixTextType.Producers, detailDescription.Text, cancellationToken);
                }

                item.TxtID = text;

                await _context.SaveChangesAsync(cancellationToken);

                // The ID is read after saving, so it holds whatever value the save gave the
                // entity.
                return item.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(ProducerPatchCommand request, CancellationToken cancellationToken)
        {
            // Patch semantics: null fields in the request leave the stored values as they are.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var companyId = _currentUserResolverService.GetCompanyID();

            var item = await _context.Hersteller!
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (item == null)
                throw new InvalidOperationException(Localize.ProducerNotExists);

            try
            {
                // Se actualizan los campos
                if (!string.IsNullOrWhiteSpace(request.Code))
                    item.Kode = request.Code.ToUpper();

                if (request.Description != null)
                    item.Bezeichnung = request.Description;

                if (request.Inactive != null)
                    item.Inaktiv = (bool)request.Inactive;

                // Starting from the existing TxtID lets new descriptions be chained onto the
                // current text entry instead of starting a new one.
                var text = item.TxtID;

                // Gestion del detail descriptions
                foreach (var detailDescription in request.DetailDescriptions.Where(q => !string.IsNullOrWhiteSpace(q.Text)))
                {
                    text = await RadixHelper.SetTextWithoutSave(_context, item.FirmaID, text, detailDescription.Language,
                        RadixTextType.Producers, detailDescription.Text, cancellationToken);
                }

                item.TxtID = text;

                await _context.SaveChangesAsync(cancellationToken);

                return item.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(ProducerPutCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var companyId = _currentUserResolverService.GetCompanyID();

            var existingItem = await _context.Hersteller!
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (existingItem == null)
                throw new InvalidOperationException(Localize.ProducerNotExists);

            try
            {
                // Se actualizan los campos
                existingItem.Bezeichnung = request.Description;
                // Full replace: Description is assigned even when null, a missing Inactive resets
                // to false, and Code is left unchanged.
                existingItem.Inaktiv = request.Inactive ?? false;

                // Se realiza para borrar el campo en caso de que ya este creado
                if (!string.IsNullOrWhiteSpace(existingItem.TxtID))
                {
                    try
                    {
                        // This statement runs directly against the database, separately from the
                        // SaveChangesAsync below. The interpolated TxtID is passed as a parameter.
                        // Any failure is swallowed, so the rebuild continues either way.
                        await _context.Database.ExecuteSqlInterpolatedAsync($"Delete from TEXTE where TxtTyp = 38 and TxtID = {existingItem.TxtID}",
                            cancellationToken: cancellationToken);
                    }
                    catch (Exception)
                    {
                    }
                }

                // Starting from empty means the old text key is not reused. The descriptions in
                // the request fully define the new text entry.
                var text = string.Empty;

                // Gestion del detail descriptions
                foreach (var detailDescription in request.DetailDescriptions.Where(q => !string.IsNullOrWhiteSpace(q.Text)))
                {
                    text = await RadixHelper.SetTextWithoutSave(_context, existingItem.FirmaID, text, detailDescription.Language,
                        RadixTextType.Producers, detailDescription.Text, cancellationToken);
                }

                existingItem.TxtID = text;

                await _context.SaveChangesAsync(cancellationToken);

                return existingItem.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<bool> Handle(ProducerDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var companyId = _currentUserResolverService.GetCompanyID();

            var item = await _context.Hersteller!.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken: cancellationToken);

            // A producer that is missing or belongs to another company fails here, before any
            // removal is attempted.
            Guard.Against.Null(item, nameof(item));

            try
            {
                // Removal is committed right away. A database error during save, such as a
                // constraint violation, comes back wrapped as InvalidOperationException.
                _context.Hersteller!.Remove(item);

                await _context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
