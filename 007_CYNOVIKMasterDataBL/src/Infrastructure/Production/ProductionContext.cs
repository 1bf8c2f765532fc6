/*
 * Defines the EF Core context for the production tables, with one DbSet and one configuration
 * class for each of its eighteen entity types. The constructor's options choose provider and
 * connection. Two conventions are removed before the model is built, so foreign keys and their
 * indexes exist only where the configuration classes declare them. EF Core builds the model once
 * and caches it, so the two overrides run once per model, not once per context instance.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class ProductionContext : DbContext
{
    /// <summary>
    /// The generic options type keeps options built for another context type from being passed in.
    /// </summary>
    public ProductionContext(DbContextOptions<ProductionContext> options) : base(options)
    {
        
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Without this convention no index is added to foreign-key columns by default, so the
        // model holds only the indexes the configurations ask for.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        // Without this convention a column such as LagerID is not matched to a navigation by name;
        // a relationship mapped without naming its foreign key would get a shadow property instead
        // of the existing column.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }

    /// <summary>
    /// Each set is a getter that calls Set&lt;T&gt;(), so no setter or initialization is needed.
    /// </summary>
    public DbSet<ArbeitsAuftraegeDb> ArbeitsAuftraege => Set<ArbeitsAuftraegeDb>();
    public DbSet<ArbeitsScheineDb> ArbeitsScheine => Set<ArbeitsScheineDb>();
    public DbSet<ArbScheine_ArbAufArbSchritteDb> ArbScheine_ArbAufArbSchritte => Set<ArbScheine_ArbAufArbSchritteDb>();
    public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();
    public DbSet<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => Set<ArtikelReservierungenDetailDb>();
    public DbSet<DokumenteDb> Dokumente => Set<DokumenteDb>();
    public DbSet<DokumenteZustaendeDb> DokumenteZustaende => Set<DokumenteZustaendeDb>();
    public DbSet<LagerDb> Lager => Set<LagerDb>();
    public DbSet<LagerBewegungenDb> LagerBewegungen => Set<LagerBewegungenDb>();
    public DbSet<MasseinheitenDb> Masseinheiten => Set<MasseinheitenDb>();
    public DbSet<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => Set<MitarbeiterZeitenVorgaengeDb>();
    public DbSet<ProduktionenDb> Produktionen => Set<ProduktionenDb>();
    public DbSet<Produktionen_LagerBewegungenDb> Produktionen_LagerBewegungen => Set<Produktionen_LagerBewegungenDb>();
    public DbSet<ProduktionenStuecklistenDb> ProduktionenStuecklisten => Set<ProduktionenStuecklistenDb>();
    public DbSet<RegisterDb> Register => Set<RegisterDb>();
    public DbSet<SeriennummernAuftraegeDb> SeriennummernAuftraege => Set<SeriennummernAuftraegeDb>();
    public DbSet<SeriennummernBewegungenDb> SeriennummernBewegungen => Set<SeriennummernBewegungenDb>();
    public DbSet<StellplaetzeDb> Stellplaetze => Set<StellplaetzeDb>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call comes first so the configurations below can override anything it sets.
        base.OnModelCreating(modelBuilder);

        // These calls match the DbSets one to one; a type added to the sets needs its
        // configuration added here as well, or it is mapped by convention alone.
        modelBuilder.ApplyConfiguration(new ArbeitsAuftraegeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArbeitsScheineDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArbScheine_ArbAufArbSchritteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelReservierungenDetailDbConfiguration());
        modelBuilder.ApplyConfiguration(new DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new DokumenteZustaendeDbConfiguration());
        modelBuilder.ApplyConfiguration(new LagerDbConfiguration());
        modelBuilder.ApplyConfiguration(new LagerBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MasseinheitenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterZeitenVorgaengeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ProduktionenDbConfiguration());
        modelBuilder.ApplyConfiguration(new Produktionen_LagerBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ProduktionenStuecklistenDbConfiguration());
        modelBuilder.ApplyConfiguration(new RegisterDbConfiguration());
        modelBuilder.ApplyConfiguration(new SeriennummernAuftraegeDbConfiguration());
        modelBuilder.ApplyConfiguration(new SeriennummernBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new StellplaetzeDbConfiguration());
    }
}
