/*
 * Hooks Entity Framework saves, both sync and async, to stamp common fields and tag the Oracle
 * session. Before each save, tracked entries get their update counter advanced, and added rows get
 * a missing company ID filled in. If any entry was added or modified, the current user ID is
 * passed to DBMS_APPLICATION_INFO.SET_CLIENT_INFO on the context's database. After a save
 * completes, the change tracker is cleared.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public class RadixSetCommonFieldsOnSaveChangesInterceptor : SaveChangesInterceptor, IRadixSetCommonFieldsOnSaveChangesInterceptor
{
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    /// <summary>
    /// ExecuteSqlRaw sends the {0} argument as a database parameter rather than splicing it into
    /// the text.
    /// </summary>
    private const string SetClientInfoSql = "call SYS.DBMS_APPLICATION_INFO.SET_CLIENT_INFO({0})";

    public RadixSetCommonFieldsOnSaveChangesInterceptor(ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private bool SetFieldValuesInChanges(DbContextEventData eventData)
    {
        // With nothing tracked as changed, no fields are set and the client-info call is skipped.
        if (!eventData.Context.ChangeTracker.HasChanges())
        {
            return false;
        }
        bool changes = false;
        string companyId = null;
        foreach (var entry in eventData.Context.ChangeTracker.Entries())
        {
            if (entry.Entity is IEntityWithUpdateCnt entityWithUpdateCnt)
            {
                if (entry.State == EntityState.Modified)
                {
                    // A null counter counts as 0, so a modified null becomes 1 and 5 becomes 6.
                    entityWithUpdateCnt.UpdateCnt = (entityWithUpdateCnt.UpdateCnt ?? 0) + 1;
                }
                else if (entry.State == EntityState.Added && entityWithUpdateCnt.UpdateCnt == null)
                {
                    // Added rows that already carry a counter keep their value.
                    entityWithUpdateCnt.UpdateCnt = 0;
                } 
            }
            if (entry.State == EntityState.Added)
            {
                if(entry.Entity is IEntityWithFirmaID entityWithFirmaId)
                {
                    if(string.IsNullOrEmpty(entityWithFirmaId.FirmaID))
                    {
                        // The company ID is looked up only when an added entity needs it and then
                        // reused for the rest of the save; a null result is looked up again for
                        // the next entity.
                        companyId ??= _CurrentUserResolverService.GetCompanyID(eventData.Context);
                        entityWithFirmaId.FirmaID = companyId;
                    }
                }
            }
            // Deleted or unchanged entries alone leave this false.
            changes = changes || entry.State == EntityState.Modified || entry.State == EntityState.Added;
        }

        return changes;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private string GetBenutzerIdForSetClientInfo(DbContext context, bool changes)
    {
        // Yields null when nothing was added or modified, and also when GetUserID throws, so a
        // failing user lookup does not stop the save.
        try
        {
            if (changes)
            {
                return _CurrentUserResolverService.GetUserID(context);

            }
            else
            {
                return null;
            } 
        }
        catch
        {
        }
        return null;

    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SetClientInfo(DbContext context, bool changes)
    {
        var benutzerId = GetBenutzerIdForSetClientInfo(context, changes);
        if (!string.IsNullOrEmpty(benutzerId))
        {
            // This runs before base.SavingChanges, so the session info is set before the save's
            // own commands.
            context.Database.ExecuteSqlRaw(SetClientInfoSql, benutzerId);

        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private async Task SetClientInfoAsync(DbContext context, bool changes)
    {
        var benutzerId = GetBenutzerIdForSetClientInfo(context, changes);
        if (!string.IsNullOrEmpty(benutzerId))
        {
            await context.Database.ExecuteSqlRawAsync(SetClientInfoSql, benutzerId);
        }
    }

    public override InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
    {
        var changes = SetFieldValuesInChanges(eventData);
        SetClientInfo(eventData.Context, changes);
        return base.SavingChanges(eventData, result);
    }

    public override async ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
    {
        var changes = SetFieldValuesInChanges(eventData);
        await SetClientInfoAsync(eventData.Context, changes);
        return await base.SavingChangesAsync(eventData, result, cancellationToken);
    }

    public override int SavedChanges(SaveChangesCompletedEventData eventData, int result)
    {
        // Detaches every tracked entity after a successful save; instances held by callers must be
        // attached again before further changes to them on this context are saved.
        eventData.Context.ChangeTracker.Clear();

        return base.SavedChanges(eventData, result);
    }

    public override ValueTask<int> SavedChangesAsync(SaveChangesCompletedEventData eventData, int result, CancellationToken cancellationToken = default)
    {
        eventData.Context.ChangeTracker.Clear();

        return base.SavedChangesAsync(eventData, result, cancellationToken);
    }
}
