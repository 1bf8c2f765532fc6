/*
 * Exposes fifteen warehouse entity sets of a WarehouseContext as IQueryable sources. Each property
 * passes a selector lambda naming one set to the inherited GetReadOnly, so every read here goes
 * through that single base-class method rather than touching the context's sets directly. The
 * class keeps no state of its own: the wrapped context goes to the base constructor, and each
 * property calls GetReadOnly again on every access.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse
{
    /// <summary>
    /// The generic argument makes WarehouseContext the type that the selector lambdas below
    /// receive, which is why they can name its sets as members.
    /// </summary>
    public class WarehouseContextReadOnly : DbContextReadOnly<WarehouseContext>
    {
        /// <summary>
        /// The context goes straight to the base class; this class neither keeps its own reference
        /// nor disposes it.
        /// </summary>
        public WarehouseContextReadOnly(WarehouseContext context)
            : base(context)
        { }

        /// <summary>
        /// Every property here is virtual, so a subclass can override a single query source without
        /// changing the others.
        /// </summary>
        public virtual IQueryable<AdressenDb> Adressen
        {
            get
            {
                return GetReadOnly(q => q.Adressen);
            }
        }
        
        public virtual IQueryable<ArtikelLagerSummenDb> ArtikelLagerSummen
        {
            get
            {
                return GetReadOnly(q => q.ArtikelLagerSummen);
            }
        }
        
        public virtual IQueryable<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail
        {
            get
            {
                return GetReadOnly(q => q.ArtikelReservierungenDetail);
            }
        }
        
        public virtual IQueryable<DepotsDb> Depots
        {
            get
            {
                return GetReadOnly(q => q.Depots);
            }
        }
        
        public virtual IQueryable<DokumenteDb> Dokumente
        {
            get
            {
                return GetReadOnly(q => q.Dokumente);
            }
        }
        
        public virtual IQueryable<KolloNummernDb> KolloNummern
        {
            get
            {
                return GetReadOnly(q => q.KolloNummern);
            }
        }
        
        /// <summary>
        /// A new set is exposed by adding a property of this same shape whose lambda names the
        /// matching member of WarehouseContext.
        /// </summary>
        public virtual IQueryable<LagerDb> Lager
        {
            get
            {
                return GetReadOnly(q => q.Lager);
            }
        }
        
        public virtual IQueryable<LagerBewegungenDb> LagerBewegungen
        {
            get
            {
                return GetReadOnly(q => q.LagerBewegungen);
            }
        }
        
        public virtual IQueryable<LagerSchablonenDb> LagerSchablonen
        {
            get
            {
                return GetReadOnly(q => q.LagerSchablonen);
            }
        }
        
        public virtual IQueryable<SeriennummernDb> Seriennummern
        {
            get
            {
                return GetReadOnly(q => q.Seriennummern);
            }
        }
        
        public virtual IQueryable<SeriennummernAuftraegeDb> SeriennummernAuftraege
        {
            get
            {
                return GetReadOnly(q => q.SeriennummernAuftraege);
            }
        }
        
        public virtual IQueryable<SeriennummernBewegungenDb> SeriennummernBewegungen
        {
            get
            {
                return GetReadOnly(q => q.SeriennummernBewegungen);
            }
        }
        
        public virtual IQueryable<SeriennummernSummenDb> SeriennummernSummen
        {
            get
            {
                return GetReadOnly(q => q.SeriennummernSummen);
            }
        }
        
        public virtual IQueryable<StellplaetzeDb> Stellplaetze
        {
            get
            {
                return GetReadOnly(q => q.Stellplaetze);
            }
        }
        
        public virtual IQueryable<StellplaetzeSummenDb> StellplaetzeSummen
        {
            get
            {
                // This selector names StellplaetzeSummen, so it reads a different set from the
                // Stellplaetze property above despite the similar name.
                return GetReadOnly(q => q.StellplaetzeSummen);
            }
        }
    }
}
