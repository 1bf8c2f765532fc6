/*
 * Defines a read-only EF Core context over eleven view entity types. The constructor switches
 * queries to no-tracking. ConfigureConventions drops the two foreign-key conventions before the
 * model is built. OnModelCreating then applies one configuration class per entity set, some from
 * this project's Configuration namespace and some from the MasterData library. The DbSet
 * properties are the entry points callers query.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views
{
    public class ServicemanagementViewContext : DbContext
    {
        public ServicemanagementViewContext(DbContextOptions<ServicemanagementViewContext> options) : base(options)
        {
            // Queries return detached entities by default, so the change tracker keeps no
            // snapshots. Edits to returned objects are not picked up by SaveChanges unless the
            // objects are attached first.
            ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
        }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // With these conventions removed, EF Core no longer adds an index for each foreign-key
            // property and no longer infers foreign-key properties from names. Any relationship
            // must therefore be declared explicitly in the configuration classes.
            configurationBuilder.Conventions.Remove(
               typeof(ForeignKeyIndexConvention));

            configurationBuilder.Conventions.Remove(
               typeof(ForeignKeyPropertyDiscoveryConvention));
        }

        /// <summary>
        /// Each property calls Set&lt;T&gt;() when read, so it returns the context's set for that
        /// type rather than a stored field.
        /// </summary>
        public DbSet<ViewAktivitaetenDb> ViewAktivitaeten => Set<ViewAktivitaetenDb>();
        public DbSet<ViewArtikelDb> ViewArtikel => Set<ViewArtikelDb>();
        public DbSet<ViewArtikellagersummen_InfoDb> ViewArtikellagersummen_Info => Set<ViewArtikellagersummen_InfoDb>();
        public DbSet<ViewDepotsDb> ViewDepots => Set<ViewDepotsDb>();
        public DbSet<ViewKlassifizierungenDb> ViewKlassifizierungen => Set<ViewKlassifizierungenDb>();
        public DbSet<ViewKlassifizierungsdefDb> ViewKlassifizierungsdef => Set<ViewKlassifizierungsdefDb>();
        public DbSet<ViewKundenklassifizierungDb> ViewKundenklassifizierung => Set<ViewKundenklassifizierungDb>();
        public DbSet<ViewMasseinheitenDb> ViewMasseinheiten => Set<ViewMasseinheitenDb>();
        public DbSet<ViewRegisterDb> ViewRegister => Set<ViewRegisterDb>();
        public DbSet<ViewTicketart_Ersatzteile_WsDb> ViewTicketart_Ersatzteile_Ws => Set<ViewTicketart_Ersatzteile_WsDb>();
        public DbSet<ViewTicketsklassifizierungenDb> ViewTicketsklassifizierungen => Set<ViewTicketsklassifizierungenDb>();
        

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
            modelBuilder.ApplyConfiguration(new Configuration.ViewAktivitaetenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewArtikelDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewArtikellagersummen_InfoDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewDepotsDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewKlassifizierungsdefDbConfiguration());
            // This configuration and the other three with the same prefix come from the MasterData
            // library, so their mapping is defined there, not in this project.
            modelBuilder.ApplyConfiguration(new MasterData.BL.Infrastructure.Views.Configuration.ViewKundenklassifizierungDbConfiguration());
            modelBuilder.ApplyConfiguration(new MasterData.BL.Infrastructure.Views.Configuration.ViewMasseinheitenDbConfiguration());
            modelBuilder.ApplyConfiguration(new MasterData.BL.Infrastructure.Views.Configuration.ViewRegisterDbConfiguration());
            modelBuilder.ApplyConfiguration(new Configuration.ViewTicketart_Ersatzteile_WsDbConfiguration());
            modelBuilder.ApplyConfiguration(new MasterData.BL.Infrastructure.Views.Configuration.ViewTicketsklassifizierungenDbConfiguration());

        }
    }
}
