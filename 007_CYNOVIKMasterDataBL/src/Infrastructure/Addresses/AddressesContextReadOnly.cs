/*
 * Read-only view over AddressesContext that exposes the same eight entity sets as IQueryable
 * instead of DbSet, so callers get no Add or Remove methods. Each property passes a selector for
 * the matching DbSet to GetReadOnly from the DbContextReadOnly base. The properties are virtual,
 * so a subclass or a mocking library can replace them.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses
{
    public class AddressesContextReadOnly : DbContextReadOnly<AddressesContext>
    {
        public AddressesContextReadOnly(AddressesContext context) : base(context)
        {
        }

        public virtual IQueryable<AdressenDb> Adressen => GetReadOnly(q => q.Adressen);
        public virtual IQueryable<KontakteDb> Kontakte => GetReadOnly(q => q.Kontakte);
        public virtual IQueryable<KorrespondenzAdressenDb> KorrespondenzAdressen => GetReadOnly(q => q.KorrespondenzAdressen);
        public virtual IQueryable<KundenDb> Kunden => GetReadOnly(q => q.Kunden);
        public virtual IQueryable<KundenZusatzAdressenDb> KundenZusatzAdressen => GetReadOnly(q => q.KundenZusatzAdressen);
        public virtual IQueryable<LandesbezeichnungenDb> Landesbezeichnungen => GetReadOnly(q => q.Landesbezeichnungen);
        public virtual IQueryable<LieferantenDb> Lieferanten => GetReadOnly(q => q.Lieferanten);
        public virtual IQueryable<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen => GetReadOnly(q => q.LieferantenZusatzAdressen);
    }
}
