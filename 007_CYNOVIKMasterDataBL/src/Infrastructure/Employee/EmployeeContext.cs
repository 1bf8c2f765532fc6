/*
 * Maps employee-related tables through an Entity Framework Core context with one DbSet per entity
 * type. The model is built by passing one IEntityTypeConfiguration class per entity to
 * ApplyConfiguration in OnModelCreating. Two default conventions are switched off before that, so
 * foreign key columns and their indexes are not inferred but come only from what those
 * configuration classes declare. EmployeeContextReadOnly wraps an instance of this context to give
 * query-only access to the same sets.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee
{
    public class EmployeeContext : DbContext
    {
        /// <summary>
        /// Taking the typed DbContextOptions&lt;EmployeeContext&gt; lets dependency injection
        /// supply the provider and connection settings for this context specifically, rather than
        /// options meant for another context.
        /// </summary>
        public EmployeeContext(DbContextOptions<EmployeeContext> options) : base(options) { }

        /// <summary>
        /// ConfigureConventions runs before OnModelCreating, so the removals below already apply
        /// when the entity configurations are processed.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF Core creates no index on a foreign key column unless a
            // configuration asks for one.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
            // With discovery removed, a navigation such as MitarbeiterZeitenDb.Mitarbeiter is not
            // matched to MitArbID by name. Its relationship must name the key column explicitly,
            // or EF Core falls back to a shadow foreign key property.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
        }

        /// <summary>
        /// Each property calls Set&lt;T&gt;() on access, so nothing is cached in fields and every
        /// access yields the context's set for that entity type.
        /// </summary>
        public DbSet<MitarbeiterDb> Mitarbeiter => Set<MitarbeiterDb>();
        public DbSet<MitarbeiterZeitenDb> MitarbeiterZeiten => Set<MitarbeiterZeitenDb>();
        public DbSet<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => Set<MitarbeiterZeitenVorgaengeDb>();
        public DbSet<MitarbSpesenDb> MitarbSpesen => Set<MitarbSpesenDb>();
        public DbSet<MitarbSpesenArtenDb> MitarbSpesenArten => Set<MitarbSpesenArtenDb>();
        public DbSet<MitarbSpesenBewegungenDb> MitarbSpesenBewegungen => Set<MitarbSpesenBewegungenDb>();
        public DbSet<PraesenzZeitenDb> PraesenzZeiten => Set<PraesenzZeitenDb>();
        public DbSet<PraesenzZeitenBuchSchluesselDb> PraesenzZeitenBuchSchluessel => Set<PraesenzZeitenBuchSchluesselDb>();
        public DbSet<PraesenzZeitenBuchSchlZeitenDb> PraesenzZeitenBuchSchlZeiten => Set<PraesenzZeitenBuchSchlZeitenDb>();
        public DbSet<PraesenzzeitenZusatzdiensteDb> PraesenzzeitenZusatzdienste => Set<PraesenzzeitenZusatzdiensteDb>();
        public DbSet<PraesenzZeitenZusatzVerguetDb> PraesenzZeitenZusatzVerguet => Set<PraesenzZeitenZusatzVerguetDb>();

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call comes first, so the explicit configurations below are applied after
            // anything it sets up.
            base.OnModelCreating(modelBuilder);
            modelBuilder.ApplyConfiguration(new MitarbeiterDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbeiterZeitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbeiterZeitenVorgaengeDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbSpesenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbSpesenArtenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbSpesenBewegungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new PraesenzZeitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new PraesenzZeitenBuchSchluesselDbConfiguration());
            modelBuilder.ApplyConfiguration(new PraesenzZeitenBuchSchlZeitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new PraesenzzeitenZusatzdiensteDbConfiguration());
            modelBuilder.ApplyConfiguration(new PraesenzZeitenZusatzVerguetDbConfiguration());
        }
    }
}
