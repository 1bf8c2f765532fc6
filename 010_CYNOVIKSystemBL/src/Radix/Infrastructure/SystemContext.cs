/*
 * Defines the EF Core context over the system tables: twelve sets, one per entity class, each
 * mapped by a matching configuration class in OnModelCreating. Two conventions are switched off
 * before the model is built. As a result, foreign-key properties are not matched by name and no
 * foreign-key indexes are added automatically. AddSystemBL registers the context through a pooled
 * Oracle setup, and SystemContextReadOnly wraps an instance of it.
 */
using CYNOVIK.System.BL.Radix.Infrastructure.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class SystemContext : DbContext
{
    /// <summary>
    /// The constructor takes only typed options, which is the shape a pooled context needs, since
    /// the pool creates the instances and reuses them.
    /// </summary>
    public SystemContext(DbContextOptions<SystemContext> options) : base(options)
    {
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Without this line, EF Core would add an index for each foreign key in the model.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        // Without this line, EF Core would pair properties with relationships by their names on
        // its own.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }
    
    /// <summary>
    /// Each set is resolved through Set&lt;T&gt;() on access. Adding a table needs both a set here
    /// and an ApplyConfiguration call below.
    /// </summary>
    public DbSet<BenutzerDb> Benutzer => Set<BenutzerDb>();
    public DbSet<EinstellungenDb> Einstellungen => Set<EinstellungenDb>();
    public DbSet<GrafikenDb> Grafiken => Set<GrafikenDb>();
    public DbSet<JobsDb> Jobs => Set<JobsDb>();
    public DbSet<MeldungenDb> Meldungen => Set<MeldungenDb>();
    public DbSet<SprachenDb> Sprachen => Set<SprachenDb>();
    public DbSet<TextDefOrdnerDb> TextDefOrdner => Set<TextDefOrdnerDb>();
    public DbSet<TextDefOrdnerRechteDb> TextDefOrdnerRechte => Set<TextDefOrdnerRechteDb>();
    public DbSet<TextDefPropertiesDb> TextDefProperties => Set<TextDefPropertiesDb>();
    public DbSet<TextdokDateienDb> TextdokDateien => Set<TextdokDateienDb>();
    public DbSet<TextdokPropertiesDb> TextdokProperties => Set<TextdokPropertiesDb>();
    public DbSet<TextdokumenteDb> Textdokumente => Set<TextdokumenteDb>();
    
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // EF Core runs OnModelCreating once per context type and caches the built model, so
        // nothing here can vary per instance or per request.
        base.OnModelCreating(modelBuilder);
        
        modelBuilder.ApplyConfiguration(new BenutzerDbConfiguration());
        modelBuilder.ApplyConfiguration(new EinstellungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new GrafikenDbConfiguration());
        modelBuilder.ApplyConfiguration(new JobsDbConfiguration());
        modelBuilder.ApplyConfiguration(new MeldungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new SprachenDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextDefOrdnerDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextDefOrdnerRechteDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextDefPropertiesDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextdokDateienDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextdokPropertiesDbConfiguration());
        modelBuilder.ApplyConfiguration(new TextdokumenteDbConfiguration());
    }
}
