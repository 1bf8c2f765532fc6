/*
 * Exposes the production tables of a wrapped ProductionContext as read-only IQueryable sources.
 * Each property passes a selector lambda for one set of the context to the inherited GetReadOnly
 * method and returns the query it builds. Callers compose Where, Select or Join on that result,
 * and the LINQ provider runs nothing until the result is enumerated. The only state is the
 * ProductionContext handed to the base constructor, and every property reads through it.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ProductionContextReadOnly : DbContextReadOnly<ProductionContext>
    {
        /// <summary>
        /// Takes an existing context instead of creating one, and adds no state beyond what it
        /// passes to the base class.
        /// </summary>
        public ProductionContextReadOnly(ProductionContext context) : base(context)
        {
        }

        /// <summary>
        /// Expression-bodied, so each access calls GetReadOnly again and yields a new query object.
        /// Because it is virtual, a subclass or test double can return a different queryable, for
        /// example an in-memory list via AsQueryable.
        /// </summary>
        public virtual IQueryable<ArbeitsAuftraegeDb> ArbeitsAuftraege => base.GetReadOnly<ArbeitsAuftraegeDb>(q => q.ArbeitsAuftraege);

        public virtual IQueryable<ArbeitsScheineDb> ArbeitsScheine => base.GetReadOnly<ArbeitsScheineDb>(q => q.ArbeitsScheine);

        public virtual IQueryable<ArbScheine_ArbAufArbSchritteDb> ArbScheine_ArbAufArbSchritte => base.GetReadOnly<ArbScheine_ArbAufArbSchritteDb>(q => q.ArbScheine_ArbAufArbSchritte);

        public virtual IQueryable<ArtikelDb> Artikel => base.GetReadOnly<ArtikelDb>(q => q.Artikel);

        public virtual IQueryable<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => base.GetReadOnly<ArtikelReservierungenDetailDb>(q => q.ArtikelReservierungenDetail);

        public virtual IQueryable<DokumenteDb> Dokumente => base.GetReadOnly<DokumenteDb>(q => q.Dokumente);

        public virtual IQueryable<DokumenteZustaendeDb> DokumenteZustaende => base.GetReadOnly<DokumenteZustaendeDb>(q => q.DokumenteZustaende);

        public virtual IQueryable<LagerDb> Lager => base.GetReadOnly<LagerDb>(q => q.Lager);

        public virtual IQueryable<LagerBewegungenDb> LagerBewegungen => base.GetReadOnly<LagerBewegungenDb>(q => q.LagerBewegungen);

        public virtual IQueryable<MasseinheitenDb> Masseinheiten => base.GetReadOnly<MasseinheitenDb>(q => q.Masseinheiten);

        public virtual IQueryable<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => base.GetReadOnly<MitarbeiterZeitenVorgaengeDb>(q => q.MitarbeiterZeitenVorgaenge);

        /// <summary>
        /// Produktionen and the two sets after it are typed by ProduktionenDb,
        /// Produktionen_LagerBewegungenDb and ProduktionenStuecklistenDb. Joining them in one LINQ
        /// expression lets the provider translate the join, instead of each set being loaded and
        /// matched in memory.
        /// </summary>
        public virtual IQueryable<ProduktionenDb> Produktionen => base.GetReadOnly<ProduktionenDb>(q => q.Produktionen);

        public virtual IQueryable<Produktionen_LagerBewegungenDb> Produktionen_LagerBewegungen => base.GetReadOnly<Produktionen_LagerBewegungenDb>(q => q.Produktionen_LagerBewegungen);

        public virtual IQueryable<ProduktionenStuecklistenDb> ProduktionenStuecklisten => base.GetReadOnly<ProduktionenStuecklistenDb>(q => q.ProduktionenStuecklisten);

        public virtual IQueryable<RegisterDb> Register => base.GetReadOnly<RegisterDb>(q => q.Register);

        public virtual IQueryable<SeriennummernAuftraegeDb> SeriennummernAuftraege => base.GetReadOnly<SeriennummernAuftraegeDb>(q => q.SeriennummernAuftraege);

        public virtual IQueryable<SeriennummernBewegungenDb> SeriennummernBewegungen => base.GetReadOnly<SeriennummernBewegungenDb>(q => q.SeriennummernBewegungen);

        public virtual IQueryable<StellplaetzeDb> Stellplaetze => base.GetReadOnly<StellplaetzeDb>(q => q.Stellplaetze);
    }
}
