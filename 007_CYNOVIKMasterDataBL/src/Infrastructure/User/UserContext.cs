/*
 * Defines the EF Core context for the entity classes in this namespace. It exposes twelve entity
 * sets, switches off two foreign-key conventions, and applies one configuration class per entity
 * when the model is built. EF calls ConfigureConventions before OnModelCreating and caches the
 * resulting model per context type, so both methods run once rather than for every context
 * instance.
 */
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

public class UserContext : DbContext
{
    /// <summary>
    /// The options passed in choose the database provider and connection; the context adds nothing
    /// to them.
    /// </summary>
    public UserContext(DbContextOptions<UserContext> options) : base(options)
    {
    }

    /// <summary>
    /// Removing ForeignKeyIndexConvention stops EF from adding an index for each foreign key.
    /// Removing ForeignKeyPropertyDiscoveryConvention stops it from choosing foreign-key properties
    /// by name. As a result, every relationship must be set up in the configuration classes applied
    /// below.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        //Default Conventions (used by Microsoft)
        //https://github.com/dotnet/efcore/blob/release/7.0/src/EFCore/Metadata/Conventions/ConventionSet.cs#L151-L189
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }

    /// <summary>
    /// Each property calls Set&lt;T&gt;() on access and returns the context's set for that entity
    /// type. A type missing from the model fails when that set is used.
    /// </summary>
    public DbSet<APIEndpointRechteDb> APIEndpointRechte => Set<APIEndpointRechteDb>(); 
    public DbSet<APIEndpointsDb> APIEndpoints => Set<APIEndpointsDb>(); 
    public DbSet<BenutzerDb> Benutzer => Set<BenutzerDb>();
    public DbSet<BenutzerDefPropertiesDb> BenutzerDefProperties => Set<BenutzerDefPropertiesDb>();
    public DbSet<BenutzerFirmenDb> BenutzerFirmen => Set<BenutzerFirmenDb>();
    public DbSet<BenutzergruppenDb> Benutzergruppen => Set<BenutzergruppenDb>();
    public DbSet<BenutzergruppenFirmenDb> BenutzergruppenFirmen => Set<BenutzergruppenFirmenDb>();
    public DbSet<BenutzerPropertiesDb> BenutzerProperties => Set<BenutzerPropertiesDb>();
    public DbSet<FirmenDb> Firmen => Set<FirmenDb>();
    public DbSet<MitarbeiterDb> Mitarbeiter => Set<MitarbeiterDb>();
    public DbSet<ProgrammModuleDb> ProgrammModule => Set<ProgrammModuleDb>();
    public DbSet<VersionenDb> Versionen => Set<VersionenDb>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call comes first. Each ApplyConfiguration then adds its entity's mapping, and a
        // later setting for the same entity would override an earlier one.
        base.OnModelCreating(modelBuilder);
        
        modelBuilder.ApplyConfiguration(new APIEndpointRechteDbConfiguration());
        modelBuilder.ApplyConfiguration(new APIEndpointsDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzerDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzerDefPropertiesDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzerFirmenDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzergruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzergruppenFirmenDbConfiguration());
        modelBuilder.ApplyConfiguration(new BenutzerPropertiesDbConfiguration());
        modelBuilder.ApplyConfiguration(new FirmenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterDbConfiguration());
        modelBuilder.ApplyConfiguration(new ProgrammModuleDbConfiguration());
        modelBuilder.ApplyConfiguration(new VersionenDbConfiguration());
    }
}
