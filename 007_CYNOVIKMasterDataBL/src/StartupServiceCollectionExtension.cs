/*
 * Registers the business layer's data access and request handling with a dependency injection
 * container. One extension method first adds pooled Oracle database contexts: a writable and
 * read-only pair for each business area, plus one standalone view context. It then maps a long
 * list of database package interfaces to their implementing classes. Finally it registers MediatR
 * with the handlers found in this assembly, so those handlers can ask the built container for any
 * of the contexts or packages added before them.
 */
namespace CYNOVIK.MasterData.BL;

using global::CYNOVIK.MasterData.BL.Infrastructure.AppSync;
using global::CYNOVIK.MasterData.BL.Infrastructure.Article;
using global::CYNOVIK.MasterData.BL.Infrastructure.Classification;
using global::CYNOVIK.MasterData.BL.Infrastructure.Customer;
using global::CYNOVIK.MasterData.BL.Infrastructure.Employee;
using global::CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using global::CYNOVIK.MasterData.BL.Infrastructure.Packages;
using global::CYNOVIK.MasterData.BL.Infrastructure.Production;
using global::CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using global::CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using global::CYNOVIK.MasterData.BL.Infrastructure.Sales;
using global::CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using global::CYNOVIK.MasterData.BL.Infrastructure.Supplier;
using global::CYNOVIK.MasterData.BL.Infrastructure.Addresses;
using global::CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using global::CYNOVIK.MasterData.BL.Infrastructure.User;
using global::CYNOVIK.MasterData.BL.Infrastructure.Views;
using global::CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Static and non-generic, as C# requires for a class that declares extension methods, so the
/// registration reads as a call on IServiceCollection.
/// </summary>
public static class StartupServiceCollectionExtension
  {
    /// <summary>
    /// Meant to run while the service collection is still being filled, before the service provider
    /// is built. The same configuration object goes unchanged to every context-pool call, so any
    /// settings those calls read come from this one source. It returns nothing, so no further calls
    /// can be chained onto it.
    /// </summary>
    public static void AddMasterDataBL(this IServiceCollection services, IConfiguration Configuration)
      {
    // BLContext
        services.AddOracleContextPool<AddressesContext, AddressesContextReadOnly>(Configuration);
        // Each call takes two type arguments, a context and its ReadOnly-named counterpart, plus
        // the shared configuration. Adding another business area means adding one more line of
        // this same shape.
        services.AddOracleContextPool<CustomerContext, CustomerContextReadOnly>(Configuration);
        services.AddOracleContextPool<MasterDataContext, MasterDataContextReadOnly>(Configuration);
        services.AddOracleContextPool<UserContext, UserContextReadOnly>(Configuration);
        services.AddOracleContextPool<SalesContext, SalesContextReadOnly>(Configuration);
        services.AddOracleContextPool<PurchaseContext, PurchaseContextReadOnly>(Configuration);
        services.AddOracleContextPool<ServicemanagementContext, ServicemanagementContextReadOnly>(Configuration);
        services.AddOracleContextPool<ProductionContext, ProductionContextReadOnly>(Configuration);
        services.AddOracleContextPool<ProtokollContext, ProtokollContextReadOnly>(Configuration);
        services.AddOracleContextPool<WarehouseContext, WarehouseContextReadOnly>(Configuration);
        services.AddOracleContextPool<ArticleContext, ArticleContextReadOnly>(Configuration);
        services.AddOracleContextPool<SupplierContext, SupplierContextReadOnly>(Configuration);
        services.AddOracleContextPool<ClassificationContext, ClassificationContextReadOnly>(Configuration);
        services.AddOracleContextPool<AppSyncContext, AppSyncContextReadOnly>(Configuration);
        services.AddOracleContextPool<QualityControlContext, QualityControlContextReadOnly>(Configuration);
        services.AddOracleContextPool<EmployeeContext, EmployeeContextReadOnly>(Configuration);

        // The view context goes through a different, single-type method, so unlike the contexts
        // above it has no read-only partner registered beside it.
        services.AddOracleDbContextPool<ViewContext>(Configuration);

    // DBPackage
        services.AddOracleDbPackage<IPackMitarbeiter, PackMitarbeiter>();
        // Each call pairs an interface with a concrete class, so that code asking the container
        // for the interface gets the paired class and depends only on the interface.
        services.AddOracleDbPackage<IPackWaehrung, PackWaehrung>();
        services.AddOracleDbPackage<IPackUty, PackUty>();
        services.AddOracleDbPackage<IPackAcslib, PackAcslib>();
        services.AddOracleDbPackage<IPackPreise, PackPreise>();
        services.AddOracleDbPackage<IPackPreise2, PackPreise2>();
        services.AddOracleDbPackage<IPack1628, Pack1628>();
        services.AddOracleDbPackage<IPack1678, Pack1678>();

        services.AddOracleDbPackage<IPackPreise, PackPreise>();
        services.AddOracleDbPackage<IPackRtf, PackRtf>();
        services.AddOracleDbPackage<IPackRegisternummern, PackRegisternummern>();
        services.AddOracleDbPackage<IPackAuftraege1, PackAuftraege1>();
        services.AddOracleDbPackage<IPackAngebote, PackAngebote>();
        services.AddOracleDbPackage<IPackBerechnungen, PackBerechnungen>();
        services.AddOracleDbPackage<IPackVerkauf, PackVerkauf>();
        services.AddOracleDbPackage<IPackVerkauflfs, PackVerkauflfs>();
        services.AddOracleDbPackage<IPackVerkauflfs2, PackVerkauflfs2>();
        services.AddOracleDbPackage<IPack704, Pack704>();
        services.AddOracleDbPackage<IPackEinkauflfs1, PackEinkauflfs1>();
        services.AddOracleDbPackage<IPackService1, PackService1>();
        services.AddOracleDbPackage<IPackService2, PackService2>();
        services.AddOracleDbPackage<IPackService3, PackService3>();
        services.AddOracleDbPackage<IPackArtikel, PackArtikel>();
        services.AddOracleDbPackage<IPackProduktion, PackProduktion>();
        services.AddOracleDbPackage<IPackProduktionen2, PackProduktionen2>();
        services.AddOracleDbPackage<IPackBuchenproduktion, PackBuchenproduktion>();
        services.AddOracleDbPackage<IPackEinkaufrec1, PackEinkaufrec1>();
        services.AddOracleDbPackage<IPackKunde, PackKunde>();
        services.AddOracleDbPackage<IPackStichwoerter, PackStichwoerter>();
        services.AddOracleDbPackage<IPackSeriennummern, PackSeriennummern>();
        services.AddOracleDbPackage<IPackZugriff, PackZugriff>();
        services.AddOracleDbPackage<IPackCheck, PackCheck>();
        services.AddOracleDbPackage<IPackLagerintern1, PackLagerintern1>();
        services.AddOracleDbPackage<IPackLagerintern3, PackLagerintern3>();
        services.AddOracleDbPackage<IPackMessages, PackMessages>();
        services.AddOracleDbPackage<IPackService_Insert, PackService_Insert>();
        services.AddOracleDbPackage<IPackService, PackService>();
        services.AddOracleDbPackage<IPackBestellungen1, PackBestellungen1>();
        services.AddOracleDbPackage<IPackVerkauflfs4, PackVerkauflfs4>();
        services.AddOracleDbPackage<IPack1114, Pack1114>();
        services.AddOracleDbPackage<IPackLager, PackLager>();
        services.AddOracleDbPackage<IPackLadeliste, PackLadeliste>();
        services.AddOracleDbPackage<IPackArtres, PackArtres>();

        // This comes after the contexts and packages only by its place in the code. The container
        // resolves dependencies when a service is requested, not in the order they were
        // registered, so handlers do not rely on this position.
        services.AddMediatR(cfg =>
          {
            // Scans only the assembly that contains this class. Handlers and pipeline types
            // defined in other assemblies are not picked up unless those assemblies are also
            // registered in this configuration callback.
            cfg.RegisterServicesFromAssembly(typeof(StartupServiceCollectionExtension).Assembly);
          });
      }
  }
