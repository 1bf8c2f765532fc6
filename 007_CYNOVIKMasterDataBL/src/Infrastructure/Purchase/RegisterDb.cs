/*
 * Holds one register row as a flat set of get/set auto-properties, with no methods or logic of its
 * own. Its interfaces let code written against them read and write it without knowing the concrete
 * class. The scalar properties carry stored values: string identifiers, int codes, bool flags and
 * nullable dates. The virtual properties at the end hold object references to other RegisterDb,
 * ArtikelDb, EKTransportgruendeDb and EKSchablonenDb instances. No call order is required, because
 * every property is independent and can be set at any time.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase;

/// <summary>
/// Each interface adds a contract that the class meets purely through the auto-properties below.
/// Nothing here computes, validates or links values, so any rule about which combinations are
/// allowed has to be enforced by the code that fills the object.
/// </summary>
public class RegisterDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// ID is a string, so a new instance starts with it null, not empty, until some code assigns
    /// it.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Int codes such as Art, NummerArt and PreisArt have no range check, so any int, including a
    /// negative one, is accepted. On a new instance they default to 0, so an unset code cannot be
    /// told apart from an explicit 0.
    /// </summary>
    public int Art { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string Kuerzel { get; set; }
    /// <summary>
    /// Non-nullable bool flags like this one default to false. An unset flag and a deliberate false
    /// therefore look identical to any reader of the object.
    /// </summary>
    public bool DruckDokErforderlich { get; set; }
    public bool DruckRegErforderlich { get; set; }
    public string AdrID1 { get; set; }
    public string AdrID2 { get; set; }
    public string AdrID3 { get; set; }
    public int NummerArt { get; set; }
    public string RegGrpID { get; set; }
    /// <summary>
    /// Gesperrt is DateTime?, so null and a date are distinct states. Together with Inaktiv below,
    /// it is one of the two members whose names appear in the IEntityWithRadixInaktivGesperrt
    /// interface name.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Inaktiv is a plain bool and defaults to false. It is independent of Gesperrt: setting one
    /// does not change the other.
    /// </summary>
    public bool Inaktiv { get; set; }
    /// <summary>
    /// CreateDate, UpdateDate and ModifyDate are nullable with no initializer, so all three are
    /// null on a new instance. Nothing in the class ever fills them.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is long?, so a fresh object holds null rather than 0. C# lifted arithmetic makes
    /// null + 1 evaluate to null, so incrementing an unset counter leaves it null instead of
    /// producing 1.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string RegVerbundeneRegID { get; set; }
    public string DepotID1 { get; set; }
    public string DepotID2 { get; set; }
    public string DepotID3 { get; set; }
    public string TxtID { get; set; }
    public string DokZustandID { get; set; }
    public string DokGruppeID { get; set; }
    public string WerkID { get; set; }
    public string LagerSchabID1 { get; set; }
    public string LagerSchabID2 { get; set; }
    public string DruckTitel { get; set; }
    public int PreisVorschlag { get; set; }
    public int PreisArt { get; set; }
    public int PreisEingabeInkl { get; set; }
    public bool Gesamtpreis { get; set; }
    public string KorrSprID { get; set; }
    public int ProvisionsListe { get; set; }
    public int SortierungBewegungen { get; set; }
    public string FraID { get; set; }
    public string VersMittelID { get; set; }
    public string VersArtID { get; set; }
    public string LiefBedID { get; set; }
    public bool AutoKolli { get; set; }
    public bool AutoGewicht { get; set; }
    public bool AutoVolumen { get; set; }
    public string Statuszeile1 { get; set; }
    public string Statuszeile2 { get; set; }
    public string Statuszeile3 { get; set; }
    public string LiefID { get; set; }
    public string KunID { get; set; }
    public string RegVerbundeneExtRegID { get; set; }
    public bool ProdExtern { get; set; }
    public bool ZeilenNrJeJahr { get; set; }
    public string RegVidDruckID { get; set; }
    public string RegMwStGrpID { get; set; }
    public int VidFolge { get; set; }
    public bool AutomVerbundeneReg { get; set; }
    public string RegVerbundeneIntRegID { get; set; }
    public int EKPreisSuche { get; set; }
    public bool NummerSperren { get; set; }
    public string VKTransportID { get; set; }
    public string EKTransportID { get; set; }
    public int DatumKontrolleWarnung { get; set; }
    public int Kontrolle0Mengen { get; set; }
    public int SektionEasyAzi { get; set; }
    public bool NummerAnzeigen { get; set; }
    public bool ProvBuchung { get; set; }
    public string BuchSchabID1 { get; set; }
    public string BuchSchabID2 { get; set; }
    public string BuchSchabID3 { get; set; }
    public int PreisDatum { get; set; }
    /// <summary>
    /// PreisNurMitMenge is the only nullable bool in the class. It has three distinct values (null,
    /// true and false), whereas every other flag collapses "unset" into false.
    /// </summary>
    public bool? PreisNurMitMenge { get; set; }
    public string RegMwStPlafGrpID { get; set; }
    public bool AutoMenge { get; set; }
    public string VertrLabel { get; set; }
    public string FakSchabID { get; set; }
    public bool TicketBeschreibung { get; set; }
    public bool Extern { get; set; }
    public string ExternSeqID { get; set; }
    public bool NummerGlobal { get; set; }
    public string EKPreisSchlID { get; set; }
    public string KopfTextFilterung { get; set; }
    /// <summary>
    /// These filter and clause texts are stored exactly as assigned. No trimming or checking
    /// happens here, so empty, null and whitespace-only values all pass through unchanged.
    /// </summary>
    public string KopfTextWhereKlausel { get; set; }
    public string FussTextFilterung { get; set; }
    public string FussTextWhereKlausel { get; set; }
    public string AufwandsKontoID { get; set; }
    public string AufwandKoaID { get; set; }
    public bool KondominiumVorsteuer { get; set; }
    public bool KontrolleAngebote { get; set; }
    public string BuchSchabID4 { get; set; }
    public bool ProdAuftragAutomatisch { get; set; }
    public string StplID1 { get; set; }
    public string StplID2 { get; set; }
    public string StGrpID { get; set; }
    public int MaSpTyp { get; set; }
    public string LGLagerSchabID { get; set; }
    public bool Poolvertrag { get; set; }
    public string OutlookTerminText { get; set; }
    public string RegVorigesRegID { get; set; }
    public bool MwStKodeManuellCheck { get; set; }
    public int Gratisware { get; set; }
    public string MwStIDGratisware { get; set; }
    public string KontoIDGratisware { get; set; }
    public string KoaIDGratisware { get; set; }
    public string KoeIDGratisware { get; set; }
    public string VtsIDGratisware { get; set; }
    public string ZktrIDGratisware { get; set; }
    public string KunRechnTraegerIDGratisware { get; set; }
    public string ZahlungKontoIDGratisware { get; set; }
    public string RegFirmaID { get; set; }
    public bool MaterialAuftrag { get; set; }
    public string ArchAktenkuerzel { get; set; }
    public string ArtidRundungsdiffPrj { get; set; }
    public string RegArchReportID { get; set; }
    public string ArchExportPfad { get; set; }
    public string BereichID { get; set; }
    public string LagerSchabIDUmbuchungProd { get; set; }
    public string TransFilter { get; set; }
    public string LagerSchabIDAusschuss { get; set; }
    public int ProdStuVariante { get; set; }
    public string PSPVorlID { get; set; }
    public string PreisVorschlagProzedur { get; set; }
    public int AngZeileUebernehmen { get; set; }
    public int AufZeileUebernehmen { get; set; }
    public string PreisSchlIDMontage { get; set; }
    public bool Checklisten { get; set; }
    public string ChkID { get; set; }
    public bool KeineReservierung { get; set; }
    public string VerrechnungsArtID { get; set; }
    public bool EKPreisUeberLiefProv { get; set; }
    public string PreisSchlIDPreisZuschlag1 { get; set; }
    public string PreisSchlIDPreisZuschlag2 { get; set; }
    public string PreisSchlIDPreisZuschlag3 { get; set; }
    public bool MwStVorschlagIntDienstLeist { get; set; }
    public string ArtIDAbschlagszahlung { get; set; }
    public bool EKPreisSucheSNBeachten { get; set; }
    public string OutlookTerminBeschreibung { get; set; }
    public int VorKalkalkulationBerechnung { get; set; }
    public string StplID3 { get; set; }
    public string RegFremdbearbRegID { get; set; }
    public bool LegDocArchivieren { get; set; }
    public int AktivitaetenDuplizieren { get; set; }
    public bool StGrpAusRTVorschlagen { get; set; }
    public int ZahlMandTyp { get; set; }
    public string OutlookAufgabenBetref { get; set; }
    public string OutlookAufgabenNotiz { get; set; }
    public bool StuExplAlleFrage { get; set; }
    public string TckTeamID { get; set; }
    public string TckSMZustandID { get; set; }
    public string TckSMFakArtID { get; set; }
    public string AktSMZustandID { get; set; }
    public string AktSMFakArtID { get; set; }
    public string TckMitArbID { get; set; }
    public string TckVerantwMitArbID { get; set; }
    public string AktMitArbID { get; set; }
    public string AktArtID { get; set; }
    public string RegZusFeldDefIDPreissuche { get; set; }
    public string PreisVorschlagProzedurMakro { get; set; }
    public int ZinsBerechnungAuf { get; set; }
    /// <summary>
    /// NummerStart is a non-nullable long, so it defaults to 0 and can take any 64-bit value,
    /// including negatives.
    /// </summary>
    public long NummerStart { get; set; }
    public bool LgsBezugAufFatturaElettroni { get; set; }
    public bool Template { get; set; }
    public int SMVertrArtPeriode { get; set; }
    public bool WarnHoleRegNumber { get; set; }
    public string AufregFilter { get; set; }
    public string FakSchabFilter { get; set; }
    public string EKSchabID { get; set; }
    public string FakSchabIDEingang { get; set; }
    public string VKTransportIDEingang { get; set; }
    public int OffenePosten { get; set; }
    public int KontrolleMengeSonderpreise { get; set; }
    public int KontrolleMwstNummer { get; set; }
    /// <summary>
    /// The navigation properties are virtual, so a subclass generated at runtime, such as an EF
    /// Core proxy, can override them. Several of them point to another RegisterDb. Nothing in the
    /// class prevents an instance from referencing itself or forming a loop (A to B to A), so code
    /// that walks these chains must expect cycles.
    /// </summary>
    public virtual RegisterDb Register_RegVerbundeneRegID { get; set; }
    public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; }
    public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; }
    /// <summary>
    /// Every navigation defaults to null. Reading one on an instance that was built by hand, rather
    /// than loaded with its related data, yields null.
    /// </summary>
    public virtual EKTransportgruendeDb EKTransportgruende { get; set; }
    public virtual RegisterDb Register_RegVorigesRegID { get; set; }
    public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; }
    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }
    public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; }
    public virtual RegisterDb Register_RegFremdbearbRegID { get; set; }
    /// <summary>
    /// EKSchablonen is a separate reference from the string property EKSchabID. Setting either one
    /// leaves the other untouched, so the two can disagree unless the code that fills them keeps
    /// them in step.
    /// </summary>
    public virtual EKSchablonenDb EKSchablonen { get; set; }
}
