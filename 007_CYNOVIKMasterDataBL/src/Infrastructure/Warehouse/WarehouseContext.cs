/*
 * EF Core context for the warehouse tables. It exposes one DbSet for each of fifteen entity types,
 * applies a matching IEntityTypeConfiguration for each in OnModelCreating, and removes two
 * foreign-key conventions first. Provider and connection come entirely from the injected options.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class WarehouseContext : DbContext
{
	/// <summary>
	/// Takes typed options so dependency injection can build it, and the database provider and
	/// connection string come from those options.
	/// </summary>
	public WarehouseContext(DbContextOptions<WarehouseContext> options)
		: base(options)
	{
	}
	/// <summary>
	/// Runs before the model is built, so the removed conventions affect every entity and every
	/// configuration class below.
	/// </summary>
	protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
	{
		// Without this convention, EF Core no longer adds an index automatically for each foreign
		// key column. Any such index has to be declared in a configuration class.
		configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
		// Without this convention, EF Core does not match properties like DepotID to a navigation
		// by name. Each relationship must name its foreign key in its configuration, or EF Core
		// falls back to a shadow property.
		configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));

	}
	/// <summary>
	/// Each set is a getter-only expression that calls Set&lt;T&gt;() on every access. There is no
	/// setter, so nothing can replace the set.
	/// </summary>
	public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
	public DbSet<ArtikelLagerSummenDb> ArtikelLagerSummen => Set<ArtikelLagerSummenDb>();
	public DbSet<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => Set<ArtikelReservierungenDetailDb>();
	public DbSet<DepotsDb> Depots => Set<DepotsDb>();
	public DbSet<DokumenteDb> Dokumente => Set<DokumenteDb>();
	public DbSet<KolloNummernDb> KolloNummern => Set<KolloNummernDb>();
	public DbSet<LagerDb> Lager => Set<LagerDb>();
	public DbSet<LagerBewegungenDb> LagerBewegungen => Set<LagerBewegungenDb>();
	public DbSet<LagerSchablonenDb> LagerSchablonen => Set<LagerSchablonenDb>();
	public DbSet<SeriennummernDb> Seriennummern => Set<SeriennummernDb>();
	public DbSet<SeriennummernAuftraegeDb> SeriennummernAuftraege => Set<SeriennummernAuftraegeDb>();
	public DbSet<SeriennummernBewegungenDb> SeriennummernBewegungen => Set<SeriennummernBewegungenDb>();
	public DbSet<SeriennummernSummenDb> SeriennummernSummen => Set<SeriennummernSummenDb>();
	public DbSet<StellplaetzeDb> Stellplaetze => Set<StellplaetzeDb>();
	public DbSet<StellplaetzeSummenDb> StellplaetzeSummen => Set<StellplaetzeSummenDb>();

	/// <summary>
	/// Calls the base first and then applies one configuration class for each entity set, so the
	/// mapping of each table lives in its configuration class.
	/// </summary>
	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		base.OnModelCreating(modelBuilder);
		modelBuilder.ApplyConfiguration(new AdressenDbConfiguration());
		modelBuilder.ApplyConfiguration(new ArtikelLagerSummenDbConfiguration());
		modelBuilder.ApplyConfiguration(new ArtikelReservierungenDetailDbConfiguration());
		modelBuilder.ApplyConfiguration(new DepotsDbConfiguration());
		modelBuilder.ApplyConfiguration(new DokumenteDbConfiguration());
		modelBuilder.ApplyConfiguration(new KolloNummernDbConfiguration());
		modelBuilder.ApplyConfiguration(new LagerDbConfiguration());
		modelBuilder.ApplyConfiguration(new LagerBewegungenDbConfiguration());
		modelBuilder.ApplyConfiguration(new LagerSchablonenDbConfiguration());
		modelBuilder.ApplyConfiguration(new SeriennummernDbConfiguration());
		modelBuilder.ApplyConfiguration(new SeriennummernAuftraegeDbConfiguration());
		modelBuilder.ApplyConfiguration(new SeriennummernBewegungenDbConfiguration());
		modelBuilder.ApplyConfiguration(new SeriennummernSummenDbConfiguration());
		modelBuilder.ApplyConfiguration(new StellplaetzeDbConfiguration());
		modelBuilder.ApplyConfiguration(new StellplaetzeSummenDbConfiguration());
	}
}
