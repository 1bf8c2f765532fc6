/*
 * Produces new string primary keys for entities by asking Oracle for the next value of a per-table
 * object and prefixing a company ID. GetNewId and GetNewIdAsync build the query from the entity's
 * table name and run it on the context's opened connection. BuildNewId then checks that the result
 * has 11 characters and joins it to the company ID, taken from the entity or, when the entity has
 * none, from the current-user service. Two virtual hooks let subclasses choose a different SQL
 * name or company ID.
 */
using System.Runtime.CompilerServices;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public class RadixNewIdService : INewIdService
{
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public RadixNewIdService(ICurrentUserResolverService currentUserResolverService)
    {
        _currentUserResolverService = currentUserResolverService;
    }

    private static string GetNextIdSqlFunction(DbContext context, Type entityType)
    {
        // Uses the mapped table name when the entity type is in the model, otherwise the CLR class
        // name.
        var entity = context.Model.FindEntityType(entityType)?.GetTableName() ?? entityType.Name;

        const string separator = "_SEQ";
        const string VOSuffix = "_VO";

        var id = entity + separator + VOSuffix;

        // Example: a 22-character table name gives 22 + 4 + 3 = 29 characters and is used
        // unchanged.
        if (id.Length <= 30)
        {
            return id;
        }

        const int MAXLENGTH = 27; // brauchen 3 Zeichen für das anhängen von '_VO'
        id = entity + separator;

        var idLength = id.Length;
        // Halves the length until it is at most 25, keeps that many leading characters, adds "__"
        // and fills from the end. A 40-character base gives 20, then 10: 10 + "__" + 15 = 27, plus
        // "_VO" = 30.
        if (idLength > MAXLENGTH)
        {
            // Trace for a 26-character table name: the base is 30 characters and the loop halves
            // 30 to 15. The ID keeps the first 15 characters, adds "__" and the last 27 - 15 - 2 =
            // 10 characters, giving 27, then 30 with _VO.
            for (; idLength > MAXLENGTH - 2; idLength /= 2)
            {
            }

            var firstPart = id.Substring(0, Math.Min(id.Length, idLength));
            var lastPart = id.Substring(id.Length - (MAXLENGTH - idLength - 2));
            id = firstPart + "__" + lastPart;
        }

        return id + VOSuffix;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected virtual string GetOracleFunctionForNextID(DbContext context, object entity)
    {
        return GetNextIdSqlFunction(context, entity.GetType());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected virtual string GetFirmaID(DbContext context, object entity)
    {
        var companyID = (entity as IEntityWithFirmaID)?.FirmaID ?? "";

        if (string.IsNullOrEmpty(companyID))
        {
            companyID = _currentUserResolverService.GetCompanyID(context);
        }

        if (companyID.Length != SysEntityConstants.MaxLenFirmaId)
        {
            throw new ArgumentException("CurrentUserResolverService returned an company id with a length not equal to 3");
        }

        return companyID;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private string GetOracleSqlForNewID(DbContext context, object entity)
    {
        var nextIdSqlFunction = GetOracleFunctionForNextID(context, entity);

        if (string.IsNullOrEmpty(nextIdSqlFunction))
        {
            throw new ArgumentException("getNextIdSqlFunction can not be empty");
        }

        return $"select {nextIdSqlFunction} as newID from dual";
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private string BuildNewId(DbContext context, object entity, object? newId)
    {
        // ExecuteScalar returns object; anything other than an 11-character string, including null
        // or DBNull, is rejected before the company prefix is added.
        if (newId is not string orgNewID || orgNewID?.Length != 11)
        {
            throw new ArgumentException("getNextIdSqlFunction returned an id with the length not equal to 11");
        }

        var companyID = GetFirmaID(context, entity);
        if (string.IsNullOrEmpty(companyID))
        {
            return orgNewID;
        }

        return String.Concat(companyID, orgNewID);
    }

    public string GetNewId(DbContext context, object entity)
    {
        using var cmd = context.GetDbCommand(GetOracleSqlForNewID(context, entity));
        return BuildNewId(context, entity, cmd.ExecuteScalar());
    }

    public async Task<string> GetNewIdAsync(DbContext context, object entity)
    {
        // Building the query and the final ID is shared with GetNewId; only opening the connection
        // and executing the query are awaited.
        using var cmd = await context.GetDbCommandAsync(GetOracleSqlForNewID(context, entity));
        {
            var newId = await cmd.ExecuteScalarAsync();

            return BuildNewId(context, entity, newId);
        }
    }
}
