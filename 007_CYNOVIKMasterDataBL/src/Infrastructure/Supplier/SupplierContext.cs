/*
 * EF Core context for the address and supplier tables. It drops two key-related conventions,
 * exposes both sets, and applies the two configuration classes after the base model setup.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Supplier;

public class SupplierContext(DbContextOptions<SupplierContext> options) : DbContext(options)
{
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Without these removals, EF Core would add an index for each foreign key and infer
        // foreign-key properties from their names; here both come only from the configuration
        // classes.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }

    public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
    public DbSet<LieferantenDb> Lieferanten => Set<LieferantenDb>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);


        modelBuilder.ApplyConfiguration(new Configuration.AdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new Configuration.LieferantenDbConfiguration());
    }
}
