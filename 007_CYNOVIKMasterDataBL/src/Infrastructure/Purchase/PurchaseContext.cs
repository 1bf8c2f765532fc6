/*
 * Defines the EF Core context for the purchase model. It exposes one DbSet per entity type and
 * builds the model from one explicit configuration class per entity. ConfigureConventions runs
 * before model building and removes three built-in relationship conventions. After that, foreign
 * keys, their indexes and inverse navigations come only from those configuration classes. Options
 * arrive through the constructor, so whoever registers the context chooses the provider and
 * connection.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;
using Microsoft.EntityFrameworkCore;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// Datenbank Kontext für Einkauf (EK)
    /// </summary>
    public class PurchaseContext : DbContext
    {
        /// <summary>
        /// The generic options type lets dependency injection resolve the options registered for
        /// this context in particular.
        /// </summary>
        public PurchaseContext(DbContextOptions<PurchaseContext> options) : base(options)
        {
        }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF no longer adds an index on each foreign key column, so a
            // key that needs an index must declare it in its configuration.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
            // Without property discovery EF will not take an existing property as a foreign key
            // because of its name. An example is MassID2 next to Masseinheiten_MassID2, so each
            // relationship has to name its key.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
            // The configurations map every relationship with WithMany() and no inverse collection, so the
            // [InverseProperty] attributes on the entities, which name no existing collection, are not applied.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.InversePropertyAttributeConvention));
        }

        /// <summary>
        /// Each set is fetched through Set&lt;T&gt;() on every access rather than stored in a
        /// field. The sets here, the ApplyConfiguration calls below and the properties of
        /// PurchaseContextReadOnly list the same fourteen types in the same order.
        /// </summary>
        public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();

        public DbSet<BestellungenDb> Bestellungen => Set<BestellungenDb>();

        public DbSet<BestellungenBewegungenDb> BestellungenBewegungen => Set<BestellungenBewegungenDb>();

        public DbSet<BestellVorschlagDb> BestellVorschlag => Set<BestellVorschlagDb>();

        public DbSet<DokumenteDb> Dokumente => Set<DokumenteDb>();

        public DbSet<DokumenteVerknuepfungenDb> DokumenteVerknuepfungen => Set<DokumenteVerknuepfungenDb>();

        public DbSet<EKLieferscheineDb> EKLieferscheine => Set<EKLieferscheineDb>();

        public DbSet<EKLieferscheineBewegungenDb> EKLieferscheineBewegungen => Set<EKLieferscheineBewegungenDb>();

        public DbSet<EKRechnungenDb> EKRechnungen => Set<EKRechnungenDb>();

        public DbSet<EKRechnungenBewegungenDb> EKRechnungenBewegungen => Set<EKRechnungenBewegungenDb>();

        public DbSet<EKSchablonenDb> EKSchablonen => Set<EKSchablonenDb>();

        public DbSet<EKTransportgruendeDb> EKTransportgruende => Set<EKTransportgruendeDb>();

        public DbSet<MasseinheitenDb> Masseinheiten => Set<MasseinheitenDb>();
        
        public DbSet<RegisterDb> Register => Set<RegisterDb>();
        
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The configurations applied after the base call override any setting made earlier for
            // the same entity.
            base.OnModelCreating(modelBuilder);
            // EF builds the model once per context type and caches it, so these configuration
            // objects are used only at that point and are not kept.
            modelBuilder.ApplyConfiguration<ArtikelDb>(new ArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration<BestellungenDb>(new BestellungenDbConfiguration());
            modelBuilder.ApplyConfiguration<BestellungenBewegungenDb>(new BestellungenBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration<BestellVorschlagDb>(new BestellVorschlagDbConfiguration());
            modelBuilder.ApplyConfiguration<DokumenteDb>(new DokumenteDbConfiguration());
            modelBuilder.ApplyConfiguration<DokumenteVerknuepfungenDb>(new DokumenteVerknuepfungenDbConfiguration());
            modelBuilder.ApplyConfiguration<EKLieferscheineDb>(new EKLieferscheineDbConfiguration());
            modelBuilder.ApplyConfiguration<EKLieferscheineBewegungenDb>(new EKLieferscheineBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration<EKRechnungenDb>(new EKRechnungenDbConfiguration());
            modelBuilder.ApplyConfiguration<EKRechnungenBewegungenDb>(new EKRechnungenBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration<EKSchablonenDb>(new EKSchablonenDbConfiguration());
            modelBuilder.ApplyConfiguration<EKTransportgruendeDb>(new EKTransportgruendeDbConfiguration());
            modelBuilder.ApplyConfiguration<MasseinheitenDb>(new MasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration<RegisterDb>(new RegisterDbConfiguration());
        }
    }
}
