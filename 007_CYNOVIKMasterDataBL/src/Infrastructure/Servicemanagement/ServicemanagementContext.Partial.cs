/*
 * An Entity Framework Core context for the service-management database, exposing each table as a
 * typed set and building its model from one configuration class per entity. The options passed to
 * the constructor come from the caller, typically dependency injection, and carry the provider and
 * connection. When the model is first built, EF calls ConfigureConventions before OnModelCreating.
 * So the two removed conventions are already gone when the configuration classes run, and those
 * classes must spell out every foreign-key property and index the model needs. The set properties
 * hold no state of their own: each read goes through Set<T>() on the context.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    /// <summary>
    /// Holds no fields beyond what DbContext provides. All entity mapping lives in the
    /// Configuration classes, and all connection and provider choices live in the options.
    /// </summary>
    public class ServicemanagementContext : DbContext
    {
        /// <summary>
        /// The options are typed to this context so several contexts can be registered side by side
        /// without their options being mixed up. The body is empty, so everything configurable
        /// arrives through these options.
        /// </summary>
        public ServicemanagementContext(DbContextOptions<ServicemanagementContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// EF runs this once per model build, before OnModelCreating. Conventions removed here
        /// therefore never act on any entity, including those configured later by
        /// ApplyConfiguration.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF no longer adds an index on each foreign-key column by
            // itself. A foreign key gets an index only if its configuration class declares one,
            // and migrations generated from this model will not create the others.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
            // With this convention removed, EF stops matching existing properties to relationships
            // by their names. A relationship configured without an explicit HasForeignKey would
            // not pick up a property such as a customer id column on its own. Each configuration
            // class therefore has to name its foreign-key properties.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
        }

        /// <summary>
        /// Each set is an expression-bodied getter calling Set&lt;T&gt;(), so the context has no
        /// setters for EF to initialize and no cached fields. Every read asks the context for the
        /// set of that entity type. Adding a table means adding a property here and a matching
        /// ApplyConfiguration call in OnModelCreating, keeping the same alphabetical order.
        /// </summary>
        public DbSet<AdressenDb> Adressen { get => Set<AdressenDb>(); }
        public DbSet<AktErsatzteileDb> AktErsatzteile { get => Set<AktErsatzteileDb>(); }
        public DbSet<AktivitaetenDb> Aktivitaeten { get => Set<AktivitaetenDb>(); }
        public DbSet<AktivitaetenArtenDb> AktivitaetenArten { get => Set<AktivitaetenArtenDb>(); }
        public DbSet<AktZeitenDb> AktZeiten { get => Set<AktZeitenDb>(); }
        public DbSet<AktZeitenFakturierungDb> AktZeitenFakturierung { get => Set<AktZeitenFakturierungDb>(); }
        public DbSet<ArtikelDb> Artikel { get => Set<ArtikelDb>(); }
        public DbSet<ArtikelGrafikenDb> ArtikelGrafiken { get => Set<ArtikelGrafikenDb>(); }
        public DbSet<CallHistoryDb> CallHistory { get => Set<CallHistoryDb>(); }
        public DbSet<CallsDb> Calls { get => Set<CallsDb>(); }
        public DbSet<CallStatiDb> CallStati { get => Set<CallStatiDb>(); }
        public DbSet<DepotsDb> Depots { get => Set<DepotsDb>(); }
        public DbSet<DokumenteDb> Dokumente { get => Set<DokumenteDb>(); }
        public DbSet<GarantieGruppenDb> GarantieGruppen { get => Set<GarantieGruppenDb>(); }
        public DbSet<HinweiseDb> Hinweise { get => Set<HinweiseDb>(); }
        public DbSet<HistoryZugriffsdatenDb> HistoryZugriffsdaten { get => Set<HistoryZugriffsdatenDb>(); }
        public DbSet<JahreDb> Jahre { get => Set<JahreDb>(); }
        public DbSet<KlassifizierungenDb> Klassifizierungen { get => Set<KlassifizierungenDb>(); }
        public DbSet<KlassifizierungsDefDb> KlassifizierungsDef { get => Set<KlassifizierungsDefDb>(); }
        public DbSet<KontakteDb> Kontakte { get => Set<KontakteDb>(); }
        public DbSet<KontaktTypenDb> KontaktTypen { get => Set<KontaktTypenDb>(); }
        public DbSet<KuendigungsGruendeDb> KuendigungsGruende { get => Set<KuendigungsGruendeDb>(); }
        public DbSet<KundenDb> Kunden { get => Set<KundenDb>(); }
        public DbSet<KundenZugriffsdatenDb> KundenZugriffsdaten { get => Set<KundenZugriffsdatenDb>(); }
        public DbSet<KundenZugriffsdatenGruppenDb> KundenZugriffsdatenGruppen { get => Set<KundenZugriffsdatenGruppenDb>(); }
        public DbSet<KundenZusatzAdressenDb> KundenZusatzAdressen { get => Set<KundenZusatzAdressenDb>(); }
        public DbSet<LandesbezeichnungenDb> Landesbezeichnungen { get => Set<LandesbezeichnungenDb>(); }
        public DbSet<MasseinheitenDb> Masseinheiten { get => Set<MasseinheitenDb>(); }
        public DbSet<MitarbeiterDb> Mitarbeiter { get => Set<MitarbeiterDb>(); }
        public DbSet<NotizenGruppenDb> NotizenGruppen { get => Set<NotizenGruppenDb>(); }
        public DbSet<PlanungSMAppSettingsDb> PlanungSMAppSettings { get => Set<PlanungSMAppSettingsDb>(); }
        public DbSet<PrioritaetenDb> Prioritaeten { get => Set<PrioritaetenDb>(); }
        public DbSet<QualitaetsmerkmaleDb> Qualitaetsmerkmale { get => Set<QualitaetsmerkmaleDb>(); }
        public DbSet<QualitaetsmerkmaleArtikelDb> QualitaetsmerkmaleArtikel { get => Set<QualitaetsmerkmaleArtikelDb>(); }
        public DbSet<QualitaetsmerkmaleDetailDb> QualitaetsmerkmaleDetail { get => Set<QualitaetsmerkmaleDetailDb>(); }
        public DbSet<QualitaetsmerkmaleGruppenDb> QualitaetsmerkmaleGruppen { get => Set<QualitaetsmerkmaleGruppenDb>(); }
        public DbSet<RegisterDb> Register { get => Set<RegisterDb>(); }
        public DbSet<SeriennummernDb> Seriennummern { get => Set<SeriennummernDb>(); }
        public DbSet<SeriennummernDetailDb> SeriennummernDetail { get => Set<SeriennummernDetailDb>(); }
        public DbSet<SeriennummernSummenDb> SeriennummernSummen { get => Set<SeriennummernSummenDb>(); }
        public DbSet<SeriennummernZaehlerDb> SeriennummernZaehler { get => Set<SeriennummernZaehlerDb>(); }
        public DbSet<SeriennummernZaehlerBewDb> SeriennummernZaehlerBew { get => Set<SeriennummernZaehlerBewDb>(); }
        public DbSet<SMFakturierArtenDb> SMFakturierArten { get => Set<SMFakturierArtenDb>(); }
        public DbSet<SMNotizenDb> SMNotizen { get => Set<SMNotizenDb>(); }
        public DbSet<SMPlanzeitenDb> SMPlanzeiten { get => Set<SMPlanzeitenDb>(); }
        public DbSet<SMVertraegeDb> SMVertraege { get => Set<SMVertraegeDb>(); }
        public DbSet<SMVertraegeBewegungenDb> SMVertraegeBewegungen { get => Set<SMVertraegeBewegungenDb>(); }
        public DbSet<SMVertraegeKlassifizierungenDb> SMVertraegeKlassifizierungen { get => Set<SMVertraegeKlassifizierungenDb>(); }
        public DbSet<SMVertraegeZaehlerTypenDb> SMVertraegeZaehlerTypen { get => Set<SMVertraegeZaehlerTypenDb>(); }
        public DbSet<SMZustaendeDb> SMZustaende { get => Set<SMZustaendeDb>(); }
        public DbSet<TeamsDb> Teams { get => Set<TeamsDb>(); }
        public DbSet<TeamsMitarbeiterDb> TeamsMitarbeiter { get => Set<TeamsMitarbeiterDb>(); }
        public DbSet<TexteDb> Texte { get => Set<TexteDb>(); }
        public DbSet<TicketsDb> Tickets { get => Set<TicketsDb>(); }
        public DbSet<TicketsArtikelDb> TicketsArtikel { get => Set<TicketsArtikelDb>(); }
        public DbSet<TicketsKalkulationenDb> TicketsKalkulationen { get => Set<TicketsKalkulationenDb>(); }
        public DbSet<TicketsKlassifizierungenDb> TicketsKlassifizierungen { get => Set<TicketsKlassifizierungenDb>(); }
        public DbSet<WaehrungenDb> Waehrungen { get => Set<WaehrungenDb>(); }
        public DbSet<ZaehlerTypenDb> ZaehlerTypen { get => Set<ZaehlerTypenDb>(); }
        /// <summary>
        /// This is the last of sixty sets. Each has exactly one configuration class applied below,
        /// in the same order.
        /// </summary>
        public DbSet<ZugriffslevelDb> Zugriffslevel { get => Set<ZugriffslevelDb>(); }

        /// <summary>
        /// EF caches the built model per context type by default. This method therefore runs once
        /// per process rather than once per context instance, and a change here takes effect only
        /// after a restart.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // DbContext's own implementation does nothing. Calling it first keeps that true if a
            // base class is ever placed in between, and lets the configurations below override
            // anything it sets.
            base.OnModelCreating(modelBuilder);
            //https://stackoverflow.com/questions/34637214/asp-net-core-multiple-database-providers-using-code-first
            modelBuilder.ApplyConfiguration(new Configuration.AdressenDbConfiguration());
            // Each configuration class maps only its own entity type, so the order of these calls
            // does not matter for different entities. If two calls ever configured the same
            // setting, the later call would win.
            modelBuilder.ApplyConfiguration(new Configuration.AktErsatzteileDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.AktivitaetenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.AktivitaetenArtenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.AktZeitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.AktZeitenFakturierungDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ArtikelGrafikenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.CallHistoryDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.CallsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.CallStatiDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.DepotsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.DokumenteDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.GarantieGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.HinweiseDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.HistoryZugriffsdatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.JahreDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KlassifizierungsDefDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KontakteDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KontaktTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KuendigungsGruendeDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenZugriffsdatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenZugriffsdatenGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenZusatzAdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.LandesbezeichnungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.MasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.MitarbeiterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.NotizenGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.PlanungSMAppSettingsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.PrioritaetenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.QualitaetsmerkmaleDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.QualitaetsmerkmaleArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.QualitaetsmerkmaleDetailDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.QualitaetsmerkmaleGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.RegisterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SeriennummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SeriennummernDetailDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SeriennummernSummenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SeriennummernZaehlerDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SeriennummernZaehlerBewDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMFakturierArtenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMNotizenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMPlanzeitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMVertraegeDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMVertraegeBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMVertraegeKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMVertraegeZaehlerTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SMZustaendeDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TeamsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TeamsMitarbeiterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TexteDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TicketsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TicketsArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TicketsKalkulationenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.TicketsKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.WaehrungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ZaehlerTypenDbConfiguration());
            // This is the final call. Once it returns, EF finalizes and validates the model, so a
            // missing key or an inconsistent relationship in any configuration class surfaces as
            // an exception on the context's first use.
            modelBuilder.ApplyConfiguration(new Configuration.ZugriffslevelDbConfiguration());
        }
    }
}
