/*
 * Wraps a SupplierContext and exposes both sets as IQueryable through the base class's
 * GetReadOnly. The properties are virtual, so a subclass can replace them.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Supplier;

public class SupplierContextReadOnly(SupplierContext context) : DbContextReadOnly<SupplierContext>(context)
{
    public virtual IQueryable<AdressenDb> Adressen => GetReadOnly<AdressenDb>(q => q.Adressen);
    public virtual IQueryable<LieferantenDb> Lieferanten => GetReadOnly<LieferantenDb>(q => q.Lieferanten);
}
