using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Common.Extensions;

/// <summary>
/// Filters shared by the master-data queries.
/// </summary>
public static class QueryableExtensions
{
    /// <summary>
    /// Leaves out the rows flagged Inaktiv. Blocked rows (Gesperrt) stay in the result.
    /// </summary>
    public static IQueryable<T> WhereOnlyActive<T>(this IQueryable<T> query) where T : IEntityWithRadixInaktivGesperrt
    {
        return query.Where(q => !q.Inaktiv);
    }

    /// <summary>
    /// Keeps the rows of the current user's company.
    /// </summary>
    public static IQueryable<T> WhereFirmaId<T>(this IQueryable<T> query, ICurrentUserResolverService currentUserResolverService) where T : IEntityWithFirmaID
    {
        var companyId = currentUserResolverService.GetCompanyID();
        return query.Where(q => q.FirmaID == companyId);
    }
}
