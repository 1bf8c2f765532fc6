/*
 * Carries one register record as settable properties: scalar values first, then virtual object
 * references to related entities such as addresses, customers, accounts, templates, articles,
 * staff and other registers. Key strings and object references sit side by side, and nothing in
 * this class keeps them in step, so setting one leaves the other as it was. The type declares
 * several framework interfaces, and its auto-properties supply the public members those interfaces
 * require. No value is checked on assignment.
 */
using System;
using CYNOVIK.MasterData.BL.Infrastructure.Addresses;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
   /// <summary>
   /// Register
   /// </summary>
   public class RegisterDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithBezeichnung123,
                             JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify,
                             JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID,
                             JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID,
                             JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt,
                             JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
   {
      /// <summary>
      /// ID and FirmaID are plain strings that start as null; as with every string and object
      /// property here, a new instance holds null until a caller or a loader assigns a value.
      /// </summary>
      public string ID { get; set; }
      public string FirmaID { get; set; }
      /// <summary>
      /// Int properties such as Art, NummerArt and PreisArt read 0 on a new instance, and bool
      /// properties read false, so an unfilled object reports these defaults; no other meaning for
      /// the numbers is defined in this class.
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
      /// AdrID1 to AdrID3 are key strings only; the address objects are the separate
      /// Adressen_AdrID1 to Adressen_AdrID3 properties near the end, and changing a string here
      /// does not replace or reload the object there.
      /// </summary>
      public string AdrID1 { get; set; }
      public string AdrID2 { get; set; }
      public string AdrID3 { get; set; }
      public int NummerArt { get; set; }
      public string RegGrpID { get; set; }
      /// <summary>
      /// Gesperrt is nullable: null means no date is stored, which differs from any real date;
      /// Inaktiv is a separate non-nullable bool, so a record may hold either, both or neither.
      /// </summary>
      public DateTime? Gesperrt { get; set; }
      public string Bemerkung { get; set; }
      public bool Inaktiv { get; set; }
      public DateTime? CreateDate { get; set; }
      public DateTime? UpdateDate { get; set; }
      public DateTime? ModifyDate { get; set; }
      /// <summary>
      /// UpdateCnt is a nullable long, so an unset counter (null) is distinct from a counter of 0;
      /// code that increments it must handle null first, because in C# null plus one stays null.
      /// </summary>
      public long? UpdateCnt { get; set; }
      public string CreateUser { get; set; }
      public string UpdateUser { get; set; }
      /// <summary>
      /// Several key strings, such as DepotID1 to DepotID3, WerkID and RegGrpID, have no matching
      /// object reference in this class, so reading them yields only the key text, never a related
      /// object.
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
      /// PreisNurMitMenge is the only nullable bool here, so it has three states: null, true and
      /// false; a truth test needs an explicit comparison, for example PreisNurMitMenge == true
      /// treats null as false.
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
      /// The filter and where-clause strings are stored exactly as assigned; this class does not
      /// check their content, so whatever consumes them decides how they are interpreted.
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
      /// NummerStart is a long, unlike the int properties around it, so it can hold values above
      /// Int32.MaxValue (2,147,483,647); copying such a value into an int without a check would
      /// overflow.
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
      /// The object references are virtual, so a derived type, such as a proxy Entity Framework
      /// Core creates when lazy loading is enabled, can override their getters; without such a
      /// proxy they stay null until set or loaded explicitly.
      /// </summary>
      public virtual AdressenDb Adressen_AdrID1 { get; set; }
      public virtual AdressenDb Adressen_AdrID2 { get; set; }
      public virtual AdressenDb Adressen_AdrID3 { get; set; }
      /// <summary>
      /// Four properties point back to RegisterDb, so one register can reference others of its own
      /// type; nothing here stops a chain from leading back to the starting object, so code that
      /// walks these references recursively needs its own stop condition.
      /// </summary>
      public virtual RegisterDb Register_RegVerbundeneRegID { get; set; }
      public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
      public virtual DokumenteGruppenDb DokumenteGruppen { get; set; }
      public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID1 { get; set; }
      public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID2 { get; set; }
      /// <summary>
      /// Kunden has no key suffix in its name, unlike Kunden_KunRechnTraegerIDGratisware below, so
      /// the name alone does not say which customer key string, KunID or
      /// KunRechnTraegerIDGratisware, it pairs with.
      /// </summary>
      public virtual KundenDb Kunden { get; set; }
      public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; }
      public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; }
      public virtual VKTransportgruendeDb VKTransportgruende { get; set; }
      public virtual FakturierSchablonenDb FakturierSchablonen { get; set; }
      /// <summary>
      /// The same target type appears more than once, for example KontenDb three times; each is a
      /// separate reference, and the part after the underscore repeats the name of a key string in
      /// this class.
      /// </summary>
      public virtual KontenDb Konten_AufwandsKontoID { get; set; }
      public virtual LagerSchablonenDb LagerSchablonen_LGLagerSchabID { get; set; }
      public virtual RegisterDb Register_RegVorigesRegID { get; set; }
      public virtual MwStKodesDb MwStKodes_MwStIDGratisware { get; set; }
      public virtual KontenDb Konten_KontoIDGratisware { get; set; }
      public virtual KostenebenenDb Kostenebenen_KoeIDGratisware { get; set; }
      public virtual ZusatzkostentraegerDb Zusatzkostentraeger_ZktrIDGratisware { get; set; }
      public virtual KundenDb Kunden_KunRechnTraegerIDGratisware { get; set; }
      public virtual KontenDb Konten_ZahlungKontoIDGratisware { get; set; }
      public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; }
      public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDUmbuchungProd { get; set; }
      public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDAusschuss { get; set; }
      public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }
      public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; }
      public virtual RegisterDb Register_RegFremdbearbRegID { get; set; }
      /// <summary>
      /// The three MitarbeiterDb references follow the same pattern; AktArtID and the SM state keys
      /// above them have no object reference here.
      /// </summary>
      public virtual MitarbeiterDb Mitarbeiter_TckMitArbID { get; set; }
      public virtual MitarbeiterDb Mitarbeiter_TckVerantwMitArbID { get; set; }
      public virtual MitarbeiterDb Mitarbeiter_AktMitArbID { get; set; }
      public virtual FakturierSchablonenDb FakturierSchablonen_FakSchabIDEingang { get; set; }
      /// <summary>
      /// The Eingang references repeat target types already present, FakturierSchablonenDb and
      /// VKTransportgruendeDb, as distinct properties, so assigning one leaves the other untouched.
      /// </summary>
      public virtual VKTransportgruendeDb VKTransportgruende_VKTransportIDEingang { get; set; }
   }
}
