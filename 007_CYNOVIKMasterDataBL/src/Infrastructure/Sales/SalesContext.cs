/*
 * Maps the sales tables to entity types through an Entity Framework Core context, with each
 * entity's table and key mapping held in its own configuration class. When the model is first
 * built, EF calls ConfigureConventions to strip three conventions and then OnModelCreating to
 * apply the configuration classes. Because those conventions are gone, foreign keys get no
 * automatic indexes and are not inferred from property names. The built model is cached per
 * context type by default, so changes to these methods take effect only for a newly started
 * process, not for each new context instance.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Unit of work over the sales entities; an instance tracks loaded entities and is meant for a
    /// short scope, not for sharing across threads.
    /// </summary>
    public class SalesContext : DbContext
    {
        /// <summary>
        /// Takes its provider and connection only from the injected options, so nothing here
        /// chooses a database; the generic options type keeps options built for another context
        /// from being passed in.
        /// </summary>
        public SalesContext(DbContextOptions<SalesContext> options) : base(options) { }

        /// <summary>
        /// Runs before OnModelCreating, so the conventions removed here are already inactive while
        /// the configuration classes are applied.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF creates no index for foreign key columns, so the model
            // and any migrations carry only the indexes the configuration classes declare
            // explicitly.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
            // With this convention removed, a property such as one ending in Id is not matched to
            // a navigation by its name; a configuration that names no key property with
            // HasForeignKey is not tied to an existing column by EF.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
            // The configurations map every relationship with WithMany() and no inverse collection, so the
            // [InverseProperty] attributes on the entities, which name no existing collection, are not applied.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.InversePropertyAttributeConvention));
        }

        /// <summary>
        /// Each set is an expression-bodied property that calls Set&lt;T&gt;() on every read, so
        /// there is no setter and nothing to initialise in the constructor. Each entity listed here
        /// has a configuration class of the same name stem applied in OnModelCreating, and a set
        /// for a type missing from the model would throw when queried. Adding a new table therefore
        /// takes both a set here and a matching ApplyConfiguration call below.
        /// </summary>
        public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
        public DbSet<AngeboteDb> Angebote => Set<AngeboteDb>();
        public DbSet<AngeboteBewegungenDb> AngeboteBewegungen => Set<AngeboteBewegungenDb>();
        public DbSet<AngeboteStuecklistenDb> AngeboteStuecklisten => Set<AngeboteStuecklistenDb>();
        public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();
        public DbSet<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => Set<ArtikelReservierungenDetailDb>();
        public DbSet<AuftraegeDb> Auftraege => Set<AuftraegeDb>();
        public DbSet<AuftraegeBewegungenDb> AuftraegeBewegungen => Set<AuftraegeBewegungenDb>();
        public DbSet<AuftraegeStuecklistenDb> AuftraegeStuecklisten => Set<AuftraegeStuecklistenDb>();
        public DbSet<DokumenteDb> Dokumente => Set<DokumenteDb>();
        public DbSet<DokumenteGruppenDb> DokumenteGruppen => Set<DokumenteGruppenDb>();
        public DbSet<DokumenteVerknuepfungenDb> DokumenteVerknuepfungen => Set<DokumenteVerknuepfungenDb>();
        public DbSet<DokumenteZustaendeDb> DokumenteZustaende => Set<DokumenteZustaendeDb>();
        public DbSet<FakturierSchablonenDb> FakturierSchablonen => Set<FakturierSchablonenDb>();
        public DbSet<FakturierSchablonenAlternativDb> FakturierSchablonenAlternativ => Set<FakturierSchablonenAlternativDb>();
        public DbSet<JahreDb> Jahre => Set<JahreDb>();
        public DbSet<KolloNummernDb> KolloNummern => Set<KolloNummernDb>();
        public DbSet<KontenDb> Konten => Set<KontenDb>();
        public DbSet<KontenNummernDb> KontenNummern => Set<KontenNummernDb>();
        public DbSet<KostenebenenDb> Kostenebenen => Set<KostenebenenDb>();
        public DbSet<KundenDb> Kunden => Set<KundenDb>();
        public DbSet<KundenExporteurDatenDb> KundenExporteurDaten => Set<KundenExporteurDatenDb>();
        public DbSet<KundenZusatzAdressenDb> KundenZusatzAdressen => Set<KundenZusatzAdressenDb>();
        public DbSet<LagerSchablonenDb> LagerSchablonen => Set<LagerSchablonenDb>();
        public DbSet<MasseinheitenDb> Masseinheiten => Set<MasseinheitenDb>();
        public DbSet<MitarbeiterDb> Mitarbeiter => Set<MitarbeiterDb>();
        public DbSet<MwStKodesDb> MwStKodes => Set<MwStKodesDb>();
        public DbSet<PackStueckTypenDb> PackStueckTypen => Set<PackStueckTypenDb>();
        public DbSet<RegisterDb> Register => Set<RegisterDb>();
        public DbSet<SeriennummernDb> Seriennummern => Set<SeriennummernDb>();
        public DbSet<SeriennummernBewegungenDb> SeriennummernBewegungen => Set<SeriennummernBewegungenDb>();
        public DbSet<VerpackungenDb> Verpackungen => Set<VerpackungenDb>();
        public DbSet<VertreterDb> Vertreter => Set<VertreterDb>();
        public DbSet<VKChancenDb> VKChancen => Set<VKChancenDb>();
        public DbSet<VKChancenGruppenDb> VKChancenGruppen => Set<VKChancenGruppenDb>();
        public DbSet<VKChancenKlassifizierungenDb> VKChancenKlassifizierungen => Set<VKChancenKlassifizierungenDb>();
        public DbSet<VKChancenStatiDb> VKChancenStati => Set<VKChancenStatiDb>();
        public DbSet<VKLieferscheineDb> VKLieferscheine => Set<VKLieferscheineDb>();
        public DbSet<VKLieferscheineBewegungenDb> VKLieferscheineBewegungen => Set<VKLieferscheineBewegungenDb>();
        public DbSet<VKLieferscheineMasseDb> VKLieferscheineMasse => Set<VKLieferscheineMasseDb>();
        public DbSet<VKLieferscheineStuecklistenDb> VKLieferscheineStuecklisten => Set<VKLieferscheineStuecklistenDb>();
        public DbSet<VKRechnungenDb> VKRechnungen => Set<VKRechnungenDb>();
        public DbSet<VKRechnungenBewegungenDb> VKRechnungenBewegungen => Set<VKRechnungenBewegungenDb>();
        public DbSet<VKRechnungsGruppenDb> VKRechnungsGruppen => Set<VKRechnungsGruppenDb>();
        public DbSet<VKTransportgruendeDb> VKTransportgruende => Set<VKTransportgruendeDb>();
        public DbSet<WaehrungenDb> Waehrungen => Set<WaehrungenDb>();
        public DbSet<ZahlungsartenDb> Zahlungsarten => Set<ZahlungsartenDb>();
        public DbSet<ZusatzFelderDb> ZusatzFelder => Set<ZusatzFelderDb>();
        public DbSet<ZusatzkostentraegerDb> Zusatzkostentraeger => Set<ZusatzkostentraegerDb>();

        /// <summary>
        /// Builds the model from the explicit configuration classes rather than from assembly
        /// scanning, so a configuration class that is not listed here is never applied.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call comes first so that the configuration classes applied after it have
            // the final say over anything it sets up.
            base.OnModelCreating(modelBuilder);
            // ApplyConfiguration calls each class's Configure with the builder for its entity
            // type. Where two classes set the same facet of one entity, the later call wins, so
            // the order of these lines matters only in that case.
            modelBuilder.ApplyConfiguration(new AdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new AngeboteDbConfiguration());
            modelBuilder.ApplyConfiguration(new AngeboteBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new AngeboteStuecklistenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new ArtikelReservierungenDetailDbConfiguration());
            modelBuilder.ApplyConfiguration(new AuftraegeDbConfiguration());
            modelBuilder.ApplyConfiguration(new AuftraegeBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new AuftraegeStuecklistenDbConfiguration());
            modelBuilder.ApplyConfiguration(new DokumenteDbConfiguration());
            modelBuilder.ApplyConfiguration(new DokumenteGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new DokumenteVerknuepfungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new DokumenteZustaendeDbConfiguration());
            modelBuilder.ApplyConfiguration(new FakturierSchablonenDbConfiguration());
            modelBuilder.ApplyConfiguration(new FakturierSchablonenAlternativDbConfiguration());
            modelBuilder.ApplyConfiguration(new JahreDbConfiguration());
            modelBuilder.ApplyConfiguration(new KolloNummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new KontenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KontenNummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new KostenebenenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KundenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KundenExporteurDatenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KundenZusatzAdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new LagerSchablonenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbeiterDbConfiguration());
            modelBuilder.ApplyConfiguration(new MwStKodesDbConfiguration());
            modelBuilder.ApplyConfiguration(new PackStueckTypenDbConfiguration());
            modelBuilder.ApplyConfiguration(new RegisterDbConfiguration());
            modelBuilder.ApplyConfiguration(new SeriennummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new SeriennummernBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VerpackungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VertreterDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKChancenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKChancenGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKChancenKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKChancenStatiDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKLieferscheineDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKLieferscheineBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKLieferscheineMasseDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKLieferscheineStuecklistenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKRechnungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKRechnungenBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKRechnungsGruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new VKTransportgruendeDbConfiguration());
            modelBuilder.ApplyConfiguration(new WaehrungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ZahlungsartenDbConfiguration());
            modelBuilder.ApplyConfiguration(new ZusatzFelderDbConfiguration());
            // The list ends with the last configuration class in alphabetical order, which mirrors
            // the order of the sets above and makes a set without a matching configuration easy to
            // spot.
            modelBuilder.ApplyConfiguration(new ZusatzkostentraegerDbConfiguration());
        }
    }
}
