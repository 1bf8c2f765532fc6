/*
 * Gives query-only access to the purchase data. It takes an existing PurchaseContext and hands it
 * to the DbContextReadOnly base. It then exposes each of that context's fourteen sets as an
 * IQueryable, got by passing a selector lambda to the base method GetReadOnly. The properties
 * return IQueryable rather than DbSet, so this type offers no Add, Remove or SaveChanges. Any
 * further behaviour of the queries comes from GetReadOnly in the base class.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    public class PurchaseContextReadOnly : DbContextReadOnly<PurchaseContext>
    {
        /// <summary>
        /// The context is supplied, not created, so this wrapper shares that PurchaseContext
        /// instance and its lifetime with every other holder of it.
        /// </summary>
        public PurchaseContextReadOnly(PurchaseContext context) : base(context)
        {
        }

        /// <summary>
        /// Because the property is virtual, a subclass can override it to return any other
        /// IQueryable&lt;ArtikelDb&gt;, for example an in-memory list turned into a query with
        /// AsQueryable().
        /// </summary>
        public virtual IQueryable<ArtikelDb> Artikel
        {
            get
            {
                // The getter calls GetReadOnly again on every access and caches nothing here.
                // Filters a caller adds with Where or Select build on the query that call returns.
                return base.GetReadOnly(q => q.Artikel);
            }
        }

        public virtual IQueryable<BestellungenDb> Bestellungen
        {
            get
            {
                return base.GetReadOnly(q => q.Bestellungen);
            }
        }

        public virtual IQueryable<BestellungenBewegungenDb> BestellungenBewegungen
        {
            get
            {
                return base.GetReadOnly(q => q.BestellungenBewegungen);
            }
        }

        public virtual IQueryable<BestellVorschlagDb> BestellVorschlag
        {
            get
            {
                return base.GetReadOnly(q => q.BestellVorschlag);
            }
        }

        public virtual IQueryable<DokumenteDb> Dokumente
        {
            get
            {
                return base.GetReadOnly(q => q.Dokumente);
            }
        }

        public virtual IQueryable<DokumenteVerknuepfungenDb> DokumenteVerknuepfungen
        {
            get
            {
                return base.GetReadOnly(q => q.DokumenteVerknuepfungen);
            }
        }

        public virtual IQueryable<EKLieferscheineDb> EKLieferscheine
        {
            get
            {
                return base.GetReadOnly(q => q.EKLieferscheine);
            }
        }

        public virtual IQueryable<EKLieferscheineBewegungenDb> EKLieferscheineBewegungen
        {
            get
            {
                return base.GetReadOnly(q => q.EKLieferscheineBewegungen);
            }
        }

        public virtual IQueryable<EKRechnungenDb> EKRechnungen
        {
            get
            {
                return base.GetReadOnly(q => q.EKRechnungen);
            }
        }

        public virtual IQueryable<EKRechnungenBewegungenDb> EKRechnungenBewegungen
        {
            get
            {
                return base.GetReadOnly(q => q.EKRechnungenBewegungen);
            }
        }

        public virtual IQueryable<EKSchablonenDb> EKSchablonen
        {
            get
            {
                return base.GetReadOnly(q => q.EKSchablonen);
            }
        }

        public virtual IQueryable<EKTransportgruendeDb> EKTransportgruende
        {
            get
            {
                return base.GetReadOnly(q => q.EKTransportgruende);
            }
        }

        public virtual IQueryable<MasseinheitenDb> Masseinheiten
        {
            get
            {
                return base.GetReadOnly(q => q.Masseinheiten);
            }
        }

        public virtual IQueryable<RegisterDb> Register
        {
            get
            {
                // Register is the last of the fourteen sets. A set added to PurchaseContext has no
                // read-only access here until a matching property is written.
                return base.GetReadOnly(q => q.Register);
            }
        }
    }
}
