/*
 * Gives Entity Framework Core access to the master data tables. The database options come in
 * through the constructor. ConfigureConventions removes two built-in foreign key conventions, and
 * OnModelCreating makes one ApplyConfiguration call for each entity set exposed here. EF Core
 * builds the model once per context type and caches it, so ConfigureConventions and then
 * OnModelCreating run on the first model use, not for every new context instance. The DbSet
 * properties are thin accessors over Set<T>() and hold no state of their own. All table and column
 * mapping detail comes from the configuration classes in the imported Configuration namespace.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// Derives from DbContext, so each instance tracks the entities it loads and writes their changes
/// on SaveChanges. As with any DbContext, one instance must not be used by several threads at once.
/// The class declares no fields, so all of its state besides the options lives in the base class.
/// </summary>
public class MasterDataContext : DbContext
{
    /// <summary>
    /// Takes the typed DbContextOptions&lt;MasterDataContext&gt;, which a dependency injection
    /// registration such as AddDbContext&lt;MasterDataContext&gt; can supply. The class overrides
    /// no OnConfiguring, so the database provider and connection come entirely from these options.
    /// A context built with empty options fails as soon as a query or save needs a provider.
    /// </summary>
    public MasterDataContext(DbContextOptions<MasterDataContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// EF Core calls this before OnModelCreating while it builds the model. The conventions removed
    /// here therefore never act on any entity type, including every type configured below. Removing
    /// a convention changes the behaviour for the whole model, not for selected entities.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        //Entfernung der FK-Indexe und FK-Properties in Oracle
        configurationBuilder.Conventions.Remove(
            typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
        // Without ForeignKeyPropertyDiscoveryConvention, EF Core no longer matches existing entity
        // properties to a relationship by naming patterns such as navigation name plus key name. A
        // relationship whose configuration names no foreign key property through HasForeignKey is
        // therefore not tied to the entity's own columns by naming.
        configurationBuilder.Conventions.Remove(
            typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
    }

    /// <summary>
    /// Each property calls Set&lt;T&gt;() on every read instead of storing a field. DbContext keeps
    /// one set per entity type, so repeated reads on the same context instance return the same set.
    /// Because these are public DbSet properties, EF Core also finds each type and adds it to the
    /// model before OnModelCreating runs.
    /// </summary>
    public DbSet<AdressenDb> Adressen => Set<AdressenDb>();
    public DbSet<AdressenKlassifizierungenDb> AdressenKlassifizierungen => Set<AdressenKlassifizierungenDb>();
    public DbSet<AdressenMitarbeiterDb> AdressenMitarbeiter => Set<AdressenMitarbeiterDb>();
    public DbSet<AdressensuchtexteDb> Adressensuchtexte => Set<AdressensuchtexteDb>();
    public DbSet<AngeboteNotizenDb> AngeboteNotizen => Set<AngeboteNotizenDb>();
    public DbSet<ArtikelDb> Artikel => Set<ArtikelDb>();
    public DbSet<ArtikelAlternativenDb> ArtikelAlternativen => Set<ArtikelAlternativenDb>();
    public DbSet<ArtikelBarcodeDb> ArtikelBarcode => Set<ArtikelBarcodeDb>();
    public DbSet<ArtikelDepotdatenDb> ArtikelDepotdaten => Set<ArtikelDepotdatenDb>();
    public DbSet<ArtikelGrafikenDb> ArtikelGrafiken => Set<ArtikelGrafikenDb>();
    public DbSet<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => Set<ArtikelKlassifizierungenDb>();
    public DbSet<ArtikelLagerDatenDb> ArtikelLagerDaten => Set<ArtikelLagerDatenDb>();
    public DbSet<ArtikelMasseinheitenDb> ArtikelMasseinheiten => Set<ArtikelMasseinheitenDb>();
    public DbSet<ArtikelMerkblaetterDb> ArtikelMerkblaetter => Set<ArtikelMerkblaetterDb>();
    public DbSet<ArtikelNummernDb> ArtikelNummern => Set<ArtikelNummernDb>();
    public DbSet<ArtikelSuchTexteDb> ArtikelSuchTexte => Set<ArtikelSuchTexteDb>();
    public DbSet<ArtikelTexteDb> ArtikelTexte => Set<ArtikelTexteDb>();
    public DbSet<AuftraegeNotizenDb> AuftraegeNotizen => Set<AuftraegeNotizenDb>();
    public DbSet<BankenDb> Banken => Set<BankenDb>();
    public DbSet<CallKlassifizierungenDb> CallKlassifizierungen => Set<CallKlassifizierungenDb>();
    public DbSet<DepotsDb> Depots => Set<DepotsDb>();
    public DbSet<DokumenteZustaendeDb> DokumenteZustaende => Set<DokumenteZustaendeDb>();
    public DbSet<FakturierSchablonenDb> FakturierSchablonen => Set<FakturierSchablonenDb>();
    /// <summary>
    /// The properties are listed alphabetically by name, in the same order as the
    /// ApplyConfiguration calls in OnModelCreating. Keeping both lists in step makes a set without
    /// a configuration easy to spot.
    /// </summary>
    public DbSet<FirmenDb> Firmen => Set<FirmenDb>();
    public DbSet<FirmenGruppenDb> FirmenGruppen => Set<FirmenGruppenDb>();
    public DbSet<FraechterDb> Fraechter => Set<FraechterDb>();
    public DbSet<GarantieGruppenDb> GarantieGruppen => Set<GarantieGruppenDb>();
    public DbSet<HerstellerDb> Hersteller => Set<HerstellerDb>();
    public DbSet<HinweiseDb> Hinweise => Set<HinweiseDb>();
    public DbSet<ImportMod770DokumenteDb> ImportMod770Dokumente => Set<ImportMod770DokumenteDb>();
    public DbSet<IntrastatgruppenDb> Intrastatgruppen => Set<IntrastatgruppenDb>();
    public DbSet<JahreDb> Jahre => Set<JahreDb>();
    public DbSet<JobExecParameterDb> JobExecParameter => Set<JobExecParameterDb>();
    public DbSet<KampagnenDb> Kampagnen => Set<KampagnenDb>();
    public DbSet<KampagnenAdressenDb> KampagnenAdressen => Set<KampagnenAdressenDb>();
    public DbSet<KampagnenFilterDb> KampagnenFilter => Set<KampagnenFilterDb>();
    public DbSet<KlassifizierungenDb> Klassifizierungen => Set<KlassifizierungenDb>();
    public DbSet<KlassifizierungsDefDb> KlassifizierungsDef => Set<KlassifizierungsDefDb>();
    public DbSet<KontakteDb> Kontakte => Set<KontakteDb>();
    public DbSet<KontaktTypenDb> KontaktTypen => Set<KontaktTypenDb>();
    public DbSet<KontenDb> Konten => Set<KontenDb>();
    public DbSet<KontenNummernDb> KontenNummern => Set<KontenNummernDb>();
    public DbSet<KorrAdressenKlassifizierungDb> KorrAdressenKlassifizierung => Set<KorrAdressenKlassifizierungDb>();
    public DbSet<KorrAdressenNotizenDb> KorrAdressenNotizen => Set<KorrAdressenNotizenDb>();
    public DbSet<KorrespondenzAdressenDb> KorrespondenzAdressen => Set<KorrespondenzAdressenDb>();
    public DbSet<KostenartenDb> Kostenarten => Set<KostenartenDb>();
    public DbSet<KostenebenenDb> Kostenebenen => Set<KostenebenenDb>();
    /// <summary>
    /// A query written from one of these properties, for example Kunden.Where(...), is translated
    /// to SQL against whatever table and columns the matching configuration maps. Results are
    /// tracked by this context unless the query uses AsNoTracking.
    /// </summary>
    public DbSet<KundenDb> Kunden => Set<KundenDb>();
    public DbSet<KundenAdressenDb> KundenAdressen => Set<KundenAdressenDb>();
    public DbSet<KundenArtikelListenDb> KundenArtikelListen => Set<KundenArtikelListenDb>();
    public DbSet<KundenKlassifizierungDb> KundenKlassifizierung => Set<KundenKlassifizierungDb>();
    public DbSet<KundenMahngruppenDb> KundenMahngruppen => Set<KundenMahngruppenDb>();
    public DbSet<KundenNotizenDb> KundenNotizen => Set<KundenNotizenDb>();
    public DbSet<KundenZusatzAdressenDb> KundenZusatzAdressen => Set<KundenZusatzAdressenDb>();
    public DbSet<KunKontKlassifizierungenDb> KunKontKlassifizierungen => Set<KunKontKlassifizierungenDb>();
    public DbSet<LagerInventarDb> LagerInventar => Set<LagerInventarDb>();
    public DbSet<LagerInventarBewegungenDb> LagerInventarBewegungen => Set<LagerInventarBewegungenDb>();
    public DbSet<LagerSchablonenDb> LagerSchablonen => Set<LagerSchablonenDb>();
    public DbSet<LandesbezeichnungenDb> Landesbezeichnungen => Set<LandesbezeichnungenDb>();
    public DbSet<LieferantenDb> Lieferanten => Set<LieferantenDb>();
    public DbSet<LieferantenKlassifizierungDb> LieferantenKlassifizierung => Set<LieferantenKlassifizierungDb>();
    public DbSet<LieferantenNotizenDb> LieferantenNotizen => Set<LieferantenNotizenDb>();
    public DbSet<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen => Set<LieferantenZusatzAdressenDb>();
    public DbSet<LieferbedingungenDb> Lieferbedingungen => Set<LieferbedingungenDb>();
    public DbSet<MasseinheitenDb> Masseinheiten => Set<MasseinheitenDb>();
    public DbSet<MerkblaetterDefinitionenDb> MerkblaetterDefinitionen => Set<MerkblaetterDefinitionenDb>();
    public DbSet<MitarbeiterDb> Mitarbeiter => Set<MitarbeiterDb>();
    public DbSet<MitarbeiterGrafikenDb> MitarbeiterGrafiken => Set<MitarbeiterGrafikenDb>();
    public DbSet<MitarbeiterKlassifizierungenDb> MitarbeiterKlassifizierungen => Set<MitarbeiterKlassifizierungenDb>();
    public DbSet<MitarbeiterZeitenDb> MitarbeiterZeiten => Set<MitarbeiterZeitenDb>();
    public DbSet<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => Set<MitarbeiterZeitenVorgaengeDb>();
    public DbSet<MitarbSpesenDb> MitarbSpesen => Set<MitarbSpesenDb>();
    public DbSet<MitarbSpesenArtenDb> MitarbSpesenArten => Set<MitarbSpesenArtenDb>();
    public DbSet<MitarbSpesenBewegungenDb> MitarbSpesenBewegungen => Set<MitarbSpesenBewegungenDb>();
    public DbSet<MitarbSpesenBewKlassDb> MitarbSpesenBewKlass => Set<MitarbSpesenBewKlassDb>();
    public DbSet<MitarbSpesenBewKoReDb> MitarbSpesenBewKoRe => Set<MitarbSpesenBewKoReDb>();
    public DbSet<MitarbSpesenZahlungsmittelDb> MitarbSpesenZahlungsmittel => Set<MitarbSpesenZahlungsmittelDb>();
    public DbSet<MwStKodesDb> MwStKodes => Set<MwStKodesDb>();
    public DbSet<NotizenDb> Notizen => Set<NotizenDb>();
    public DbSet<NotizenGruppenDb> NotizenGruppen => Set<NotizenGruppenDb>();
    public DbSet<PreisaktionenKlassifizierungDb> PreisaktionenKlassifizierung => Set<PreisaktionenKlassifizierungDb>();
    /// <summary>
    /// Each executed query on a set such as Preise goes to the database. Find on a set first checks
    /// the entities this context instance already tracks, and it queries only if no tracked entity
    /// has that key.
    /// </summary>
    public DbSet<PreiseDb> Preise => Set<PreiseDb>();
    public DbSet<PreisSchluesselDb> PreisSchluessel => Set<PreisSchluesselDb>();
    public DbSet<ProjekteDb> Projekte => Set<ProjekteDb>();
    public DbSet<ProjekteNotizenDb> ProjekteNotizen => Set<ProjekteNotizenDb>();
    public DbSet<RegisterDb> Register => Set<RegisterDb>();
    public DbSet<SeriennummernDb> Seriennummern => Set<SeriennummernDb>();
    public DbSet<SeriennummernDetailDb> SeriennummernDetail => Set<SeriennummernDetailDb>();
    public DbSet<SMVertraegeAktualisierungDb> SMVertraegeAktualisierung => Set<SMVertraegeAktualisierungDb>();
    public DbSet<SNKlassifizierungenDb> SNKlassifizierungen => Set<SNKlassifizierungenDb>();
    public DbSet<SonderpreiseDb> Sonderpreise => Set<SonderpreiseDb>();
    public DbSet<SonderpreiseBewegungenDb> SonderpreiseBewegungen => Set<SonderpreiseBewegungenDb>();
    public DbSet<StellplaetzeDb> Stellplaetze => Set<StellplaetzeDb>();
    public DbSet<SteuergruppenDb> Steuergruppen => Set<SteuergruppenDb>();
    public DbSet<StichwortlisteDb> Stichwortliste => Set<StichwortlisteDb>();
    public DbSet<StichwortVerbindungDb> StichwortVerbindung => Set<StichwortVerbindungDb>();
    public DbSet<StuecklistenDb> Stuecklisten => Set<StuecklistenDb>();
    public DbSet<StuecklistenDetailDb> StuecklistenDetail => Set<StuecklistenDetailDb>();
    public DbSet<TeamsDb> Teams => Set<TeamsDb>();
    public DbSet<TeamsMitarbeiterDb> TeamsMitarbeiter => Set<TeamsMitarbeiterDb>();
    public DbSet<TexteDb> Texte => Set<TexteDb>();
    public DbSet<TicketsKlassifizierungenDb> TicketsKlassifizierungen => Set<TicketsKlassifizierungenDb>();
    public DbSet<VersandartenDb> Versandarten => Set<VersandartenDb>();
    public DbSet<VersandmittelDb> Versandmittel => Set<VersandmittelDb>();
    public DbSet<VertreterDb> Vertreter => Set<VertreterDb>();
    public DbSet<VKChancenKlassifizierungenDb> VKChancenKlassifizierungen => Set<VKChancenKlassifizierungenDb>();
    public DbSet<VKRechnungsGruppenDb> VKRechnungsGruppen => Set<VKRechnungsGruppenDb>();
    public DbSet<WaehrungenDb> Waehrungen => Set<WaehrungenDb>();
    public DbSet<ZahlungsartenDb> Zahlungsarten => Set<ZahlungsartenDb>();
    public DbSet<ZusatzFelderDb> ZusatzFelder => Set<ZusatzFelderDb>();
    public DbSet<ZusatzFelderDefDb> ZusatzFelderDef => Set<ZusatzFelderDefDb>();
    /// <summary>
    /// Adding an entity here without a matching ApplyConfiguration call still puts the type into
    /// the model, but only with convention-based mapping. A new entity therefore needs both a
    /// property here and a call in OnModelCreating.
    /// </summary>
    public DbSet<ZusatzFelderDefDetailDb> ZusatzFelderDefDetail => Set<ZusatzFelderDefDetailDb>();

    /// <summary>
    /// Runs once while the model is built for this context type, after the DbSet properties have
    /// been discovered and the conventions from ConfigureConventions are in place. Because the
    /// finished model is cached, a change here reaches only newly built models, not live contexts
    /// in a running process.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // DbContext's own implementation runs first, so anything it adds can still be overridden
        // by the ApplyConfiguration calls that follow.
        base.OnModelCreating(modelBuilder);

        // Each ApplyConfiguration call runs that configuration's Configure method at once against
        // the entity builder for its type, so the configurations take effect in the listed order.
        // When two of them set the same aspect of the same entity, the later call wins. Each
        // configuration object is created here and used only during this one model build.
        modelBuilder.ApplyConfiguration(new AdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new AdressenKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new AdressenMitarbeiterDbConfiguration());
        modelBuilder.ApplyConfiguration(new AdressensuchtexteDbConfiguration());
        modelBuilder.ApplyConfiguration(new AngeboteNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelAlternativenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelBarcodeDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelDepotdatenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelGrafikenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelLagerDatenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelMasseinheitenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelMerkblaetterDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelNummernDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelSuchTexteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ArtikelTexteDbConfiguration());
        modelBuilder.ApplyConfiguration(new AuftraegeNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new BankenDbConfiguration());
        modelBuilder.ApplyConfiguration(new CallKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new DepotsDbConfiguration());
        modelBuilder.ApplyConfiguration(new DokumenteZustaendeDbConfiguration());
        modelBuilder.ApplyConfiguration(new FakturierSchablonenDbConfiguration());
        modelBuilder.ApplyConfiguration(new FirmenDbConfiguration());
        modelBuilder.ApplyConfiguration(new FirmenGruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new FraechterDbConfiguration());
        modelBuilder.ApplyConfiguration(new GarantieGruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new HerstellerDbConfiguration());
        modelBuilder.ApplyConfiguration(new HinweiseDbConfiguration());
        modelBuilder.ApplyConfiguration(new ImportMod770DokumenteDbConfiguration());
        modelBuilder.ApplyConfiguration(new IntrastatgruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new JahreDbConfiguration());
        modelBuilder.ApplyConfiguration(new JobExecParameterDbConfiguration());
        modelBuilder.ApplyConfiguration(new KampagnenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KampagnenAdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KampagnenFilterDbConfiguration());
        modelBuilder.ApplyConfiguration(new KlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KlassifizierungsDefDbConfiguration());
        modelBuilder.ApplyConfiguration(new KontakteDbConfiguration());
        modelBuilder.ApplyConfiguration(new KontaktTypenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KontenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KontenNummernDbConfiguration());
        modelBuilder.ApplyConfiguration(new KorrAdressenKlassifizierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new KorrAdressenNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KorrespondenzAdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KostenartenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KostenebenenDbConfiguration());
        // A configuration object kept no longer than this call cannot carry state into later
        // queries. Anything such a class computes affects only the model it shapes here.
        modelBuilder.ApplyConfiguration(new KundenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenAdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenArtikelListenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenKlassifizierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenMahngruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KundenZusatzAdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new KunKontKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LagerInventarDbConfiguration());
        modelBuilder.ApplyConfiguration(new LagerInventarBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LagerSchablonenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LandesbezeichnungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LieferantenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LieferantenKlassifizierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new LieferantenNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LieferantenZusatzAdressenDbConfiguration());
        modelBuilder.ApplyConfiguration(new LieferbedingungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MasseinheitenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MerkblaetterDefinitionenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterGrafikenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterZeitenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbeiterZeitenVorgaengeDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenArtenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenBewKlassDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenBewKoReDbConfiguration());
        modelBuilder.ApplyConfiguration(new MitarbSpesenZahlungsmittelDbConfiguration());
        modelBuilder.ApplyConfiguration(new MwStKodesDbConfiguration());
        modelBuilder.ApplyConfiguration(new NotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new NotizenGruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new PreisaktionenKlassifizierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new PreiseDbConfiguration());
        modelBuilder.ApplyConfiguration(new PreisSchluesselDbConfiguration());
        modelBuilder.ApplyConfiguration(new ProjekteDbConfiguration());
        modelBuilder.ApplyConfiguration(new ProjekteNotizenDbConfiguration());
        modelBuilder.ApplyConfiguration(new RegisterDbConfiguration());
        modelBuilder.ApplyConfiguration(new SeriennummernDbConfiguration());
        modelBuilder.ApplyConfiguration(new SeriennummernDetailDbConfiguration());
        modelBuilder.ApplyConfiguration(new SMVertraegeAktualisierungDbConfiguration());
        modelBuilder.ApplyConfiguration(new SNKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new SonderpreiseDbConfiguration());
        modelBuilder.ApplyConfiguration(new SonderpreiseBewegungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new StellplaetzeDbConfiguration());
        modelBuilder.ApplyConfiguration(new SteuergruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new StichwortlisteDbConfiguration());
        modelBuilder.ApplyConfiguration(new StichwortVerbindungDbConfiguration());
        modelBuilder.ApplyConfiguration(new StuecklistenDbConfiguration());
        modelBuilder.ApplyConfiguration(new StuecklistenDetailDbConfiguration());
        modelBuilder.ApplyConfiguration(new TeamsDbConfiguration());
        modelBuilder.ApplyConfiguration(new TeamsMitarbeiterDbConfiguration());
        modelBuilder.ApplyConfiguration(new TexteDbConfiguration());
        modelBuilder.ApplyConfiguration(new TicketsKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new VersandartenDbConfiguration());
        modelBuilder.ApplyConfiguration(new VersandmittelDbConfiguration());
        modelBuilder.ApplyConfiguration(new VertreterDbConfiguration());
        modelBuilder.ApplyConfiguration(new VKChancenKlassifizierungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new VKRechnungsGruppenDbConfiguration());
        modelBuilder.ApplyConfiguration(new WaehrungenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ZahlungsartenDbConfiguration());
        modelBuilder.ApplyConfiguration(new ZusatzFelderDbConfiguration());
        modelBuilder.ApplyConfiguration(new ZusatzFelderDefDbConfiguration());
        // This is the last configuration applied. Once OnModelCreating returns, EF Core validates,
        // finalizes and caches the model, so a mapping error in any configuration above surfaces
        // on the first use of a context, such as the first query or SaveChanges.
        modelBuilder.ApplyConfiguration(new ZusatzFelderDefDetailDbConfiguration());
    }
}
