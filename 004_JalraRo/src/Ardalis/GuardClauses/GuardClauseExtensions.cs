/*
 * Checks string IDs against an IQueryable of entities that expose an ID. The checks are extensions
 * on the Ardalis IGuardClause, so callers write Guard.Against.X(...). Each check runs an Any query
 * that matches on ID and throws ArgumentException when the ID is not found, using the caller's
 * message or a default that names the parameter. Otherwise it returns the ID, so the call can sit
 * inline in an assignment.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Ardalis.GuardClauses;

public static class GuardClauseExtensions
{
    public static string? InvalidOptionalId<TDB>(this IGuardClause guardClause,
        [ValidatedNotNull] IQueryable<TDB> searchQuery, string? id,
        string parameterName, string? message = null)
        where TDB : IEntityWithID
    {
        // Null, empty or whitespace IDs count as absent: they pass without any query and are
        // returned as given.
        if (!string.IsNullOrWhiteSpace(id))
        {
            if (!searchQuery.Any(q => q.ID == id))
            {
                throw new ArgumentException(message ?? $"Optional id {parameterName} was invalid.", parameterName);
            }
        }

        return id;
    }

    public static async Task<string?> InvalidOptionalIdAsync<TDB>(this IGuardClause guardClause,
        [ValidatedNotNull] [NotNull] IQueryable<TDB> searchQuery, string? id,
        string parameterName, string? message = null)
        where TDB : IEntityWithID
    {
        if (!string.IsNullOrWhiteSpace(id))
        {
            if (!await searchQuery.AnyAsync(q => q.ID == id))
            {
                throw new ArgumentException(message ?? $"Optional id {parameterName} was invalid.", parameterName);
            }
        }

        return id;
    }

    public static async Task<string> InvalidRequiredIdAsync<TDB>(this IGuardClause guardClause,
        [ValidatedNotNull] [NotNull] IQueryable<TDB> searchQuery, string? id,
        string parameterName, string? message = null)
        where TDB : IEntityWithID
    {
        // Unlike the optional checks, a blank ID fails here before any query runs, so a returned
        // value is always a non-blank ID that was found.
        if (string.IsNullOrWhiteSpace(id) || !await searchQuery.AnyAsync(q => q.ID == id))
        {
            throw new ArgumentException(message ?? $"Required id {parameterName} was invalid.", parameterName);
        }

        return id;
    }
}
