/*
 * Gives read-only Entity Framework Core access to a fixed set of database views, one DbSet per
 * view entity type. Each context instance turns off change tracking as soon as it is built, so
 * queries return detached objects by default. When EF builds the model, ConfigureConventions runs
 * before OnModelCreating and removes two foreign-key conventions. OnModelCreating then applies one
 * configuration class per entity type from the Views.Configuration namespace. Adding a view means
 * adding both a DbSet property and its matching ApplyConfiguration call.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views;

/// <summary>
/// The context is created through DbContextOptions&lt;ViewContext&gt;, so the provider and
/// connection come from whoever registers or builds the options. This class only shapes the model
/// and the default query behaviour.
/// </summary>
public class ViewContext : DbContext
{
    /// <summary>
    /// The constructor runs for every new context, so every instance starts in NoTracking mode.
    /// Entities returned by queries are not tracked, and SaveChanges will not see edits made to
    /// them unless they are attached first. A single query can still opt back into tracking with
    /// AsTracking().
    /// </summary>
    public ViewContext(DbContextOptions<ViewContext> options) : base(options)
        => ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;

    /// <summary>
    /// EF applies these convention changes before OnModelCreating, so every configuration applied
    /// there is built without the two removed conventions.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Without ForeignKeyIndexConvention, EF no longer adds an index to the model for each
        // foreign key property. Indexes appear only where a configuration declares them.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyIndexConvention));
        // Without ForeignKeyPropertyDiscoveryConvention, EF no longer matches properties by name,
        // such as a property ending in "Id", to serve as foreign keys. Any relationship between
        // these types must name its foreign key properties explicitly in its configuration, or EF
        // falls back to its own handling.
        configurationBuilder.Conventions.Remove(typeof(ForeignKeyPropertyDiscoveryConvention));
    }

    /// <summary>
    /// Each property is expression-bodied, so every access calls Set&lt;T&gt;(). DbContext caches
    /// the set per instance, so repeated reads within one context return the same set. The property
    /// adds nothing beyond naming the set. The entity type must be part of the model, which the
    /// matching ApplyConfiguration call in OnModelCreating ensures.
    /// </summary>
    public DbSet<ViewAktivitaetenDb> ViewAktivitaeten
        => Set<ViewAktivitaetenDb>();

    public DbSet<ViewAngebotebew_ReportsDb> ViewAngebotebew_Reports
        => Set<ViewAngebotebew_ReportsDb>();

    public DbSet<ViewAngebote_DokumenteDb> ViewAngebote_Dokumente
        => Set<ViewAngebote_DokumenteDb>();

    public DbSet<ViewArtikelDb> ViewArtikel
        => Set<ViewArtikelDb>();

    public DbSet<ViewArtikelklassifizierungenDb> ViewArtikelklassifizierungen
        => Set<ViewArtikelklassifizierungenDb>();

    public DbSet<ViewArtikellagersummen_InfoDb> ViewArtikellagersummen_Info
        => Set<ViewArtikellagersummen_InfoDb>();

    public DbSet<ViewArtikelmasseinheitenDb> ViewArtikelmasseinheiten
        => Set<ViewArtikelmasseinheitenDb>();

    public DbSet<ViewArtikeltexte_WsDb> ViewArtikeltexte_Ws
        => Set<ViewArtikeltexte_WsDb>();

    public DbSet<ViewAuftraegebew_ReportsDb> ViewAuftraegebew_Reports
        => Set<ViewAuftraegebew_ReportsDb>();

    public DbSet<ViewAuftraege_DokumenteDb> ViewAuftraege_Dokumente
        => Set<ViewAuftraege_DokumenteDb>();

    public DbSet<ViewBenutzerpropertiesDb> ViewBenutzerproperties
        => Set<ViewBenutzerpropertiesDb>();

    public DbSet<ViewBestellungen_DokumenteDb> ViewBestellungen_Dokumente
        => Set<ViewBestellungen_DokumenteDb>();

    /// <summary>
    /// The sets follow the same pattern and alphabetical order as the configuration list below.
    /// Keeping both lists in the same order makes it easy to check that every set has its
    /// configuration.
    /// </summary>
    public DbSet<ViewCallsDb> ViewCalls
        => Set<ViewCallsDb>();

    public DbSet<ViewDokumentezustaendeDb> ViewDokumentezustaende
        => Set<ViewDokumentezustaendeDb>();

    public DbSet<ViewDokumente_EinkaufDb> ViewDokumente_Einkauf
        => Set<ViewDokumente_EinkaufDb>();

    public DbSet<ViewDokumente_VerkaufDb> ViewDokumente_Verkauf
        => Set<ViewDokumente_VerkaufDb>();

    public DbSet<ViewGarantiegruppenDb> ViewGarantiegruppen
        => Set<ViewGarantiegruppenDb>();

    public DbSet<ViewHerstellerDb> ViewHersteller
        => Set<ViewHerstellerDb>();

    public DbSet<ViewKlassifizierungenDb> ViewKlassifizierungen
        => Set<ViewKlassifizierungenDb>();

    public DbSet<ViewKontakteDb> ViewKontakte
        => Set<ViewKontakteDb>();

    public DbSet<ViewKundenDb> ViewKunden
        => Set<ViewKundenDb>();

    public DbSet<ViewKundenklassifizierungDb> ViewKundenklassifizierung
        => Set<ViewKundenklassifizierungDb>();

    public DbSet<ViewKundenzugriffsdatengrpDb> ViewKundenzugriffsdatengrp
        => Set<ViewKundenzugriffsdatengrpDb>();

    public DbSet<ViewKundenzusatzadressenDb> ViewKundenzusatzadressen
        => Set<ViewKundenzusatzadressenDb>();

    public DbSet<ViewLagerschablonenDb> ViewLagerschablonen
        => Set<ViewLagerschablonenDb>();

    public DbSet<ViewLieferantenDb> ViewLieferanten
        => Set<ViewLieferantenDb>();

    public DbSet<ViewMasseinheitenDb> ViewMasseinheiten
        => Set<ViewMasseinheitenDb>();

    public DbSet<ViewMitarbeiterDb> ViewMitarbeiter
        => Set<ViewMitarbeiterDb>();

    public DbSet<ViewMitarbklassifizierungenDb> ViewMitarbklassifizierungen
        => Set<ViewMitarbklassifizierungenDb>();

    public DbSet<ViewMitarbzeit_ZeiterfassungDb> ViewMitarbzeit_Zeiterfassung
        => Set<ViewMitarbzeit_ZeiterfassungDb>();

    public DbSet<ViewMitarbzuw_ZeiterfassungDb> ViewMitarbzuw_Zeiterfassung
        => Set<ViewMitarbzuw_ZeiterfassungDb>();

    public DbSet<ViewNotizengruppenDb> ViewNotizengruppen
        => Set<ViewNotizengruppenDb>();

    public DbSet<ViewNotizeninfoDb> ViewNotizeninfo
        => Set<ViewNotizeninfoDb>();

    public DbSet<ViewOffenepostengruppenDb> ViewOffenepostengruppen
        => Set<ViewOffenepostengruppenDb>();

    public DbSet<ViewPreisschluesselDb> ViewPreisschluessel
        => Set<ViewPreisschluesselDb>();

    public DbSet<ViewProduktionenDb> ViewProduktionen
        => Set<ViewProduktionenDb>();

    public DbSet<ViewProjekteDb> ViewProjekte
        => Set<ViewProjekteDb>();

    /// <summary>
    /// Like every other set here, queries against this one run without tracking unless the query
    /// asks for tracking.
    /// </summary>
    public DbSet<ViewRegisterDb> ViewRegister
        => Set<ViewRegisterDb>();

    public DbSet<ViewSeriennummernauftraegeDb> ViewSeriennummernauftraege
        => Set<ViewSeriennummernauftraegeDb>();

    public DbSet<ViewSmnotizenDb> ViewSmnotizen
        => Set<ViewSmnotizenDb>();

    public DbSet<ViewSmvertraegeDb> ViewSmvertraege
        => Set<ViewSmvertraegeDb>();

    public DbSet<ViewSmvertrklassifizierungenDb> ViewSmvertrklassifizierungen
        => Set<ViewSmvertrklassifizierungenDb>();

    public DbSet<ViewStuecklistenDb> ViewStuecklisten
        => Set<ViewStuecklistenDb>();

    public DbSet<ViewStuecklistendetailDb> ViewStuecklistendetail
        => Set<ViewStuecklistendetailDb>();

    public DbSet<ViewTicketsDb> ViewTickets
        => Set<ViewTicketsDb>();

    public DbSet<ViewTicketsartikelDb> ViewTicketsartikel
        => Set<ViewTicketsartikelDb>();

    public DbSet<ViewTicketsklassifizierungenDb> ViewTicketsklassifizierungen
        => Set<ViewTicketsklassifizierungenDb>();

    public DbSet<ViewTickets_DokumenteDb> ViewTickets_Dokumente
        => Set<ViewTickets_DokumenteDb>();

    public DbSet<ViewTickets_WsDb> ViewTickets_Ws
        => Set<ViewTickets_WsDb>();

    public DbSet<ViewVkchancenDb> ViewVkchancen
        => Set<ViewVkchancenDb>();

    public DbSet<ViewVkchancenklassifizierungenDb> ViewVkchancenklassifizierungen
        => Set<ViewVkchancenklassifizierungenDb>();

    public DbSet<ViewVklieferscheinebew_ReportsDb> ViewVklieferscheinebew_Reports
        => Set<ViewVklieferscheinebew_ReportsDb>();

    public DbSet<ViewVklieferscheine_DokumenteDb> ViewVklieferscheine_Dokumente
        => Set<ViewVklieferscheine_DokumenteDb>();

    public DbSet<ViewVkmwsttabelle_ReportsDb> ViewVkmwsttabelle_Reports
        => Set<ViewVkmwsttabelle_ReportsDb>();

    public DbSet<ViewVkrechnungen_DokumenteDb> ViewVkrechnungen_Dokumente
        => Set<ViewVkrechnungen_DokumenteDb>();

    public DbSet<ViewZahlungsartenDb> ViewZahlungsarten
        => Set<ViewZahlungsartenDb>();

    /// <summary>
    /// This is the last set. Its configuration is the last ApplyConfiguration call, so a new view
    /// added in alphabetical order goes in both lists at matching positions.
    /// </summary>
    public DbSet<ViewZusatzfelderDb> ViewZusatzfelder
        => Set<ViewZusatzfelderDb>();


    /// <summary>
    /// By default EF builds the model once per context type and caches it, so this method does not
    /// run for every instance. A change here takes effect for all contexts created after the model
    /// is first built.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call runs first, so anything a configuration sets for an entity is applied
        // after, and can override, whatever the base model building contributed.
        base.OnModelCreating(modelBuilder);

        // ApplyConfiguration registers the entity type with the model builder and then runs that
        // configuration's Configure method on it. Each call here targets a different entity type,
        // so the order of the calls does not change the resulting model.
        modelBuilder.ApplyConfiguration(new ViewAktivitaetenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewAngebotebew_ReportsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewAngebote_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewArtikelklassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewArtikellagersummen_InfoDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewArtikelmasseinheitenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewArtikeltexte_WsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewAuftraegebew_ReportsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewAuftraege_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewBenutzerpropertiesDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewBestellungen_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewCallsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewDokumentezustaendeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewDokumente_EinkaufDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewDokumente_VerkaufDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewGarantiegruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewHerstellerDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKontakteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKundenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKundenklassifizierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKundenzugriffsdatengrpDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewKundenzusatzadressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewLagerschablonenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewLieferantenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewMasseinheitenDbConfiguration());
        // The configuration classes are created fresh here, and each is used only during this
        // single model build.
        modelBuilder.ApplyConfiguration(new ViewMitarbeiterDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewMitarbklassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewMitarbzeit_ZeiterfassungDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewMitarbzuw_ZeiterfassungDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewNotizengruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewNotizeninfoDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewOffenepostengruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewPreisschluesselDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewProduktionenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewProjekteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewRegisterDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewSeriennummernauftraegeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewSmnotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewSmvertraegeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewSmvertrklassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewStuecklistenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewStuecklistendetailDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewTicketsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewTicketsartikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewTicketsklassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewTickets_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewTickets_WsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVkchancenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVkchancenklassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVklieferscheinebew_ReportsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVklieferscheine_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVkmwsttabelle_ReportsDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewVkrechnungen_DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ViewZahlungsartenDbConfiguration());
        // This is the last configuration. There is one ApplyConfiguration call for each DbSet
        // property above, pairing the type names one to one. Removing a call here leaves its DbSet
        // without this configuration, while the type may still be found from the DbSet property
        // alone.
        modelBuilder.ApplyConfiguration(new ViewZusatzfelderDbConfiguration());
    }
}
