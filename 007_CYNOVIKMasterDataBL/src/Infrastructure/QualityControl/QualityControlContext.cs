/*
 * Defines the EF Core DbContext that exposes eighteen entity sets for quality control and related
 * master data. Options come in through the constructor. OnModelCreating applies one configuration
 * class per entity set once the base model setup has run. ConfigureConventions, which EF Core
 * calls before OnModelCreating, removes two foreign key conventions, so EF Core infers no foreign
 * key properties and no foreign key indexes on its own.
 */
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class QualityControlContext : DbContext
{
    /// <summary>
    /// Taking DbContextOptions typed to this context lets a DI container or factory supply options
    /// built for this context rather than for another one.
    /// </summary>
    public QualityControlContext(DbContextOptions<QualityControlContext> options) : base(options)
    {
    }

    /// <summary>
    /// Each expression-bodied set calls Set&lt;T&gt;() when accessed, which returns the set for
    /// that entity type. As a result, no backing field has to be initialized.
    /// </summary>
    public DbSet<TicketsDb> Tickets => Set<TicketsDb>();
    public DbSet<TicketsArtikelDb> TicketsArtikel => Set<TicketsArtikelDb>();
    public DbSet<TicketsKlassifizierungenDb> TicketsKlassifizierungen => Set<TicketsKlassifizierungenDb>();
    public DbSet<RegisterDb> Register => Set<RegisterDb>();
    public DbSet<JahreDb> Jahre => Set<JahreDb>();
    public DbSet<SMZustaendeDb> SMZustaende => Set<SMZustaendeDb>();
    public DbSet<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => Set<ArtikelKlassifizierungenDb>();
    public DbSet<KlassifizierungenDb> Klassifizierungen => Set<KlassifizierungenDb>();
    public DbSet<KlassifizierungsDefDb> KlassifizierungsDef => Set<KlassifizierungsDefDb>();
    public DbSet<AktivitaetenDb> Aktivitaeten => Set<AktivitaetenDb>();
    public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();
    public DbSet<QualitaetskontrollenDb> Qualitaetskontrollen => Set<QualitaetskontrollenDb>();
    public DbSet<SeriennummernDb> Seriennummern => Set<SeriennummernDb>();
    public DbSet<QualitaetskWerteDb> QualitaetskWerte => Set<QualitaetskWerteDb>();
    public DbSet<QualitaetsmerkmaleArtikelDb> QualitaetsmerkmaleArtikel => Set<QualitaetsmerkmaleArtikelDb>();
    public DbSet<QualitaetsmerkmaleDb> Qualitaetsmerkmale => Set<QualitaetsmerkmaleDb>();
    public DbSet<QualitaetsmerkmaleDetailDb> QualitaetsmerkmaleDetail => Set<QualitaetsmerkmaleDetailDb>();
    public DbSet<QualitaetsmerkmaleGruppenDb> QualitaetsmerkmaleGruppen => Set<QualitaetsmerkmaleGruppenDb>();


    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call runs first so the configurations below can add to or override whatever it
        // sets up.
        base.OnModelCreating(modelBuilder);

        // Apply the manual configurations

        modelBuilder.ApplyConfiguration(new AktivitaetenDbConfiguration());
        // If two configurations set the same aspect of one entity, the later call wins.
        modelBuilder.ApplyConfiguration(new ArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new JahreDbConfiguration());
        modelBuilder.ApplyConfiguration(new KlassifizierungenDbConfiguration());   
        modelBuilder.ApplyConfiguration(new KlassifizierungsDefDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetskontrollenDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetskWerteDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetsmerkmaleDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetsmerkmaleArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetsmerkmaleDetailDbConfiguration());
        modelBuilder.ApplyConfiguration(new QualitaetsmerkmaleGruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new RegisterDbConfiguration());
        modelBuilder.ApplyConfiguration(new SeriennummernDbConfiguration());
        modelBuilder.ApplyConfiguration(new SMZustaendeDbConfiguration());
        modelBuilder.ApplyConfiguration(new TicketsArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new TicketsDbConfiguration());
        modelBuilder.ApplyConfiguration(new TicketsKlassifizierungenDbConfiguration());
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // With this convention removed, EF Core no longer adds an index for each foreign key by
        // itself. Any index on such columns must be declared explicitly.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
		// With this convention removed, EF Core does not match properties such as QualMerkID or
		// KlaID to a navigation by name. A relationship uses such a property as its key only where
		// a configuration names it.
		configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
	}
}
