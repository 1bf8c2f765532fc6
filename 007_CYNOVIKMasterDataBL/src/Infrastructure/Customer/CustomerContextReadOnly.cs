/*
 * Exposes the tables of a wrapped CustomerContext as queryables for reading. Each one is obtained
 * through the inherited GetReadOnly, with a selector lambda that picks the matching set from the
 * context. Callers build LINQ queries on these properties. The class adds no state of its own
 * beyond what the base constructor keeps.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class CustomerContextReadOnly : DbContextReadOnly<CustomerContext>
    {
        /// <summary>
        /// Hands the given context to the base class, which every property below relies on through
        /// GetReadOnly; the constructor adds no checks of its own.
        /// </summary>
        public CustomerContextReadOnly(CustomerContext context) : base(context)
        {
        }

        /// <summary>
        /// Each property is virtual and calls GetReadOnly again on every access, so a derived class
        /// can replace any single set without touching the others.
        /// </summary>
        public virtual IQueryable<AdressenDb> Adressen => GetReadOnly<AdressenDb>(q => q.Adressen);

        public virtual IQueryable<FraechterDb> Fraechter => GetReadOnly<FraechterDb>(q => q.Fraechter);

        public virtual IQueryable<KontenNummernDb> KontenNummern => GetReadOnly<KontenNummernDb>(q => q.KontenNummern);

        public virtual IQueryable<KundenDb> Kunden => GetReadOnly<KundenDb>(q => q.Kunden);

        public virtual IQueryable<KundenAdressenDb> KundenAdressen => GetReadOnly<KundenAdressenDb>(q => q.KundenAdressen);

        public virtual IQueryable<KundenMahngruppenDb> KundenMahngruppen => GetReadOnly<KundenMahngruppenDb>(q => q.KundenMahngruppen);

        public virtual IQueryable<LandesbezeichnungenDb> Landesbezeichnungen => GetReadOnly<LandesbezeichnungenDb>(q => q.Landesbezeichnungen);

        public virtual IQueryable<LieferbedingungenDb> Lieferbedingungen => GetReadOnly<LieferbedingungenDb>(q => q.Lieferbedingungen);

        public virtual IQueryable<MwStKodesDb> MwStKodes => GetReadOnly<MwStKodesDb>(q => q.MwStKodes);

        public virtual IQueryable<SteuergruppenDb> Steuergruppen => GetReadOnly<SteuergruppenDb>(q => q.Steuergruppen);

        public virtual IQueryable<VersandartenDb> Versandarten => GetReadOnly<VersandartenDb>(q => q.Versandarten);

        public virtual IQueryable<VersandmittelDb> Versandmittel => GetReadOnly<VersandmittelDb>(q => q.Versandmittel);

        public virtual IQueryable<VertreterDb> Vertreter => GetReadOnly<VertreterDb>(q => q.Vertreter);

        public virtual IQueryable<WaehrungenDb> Waehrungen => GetReadOnly<WaehrungenDb>(q => q.Waehrungen);

        public virtual IQueryable<ZahlungsartenDb> Zahlungsarten => GetReadOnly<ZahlungsartenDb>(q => q.Zahlungsarten);
    }
}
