/*
 * Holds one document header record as a plain Entity Framework Core entity with settable
 * properties and no behaviour. Most members are scalar columns: identifier strings, decimal
 * amounts mostly kept in OW and HW pairs, double rates and percentages, bool flags and nullable
 * DateTime stamps. Data annotations give a few strings a length limit and a store type name. Three
 * virtual navigations at the end reach two DepotsDb rows and a LagerSchablonenDb row. Totals,
 * conversions and flag combinations are neither computed nor checked here, so whoever writes a row
 * must keep them consistent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

/// <summary>
/// Implements the same JalraRo interfaces as DepotsDb except IEntityWithRadixInaktivGesperrt, so it
/// has no Inaktiv or Gesperrt members.
/// </summary>
public class DokumenteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// Primary key
    /// </summary>
    public string ID { get; set; }

    public string FirmaID { get; set; }

    /// <summary>
    /// Nullable, so a header can exist without a date, and any sort or filter on it must handle
    /// null.
    /// </summary>
    public DateTime? Datum { get; set; }

    public string Nummer { get; set; }

    public string KontoID { get; set; }

    public string LiefID { get; set; }

    public string LiefRechnTraegerID { get; set; }

    public string LzusAdrID { get; set; }

    public string ProjektLZusAdrID { get; set; }

    public string KunID { get; set; }

    public string KunRechnTraegerID { get; set; }

    public string KzusAdrID { get; set; }

    public string ProjektKZusAdrID { get; set; }

    public string WaehrID { get; set; }

    /// <summary>
    /// KursDivi and KursMulti are double, while the amounts beside them are decimal. C# has no
    /// implicit conversion between the two, so arithmetic across them needs an explicit cast, and a
    /// double can carry binary rounding into a decimal result. A new instance holds 0 in both, so
    /// code that divides by either must set them first.
    /// </summary>
    public double KursDivi { get; set; }

    public double KursMulti { get; set; }

    public string HauptWaehrID { get; set; }

    public string BuchSchabID { get; set; }

    public string PreisSchlID { get; set; }

    public bool PreisEingabeInkl { get; set; }

    public string ZArtID { get; set; }

    public DateTime? ZArtAbDatum { get; set; }

    public bool MwStAufschub { get; set; }

    public string DokZustandID { get; set; }

    public string DokGruppeID { get; set; }

    public string DepotID { get; set; }

    public string Stellplatz { get; set; }

    public string GegenDepotID { get; set; }

    public string GegenStellplatz { get; set; }

    public string LagerSchabID { get; set; }

    public string VKTransportID { get; set; }

    public string EKTransportID { get; set; }

    public int MwStBerechnung { get; set; }

    public string MwStID { get; set; }

    public string StempelSpesenMwStID { get; set; }

    public string BankSpesenMwStID { get; set; }

    public string VerpackSpesenMwStID { get; set; }

    public string LieferSpesenMwStID { get; set; }

    /// <summary>
    /// RechnungsRabatt1 to RechnungsRabatt5 are double, while RechnungsRabattProzent and the Abs
    /// and Inkl values are decimal, so comparing across them needs a conversion.
    /// </summary>
    public int RechnungsRabattTyp { get; set; }

    public double RechnungsRabatt1 { get; set; }

    public double RechnungsRabatt2 { get; set; }

    public double RechnungsRabatt3 { get; set; }

    public double RechnungsRabatt4 { get; set; }

    public double RechnungsRabatt5 { get; set; }

    /// <summary>
    /// The class never derives an HW value from its OW partner or the reverse, so each one of a
    /// pair must be set on its own.
    /// </summary>
    public decimal RechnungsRabattAbsOW { get; set; }

    public decimal RechnungsRabattAbsHW { get; set; }

    public decimal RechnungsRabattInklOW { get; set; }

    public decimal RechnungsRabattInklHW { get; set; }

    public decimal RechnungsRabattProzent { get; set; }

    public string VertrID { get; set; }

    public decimal ZahlungsbetragOW { get; set; }

    public decimal ZahlungsbetragHW { get; set; }

    public decimal WarenbetragOW { get; set; }

    public decimal WarenbetragInklOW { get; set; }

    public decimal MwStGrundlageOW { get; set; }

    public decimal MwStBetragOW { get; set; }

    public decimal ZeilenRabattBetragOW { get; set; }

    public decimal RechnRabattBetragOW { get; set; }

    public decimal WarenrabatteBetragOW { get; set; }

    public decimal LizenzrechteBetragOW { get; set; }

    public decimal WarenbetragHW { get; set; }

    public decimal WarenbetragInklHW { get; set; }

    public decimal MwStGrundlageHW { get; set; }

    public decimal MwStBetragHW { get; set; }

    public decimal ZeilenRabattBetragHW { get; set; }

    public decimal RechnRabattBetragHW { get; set; }

    public decimal WarenrabatteBetragHW { get; set; }

    public decimal LizenzrechteBetragHW { get; set; }

    public decimal ProvGrundlageAbzugOW { get; set; }

    public decimal ProvBetragAbsOW { get; set; }

    public decimal ProvGrundlageAbzugHW { get; set; }

    public decimal ProvBetragAbsHW { get; set; }

    /// <summary>
    /// Provisionsliste am Dokumentkopf (optional zB für Empfehler)
    /// </summary>
    public int ProvisionsListe { get; set; }

    /// <summary>
    /// Lieferbedingungen für ein Dokument (OS,GL,LO,FA)
    /// </summary>
    public string LiefBedID { get; set; }

    /// <summary>
    /// The third of this series, FraID3, is declared further down rather than next to these.
    /// </summary>
    public string FraID1 { get; set; }

    public string FraID2 { get; set; }

    public string VersMittelID { get; set; }

    public string VersArtID { get; set; }

    public decimal LiefBedWertOW { get; set; }

    public int LiefBedAnzahlKM { get; set; }

    public int LiefBedAnzahlFahrtZeit { get; set; }

    public string VerpackArt { get; set; }

    public decimal VerpackSpesenOW { get; set; }

    public decimal LieferSpesenOW { get; set; }

    public decimal BankSpesenOW { get; set; }

    public decimal StempelSpesenOW { get; set; }

    public decimal VerpackSpesenHW { get; set; }

    public decimal LieferSpesenHW { get; set; }

    public decimal BankSpesenHW { get; set; }

    public decimal StempelSpesenHW { get; set; }

    /// <summary>
    /// AnzahlKolli, Gewicht and Volumen each have a Manuell flag further down; flag and value are
    /// stored side by side and nothing here ties them together.
    /// </summary>
    public int AnzahlKolli { get; set; }

    /// <summary>
    /// Gewicht and Volumen are plain doubles whose units sit apart in the int fields GewichtEinheit
    /// and VolumenEinheit, so comparing two documents needs both fields.
    /// </summary>
    public double Gewicht { get; set; }

    public double Volumen { get; set; }

    /// <summary>
    /// A non-nullable long, so an unset value shows up only as 0.
    /// </summary>
    public long PflanzenPassNummer { get; set; }

    /// <summary>
    /// Gedruckt, GedrucktAutomatisch, GedrucktDatumZeit and GedrucktUser are independent columns;
    /// changing the flag does not set the date or user.
    /// </summary>
    public bool Gedruckt { get; set; }

    public bool GedrucktAutomatisch { get; set; }

    public DateTime? GedrucktDatumZeit { get; set; }

    public string GedrucktUser { get; set; }

    public decimal StatistikFaktor { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// These create, update and modify columns are nullable or strings, so an object built in code
    /// starts with all of them null.
    /// </summary>
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string FraID3 { get; set; }

    public int GewichtEinheit { get; set; }

    public int VolumenEinheit { get; set; }

    public string PreisListeKlaID { get; set; }

    public string ZahlungKontoID { get; set; }

    public bool OffPostAufloesen { get; set; }

    /// <summary>
    /// Lager through Buchung are independent flags; nothing makes them exclusive, so a row can have
    /// several set or none, and a new instance has all false.
    /// </summary>
    public bool Lager { get; set; }

    public bool Angebot { get; set; }

    public bool Auftrag { get; set; }

    public bool Ladeliste { get; set; }

    public bool VKLieferschein { get; set; }

    public bool VKKassenbeleg { get; set; }

    public bool VKRechnung { get; set; }

    public bool Anfrage { get; set; }

    public bool Bestellung { get; set; }

    public bool EKLieferschein { get; set; }

    public bool EKRechnung { get; set; }

    public bool Produktion { get; set; }

    public bool Arbeitsauftrag { get; set; }

    public bool Buchung { get; set; }

    public string Kjahr { get; set; }

    public bool ArtikelEtiketten1 { get; set; }

    public bool ArtikelEtiketten2 { get; set; }

    public bool ArtikelEtiketten3 { get; set; }

    public string KorrAdrID { get; set; }

    public string KontaktID { get; set; }

    public bool AnlagenBuchhaltung { get; set; }

    public string PrjID { get; set; }

    public string MitArbID { get; set; }

    public string KorrSprID { get; set; }

    /// <summary>
    /// EKVKNummer has a separate string suffix in EKVKNummerZusatz, so a lookup by the number alone
    /// can match rows that differ only in that suffix.
    /// </summary>
    public long EKVKNummer { get; set; }

    public string EKVKNummerZusatz { get; set; }

    public int EKVKDokumentArt { get; set; }

    public string DokEKVKRegID { get; set; }

    public string EKVKSchabID { get; set; }

    public bool Ticket { get; set; }

    public bool Aktivitaet { get; set; }

    public bool Mod770 { get; set; }

    public bool AnzahlKolliManuell { get; set; }

    public bool GewichtManuell { get; set; }

    public bool VolumenManuell { get; set; }

    /// <summary>
    /// Stored next to Volumen; nothing in the class computes Volumen from these four dimensions.
    /// </summary>
    public double VolumenStueck { get; set; }

    public double VolumenLaenge { get; set; }

    public double VolumenBreite { get; set; }

    public double VolumenHoehe { get; set; }

    public long KolliNummer { get; set; }

    public string TckID { get; set; }

    /// <summary>
    /// Lieferbedingungen für ein Dokument (OS,GL,LO,FA)
    /// </summary>
    public string LiefBedID2 { get; set; }

    /// <summary>
    /// The second delivery group repeats the first group's fields with a 2 suffix. A third group
    /// with a 3 suffix follows further down and alone has its own currency and rate fields
    /// (WaehrIDLiefBed3, KursDiviLiefBed3, KursMultiLiefBed3) and FW3 amounts.
    /// </summary>
    public decimal LiefBedWertOW2 { get; set; }

    public int LiefBedAnzahlKM2 { get; set; }

    public int LiefBedAnzahlFahrtZeit2 { get; set; }

    /// <summary>
    /// These sit beside LieferSpesenOW/HW above and LieferSpesenOW3/HW3 below; the values numbered
    /// 1 and 2 have no HW counterpart.
    /// </summary>
    public decimal LieferSpesenOW1 { get; set; }

    public decimal LieferSpesenOW2 { get; set; }

    public bool LeergueterBuchung { get; set; }

    public string KautionMwStID { get; set; }

    public decimal LeergutKautionOW { get; set; }

    public decimal LeergutRueckgabeOW { get; set; }

    public decimal LeergutKautionHW { get; set; }

    public decimal LeergutRueckgabeHW { get; set; }

    /// <summary>
    /// 3: Alles, 0: beleg(Kopf), 1: wert, 2: menge
    /// </summary>
    public int LeergutFuer { get; set; }

    public bool KondominiumVorsteuer { get; set; }

    public decimal VorsteuerGrundlageOW { get; set; }

    public decimal VorsteuerGrundlageHW { get; set; }

    public decimal VorsteuerBetragOW { get; set; }

    public decimal VorsteuerBetragHW { get; set; }

    /// <summary>
    /// A double, while the Vorsteuer bases and amounts above are decimal, the same type split as
    /// the rates and discounts.
    /// </summary>
    public double VorsteuerProzent { get; set; }

    /// <summary>
    /// 1:EG Rechnung, 2: Drittlandsrechnung, 3: Dreiecksgeschäft
    /// </summary>
    public int TypEURechnung { get; set; }

    public string VersArtText { get; set; }

    /// <summary>
    /// Stammsteuergruppe im OW
    /// </summary>
    public string StGrpID { get; set; }

    /// <summary>
    /// Stammsteuergruppe im HW
    /// </summary>
    public string RTStGrpID { get; set; }

    public decimal Zuschlag1BetragOW { get; set; }

    public decimal Zuschlag2BetragOW { get; set; }

    public decimal Zuschlag1BetragHW { get; set; }

    public decimal Zuschlag2BetragHW { get; set; }

    public bool PlanMengen { get; set; }

    public string LiefTermTypID { get; set; }

    /// <summary>
    /// ExportiertDatum and ExportiertDatumZeit further down are separate nullable columns, and
    /// neither is derived from the other.
    /// </summary>
    public DateTime? ExportiertDatum { get; set; }

    public string LiefBedID3 { get; set; }

    public decimal LiefBedWertOW3 { get; set; }

    public int LiefBedAnzahlKM3 { get; set; }

    public int LiefBedAnzahlFahrtZeit3 { get; set; }

    public decimal LieferSpesenOW3 { get; set; }

    public decimal LieferSpesenHW3 { get; set; }

    public string GruppenVertrID { get; set; }

    public decimal ProvisionBetragKGOW { get; set; }

    public decimal ProvisionBetragPauschalOW { get; set; }

    public double ProvisionProzent { get; set; }

    public double ProvisionProzentGruppenVert { get; set; }

    public string FraTrackingNummer { get; set; }

    public string WaehrIDLiefBed3 { get; set; }

    public double KursDiviLiefBed3 { get; set; }

    public double KursMultiLiefBed3 { get; set; }

    public decimal LieferSpesenFW3 { get; set; }

    public decimal LiefBedWertFW3 { get; set; }

    /// <summary>
    /// 0: Keine Beschränkung, 1: einmaliger MwSt-Aufschub, 2: 30-Tage-Frist für Rückabwicklung
    /// </summary>
    public int MwStAufschubTyp { get; set; }

    public bool PreisAktionAusschluss { get; set; }

    public string StornoEKKoeID { get; set; }

    public decimal GutscheinBetragOW { get; set; }

    public decimal GutscheinBetragHW { get; set; }

    public string StornoEKKontoID { get; set; }

    public string ZahlungKoaID { get; set; }

    public string ZahlungKoeID { get; set; }

    public string ZahlungVtsID { get; set; }

    public string ZahlungZktrID { get; set; }

    public DateTime? EVDatum { get; set; }

    public string PSPDetID { get; set; }

    /// <summary>
    /// StringLength(250) caps CIG at 250 characters for data-annotation validation and sets its
    /// maximum length in the EF Core model, and Column(TypeName) sets the store type name. The same
    /// attribute pair repeats below with lengths from 4 (TipoDocumento) to 512 (FraTrackingAufruf).
    /// </summary>
    [StringLength(250)]
    [Column(TypeName = "NVARCHAR")]
    public string CIG { get; set; }

    [StringLength(250)]
    [Column(TypeName = "NVARCHAR")]
    public string CUP { get; set; }

    public DateTime? LieferavisDatumZeit { get; set; }

    public DateTime? LieferavisAmDatumZeit { get; set; }

    public string BnkGrpID { get; set; }

    public DateTime? DatumMitteilungVorfinanz { get; set; }

    public string VertrKontaktID { get; set; }

    public string BarcodeArchivierung { get; set; }

    public string TokenArchivierung { get; set; }

    public DateTime? ExportiertDatumZeit { get; set; }

    public DateTime? ArchiviertDatumZeit { get; set; }

    public bool ManuelleArchivierung { get; set; }

    public string VertrID2 { get; set; }

    public string BnkAltID { get; set; }

    public decimal LiefBedWertInklOW { get; set; }

    public decimal LiefBedWertInklOW2 { get; set; }

    public decimal LiefBedWertInklOW3 { get; set; }

    public decimal VerpackSpesenInklOW { get; set; }

    public decimal LieferSpesenInklOW { get; set; }

    public decimal LieferSpesenInklFW3 { get; set; }

    public decimal BankSpesenInklOW { get; set; }

    public decimal LiefBedWertInklFW3 { get; set; }

    public decimal RechnRabattBetragInklOW { get; set; }

    public decimal RechnRabattBetragInklHW { get; set; }

    /// <summary>
    /// Ten fixed slots hold these IDs, and KunHRCHNUMEBENEN is a plain int beside them. A count
    /// above 10 has no slot, and nothing here clears slots past the count.
    /// </summary>
    public string DokKunHRCHKUNID1 { get; set; }

    public string DokKunHRCHKUNID2 { get; set; }

    public string DokKunHRCHKUNID3 { get; set; }

    public string DokKunHRCHKUNID4 { get; set; }

    public string DokKunHRCHKUNID5 { get; set; }

    public string DokKunHRCHKUNID6 { get; set; }

    public string DokKunHRCHKUNID7 { get; set; }

    public string DokKunHRCHKUNID8 { get; set; }

    public string DokKunHRCHKUNID9 { get; set; }

    public string DokKunHRCHKUNID10 { get; set; }

    public int KunHRCHNUMEBENEN { get; set; }

    [StringLength(4)]
    [Column(TypeName = "NVARCHAR")]
    public string TipoDocumento { get; set; }

    [StringLength(15)]
    [Column(TypeName = "NVARCHAR")]
    public string NumeroBollo { get; set; }

    /// <summary>
    /// Referente amministrazione
    /// </summary>
    [StringLength(20)]
    [Column(TypeName = "NVARCHAR")]
    public string RUP { get; set; }

    /// <summary>
    /// DEC: Responsabile
    /// </summary>
    [StringLength(20)]
    [Column(TypeName = "NVARCHAR")]
    public string DEC { get; set; }

    [StringLength(15)]
    [Column(TypeName = "NVARCHAR")]
    public string KodeAusschr { get; set; }

    /// <summary>
    /// URL-Aufruf für Frachtzentrum
    /// </summary>
    [StringLength(512)]
    [Column(TypeName = "NVARCHAR")]
    public string FraTrackingAufruf { get; set; }

    [StringLength(4)]
    [Column(TypeName = "NVARCHAR")]
    public string CondizioniPagamento { get; set; }

    public bool MwstSplitPayment { get; set; }

    public string PreisSchlIDMontage { get; set; }

    public string DokKunIDSammelLief { get; set; }

    public string DokVkLfsIDSammelLief { get; set; }

    public int SucheCodiceDestinario { get; set; }

    /// <summary>
    /// With StringLength(6), a 7-character value fails data-annotation validation.
    /// </summary>
    [StringLength(6)]
    [Column(TypeName = "NVARCHAR")]
    public string CodiceDestinario { get; set; }

    /// <summary>
    /// Codice CUU
    /// </summary>
    [StringLength(15)]
    [Column(TypeName = "NVARCHAR")]
    public string RifAmministrazione { get; set; }

    public decimal StempelspesenFatturaPAOW { get; set; }

    public decimal StempelspesenFatturaPAHW { get; set; }

    public bool StempelspesenManuell { get; set; }

    public string LegDocIdPdV { get; set; }

    public string LegDocBenId { get; set; }

    public DateTime? LegDocArchDatum { get; set; }

    public string OvVertrID { get; set; }

    public string OvBeschlussID { get; set; }

    /// <summary>
    /// 0: keine Protokollierung, 1: Autorisierung erhalten, 2: Protokollierung durchgeführt
    /// </summary>
    public int ProtokollierungTyp { get; set; }

    /// <summary>
    /// ProtokollierungDatum and ProtokollierungNummer are set apart from ProtokollierungTyp. A new
    /// instance has the type at 0, the no-logging value listed above, and the date null.
    /// </summary>
    public DateTime? ProtokollierungDatum { get; set; }

    public string ProtokollierungNummer { get; set; }

    public int LeergutJeZeile { get; set; }

    public bool MwStWiederVerkaeufer { get; set; }

    public string KunExporteurID { get; set; }

    public string LiefExporteurID { get; set; }

    public string PrjID2 { get; set; }

    public string GrafikId { get; set; }

    public decimal MwStRundungOW { get; set; }

    public decimal MwStRundungHW { get; set; }

    /// <summary>
    /// DocumentKind and DocumentProperty get a store type but no StringLength, so the attributes
    /// set no maximum length for them.
    /// </summary>
    [Column(TypeName = "NVARCHAR")]
    public string DocumentKind { get; set; }

    [Column(TypeName = "NVARCHAR")]
    public string DocumentProperty { get; set; }

    public DateTime? ZahlDatum { get; set; }

    public string TokenArchivierungER { get; set; }

    public string AppInfoText { get; set; }

    public string LegDocIDDoc { get; set; }

    public int LiefBedFraZone { get; set; }

    public int LiefBedFraZone2 { get; set; }

    public int LiefBedFraZone3 { get; set; }

    public int XRecInvoiceType { get; set; }

    public string WrkFlowID { get; set; }

    public string BemerkungFreigabeLiefRec { get; set; }

    public string BarcodeArchivMwStIntegr { get; set; }

    public string TokenArchiviertMwStIntegr { get; set; }

    public DateTime? ExportDatumZeitMwStIntegr { get; set; }

    public DateTime? ArchivDatumZeitMwStIntegr { get; set; }

    /// <summary>
    /// für Rundungsprobleme in Rechnung
    /// </summary>
    public decimal RechnRundungOW { get; set; }

    /// <summary>
    /// für Rundungsprobleme in Rechnung
    /// </summary>
    public decimal RechnRundungHW { get; set; }

    public string DiamantKey { get; set; }

    public DateTime? DiamantTransferAm { get; set; }

    /// <summary>
    /// Three separate virtual navigations, two to DepotsDb and one to LagerSchablonenDb, which
    /// lazy-loading proxies can override where enabled. Each loads on its own, and setting the ID
    /// strings above does not change them in memory.
    /// </summary>
    public virtual DepotsDb Depots { get; set; }
    public virtual DepotsDb Depots_GegenDepotID { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen { get; set; }
}
