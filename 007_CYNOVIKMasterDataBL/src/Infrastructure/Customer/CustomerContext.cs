/*
 * Entity Framework Core context for the customer master data. It exposes one DbSet per entity type
 * and builds its model in OnModelCreating by applying a separate configuration class for each of
 * the fifteen types. Before that, ConfigureConventions removes two default conventions. As a
 * result, foreign-key indexes and foreign-key property binding in this model come only from what
 * those configuration classes declare. The provider and connection settings arrive through the
 * constructor's options.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;


namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    /// <summary>
    /// DB Context für Kunden BL, 
    /// das ist die Abbildung der ORM Datenebene
    /// </summary>
    public class CustomerContext : DbContext
    {

        /// <summary>
        /// DbContext ohne Event Verarbeitung Initialisieren
        /// </summary>
        /// <param name="options"></param>
        public CustomerContext(DbContextOptions<CustomerContext> options)
            : base(options)
        {
        }


        /// <summary>
        /// Runs before OnModelCreating and changes how the model builder treats every entity type
        /// in this context.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // With this convention removed, EF Core no longer adds an index for each foreign key
            // property automatically; any such index must be declared in a configuration.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
            // With name-based discovery removed, relationships depend on explicit HasForeignKey
            // calls to bind their foreign key properties instead of on matching property names.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
        }



        /// <summary>
        /// Each set is an expression-bodied property calling Set&lt;T&gt;(), so it stores no field
        /// and returns the context's set for that type on each access. The type must be in the
        /// model, which the matching ApplyConfiguration call below ensures.
        /// </summary>
        public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
        public DbSet<FraechterDb> Fraechter => Set<FraechterDb>();
        public DbSet<KontenNummernDb> KontenNummern => Set<KontenNummernDb>();
        public DbSet<KundenDb> Kunden => Set<KundenDb>();
        public DbSet<KundenAdressenDb> KundenAdressen => Set<KundenAdressenDb>();
        public DbSet<KundenMahngruppenDb> KundenMahngruppen => Set<KundenMahngruppenDb>();
        public DbSet<LandesbezeichnungenDb> Landesbezeichnungen => Set<LandesbezeichnungenDb>();
        public DbSet<LieferbedingungenDb> Lieferbedingungen => Set<LieferbedingungenDb>();
        public DbSet<MwStKodesDb> MwStKodes => Set<MwStKodesDb>();
        public DbSet<SteuergruppenDb> Steuergruppen => Set<SteuergruppenDb>();
        public DbSet<VersandartenDb> Versandarten => Set<VersandartenDb>();
        public DbSet<VersandmittelDb> Versandmittel => Set<VersandmittelDb>();
        public DbSet<VertreterDb> Vertreter => Set<VertreterDb>();
        public DbSet<WaehrungenDb> Waehrungen => Set<WaehrungenDb>();
        public DbSet<ZahlungsartenDb> Zahlungsarten => Set<ZahlungsartenDb>();



        /// <summary>
        /// Init Model, Sets DB Mapping etc..
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Base call first, so the configurations below are layered on top of whatever the base
            // implementation sets up.
            base.OnModelCreating(modelBuilder);

            // EF Core builds this model once per context type and caches it, so a change here
            // affects the model for the whole process, not a single context instance.
            modelBuilder.ApplyConfiguration(new Configuration.AdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.FraechterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KontenNummernDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenAdressenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.KundenMahngruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.LandesbezeichnungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.LieferbedingungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.MwStKodesDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.SteuergruppenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.VersandartenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.VersandmittelDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.VertreterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.WaehrungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ZahlungsartenDbConfiguration());
        }
    }
}
