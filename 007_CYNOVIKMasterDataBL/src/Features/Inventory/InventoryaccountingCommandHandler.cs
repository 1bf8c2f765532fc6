/*
 * Deletes one LagerInventarBewegungen row by id. MediatR routes an
 * InventoryaccountingDeleteCommand to Handle, which checks the id, then loads the matching row
 * through the writable MasterDataContext. It removes that row, saves the change and returns true.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Inventory;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.EntityFrameworkCore;

using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Inventory
{
    public class InventoryaccountingCommandHandler : IRequestHandler<InventoryaccountingDeleteCommand, bool>
    {
        private readonly MasterDataContext _Context;
        private readonly MasterDataContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public InventoryaccountingCommandHandler(
            MasterDataContext context,
            MasterDataContextReadOnly contextReadOnly,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }


        public async Task<bool> Handle(InventoryaccountingDeleteCommand request, CancellationToken cancellationToken)
        {
	        // Guard throws for a null request or an Id that is null, empty or whitespace. These
	        // checks run before any database access and outside the try, so their exceptions are
	        // not rewrapped.
	        Guard.Against.Null(request, nameof(request));
	        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
	        try
            {
                var query = await _Context.LagerInventarBewegungen
                    .Where(q => q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                // Remove only marks the loaded entity as deleted in the change tracker; the
                // database row is removed when SaveChangesAsync runs.
                _Context.LagerInventarBewegungen.Remove(query);

                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
	        catch (Exception ex)
	        {
		        // Any failure in lookup, removal or save is rethrown as an
		        // InvalidOperationException. Its message joins the original message with the inner
		        // exception's text, and the original exception is not passed as InnerException.
		        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
	        }
        }
    }
}
