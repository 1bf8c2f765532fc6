/*
 * A read-only view over an AppSyncContext. Each property passes a selector for one of the
 * context's four sets to the base class's GetReadOnly and returns the resulting IQueryable.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync;             

public class AppSyncContextReadOnly : DbContextReadOnly<AppSyncContext>
{
    public AppSyncContextReadOnly(AppSyncContext context) : base(context)
    {
    }

    /// <summary>
    /// These properties are virtual, so a derived class can replace any of the four queries.
    /// </summary>
    public virtual IQueryable<AppSyncDataDb> AppSyncData { get => GetReadOnly((q) => q.AppSyncData); }
    public virtual IQueryable<AppSyncInfoDb> AppSyncInfo { get => GetReadOnly((q) => q.AppSyncInfo); }
    public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef { get => GetReadOnly((q) => q.KlassifizierungsDef); }
    public virtual IQueryable<ZusatzFelderDefDb> ZusatzFelderDef { get => GetReadOnly((q) => q.ZusatzFelderDef); }
}
