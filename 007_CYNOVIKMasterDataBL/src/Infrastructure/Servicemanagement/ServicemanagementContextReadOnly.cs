/*
 * Exposes the tables of a ServicemanagementContext as query sources meant only for reading. One
 * context instance comes in through the primary constructor and is handed to the DbContextReadOnly
 * base. Every property then picks one set from that context with a lambda and passes the lambda to
 * the inherited GetReadOnly, returning the IQueryable it yields. This class keeps no state beyond
 * what the base holds, and it needs no set-up call before a property is read.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    /// <summary>
    /// The primary-constructor parameter is used only as the base-constructor argument, so this
    /// class stores no reference of its own and reaches the context only through GetReadOnly.
    /// Because the parameter type is ServicemanagementContext, the base is closed over that exact
    /// context type.
    /// </summary>
    public class ServicemanagementContextReadOnly(ServicemanagementContext context) : DbContextReadOnly<ServicemanagementContext>(context)
    {
        /// <summary>
        /// Each property is expression-bodied, so GetReadOnly is called again on every access
        /// rather than once and cached. The lambda parameter q is typed as
        /// ServicemanagementContext, so q.Adressen must name a member of that context or the code
        /// does not compile. Being virtual, any property can be overridden in a subclass to return
        /// another IQueryable of the same element type, such as a list wrapped with AsQueryable.
        /// </summary>
        public virtual IQueryable<AdressenDb> Adressen => GetReadOnly(q => q.Adressen);
        public virtual IQueryable<AktErsatzteileDb> AktErsatzteile => GetReadOnly(q => q.AktErsatzteile);
        public virtual IQueryable<AktivitaetenDb> Aktivitaeten => GetReadOnly(q => q.Aktivitaeten);
        public virtual IQueryable<AktivitaetenArtenDb> AktivitaetenArten => GetReadOnly(q => q.AktivitaetenArten);
        public virtual IQueryable<AktZeitenDb> AktZeiten => GetReadOnly(q => q.AktZeiten);
        public virtual IQueryable<AktZeitenFakturierungDb> AktZeitenFakturierung => GetReadOnly(q => q.AktZeitenFakturierung);
        public virtual IQueryable<ArtikelDb> Artikel => GetReadOnly(q => q.Artikel);
        public virtual IQueryable<ArtikelGrafikenDb> ArtikelGrafiken => GetReadOnly(q => q.ArtikelGrafiken);
        public virtual IQueryable<CallHistoryDb> CallHistory => GetReadOnly(q => q.CallHistory);
        /// <summary>
        /// Calls, CallHistory and CallStati are separate sources with no join between them here.
        /// Callers who need related rows combine the returned queries themselves, for example with
        /// Join or a Where on a shared key.
        /// </summary>
        public virtual IQueryable<CallsDb> Calls => GetReadOnly(q => q.Calls);
        public virtual IQueryable<CallStatiDb> CallStati => GetReadOnly(q => q.CallStati);
        public virtual IQueryable<DepotsDb> Depots => GetReadOnly(q => q.Depots);
        public virtual IQueryable<DokumenteDb> Dokumente => GetReadOnly(q => q.Dokumente);
        public virtual IQueryable<GarantieGruppenDb> GarantieGruppen => GetReadOnly(q => q.GarantieGruppen);
        public virtual IQueryable<HinweiseDb> Hinweise => GetReadOnly(q => q.Hinweise);
        public virtual IQueryable<HistoryZugriffsdatenDb> HistoryZugriffsdaten => GetReadOnly(q => q.HistoryZugriffsdaten);
        public virtual IQueryable<JahreDb> Jahre => GetReadOnly(q => q.Jahre);
        public virtual IQueryable<KlassifizierungenDb> Klassifizierungen => GetReadOnly(q => q.Klassifizierungen);
        public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef => GetReadOnly(q => q.KlassifizierungsDef);
        public virtual IQueryable<KontakteDb> Kontakte => GetReadOnly(q => q.Kontakte);
        public virtual IQueryable<KontaktTypenDb> KontaktTypen => GetReadOnly(q => q.KontaktTypen);
        public virtual IQueryable<KuendigungsGruendeDb> KuendigungsGruende => GetReadOnly(q => q.KuendigungsGruende);
        /// <summary>
        /// Operators a caller adds, such as Where or Select on Kunden, compose onto the returned
        /// IQueryable. Where they run depends on what kind of IQueryable GetReadOnly returns.
        /// </summary>
        public virtual IQueryable<KundenDb> Kunden => GetReadOnly(q => q.Kunden);
        public virtual IQueryable<KundenZugriffsdatenDb> KundenZugriffsdaten => GetReadOnly(q => q.KundenZugriffsdaten);
        public virtual IQueryable<KundenZugriffsdatenGruppenDb> KundenZugriffsdatenGruppen => GetReadOnly(q => q.KundenZugriffsdatenGruppen);
        public virtual IQueryable<KundenZusatzAdressenDb> KundenZusatzAdressen => GetReadOnly(q => q.KundenZusatzAdressen);
        public virtual IQueryable<LandesbezeichnungenDb> Landesbezeichnungen => GetReadOnly(q => q.Landesbezeichnungen);
        public virtual IQueryable<MasseinheitenDb> Masseinheiten => GetReadOnly(q => q.Masseinheiten);
        public virtual IQueryable<MitarbeiterDb> Mitarbeiter => GetReadOnly(q => q.Mitarbeiter);
        public virtual IQueryable<NotizenGruppenDb> NotizenGruppen => GetReadOnly(q => q.NotizenGruppen);
        public virtual IQueryable<PlanungSMAppSettingsDb> PlanungSMAppSettings => GetReadOnly(q => q.PlanungSMAppSettings);
        public virtual IQueryable<PrioritaetenDb> Prioritaeten => GetReadOnly(q => q.Prioritaeten);
        public virtual IQueryable<QualitaetsmerkmaleDb> Qualitaetsmerkmale => GetReadOnly(q => q.Qualitaetsmerkmale);
        public virtual IQueryable<QualitaetsmerkmaleArtikelDb> QualitaetsmerkmaleArtikel => GetReadOnly(q => q.QualitaetsmerkmaleArtikel);
        public virtual IQueryable<QualitaetsmerkmaleDetailDb> QualitaetsmerkmaleDetail => GetReadOnly(q => q.QualitaetsmerkmaleDetail);
        public virtual IQueryable<QualitaetsmerkmaleGruppenDb> QualitaetsmerkmaleGruppen => GetReadOnly(q => q.QualitaetsmerkmaleGruppen);
        /// <summary>
        /// The property name and the selected member match on every line, as with Register and
        /// q.Register. Renaming a set on the context means changing the selector here, while
        /// callers keep the name used on this class.
        /// </summary>
        public virtual IQueryable<RegisterDb> Register => GetReadOnly(q => q.Register);
        public virtual IQueryable<SeriennummernDb> Seriennummern => GetReadOnly(q => q.Seriennummern);
        public virtual IQueryable<SeriennummernDetailDb> SeriennummernDetail => GetReadOnly(q => q.SeriennummernDetail);
        public virtual IQueryable<SeriennummernSummenDb> SeriennummernSummen => GetReadOnly(q => q.SeriennummernSummen);
        public virtual IQueryable<SeriennummernZaehlerDb> SeriennummernZaehler => GetReadOnly(q => q.SeriennummernZaehler);
        public virtual IQueryable<SeriennummernZaehlerBewDb> SeriennummernZaehlerBew => GetReadOnly(q => q.SeriennummernZaehlerBew);
        /// <summary>
        /// The SM-prefixed sets follow the same pattern as the rest, with nothing extra for
        /// contracts or notes. Any rule specific to them must come from the base or from the
        /// caller.
        /// </summary>
        public virtual IQueryable<SMFakturierArtenDb> SMFakturierArten => GetReadOnly(q => q.SMFakturierArten);
        public virtual IQueryable<SMNotizenDb> SMNotizen => GetReadOnly(q => q.SMNotizen);
        public virtual IQueryable<SMPlanzeitenDb> SMPlanzeiten => GetReadOnly(q => q.SMPlanzeiten);
        public virtual IQueryable<SMVertraegeDb> SMVertraege => GetReadOnly(q => q.SMVertraege);
        public virtual IQueryable<SMVertraegeBewegungenDb> SMVertraegeBewegungen => GetReadOnly(q => q.SMVertraegeBewegungen);
        public virtual IQueryable<SMVertraegeKlassifizierungenDb> SMVertraegeKlassifizierungen => GetReadOnly(q => q.SMVertraegeKlassifizierungen);
        public virtual IQueryable<SMVertraegeZaehlerTypenDb> SMVertraegeZaehlerTypen => GetReadOnly(q => q.SMVertraegeZaehlerTypen);
        public virtual IQueryable<SMZustaendeDb> SMZustaende => GetReadOnly(q => q.SMZustaende);
        public virtual IQueryable<TeamsDb> Teams => GetReadOnly(q => q.Teams);
        public virtual IQueryable<TeamsMitarbeiterDb> TeamsMitarbeiter => GetReadOnly(q => q.TeamsMitarbeiter);
        public virtual IQueryable<TexteDb> Texte => GetReadOnly(q => q.Texte);
        /// <summary>
        /// Tickets and its related sets are exposed as independent queries. Nothing here keeps a
        /// ticket and its articles, calculations or classifications in step, since nothing is
        /// written through this class.
        /// </summary>
        public virtual IQueryable<TicketsDb> Tickets => GetReadOnly(q => q.Tickets);
        public virtual IQueryable<TicketsArtikelDb> TicketsArtikel => GetReadOnly(q => q.TicketsArtikel);
        public virtual IQueryable<TicketsKalkulationenDb> TicketsKalkulationen => GetReadOnly(q => q.TicketsKalkulationen);
        public virtual IQueryable<TicketsKlassifizierungenDb> TicketsKlassifizierungen => GetReadOnly(q => q.TicketsKlassifizierungen);
        public virtual IQueryable<WaehrungenDb> Waehrungen => GetReadOnly(q => q.Waehrungen);
        public virtual IQueryable<ZaehlerTypenDb> ZaehlerTypen => GetReadOnly(q => q.ZaehlerTypen);
        /// <summary>
        /// A new table is added by declaring one more property in this same form, pointing at a
        /// matching member of ServicemanagementContext. If that member is missing, the build fails
        /// rather than a query failing at run time.
        /// </summary>
        public virtual IQueryable<ZugriffslevelDb> Zugriffslevel => GetReadOnly(q => q.Zugriffslevel);
    }
}
