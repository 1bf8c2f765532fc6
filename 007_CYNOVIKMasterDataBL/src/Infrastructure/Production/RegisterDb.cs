/*
 * Holds one row of a register definition as a plain EF Core entity: a string ID, scalar settings
 * and many string ID columns that refer to other rows, with no logic of its own. Most value-type
 * settings are non-nullable; the exceptions are Gesperrt, PreisNurMitMenge, the create, update and
 * modify dates, and UpdateCnt. A NULL read into any other int, long or bool property cannot be
 * materialized. Twelve virtual navigations at the end lead from matching ID strings to related
 * registers, a document state, storage places and articles; five of them point back to RegisterDb.
 */
using System;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    /// <summary>
    /// There is no constructor and there are no initial values, so a new instance starts with null
    /// strings, zero numbers and false flags until each one is set.
    /// </summary>
    public class RegisterDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        /// <summary>
        /// Other tables refer to a register through this string, for example
        /// ArbeitsAuftraegeDb.ArbAufRegID, which its configuration maps as CHAR(14); a longer
        /// register ID would not fit there.
        /// </summary>
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public int Art { get; set; }

        public string Kode { get; set; }

        public string Bezeichnung1 { get; set; }

        public string Bezeichnung2 { get; set; }

        public string Bezeichnung3 { get; set; }

        public string Kuerzel { get; set; }

        public bool DruckDokErforderlich { get; set; }

        public bool DruckRegErforderlich { get; set; }

        /// <summary>
        /// AdrID1 to AdrID3 have no navigation property, and neither do the DepotID, LagerSchabID
        /// and BuchSchabID strings and most other IDs here. The row behind such an ID has to be
        /// fetched by a separate query on its value.
        /// </summary>
        public string AdrID1 { get; set; }

        public string AdrID2 { get; set; }

        public string AdrID3 { get; set; }

        public int NummerArt { get; set; }

        public string RegGrpID { get; set; }

        /// <summary>
        /// Nullable, so a register can be stored with no Gesperrt date. Inaktiv beside it is a
        /// plain bool and always holds true or false.
        /// </summary>
        public DateTime? Gesperrt { get; set; }

        public string Bemerkung { get; set; }

        public bool Inaktiv { get; set; }

        /// <summary>
        /// All three timestamps are nullable, and nothing in this class sets them.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// Nullable counter; a null value means no count has been stored yet, as distinct from
        /// zero.
        /// </summary>
        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        /// <summary>
        /// RegVerbundeneRegID is named to match Register_RegVerbundeneRegID further down.
        /// RegVerbundeneExtRegID, RegVerbundeneIntRegID, RegVorigesRegID and RegFremdbearbRegID
        /// pair the same way, each with a RegisterDb navigation.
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

        public string BuchSchabID1 { get; set; }

        public string BuchSchabID2 { get; set; }

        public string BuchSchabID3 { get; set; }

        public int PreisDatum { get; set; }

        /// <summary>
        /// bool? has three states, and null is distinct from false, so code reading it must decide
        /// how to treat an unset value.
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

        public string KopfTextWhereKlausel { get; set; }

        public string FussTextFilterung { get; set; }

        public string FussTextWhereKlausel { get; set; }

        public string AufwandsKontoID { get; set; }

        public string AufwandKoaID { get; set; }

        public bool KondominiumVorsteuer { get; set; }

        public bool KontrolleAngebote { get; set; }

        public string BuchSchabID4 { get; set; }

        public bool ProdAuftragAutomatisch { get; set; }

        /// <summary>
        /// StplID1, StplID2 and StplID3 are named to match the Stellplaetze_StplID1 to
        /// Stellplaetze_StplID3 navigations below.
        /// </summary>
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
        /// Declared as long, unlike the int settings around it, so a start number above
        /// int.MaxValue (2,147,483,647) still fits.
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
        /// Virtual, so EF Core lazy-loading proxies can override it when that feature is on.
        /// Otherwise each navigation stays null until loaded with Include or explicit loading, even
        /// when its ID string is set.
        /// </summary>
        public virtual RegisterDb Register_RegVerbundeneRegID { get; set; }
        /// <summary>
        /// None of these navigations matches its ID string under EF's naming convention, and
        /// several target the same type. The link from each one to its ID property therefore has to
        /// be named with HasForeignKey in the model configuration.
        /// </summary>
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
        public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; }
        public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; }
        public virtual StellplaetzeDb Stellplaetze_StplID1 { get; set; }
        public virtual StellplaetzeDb Stellplaetze_StplID2 { get; set; }
        public virtual RegisterDb Register_RegVorigesRegID { get; set; }
        /// <summary>
        /// The three ArtikelDb navigations are named to match ArtidRundungsdiffPrj,
        /// VerrechnungsArtID and ArtIDAbschlagszahlung; the first spells "id" in lowercase.
        /// </summary>
        public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; }
        public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }
        public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; }
        public virtual StellplaetzeDb Stellplaetze_StplID3 { get; set; }
        public virtual RegisterDb Register_RegFremdbearbRegID { get; set; }
    }
}
