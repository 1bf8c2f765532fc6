/*
 * Exposes the entity sets of one MasterDataContext as IQueryable properties. Each property hands a
 * selector lambda to GetReadOnly, which it inherits from the DbContextReadOnly base class. The
 * context given to the primary constructor goes straight to that base, so every property draws on
 * that one shared instance and holds no state of its own. Callers pick a property and compose LINQ
 * operators on the result, and the database is queried only when they enumerate or materialize it.
 * The properties can be used in any order, since no property depends on another having been read
 * first.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// The constructor parameter is forwarded to the base constructor and is not captured in a field
/// here, so the wrapped context's lifetime is set by the caller and the base type, not by this
/// class. Every property is virtual, so a subclass can override any single set, for example to
/// return an in-memory IQueryable, while the other sets still come from the context.
/// </summary>
public class MasterDataContextReadOnly(MasterDataContext context) : JalraRo.Core.BL.EntityFrameworkCore.DbContextReadOnly<MasterDataContext>(context)
{
    /// <summary>
    /// This is an expression-bodied getter, so GetReadOnly runs again on every access and this
    /// class caches nothing. LINQ operators on an IQueryable return new queries instead of changing
    /// their source. A Where added to one Adressen result therefore has no effect on a later
    /// Adressen.Count(), and each call builds its own query.
    /// </summary>
    public virtual IQueryable<AdressenDb> Adressen => GetReadOnly(q => q.Adressen);

    public virtual IQueryable<AdressenKlassifizierungenDb> AdressenKlassifizierungen => GetReadOnly(q => q.AdressenKlassifizierungen);

    public virtual IQueryable<AdressenMitarbeiterDb> AdressenMitarbeiter => GetReadOnly(q => q.AdressenMitarbeiter);

    public virtual IQueryable<AdressensuchtexteDb> Adressensuchtexte => GetReadOnly(q => q.Adressensuchtexte);

    public virtual IQueryable<AngeboteNotizenDb> AngeboteNotizen => GetReadOnly(q => q.AngeboteNotizen);

    /// <summary>
    /// Every property follows the same pattern. The property name equals the member the lambda
    /// selects, and the element type is that name plus Db. To add a set, first declare the member
    /// on the type the lambda receives, because the lambda compiles only if its parameter exposes a
    /// member with exactly that name.
    /// </summary>
    public virtual IQueryable<ArtikelDb> Artikel => GetReadOnly(q => q.Artikel);

    public virtual IQueryable<ArtikelAlternativenDb> ArtikelAlternativen => GetReadOnly(q => q.ArtikelAlternativen);

    public virtual IQueryable<ArtikelBarcodeDb> ArtikelBarcode => GetReadOnly(q => q.ArtikelBarcode);

    public virtual IQueryable<ArtikelDepotdatenDb> ArtikelDepotdaten => GetReadOnly(q => q.ArtikelDepotdaten);

    public virtual IQueryable<ArtikelGrafikenDb> ArtikelGrafiken => GetReadOnly(q => q.ArtikelGrafiken);

    public virtual IQueryable<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => GetReadOnly(q => q.ArtikelKlassifizierungen);

    public virtual IQueryable<ArtikelLagerDatenDb> ArtikelLagerDaten => GetReadOnly(q => q.ArtikelLagerDaten);

    public virtual IQueryable<ArtikelMasseinheitenDb> ArtikelMasseinheiten => GetReadOnly(q => q.ArtikelMasseinheiten);

    public virtual IQueryable<ArtikelMerkblaetterDb> ArtikelMerkblaetter => GetReadOnly(q => q.ArtikelMerkblaetter);

    public virtual IQueryable<ArtikelNummernDb> ArtikelNummern => GetReadOnly(q => q.ArtikelNummern);

    public virtual IQueryable<ArtikelSuchTexteDb> ArtikelSuchTexte => GetReadOnly(q => q.ArtikelSuchTexte);

    public virtual IQueryable<ArtikelTexteDb> ArtikelTexte => GetReadOnly(q => q.ArtikelTexte);

    public virtual IQueryable<AuftraegeNotizenDb> AuftraegeNotizen => GetReadOnly(q => q.AuftraegeNotizen);

    /// <summary>
    /// The lambda only names a member and performs no work itself. Whatever GetReadOnly builds from
    /// it is what callers get, so any behaviour for the whole class, such as how entities are
    /// tracked, comes from the base and cannot be changed one property at a time here.
    /// </summary>
    public virtual IQueryable<BankenDb> Banken => GetReadOnly(q => q.Banken);

    public virtual IQueryable<CallKlassifizierungenDb> CallKlassifizierungen => GetReadOnly(q => q.CallKlassifizierungen);

    public virtual IQueryable<DepotsDb> Depots => GetReadOnly(q => q.Depots);

    public virtual IQueryable<DokumenteZustaendeDb> DokumenteZustaende => GetReadOnly(q => q.DokumenteZustaende);

    public virtual IQueryable<FakturierSchablonenDb> FakturierSchablonen => GetReadOnly(q => q.FakturierSchablonen);

    public virtual IQueryable<FirmenDb> Firmen => GetReadOnly(q => q.Firmen);

    public virtual IQueryable<FirmenGruppenDb> FirmenGruppen => GetReadOnly(q => q.FirmenGruppen);

    public virtual IQueryable<FraechterDb> Fraechter => GetReadOnly(q => q.Fraechter);

    public virtual IQueryable<GarantieGruppenDb> GarantieGruppen => GetReadOnly(q => q.GarantieGruppen);

    public virtual IQueryable<HerstellerDb> Hersteller => GetReadOnly(q => q.Hersteller);

    public virtual IQueryable<HinweiseDb> Hinweise => GetReadOnly(q => q.Hinweise);

    public virtual IQueryable<ImportMod770DokumenteDb> ImportMod770Dokumente => GetReadOnly(q => q.ImportMod770Dokumente);

    public virtual IQueryable<IntrastatgruppenDb> Intrastatgruppen => GetReadOnly(q => q.Intrastatgruppen);

    public virtual IQueryable<JahreDb> Jahre => GetReadOnly(q => q.Jahre);

    public virtual IQueryable<JobExecParameterDb> JobExecParameter => GetReadOnly(q => q.JobExecParameter);

    public virtual IQueryable<KampagnenDb> Kampagnen => GetReadOnly(q => q.Kampagnen);

    public virtual IQueryable<KampagnenAdressenDb> KampagnenAdressen => GetReadOnly(q => q.KampagnenAdressen);

    public virtual IQueryable<KampagnenFilterDb> KampagnenFilter => GetReadOnly(q => q.KampagnenFilter);

    public virtual IQueryable<KlassifizierungenDb> Klassifizierungen => GetReadOnly(q => q.Klassifizierungen);

    public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef => GetReadOnly(q => q.KlassifizierungsDef);

    public virtual IQueryable<KontakteDb> Kontakte => GetReadOnly(q => q.Kontakte);

    public virtual IQueryable<KontaktTypenDb> KontaktTypen => GetReadOnly(q => q.KontaktTypen);

    public virtual IQueryable<KontenDb> Konten => GetReadOnly(q => q.Konten);

    public virtual IQueryable<KontenNummernDb> KontenNummern => GetReadOnly(q => q.KontenNummern);

    public virtual IQueryable<KorrAdressenKlassifizierungDb> KorrAdressenKlassifizierung => GetReadOnly(q => q.KorrAdressenKlassifizierung);

    public virtual IQueryable<KorrAdressenNotizenDb> KorrAdressenNotizen => GetReadOnly(q => q.KorrAdressenNotizen);

    public virtual IQueryable<KorrespondenzAdressenDb> KorrespondenzAdressen => GetReadOnly(q => q.KorrespondenzAdressen);

    public virtual IQueryable<KostenartenDb> Kostenarten => GetReadOnly(q => q.Kostenarten);

    public virtual IQueryable<KostenebenenDb> Kostenebenen => GetReadOnly(q => q.Kostenebenen);

    /// <summary>
    /// The properties are kept in case-insensitive alphabetical order, which is why
    /// KunKontKlassifizierungen sits after KundenZusatzAdressen. Inserting a new set at its
    /// alphabetical place keeps the list easy to scan against the context's own members.
    /// </summary>
    public virtual IQueryable<KundenDb> Kunden => GetReadOnly(q => q.Kunden);

    /// <summary>
    /// Kunden and KundenAdressen reach the same wrapped context, which EF Core requires when one
    /// query joins or combines two sets. Mixing a set from this class with one from a different
    /// context instance would fail when that query is translated.
    /// </summary>
    public virtual IQueryable<KundenAdressenDb> KundenAdressen => GetReadOnly(q => q.KundenAdressen);

    public virtual IQueryable<KundenArtikelListenDb> KundenArtikelListen => GetReadOnly(q => q.KundenArtikelListen);

    public virtual IQueryable<KundenKlassifizierungDb> KundenKlassifizierung => GetReadOnly(q => q.KundenKlassifizierung);

    public virtual IQueryable<KundenMahngruppenDb> KundenMahngruppen => GetReadOnly(q => q.KundenMahngruppen);

    public virtual IQueryable<KundenNotizenDb> KundenNotizen => GetReadOnly(q => q.KundenNotizen);

    public virtual IQueryable<KundenZusatzAdressenDb> KundenZusatzAdressen => GetReadOnly(q => q.KundenZusatzAdressen);

    public virtual IQueryable<KunKontKlassifizierungenDb> KunKontKlassifizierungen => GetReadOnly(q => q.KunKontKlassifizierungen);

    public virtual IQueryable<LagerInventarDb> LagerInventar => GetReadOnly(q => q.LagerInventar);

    public virtual IQueryable<LagerInventarBewegungenDb> LagerInventarBewegungen => GetReadOnly(q => q.LagerInventarBewegungen);

    public virtual IQueryable<LagerSchablonenDb> LagerSchablonen => GetReadOnly(q => q.LagerSchablonen);

    public virtual IQueryable<LandesbezeichnungenDb> Landesbezeichnungen => GetReadOnly(q => q.Landesbezeichnungen);

    public virtual IQueryable<LieferantenDb> Lieferanten => GetReadOnly(q => q.Lieferanten);

    public virtual IQueryable<LieferantenKlassifizierungDb> LieferantenKlassifizierung => GetReadOnly(q => q.LieferantenKlassifizierung);

    public virtual IQueryable<LieferantenNotizenDb> LieferantenNotizen => GetReadOnly(q => q.LieferantenNotizen);

    public virtual IQueryable<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen => GetReadOnly(q => q.LieferantenZusatzAdressen);

    public virtual IQueryable<LieferbedingungenDb> Lieferbedingungen => GetReadOnly(q => q.Lieferbedingungen);

    public virtual IQueryable<MasseinheitenDb> Masseinheiten => GetReadOnly(q => q.Masseinheiten);

    public virtual IQueryable<MerkblaetterDefinitionenDb> MerkblaetterDefinitionen => GetReadOnly(q => q.MerkblaetterDefinitionen);

    public virtual IQueryable<MitarbeiterDb> Mitarbeiter => GetReadOnly(q => q.Mitarbeiter);

    public virtual IQueryable<MitarbeiterGrafikenDb> MitarbeiterGrafiken => GetReadOnly(q => q.MitarbeiterGrafiken);

    public virtual IQueryable<MitarbeiterKlassifizierungenDb> MitarbeiterKlassifizierungen => GetReadOnly(q => q.MitarbeiterKlassifizierungen);

    /// <summary>
    /// An override in a subclass must keep the element type, here MitarbeiterZeitenDb. Otherwise
    /// existing callers that compose typed queries on the property would no longer compile.
    /// </summary>
    public virtual IQueryable<MitarbeiterZeitenDb> MitarbeiterZeiten => GetReadOnly(q => q.MitarbeiterZeiten);

    public virtual IQueryable<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => GetReadOnly(q => q.MitarbeiterZeitenVorgaenge);

    public virtual IQueryable<MitarbSpesenDb> MitarbSpesen => GetReadOnly(q => q.MitarbSpesen);

    public virtual IQueryable<MitarbSpesenArtenDb> MitarbSpesenArten => GetReadOnly(q => q.MitarbSpesenArten);

    public virtual IQueryable<MitarbSpesenBewegungenDb> MitarbSpesenBewegungen => GetReadOnly(q => q.MitarbSpesenBewegungen);

    public virtual IQueryable<MitarbSpesenBewKlassDb> MitarbSpesenBewKlass => GetReadOnly(q => q.MitarbSpesenBewKlass);

    public virtual IQueryable<MitarbSpesenBewKoReDb> MitarbSpesenBewKoRe => GetReadOnly(q => q.MitarbSpesenBewKoRe);

    public virtual IQueryable<MitarbSpesenZahlungsmittelDb> MitarbSpesenZahlungsmittel => GetReadOnly(q => q.MitarbSpesenZahlungsmittel);

    public virtual IQueryable<MwStKodesDb> MwStKodes => GetReadOnly(q => q.MwStKodes);

    public virtual IQueryable<NotizenDb> Notizen => GetReadOnly(q => q.Notizen);

    public virtual IQueryable<NotizenGruppenDb> NotizenGruppen => GetReadOnly(q => q.NotizenGruppen);

    public virtual IQueryable<PreisaktionenKlassifizierungDb> PreisaktionenKlassifizierung => GetReadOnly(q => q.PreisaktionenKlassifizierung);

    /// <summary>
    /// Queries built from this property are translated by the EF Core provider when they execute.
    /// Operators it cannot translate then fail at enumeration time, not at the point where the
    /// query is composed.
    /// </summary>
    public virtual IQueryable<PreiseDb> Preise => GetReadOnly(q => q.Preise);

    public virtual IQueryable<PreisSchluesselDb> PreisSchluessel => GetReadOnly(q => q.PreisSchluessel);

    public virtual IQueryable<ProjekteDb> Projekte => GetReadOnly(q => q.Projekte);

    public virtual IQueryable<ProjekteNotizenDb> ProjekteNotizen => GetReadOnly(q => q.ProjekteNotizen);

    public virtual IQueryable<RegisterDb> Register => GetReadOnly(q => q.Register);

    public virtual IQueryable<SeriennummernDb> Seriennummern => GetReadOnly(q => q.Seriennummern);

    public virtual IQueryable<SeriennummernDetailDb> SeriennummernDetail => GetReadOnly(q => q.SeriennummernDetail);

    public virtual IQueryable<SMVertraegeAktualisierungDb> SMVertraegeAktualisierung => GetReadOnly(q => q.SMVertraegeAktualisierung);

    public virtual IQueryable<SNKlassifizierungenDb> SNKlassifizierungen => GetReadOnly(q => q.SNKlassifizierungen);

    public virtual IQueryable<SonderpreiseDb> Sonderpreise => GetReadOnly(q => q.Sonderpreise);

    public virtual IQueryable<SonderpreiseBewegungenDb> SonderpreiseBewegungen => GetReadOnly(q => q.SonderpreiseBewegungen);

    public virtual IQueryable<StellplaetzeDb> Stellplaetze => GetReadOnly(q => q.Stellplaetze);

    public virtual IQueryable<SteuergruppenDb> Steuergruppen => GetReadOnly(q => q.Steuergruppen);

    public virtual IQueryable<StichwortlisteDb> Stichwortliste => GetReadOnly(q => q.Stichwortliste);

    public virtual IQueryable<StichwortVerbindungDb> StichwortVerbindung => GetReadOnly(q => q.StichwortVerbindung);

    public virtual IQueryable<StuecklistenDb> Stuecklisten => GetReadOnly(q => q.Stuecklisten);

    public virtual IQueryable<StuecklistenDetailDb> StuecklistenDetail => GetReadOnly(q => q.StuecklistenDetail);

    public virtual IQueryable<TeamsDb> Teams => GetReadOnly(q => q.Teams);

    public virtual IQueryable<TeamsMitarbeiterDb> TeamsMitarbeiter => GetReadOnly(q => q.TeamsMitarbeiter);

    /// <summary>
    /// Reading this property does not load any rows. Cost arises only when a caller enumerates the
    /// query, for example with ToList or an async equivalent, and each such enumeration runs the
    /// query again.
    /// </summary>
    public virtual IQueryable<TexteDb> Texte => GetReadOnly(q => q.Texte);

    public virtual IQueryable<TicketsKlassifizierungenDb> TicketsKlassifizierungen => GetReadOnly(q => q.TicketsKlassifizierungen);

    public virtual IQueryable<VersandartenDb> Versandarten => GetReadOnly(q => q.Versandarten);

    public virtual IQueryable<VersandmittelDb> Versandmittel => GetReadOnly(q => q.Versandmittel);

    public virtual IQueryable<VertreterDb> Vertreter => GetReadOnly(q => q.Vertreter);

    public virtual IQueryable<VKChancenKlassifizierungenDb> VKChancenKlassifizierungen => GetReadOnly(q => q.VKChancenKlassifizierungen);

    public virtual IQueryable<VKRechnungsGruppenDb> VKRechnungsGruppen => GetReadOnly(q => q.VKRechnungsGruppen);

    public virtual IQueryable<WaehrungenDb> Waehrungen => GetReadOnly(q => q.Waehrungen);

    public virtual IQueryable<ZahlungsartenDb> Zahlungsarten => GetReadOnly(q => q.Zahlungsarten);

    public virtual IQueryable<ZusatzFelderDb> ZusatzFelder => GetReadOnly(q => q.ZusatzFelder);

    public virtual IQueryable<ZusatzFelderDefDb> ZusatzFelderDef => GetReadOnly(q => q.ZusatzFelderDef);

    /// <summary>
    /// The member list ends here. The class declares no add, update, delete or save member, so any
    /// writing would have to come from the base type or from the wrapped context.
    /// </summary>
    public virtual IQueryable<ZusatzFelderDefDetailDb> ZusatzFelderDefDetail => GetReadOnly(q => q.ZusatzFelderDefDetail);
}
