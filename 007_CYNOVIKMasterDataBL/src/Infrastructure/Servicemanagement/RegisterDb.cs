/*
 * Plain entity class with well over a hundred auto-properties and no behaviour. Its members are
 * string IDs of other rows, int and bool settings, plain text strings, and audit and
 * update-counter fields. A block of virtual navigations at the end reaches AdressenDb, DepotsDb,
 * KundenDb, ArtikelDb, TeamsDb, SMZustaendeDb, SMFakturierArtenDb, MitarbeiterDb,
 * AktivitaetenArtenDb and RegisterDb itself. Nothing here checks that a string ID matches its
 * navigation or that an int lies in some range. That is left to the code that loads, edits and
 * saves it. It lists six JalraRo EF Core entity interfaces.
 */
using System;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class RegisterDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithBezeichnung123, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// ID, FirmaID and every other string here are null on a new instance. With nullable context
    /// disabled, the compiler does not flag reads of them.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Art and the other int fields default to 0 and have no range check in this class. Any int is
    /// accepted, so callers must handle what a 0 or an unexpected value means.
    /// </summary>
    public int Art { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string Kuerzel { get; set; }
    public bool DruckDokErforderlich { get; set; }
    public bool DruckRegErforderlich { get; set; }
    /// <summary>
    /// AdrID1 to AdrID3 are three separate columns rather than a collection, so a fourth would need
    /// a new property. By name they pair with Adressen_AdrID1 to Adressen_AdrID3 below.
    /// </summary>
    public string AdrID1 { get; set; }
    public string AdrID2 { get; set; }
    public string AdrID3 { get; set; }
    public int NummerArt { get; set; }
    public string RegGrpID { get; set; }
    /// <summary>
    /// Gesperrt and Inaktiv are independent properties, so a row can have either, both or neither
    /// set.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public string Bemerkung { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is nullable, so a row whose counter was never set reads null rather than 0. Check
    /// HasValue before using it in arithmetic.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// RegVerbundeneRegID, RegVerbundeneExtRegID, RegVerbundeneIntRegID, RegVorigesRegID and
    /// RegFremdbearbRegID all point back into this same class. Nothing stops a row from naming its
    /// own ID or forming a chain or loop.
    /// </summary>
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
    /// <summary>
    /// BuchSchabID1 to BuchSchabID3 continue with BuchSchabID4 further down, and none of the four
    /// has a navigation here.
    /// </summary>
    public string BuchSchabID1 { get; set; }
    public string BuchSchabID2 { get; set; }
    public string BuchSchabID3 { get; set; }
    public int PreisDatum { get; set; }
    /// <summary>
    /// PreisNurMitMenge is the only bool? in the class, so it has three states: true, false and
    /// null. Every other bool defaults to false.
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
    /// <summary>
    /// KopfTextWhereKlausel and FussTextWhereKlausel are plain strings. The class stores them as
    /// given and does not parse or check them.
    /// </summary>
    public string KopfTextFilterung { get; set; }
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

    /// <summary>
    /// StplID3 adds a third value after StplID1 and StplID2 as a separate property, and none of the
    /// three has a navigation here.
    /// </summary>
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
    /// NummerStart is the only long besides UpdateCnt and is not nullable, so it reads 0 when never
    /// set.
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
    public string EKPreisVorschlagMakro { get; set; }
    public string EKPreisVorschlagProzedur { get; set; }
    /// <summary>
    /// Each navigation is virtual so EF Core lazy-loading proxies can override it when enabled, and
    /// it is null until loaded or assigned. Where a suffix follows the underscore, it repeats the
    /// name of a scalar ID property above. The class copies nothing between the two, so changing
    /// one leaves the other as it was on this object.
    /// </summary>
    public virtual AdressenDb Adressen_AdrID1 { get; set; }
    public virtual AdressenDb Adressen_AdrID2 { get; set; }
    public virtual AdressenDb Adressen_AdrID3 { get; set; }
    /// <summary>
    /// The RegisterDb navigations make the type refer to itself. Code that follows navigations
    /// recursively, such as a serializer, can reach the same rows again and loop.
    /// </summary>
    public virtual RegisterDb Register_RegVerbundeneRegID { get; set; }
    public virtual DepotsDb Depots_DepotID1 { get; set; }
    public virtual DepotsDb Depots_DepotID2 { get; set; }
    public virtual DepotsDb Depots_DepotID3 { get; set; }
    /// <summary>
    /// Kunden has no suffix, so unlike Kunden_KunRechnTraegerIDGratisware its name does not say
    /// which scalar property, if any, backs it.
    /// </summary>
    public virtual KundenDb Kunden { get; set; }
    public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; }
    public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; }
    public virtual RegisterDb Register_RegVorigesRegID { get; set; }
    public virtual KundenDb Kunden_KunRechnTraegerIDGratisware { get; set; }
    public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; }
    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }
    public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; }
    public virtual RegisterDb Register_RegFremdbearbRegID { get; set; }
    public virtual TeamsDb Teams_TckTeamID { get; set; }
    public virtual SMZustaendeDb SMZustaende_TckSMZustandID { get; set; }
    public virtual SMFakturierArtenDb SMFakturierArten_TckSMFakArtID { get; set; }
    public virtual SMZustaendeDb SMZustaende_AktSMZustandID { get; set; }
    public virtual SMFakturierArtenDb SMFakturierArten_AktSMFakArtID { get; set; }
    public virtual MitarbeiterDb Mitarbeiter_TckMitArbID { get; set; }
    public virtual MitarbeiterDb Mitarbeiter_TckVerantwMitArbID { get; set; }
    public virtual MitarbeiterDb Mitarbeiter_AktMitArbID { get; set; }

    /// <summary>
    /// AktivitaetenArten, like Kunden, has no suffix naming the ID property it goes with.
    /// </summary>
    public virtual AktivitaetenArtenDb AktivitaetenArten { get; set; }
}
