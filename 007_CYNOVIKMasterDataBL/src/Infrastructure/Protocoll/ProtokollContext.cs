/*
 * EF Core context for the protocol table alone: it exposes the Protokoll set and builds its model
 * from ProtokollDbConfiguration.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll.Configuration;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Protocoll;

public class ProtokollContext : DbContext
{
    public ProtokollContext(DbContextOptions<ProtokollContext> options) : base(options)
    {
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // With both conventions removed, EF neither adds indexes on foreign-key properties nor
        // infers foreign keys from property names, so any relationship must be configured
        // explicitly.
        configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
        configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
    }

    public DbSet<ProtokollDb> Protokoll => Set<ProtokollDb>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        modelBuilder.ApplyConfiguration(new ProtokollDbConfiguration());
    }
}
