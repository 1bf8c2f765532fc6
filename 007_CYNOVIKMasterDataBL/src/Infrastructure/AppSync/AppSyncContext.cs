/*
 * An Entity Framework Core context over four entity types: sync data, sync info, classification
 * definitions and additional-field definitions. Each type's table mapping comes from its own
 * IEntityTypeConfiguration class, and OnModelCreating applies all four. Two foreign-key
 * conventions are removed before the model is built, so keys and indexes come from those
 * configuration classes rather than from EF Core conventions.
 */
using CYNOVIK.MasterData.BL.Infrastructure.AppSync.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync;

public class AppSyncContext : DbContext
{
    public AppSyncContext(DbContextOptions<AppSyncContext> options)
        : base(options)
    {
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // With these two conventions removed, EF Core adds no automatic index on foreign-key
        // columns and does not infer foreign-key properties by matching names.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }

    public DbSet<AppSyncDataDb> AppSyncData { get => Set<AppSyncDataDb>(); }
    public DbSet<AppSyncInfoDb> AppSyncInfo { get => Set<AppSyncInfoDb>(); }
    public DbSet<KlassifizierungsDefDb> KlassifizierungsDef { get => Set<KlassifizierungsDefDb>(); }
    public DbSet<ZusatzFelderDefDb> ZusatzFelderDef { get => Set<ZusatzFelderDefDb>(); }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);          

        modelBuilder.ApplyConfiguration(new AppSyncDataDbConfiguration());
        modelBuilder.ApplyConfiguration(new AppSyncInfoDbConfiguration());
        modelBuilder.ApplyConfiguration(new KlassifizierungsDefDbConfiguration());
        modelBuilder.ApplyConfiguration(new ZusatzFelderDefDbConfiguration());
    }
}
