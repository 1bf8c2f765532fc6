/*
 * EF Core context that maps eight address-related tables. Each DbSet exposes one entity type.
 * OnModelCreating hands each type to its own IEntityTypeConfiguration class, so table names,
 * column names and relations come from those classes. Two conventions are removed before the model
 * is built, so foreign keys are never guessed from property names and no indexes are added for
 * them.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses
{
    public class AddressesContext : DbContext
    {
        public AddressesContext(DbContextOptions<AddressesContext> options) : base(options)
        {
        }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without ForeignKeyIndexConvention, EF adds no foreign-key indexes to the model, so
            // schema creation or migrations make none unless a configuration declares one.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
            // With ForeignKeyPropertyDiscoveryConvention removed, a property such as AdrID next to
            // an Adressen navigation is not taken as its foreign key. Each relationship needs
            // HasForeignKey in its configuration, or EF falls back to a shadow key property.
            configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
        }

        public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
        public DbSet<KontakteDb> Kontakte => Set<KontakteDb>();
        public DbSet<KorrespondenzAdressenDb> KorrespondenzAdressen => Set<KorrespondenzAdressenDb>();
        public DbSet<KundenDb> Kunden => Set<KundenDb>();
        public DbSet<KundenZusatzAdressenDb> KundenZusatzAdressen => Set<KundenZusatzAdressenDb>();
        public DbSet<LandesbezeichnungenDb> Landesbezeichnungen => Set<LandesbezeichnungenDb>();
        public DbSet<LieferantenDb> Lieferanten => Set<LieferantenDb>();
        public DbSet<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen => Set<LieferantenZusatzAdressenDb>();

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call runs first, so the configurations below can override what it adds. A
            // new DbSet also needs its configuration applied here, or its type is mapped by naming
            // conventions alone.
            base.OnModelCreating(modelBuilder);
            modelBuilder.ApplyConfiguration((new AdressenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new KontakteDbConfiguration()));
            modelBuilder.ApplyConfiguration((new KorrespondenzAdressenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new KundenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new KundenZusatzAdressenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new LandesbezeichnungenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new LieferantenDbConfiguration()));
            modelBuilder.ApplyConfiguration((new LieferantenZusatzAdressenDbConfiguration()));
        }
    }
}
