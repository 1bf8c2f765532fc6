/*
 * Holds one register record as a plain property bag: Kode and Bezeichnung labels, Nummer, Druck,
 * Preis, Lager and Buch settings, a Gratisware group and many string keys, part of which have a
 * matching virtual navigation. There is no logic, so no member validates, derives or links values;
 * each stays as assigned, and null! leaves strings and navigations null on a new instance. Five
 * navigations point back to RegisterDb, so register records can reference each other, and
 * ProjekteDb reaches this type through Register_PrjRegID.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class RegisterDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    /// <summary>
    /// Art is a plain int, not an enum; the class accepts any value and an unset one reads 0.
    /// </summary>
    public int Art { get; set; }

    /// <summary>
    /// Kode and Kuerzel are separate strings, and nothing in this class makes either unique within
    /// a FirmaID.
    /// </summary>
    public string Kode { get; set; } = null!;

    public string Bezeichnung1 { get; set; } = null!;

    public string Bezeichnung2 { get; set; } = null!;

    public string Bezeichnung3 { get; set; } = null!;

    public string Kuerzel { get; set; } = null!;

    public bool DruckDokErforderlich { get; set; }

    public bool DruckRegErforderlich { get; set; }

    /// <summary>
    /// AdrID1 to AdrID3 each have their own navigation, Adressen_AdrID1 to Adressen_AdrID3, so a
    /// record can point at three different AdressenDb rows or at the same one three times.
    /// </summary>
    public string AdrID1 { get; set; } = null!;

    public string AdrID2 { get; set; } = null!;

    public string AdrID3 { get; set; } = null!;

    public int NummerArt { get; set; }

    public string RegGrpID { get; set; } = null!;

    /// <summary>
    /// Gesperrt is a nullable date, not a flag, while Inaktiv below is a bool; null in Gesperrt
    /// means no date is stored.
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    public string Bemerkung { get; set; } = null!;

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; } = null!;

    public string UpdateUser { get; set; } = null!;

    /// <summary>
    /// RegVerbundeneRegID is one of five keys backed by a RegisterDb navigation, with
    /// RegVerbundeneExtRegID, RegVerbundeneIntRegID, RegVorigesRegID and RegFremdbearbRegID;
    /// nothing here stops a record naming its own ID, so following these links can loop.
    /// </summary>
    public string RegVerbundeneRegID { get; set; } = null!;

    public string DepotID1 { get; set; } = null!;

    public string DepotID2 { get; set; } = null!;

    public string DepotID3 { get; set; } = null!;

    public string TxtID { get; set; } = null!;

    public string DokZustandID { get; set; } = null!;

    public string DokGruppeID { get; set; } = null!;

    public string WerkID { get; set; } = null!;

    /// <summary>
    /// LagerSchabID1 and LagerSchabID2 have navigations, as do LGLagerSchabID,
    /// LagerSchabIDUmbuchungProd and LagerSchabIDAusschuss, giving five LagerSchablonenDb
    /// references.
    /// </summary>
    public string LagerSchabID1 { get; set; } = null!;

    public string LagerSchabID2 { get; set; } = null!;

    public string DruckTitel { get; set; } = null!;

    /// <summary>
    /// PreisVorschlag, PreisArt and PreisEingabeInkl are ints without an enum, so any value is
    /// accepted and an unset record reads 0 for each.
    /// </summary>
    public int PreisVorschlag { get; set; }

    public int PreisArt { get; set; }

    public int PreisEingabeInkl { get; set; }

    public bool Gesamtpreis { get; set; }

    public string KorrSprID { get; set; } = null!;

    /// <summary>
    /// ProvisionsListe here and the one in ProjekteDb are separate values; nothing in either class
    /// copies one into the other.
    /// </summary>
    public int ProvisionsListe { get; set; }

    public int SortierungBewegungen { get; set; }

    public string FraID { get; set; } = null!;

    public string VersMittelID { get; set; } = null!;

    public string VersArtID { get; set; } = null!;

    public string LiefBedID { get; set; } = null!;

    /// <summary>
    /// AutoKolli, AutoGewicht and AutoVolumen default to false and are not tied to one another.
    /// </summary>
    public bool AutoKolli { get; set; }

    public bool AutoGewicht { get; set; }

    public bool AutoVolumen { get; set; }

    public string Statuszeile1 { get; set; } = null!;

    public string Statuszeile2 { get; set; } = null!;

    public string Statuszeile3 { get; set; } = null!;

    public string LiefID { get; set; } = null!;

    public string KunID { get; set; } = null!;

    public string RegVerbundeneExtRegID { get; set; } = null!;

    public bool ProdExtern { get; set; }

    public bool ZeilenNrJeJahr { get; set; }

    public string RegVidDruckID { get; set; } = null!;

    public string RegMwStGrpID { get; set; } = null!;

    public int VidFolge { get; set; }

    public bool AutomVerbundeneReg { get; set; }

    public string RegVerbundeneIntRegID { get; set; } = null!;

    public int EKPreisSuche { get; set; }

    /// <summary>
    /// NummerSperren, NummerAnzeigen, NummerGlobal and the long NummerStart are spread through the
    /// class; no member combines them, and NummerStart reads 0 when unset.
    /// </summary>
    public bool NummerSperren { get; set; }

    public string VKTransportID { get; set; } = null!;

    public string EKTransportID { get; set; } = null!;

    public int DatumKontrolleWarnung { get; set; }

    public int Kontrolle0Mengen { get; set; }

    public int SektionEasyAzi { get; set; }

    public bool NummerAnzeigen { get; set; }

    public bool ProvBuchung { get; set; }

    /// <summary>
    /// BuchSchabID1 to BuchSchabID3, and BuchSchabID4 further down, have no navigation property,
    /// unlike the LagerSchab keys.
    /// </summary>
    public string BuchSchabID1 { get; set; } = null!;

    public string BuchSchabID2 { get; set; } = null!;

    public string BuchSchabID3 { get; set; } = null!;

    public int PreisDatum { get; set; }

    /// <summary>
    /// PreisNurMitMenge is the only nullable bool here, so it has three states; a check such as
    /// PreisNurMitMenge == true treats null the same as false.
    /// </summary>
    public bool? PreisNurMitMenge { get; set; }

    public string RegMwStPlafGrpID { get; set; } = null!;

    public bool AutoMenge { get; set; }

    public string VertrLabel { get; set; } = null!;

    public string FakSchabID { get; set; } = null!;

    public bool TicketBeschreibung { get; set; }

    public bool Extern { get; set; }

    public string ExternSeqID { get; set; } = null!;

    public bool NummerGlobal { get; set; }

    public string EKPreisSchlID { get; set; } = null!;

    /// <summary>
    /// The Filterung and WhereKlausel strings are stored as given; nothing in this class parses or
    /// checks them.
    /// </summary>
    public string KopfTextFilterung { get; set; } = null!;

    public string KopfTextWhereKlausel { get; set; } = null!;

    public string FussTextFilterung { get; set; } = null!;

    public string FussTextWhereKlausel { get; set; } = null!;

    public string AufwandsKontoID { get; set; } = null!;

    public string AufwandKoaID { get; set; } = null!;

    public bool KondominiumVorsteuer { get; set; }

    public bool KontrolleAngebote { get; set; }

    public string BuchSchabID4 { get; set; } = null!;

    public bool ProdAuftragAutomatisch { get; set; }

    /// <summary>
    /// StplID1, StplID2 and StplID3 further down each have a StellplaetzeDb navigation.
    /// </summary>
    public string StplID1 { get; set; } = null!;

    public string StplID2 { get; set; } = null!;

    public string StGrpID { get; set; } = null!;

    public int MaSpTyp { get; set; }

    public string LGLagerSchabID { get; set; } = null!;

    public bool Poolvertrag { get; set; }

    public string OutlookTerminText { get; set; } = null!;

    public string RegVorigesRegID { get; set; } = null!;

    public bool MwStKodeManuellCheck { get; set; }

    /// <summary>
    /// Gratisware is an int beside eight Gratisware keys; six have navigations, while
    /// VtsIDGratisware and ZktrIDGratisware are plain strings.
    /// </summary>
    public int Gratisware { get; set; }

    public string MwStIDGratisware { get; set; } = null!;

    public string KontoIDGratisware { get; set; } = null!;

    public string KoaIDGratisware { get; set; } = null!;

    public string KoeIDGratisware { get; set; } = null!;

    public string VtsIDGratisware { get; set; } = null!;

    public string ZktrIDGratisware { get; set; } = null!;

    public string KunRechnTraegerIDGratisware { get; set; } = null!;

    public string ZahlungKontoIDGratisware { get; set; } = null!;

    public string RegFirmaID { get; set; } = null!;

    public bool MaterialAuftrag { get; set; }

    public string ArchAktenkuerzel { get; set; } = null!;

    public string ArtidRundungsdiffPrj { get; set; } = null!;

    public string RegArchReportID { get; set; } = null!;

    public string ArchExportPfad { get; set; } = null!;

    public string BereichID { get; set; } = null!;

    public string LagerSchabIDUmbuchungProd { get; set; } = null!;

    public string TransFilter { get; set; } = null!;

    public string LagerSchabIDAusschuss { get; set; } = null!;

    public int ProdStuVariante { get; set; }

    public string PSPVorlID { get; set; } = null!;

    /// <summary>
    /// PreisVorschlagProzedur and PreisVorschlagProzedurMakro further down are plain strings; the
    /// class neither runs nor checks them.
    /// </summary>
    public string PreisVorschlagProzedur { get; set; } = null!;

    public int AngZeileUebernehmen { get; set; }

    public int AufZeileUebernehmen { get; set; }

    public string PreisSchlIDMontage { get; set; } = null!;

    public bool Checklisten { get; set; }

    public string ChkID { get; set; } = null!;

    public bool KeineReservierung { get; set; }

    public string VerrechnungsArtID { get; set; } = null!;

    public bool EKPreisUeberLiefProv { get; set; }

    /// <summary>
    /// Each PreisZuschlag key has its own PreisSchluesselDb navigation, so with EKPreisSchlID and
    /// PreisSchlIDMontage the class holds five references to that type.
    /// </summary>
    public string PreisSchlIDPreisZuschlag1 { get; set; } = null!;

    public string PreisSchlIDPreisZuschlag2 { get; set; } = null!;

    public string PreisSchlIDPreisZuschlag3 { get; set; } = null!;

    public bool MwStVorschlagIntDienstLeist { get; set; }

    public string ArtIDAbschlagszahlung { get; set; } = null!;

    public bool EKPreisSucheSNBeachten { get; set; }

    public string OutlookTerminBeschreibung { get; set; } = null!;

    public int VorKalkalkulationBerechnung { get; set; }

    public string StplID3 { get; set; } = null!;

    public string RegFremdbearbRegID { get; set; } = null!;

    public bool LegDocArchivieren { get; set; }

    public int AktivitaetenDuplizieren { get; set; }

    public bool StGrpAusRTVorschlagen { get; set; }

    public int ZahlMandTyp { get; set; }

    public string OutlookAufgabenBetref { get; set; } = null!;

    public string OutlookAufgabenNotiz { get; set; } = null!;

    public bool StuExplAlleFrage { get; set; }

    /// <summary>
    /// In this Tck and Akt group only TckTeamID, TckMitArbID, TckVerantwMitArbID and AktMitArbID
    /// have navigations; the Zustand, FakArt and AktArtID keys are plain strings.
    /// </summary>
    public string TckTeamID { get; set; } = null!;

    public string TckSMZustandID { get; set; } = null!;

    public string TckSMFakArtID { get; set; } = null!;

    public string AktSMZustandID { get; set; } = null!;

    public string AktSMFakArtID { get; set; } = null!;

    public string TckMitArbID { get; set; } = null!;

    public string TckVerantwMitArbID { get; set; } = null!;

    public string AktMitArbID { get; set; } = null!;

    public string AktArtID { get; set; } = null!;

    public string RegZusFeldDefIDPreissuche { get; set; } = null!;

    public string PreisVorschlagProzedurMakro { get; set; } = null!;

    public int ZinsBerechnungAuf { get; set; }

    public long NummerStart { get; set; }

    public bool LgsBezugAufFatturaElettroni { get; set; }

    public bool Template { get; set; }

    public int SMVertrArtPeriode { get; set; }

    public bool WarnHoleRegNumber { get; set; }

    public string AufregFilter { get; set; } = null!;

    public string FakSchabFilter { get; set; } = null!;

    public string EKSchabID { get; set; } = null!;

    public string FakSchabIDEingang { get; set; } = null!;

    public string VKTransportIDEingang { get; set; } = null!;

    /// <summary>
    /// OffenePosten and the Kontrolle ints, like the other int settings, accept any value and read
    /// 0 when never set.
    /// </summary>
    public int OffenePosten { get; set; }

    public int KontrolleMengeSonderpreise { get; set; }

    public int KontrolleMwstNummer { get; set; }

    /// <summary>
    /// Most navigations carry a suffix equal to the name of a key property in this class, while
    /// Kunden, DokumenteZustaende, Fraechter, Versandmittel, Versandarten, Lieferbedingungen and
    /// Steuergruppen carry none.
    /// </summary>
    public virtual AdressenDb Adressen_AdrID1 { get; set; } = null!;

    public virtual AdressenDb Adressen_AdrID2 { get; set; } = null!;

    public virtual AdressenDb Adressen_AdrID3 { get; set; } = null!;

    public virtual RegisterDb Register_RegVerbundeneRegID { get; set; } = null!;

    public virtual DepotsDb Depots_DepotID1 { get; set; } = null!;

    public virtual DepotsDb Depots_DepotID2 { get; set; } = null!;

    public virtual DepotsDb Depots_DepotID3 { get; set; } = null!;

    public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; } = null!;

    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID1 { get; set; } = null!;

    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID2 { get; set; } = null!;

    public virtual FraechterDb Fraechter { get; set; } = null!;

    public virtual VersandmittelDb Versandmittel { get; set; } = null!;

    public virtual VersandartenDb Versandarten { get; set; } = null!;

    public virtual LieferbedingungenDb Lieferbedingungen { get; set; } = null!;

    public virtual LieferantenDb Lieferanten_LiefID { get; set; } = null!;

    /// <summary>
    /// Kunden and Kunden_KunRechnTraegerIDGratisware are two separate KundenDb references, so one
    /// record can name different KundenDb rows in each.
    /// </summary>
    public virtual KundenDb Kunden { get; set; } = null!;

    public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; } = null!;

    public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel_EKPreisSchlID { get; set; } = null!;

    public virtual KontenDb Konten_AufwandsKontoID { get; set; } = null!;

    public virtual KostenartenDb Kostenarten_AufwandKoaID { get; set; } = null!;

    public virtual StellplaetzeDb Stellplaetze_StplID1 { get; set; } = null!;

    public virtual StellplaetzeDb Stellplaetze_StplID2 { get; set; } = null!;

    public virtual SteuergruppenDb Steuergruppen { get; set; } = null!;

    public virtual LagerSchablonenDb LagerSchablonen_LGLagerSchabID { get; set; } = null!;

    public virtual RegisterDb Register_RegVorigesRegID { get; set; } = null!;

    public virtual MwStKodesDb MwStKodes_MwStIDGratisware { get; set; } = null!;

    public virtual KontenDb Konten_KontoIDGratisware { get; set; } = null!;

    public virtual KostenartenDb Kostenarten_KoaIDGratisware { get; set; } = null!;

    public virtual KostenebenenDb Kostenebenen_KoeIDGratisware { get; set; } = null!;

    public virtual KundenDb Kunden_KunRechnTraegerIDGratisware { get; set; } = null!;

    public virtual KontenDb Konten_ZahlungKontoIDGratisware { get; set; } = null!;

    public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; } = null!;

    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDUmbuchungProd { get; set; } = null!;

    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDAusschuss { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDMontage { get; set; } = null!;

    /// <summary>
    /// This is one of three ArtikelDb references, with Artikel_ArtidRundungsdiffPrj and
    /// Artikel_ArtIDAbschlagszahlung.
    /// </summary>
    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag1 { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag2 { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag3 { get; set; } = null!;

    public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; } = null!;

    public virtual StellplaetzeDb Stellplaetze_StplID3 { get; set; } = null!;

    public virtual RegisterDb Register_RegFremdbearbRegID { get; set; } = null!;

    /// <summary>
    /// Teams_TckTeamID is the only TeamsDb reference in the class.
    /// </summary>
    public virtual TeamsDb Teams_TckTeamID { get; set; } = null!;

    public virtual MitarbeiterDb Mitarbeiter_TckMitArbID { get; set; } = null!;

    public virtual MitarbeiterDb Mitarbeiter_TckVerantwMitArbID { get; set; } = null!;

    public virtual MitarbeiterDb Mitarbeiter_AktMitArbID { get; set; } = null!;

    /// <summary>
    /// A navigation left unloaded or unset stays null despite its non-nullable type, and this last
    /// one is no exception.
    /// </summary>
    public virtual ZusatzFelderDefDb ZusatzFelderDef_RegZusFeldDefIDPreissuche { get; set; } = null!;
}
