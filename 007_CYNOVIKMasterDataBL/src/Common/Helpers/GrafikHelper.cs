/*
 * Fetches, for the listed employees, the graphic ID and modify date under one graphic definition,
 * keyed by employee ID.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers;

using Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;
using ValueObjects;

public static class GrafikHelper
{
    public static async Task<Dictionary<string, IdModify>> GetEmployeeGrafik(MasterDataContextReadOnly context, List<string> employeeIds, string grafikDefinitionId)
    {
        // Employees with no matching row are absent from the dictionary, and duplicate employee
        // IDs would make ToDictionaryAsync throw.
        return await context.MitarbeiterGrafiken
            .Where(q => employeeIds.Contains(q.MitArbID) && q.GrafDefID == grafikDefinitionId)
            .Select(q => new { id = q.MitArbID, data = new IdModify { Id = q.GrafikID, Modify = q.ModifyDate } })
            .ToDictionaryAsync(q => q.id, q => q.data);
    }
}
