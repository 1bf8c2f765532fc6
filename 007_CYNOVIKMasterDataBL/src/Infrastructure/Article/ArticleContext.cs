/*
 * Maps the article master data and its related lookup tables to an Entity Framework Core context.
 * The constructor takes the database options from its caller. ConfigureConventions runs during
 * model building and removes two foreign-key conventions, so keys and indexes come only from the
 * explicit configuration classes. The DbSet properties expose one queryable set per entity type.
 * OnModelCreating applies a matching IEntityTypeConfiguration for each of those 45 types.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    /// <summary>
    /// A unit of work over the article tables: queries and change tracking happen per instance, and
    /// SaveChanges writes the tracked changes of this instance only.
    /// </summary>
    public class ArticleContext : DbContext
    {
        /// <summary>
        /// The provider, connection and other settings all come from the options, typically built
        /// by dependency injection, so this type holds no connection details of its own.
        /// </summary>
        public ArticleContext(DbContextOptions<ArticleContext> options) : base(options)
        {
        }

        /// <summary>
        /// EF Core calls this before OnModelCreating, so the removals below already hold when the
        /// configuration classes apply their mappings.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF Core no longer adds an index for each foreign key column
            // on its own. Any index a query needs has to be declared in a configuration class, or
            // migrations will not create it.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
            // Without foreign-key property discovery, a property such as ArtikelId is no longer
            // matched to a relationship by its name. A relationship without an explicit
            // HasForeignKey then gets a shadow key column instead of using an existing property.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
        }

        /// <summary>
        /// Each property calls Set&lt;T&gt;() on every access and keeps no backing field. The
        /// context returns its own cached set for that type, so repeated reads of Adressen share
        /// the same change tracker.
        /// </summary>
        public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
        /// <summary>
        /// The article sets below and the lookup sets further down are listed alphabetically. The
        /// list has no dependency order, because relationships are resolved only when the model is
        /// built.
        /// </summary>
        public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();
        public DbSet<ArtikelAlternativenDb> ArtikelAlternativen => Set<ArtikelAlternativenDb>();
        public DbSet<ArtikelBarcodeDb> ArtikelBarcode => Set<ArtikelBarcodeDb>();
        public DbSet<ArtikelDepotdatenDb> ArtikelDepotdaten => Set<ArtikelDepotdatenDb>();
        public DbSet<ArtikelDepotStellplatzdatenDb> ArtikelDepotStellplatzdaten => Set<ArtikelDepotStellplatzdatenDb>();
        public DbSet<ArtikelEtikettenDb> ArtikelEtiketten => Set<ArtikelEtikettenDb>();
        public DbSet<ArtikelGrafikenDb> ArtikelGrafiken => Set<ArtikelGrafikenDb>();
        public DbSet<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => Set<ArtikelKlassifizierungenDb>();
        public DbSet<ArtikelLagerDatenDb> ArtikelLagerDaten => Set<ArtikelLagerDatenDb>();
        public DbSet<ArtikelMasseinheitenDb> ArtikelMasseinheiten => Set<ArtikelMasseinheitenDb>();
        public DbSet<ArtikelMerkblaetterDb> ArtikelMerkblaetter => Set<ArtikelMerkblaetterDb>();
        public DbSet<ArtikelNummernDb> ArtikelNummern => Set<ArtikelNummernDb>();
        public DbSet<ArtikelReservierungenDb> ArtikelReservierungen => Set<ArtikelReservierungenDb>();
        public DbSet<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => Set<ArtikelReservierungenDetailDb>();
        public DbSet<ArtikelTexteDb> ArtikelTexte => Set<ArtikelTexteDb>();
        public DbSet<ArtikelTypenDb> ArtikelTypen => Set<ArtikelTypenDb>();
        public DbSet<ArtikelZaehlerTypenDb> ArtikelZaehlerTypen => Set<ArtikelZaehlerTypenDb>();
        public DbSet<DepotsDb> Depots => Set<DepotsDb>();
        public DbSet<GarantieGruppenDb> GarantieGruppen => Set<GarantieGruppenDb>();
        public DbSet<GrafikDefinitionenDb> GrafikDefinitionen => Set<GrafikDefinitionenDb>();
        public DbSet<HerstellerDb> Hersteller => Set<HerstellerDb>();
        public DbSet<IntrastatgruppenDb> Intrastatgruppen => Set<IntrastatgruppenDb>();
        public DbSet<KlassifizierungenDb> Klassifizierungen => Set<KlassifizierungenDb>();
        public DbSet<KlassifizierungsDefDb> KlassifizierungsDef => Set<KlassifizierungsDefDb>();
        public DbSet<KundenArtikelListenDb> KundenArtikelListen => Set<KundenArtikelListenDb>();
        /// <summary>
        /// Lager and LagerBewegungen are separate entity types with separate configurations.
        /// Querying one does not load the other unless a configured navigation is included.
        /// </summary>
        public DbSet<LagerDb> Lager => Set<LagerDb>();
        public DbSet<LagerBewegungenDb> LagerBewegungen => Set<LagerBewegungenDb>();
        public DbSet<LieferantenDb> Lieferanten => Set<LieferantenDb>();
        public DbSet<MasseinheitenDb> Masseinheiten => Set<MasseinheitenDb>();
        public DbSet<MerkblaetterDefinitionenDb> MerkblaetterDefinitionen => Set<MerkblaetterDefinitionenDb>();
        public DbSet<PreisAktionenDb> PreisAktionen => Set<PreisAktionenDb>();
        public DbSet<PreiseDb> Preise => Set<PreiseDb>();
        public DbSet<PreisSchluesselDb> PreisSchluessel => Set<PreisSchluesselDb>();
        public DbSet<SeriennummernDb> Seriennummern => Set<SeriennummernDb>();
        public DbSet<SeriennummernSummenDb> SeriennummernSummen => Set<SeriennummernSummenDb>();
        public DbSet<StichwortlisteDb> Stichwortliste => Set<StichwortlisteDb>();
        public DbSet<StichwortVerbindungDb> StichwortVerbindung => Set<StichwortVerbindungDb>();
        public DbSet<StuecklistenDb> Stuecklisten => Set<StuecklistenDb>();
        public DbSet<TexteDb> Texte => Set<TexteDb>();
        public DbSet<WaehrungenDb> Waehrungen => Set<WaehrungenDb>();
        public DbSet<WarengruppenDb> Warengruppen => Set<WarengruppenDb>();
        public DbSet<ZaehlerTypenDb> ZaehlerTypen => Set<ZaehlerTypenDb>();
        public DbSet<ZusatzFelderDb> ZusatzFelder => Set<ZusatzFelderDb>();
        public DbSet<ZusatzFelderDefDb> ZusatzFelderDef => Set<ZusatzFelderDefDb>();

        /// <summary>
        /// Builds the model from the explicit configurations. EF Core normally caches the built
        /// model per context type, so this runs once rather than for every new instance.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call comes first, so the mappings applied below can override anything it
            // sets up.
            base.OnModelCreating(modelBuilder);

            // Each configuration sets the table, key and column mappings for its entity. When two
            // calls configure the same property, the later call wins. Each name here matches one
            // DbSet above, so a new entity needs both a set and a line in this list.
            modelBuilder.ApplyConfiguration(new AdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelAlternativenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelBarcodeDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelDepotdatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelDepotStellplatzdatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelEtikettenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelGrafikenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelLagerDatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelMasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelMerkblaetterDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelNummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelReservierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelReservierungenDetailDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelTexteDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelZaehlerTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new DepotsDbConfiguration());
            modelBuilder.ApplyConfiguration(new GarantieGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new GrafikDefinitionenDbConfiguration());
            modelBuilder.ApplyConfiguration(new HerstellerDbConfiguration());
            modelBuilder.ApplyConfiguration(new IntrastatgruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KlassifizierungsDefDbConfiguration());
            modelBuilder.ApplyConfiguration(new KundenArtikelListenDbConfiguration());
            modelBuilder.ApplyConfiguration(new LagerDbConfiguration());
            modelBuilder.ApplyConfiguration(new LagerBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new LieferantenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MerkblaetterDefinitionenDbConfiguration());
            modelBuilder.ApplyConfiguration(new PreisAktionenDbConfiguration());
            modelBuilder.ApplyConfiguration(new PreiseDbConfiguration());
            modelBuilder.ApplyConfiguration(new PreisSchluesselDbConfiguration());
            modelBuilder.ApplyConfiguration(new SeriennummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new SeriennummernSummenDbConfiguration());
            modelBuilder.ApplyConfiguration(new StichwortlisteDbConfiguration());
            modelBuilder.ApplyConfiguration(new StichwortVerbindungDbConfiguration());
            modelBuilder.ApplyConfiguration(new StuecklistenDbConfiguration());
            modelBuilder.ApplyConfiguration(new TexteDbConfiguration());
            modelBuilder.ApplyConfiguration(new WaehrungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new WarengruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ZaehlerTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ZusatzFelderDbConfiguration());
            // This is the last of the 45 configurations, one per DbSet. An entity type added only
            // as a DbSet would be mapped purely by the remaining conventions, without the explicit
            // keys that the removed conventions no longer supply.
            modelBuilder.ApplyConfiguration(new ZusatzFelderDefDbConfiguration());
        }
    }
}
