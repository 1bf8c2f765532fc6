/*
 * Makes the entity sets of an ArticleContext available as query sources through the
 * DbContextReadOnly base class. The constructor hands the context to the base. Each property then
 * passes a lambda naming one set of that context to the inherited GetReadOnly method and returns
 * whatever IQueryable that method builds. Callers add their own LINQ filters, projections and
 * joins on top of these properties.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    /// <summary>
    /// The generic argument fixes the context type, so every lambda below receives an
    /// ArticleContext and can name its sets directly without casts.
    /// </summary>
    public class ArticleContextReadOnly : DbContextReadOnly<ArticleContext>
    {
        /// <summary>
        /// Passes the given context straight to the base constructor and keeps no other state here,
        /// so every property depends entirely on what the base does with that context.
        /// </summary>
        public ArticleContextReadOnly(ArticleContext context) : base(context) { }

        /// <summary>
        /// Each property is an expression-bodied getter, so GetReadOnly runs again on every access
        /// instead of once. A caller that reuses one query several times can store it in a local to
        /// avoid repeated calls. Because the properties are virtual, a subclass can override any of
        /// them to return a different IQueryable.
        /// </summary>
        public virtual IQueryable<AdressenDb> Adressen => GetReadOnly(q => q.Adressen);

        public virtual IQueryable<ArtikelDb> Artikel => GetReadOnly(q => q.Artikel);

        public virtual IQueryable<ArtikelAlternativenDb> ArtikelAlternativen => GetReadOnly(q => q.ArtikelAlternativen);

        public virtual IQueryable<ArtikelBarcodeDb> ArtikelBarcode => GetReadOnly(q => q.ArtikelBarcode);

        public virtual IQueryable<ArtikelDepotdatenDb> ArtikelDepotdaten => GetReadOnly(q => q.ArtikelDepotdaten);

        public virtual IQueryable<ArtikelDepotStellplatzdatenDb> ArtikelDepotStellplatzdaten => GetReadOnly(q => q.ArtikelDepotStellplatzdaten);

        public virtual IQueryable<ArtikelEtikettenDb> ArtikelEtiketten => GetReadOnly(q => q.ArtikelEtiketten);

        public virtual IQueryable<ArtikelGrafikenDb> ArtikelGrafiken => GetReadOnly(q => q.ArtikelGrafiken);

        public virtual IQueryable<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => GetReadOnly(q => q.ArtikelKlassifizierungen);

        public virtual IQueryable<ArtikelLagerDatenDb> ArtikelLagerDaten => GetReadOnly(q => q.ArtikelLagerDaten);

        public virtual IQueryable<ArtikelMasseinheitenDb> ArtikelMasseinheiten => GetReadOnly(q => q.ArtikelMasseinheiten);

        public virtual IQueryable<ArtikelMerkblaetterDb> ArtikelMerkblaetter => GetReadOnly(q => q.ArtikelMerkblaetter);

        public virtual IQueryable<ArtikelNummernDb> ArtikelNummern => GetReadOnly(q => q.ArtikelNummern);

        public virtual IQueryable<ArtikelReservierungenDb> ArtikelReservierungen => GetReadOnly(q => q.ArtikelReservierungen);

        /// <summary>
        /// Has the same shape as ArtikelReservierungen above but selects its own set. Any link
        /// between the two has to be expressed in the caller's query.
        /// </summary>
        public virtual IQueryable<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => GetReadOnly(q => q.ArtikelReservierungenDetail);

        public virtual IQueryable<ArtikelTexteDb> ArtikelTexte => GetReadOnly(q => q.ArtikelTexte);

        public virtual IQueryable<ArtikelTypenDb> ArtikelTypen => GetReadOnly(q => q.ArtikelTypen);

        public virtual IQueryable<ArtikelZaehlerTypenDb> ArtikelZaehlerTypen => GetReadOnly(q => q.ArtikelZaehlerTypen);

        public virtual IQueryable<DepotsDb> Depots => GetReadOnly(q => q.Depots);

        public virtual IQueryable<GarantieGruppenDb> GarantieGruppen => GetReadOnly(q => q.GarantieGruppen);

        public virtual IQueryable<GrafikDefinitionenDb> GrafikDefinitionen => GetReadOnly(q => q.GrafikDefinitionen);

        public virtual IQueryable<HerstellerDb> Hersteller => GetReadOnly(q => q.Hersteller);

        public virtual IQueryable<IntrastatgruppenDb> Intrastatgruppen => GetReadOnly(q => q.Intrastatgruppen);

        public virtual IQueryable<KlassifizierungenDb> Klassifizierungen => GetReadOnly(q => q.Klassifizierungen);

        public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef => GetReadOnly(q => q.KlassifizierungsDef);

        public virtual IQueryable<KundenArtikelListenDb> KundenArtikelListen => GetReadOnly(q => q.KundenArtikelListen);

        public virtual IQueryable<LagerDb> Lager => GetReadOnly(q => q.Lager);

        /// <summary>
        /// The lambdas only select a whole set. Any narrowing, such as limiting these rows to a
        /// single article or depot, must be written by the caller on the returned query.
        /// </summary>
        public virtual IQueryable<LagerBewegungenDb> LagerBewegungen => GetReadOnly(q => q.LagerBewegungen);

        public virtual IQueryable<LieferantenDb> Lieferanten => GetReadOnly(q => q.Lieferanten);

        public virtual IQueryable<MasseinheitenDb> Masseinheiten => GetReadOnly(q => q.Masseinheiten);

        public virtual IQueryable<MerkblaetterDefinitionenDb> MerkblaetterDefinitionen => GetReadOnly(q => q.MerkblaetterDefinitionen);

        public virtual IQueryable<PreisAktionenDb> PreisAktionen => GetReadOnly(q => q.PreisAktionen);

        public virtual IQueryable<PreiseDb> Preise => GetReadOnly(q => q.Preise);

        public virtual IQueryable<PreisSchluesselDb> PreisSchluessel => GetReadOnly(q => q.PreisSchluessel);

        public virtual IQueryable<SeriennummernDb> Seriennummern => GetReadOnly(q => q.Seriennummern);

        public virtual IQueryable<SeriennummernSummenDb> SeriennummernSummen => GetReadOnly(q => q.SeriennummernSummen);

        public virtual IQueryable<StichwortlisteDb> Stichwortliste => GetReadOnly(q => q.Stichwortliste);

        public virtual IQueryable<StichwortVerbindungDb> StichwortVerbindung => GetReadOnly(q => q.StichwortVerbindung);

        public virtual IQueryable<StuecklistenDb> Stuecklisten => GetReadOnly(q => q.Stuecklisten);

        public virtual IQueryable<TexteDb> Texte => GetReadOnly(q => q.Texte);

        public virtual IQueryable<WaehrungenDb> Waehrungen => GetReadOnly(q => q.Waehrungen);

        public virtual IQueryable<WarengruppenDb> Warengruppen => GetReadOnly(q => q.Warengruppen);

        public virtual IQueryable<ZaehlerTypenDb> ZaehlerTypen => GetReadOnly(q => q.ZaehlerTypen);

        public virtual IQueryable<ZusatzFelderDb> ZusatzFelder => GetReadOnly(q => q.ZusatzFelder);

        /// <summary>
        /// Like every property above, this adds no filter, ordering or loading of related data of
        /// its own. A caller needing more than this one set must request it on the returned query.
        /// </summary>
        public virtual IQueryable<ZusatzFelderDefDb> ZusatzFelderDef => GetReadOnly(q => q.ZusatzFelderDef);
    }
}
