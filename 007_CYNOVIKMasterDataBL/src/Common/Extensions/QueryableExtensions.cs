using System.Linq.Expressions;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Requests;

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

    /// <summary>
    /// Orders by the key, then pages with the request's Skip and Take. Without a request, and for
    /// Skip or Take of zero or less, that step is left out, so the rows stay unpaged.
    /// </summary>
    public static IQueryable<T> SkipTake<T, TKey>(this IQueryable<T> query, Expression<Func<T, TKey>> keySelector, ISkipTakeRequest request)
    {
        query = query.OrderBy(keySelector);

        if (request == null)
        {
            return query;
        }

        if (request.Skip > 0)
        {
            query = query.Skip(request.Skip);
        }

        if (request.Take > 0)
        {
            query = query.Take(request.Take);
        }

        return query;
    }

    /// <summary>
    /// Applies the filter only when the condition holds; otherwise the query stays as it is.
    /// </summary>
    public static IQueryable<T> WhereIF<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate)
    {
        return condition ? query.Where(predicate) : query;
    }
}
