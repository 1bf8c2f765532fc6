/*
 * Flat property bag for one document row, with no methods, validation or computed members, so
 * every amount, rate and flag is stored exactly as assigned. Amounts mostly come in OW and HW
 * pairs next to KursDivi and KursMulti, but nothing here converts between them or keeps them
 * consistent. Many settings repeat as numbered groups (LiefBed 1 to 3, DokKunHRCHKUNID 1 to 10)
 * instead of collections. Only two relations appear as virtual navigations, DokumenteZustaende and
 * Register_DokEKVKRegID; every other key is a bare string.
 */
using System;
using System.Security;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class DokumenteDb: IEntityWithID, IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithUpdateCnt
{
	public string ID { get; set; }

public string FirmaID { get; set; }

/// <summary>
/// Nullable, so a document without a date holds null rather than DateTime.MinValue; the same holds
/// for every DateTime? property below.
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
/// These two rates default to 0.0 on a new instance. Double division by zero does not throw: 100.0
/// / KursDivi with KursDivi at 0 yields positive infinity, and 0.0 / 0.0 yields NaN.
/// </summary>
public double KursDivi { get; set; }

public double KursMulti { get; set; }

public string HauptWaehrID { get; set; }

public string BuchSchabID { get; set; }

public string PreisSchlID { get; set; }

/// <summary>
/// A bool defaults to false, so an instance that never had this set reads as false, not as unknown.
/// </summary>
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

/// <summary>
/// A plain int with no enum, so any int value is accepted and stored; the meaning of each value is
/// not defined in this class.
/// </summary>
public int MwStBerechnung { get; set; }

public string MwStID { get; set; }

public string StempelSpesenMwStID { get; set; }

public string BankSpesenMwStID { get; set; }

public string VerpackSpesenMwStID { get; set; }

public string LieferSpesenMwStID { get; set; }

/// <summary>
/// The five percentages below are double while the absolute amounts after them are decimal. C# has
/// no implicit conversion between the two, so mixing them needs an explicit cast, and casting NaN,
/// infinity or a double beyond decimal's range to decimal throws OverflowException.
/// </summary>
public int RechnungsRabattTyp { get; set; }

public double RechnungsRabatt1 { get; set; }

public double RechnungsRabatt2 { get; set; }

public double RechnungsRabatt3 { get; set; }

public double RechnungsRabatt4 { get; set; }

public double RechnungsRabatt5 { get; set; }

/// <summary>
/// Decimal stores base-10 digits exactly, so 0.1m + 0.2m equals 0.3m, unlike the double fields.
/// </summary>
public decimal RechnungsRabattAbsOW { get; set; }

public decimal RechnungsRabattAbsHW { get; set; }

public decimal RechnungsRabattInklOW { get; set; }

public decimal RechnungsRabattInklHW { get; set; }

public decimal RechnungsRabattProzent { get; set; }

public string VertrID { get; set; }

/// <summary>
/// Each OW amount has an HW counterpart as a separate property. Setting one leaves the other
/// unchanged, and nothing here recomputes either from KursDivi or KursMulti.
/// </summary>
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

public int ProvisionsListe { get; set; }

public string LiefBedID { get; set; }

public string FraID1 { get; set; }

public string FraID2 { get; set; }

public string VersMittelID { get; set; }

public string VersArtID { get; set; }

/// <summary>
/// The first group of delivery-condition fields; the numbered groups below (suffixes 2 and 3)
/// repeat this layout as separate properties, so code handling all groups must address each set by
/// name.
/// </summary>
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
/// Stored independently of AnzahlKolliManuell; nothing here updates or checks one when the other
/// changes.
/// </summary>
public int AnzahlKolli { get; set; }

/// <summary>
/// Gewicht and Volumen are double, and their units sit in the separate int properties
/// GewichtEinheit and VolumenEinheit, which default to 0 like any int.
/// </summary>
public double Gewicht { get; set; }

public double Volumen { get; set; }

/// <summary>
/// A non-nullable long, so an unset value reads as 0 and cannot be told apart from a stored 0.
/// </summary>
public long PflanzenPassNummer { get; set; }

/// <summary>
/// These flags and GedrucktDatumZeit are separate properties: setting Gedruckt to true leaves the
/// timestamp null unless it is assigned too.
/// </summary>
public bool Gedruckt { get; set; }

public bool GedrucktAutomatisch { get; set; }

public DateTime? GedrucktDatumZeit { get; set; }

public string GedrucktUser { get; set; }

public decimal StatistikFaktor { get; set; }

public string Bemerkung { get; set; }

/// <summary>
/// Audit fields. UpdateCnt is long?, so a new instance holds null rather than 0 until a value is
/// assigned.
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
/// Independent booleans from here down to Buchung. Nothing in the class limits them to one true
/// value, so any combination, including all false, can be stored.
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
/// The number is a long and its suffix a separate string; they are never joined here, and an unset
/// number reads as 0.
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
/// The piece count and three dimensions are stored beside Volumen but never multiplied into it
/// here. VolumenManuell is likewise a separate flag with no effect inside this class.
/// </summary>
public double VolumenStueck { get; set; }

public double VolumenLaenge { get; set; }

public double VolumenBreite { get; set; }

public double VolumenHoehe { get; set; }

public long KolliNummer { get; set; }

public string TckID { get; set; }

public string LiefBedID2 { get; set; }

public decimal LiefBedWertOW2 { get; set; }

public int LiefBedAnzahlKM2 { get; set; }

public int LiefBedAnzahlFahrtZeit2 { get; set; }

public decimal LieferSpesenOW1 { get; set; }

public decimal LieferSpesenOW2 { get; set; }

public bool LeergueterBuchung { get; set; }

public string KautionMwStID { get; set; }

public decimal LeergutKautionOW { get; set; }

public decimal LeergutRueckgabeOW { get; set; }

public decimal LeergutKautionHW { get; set; }

public decimal LeergutRueckgabeHW { get; set; }

public int LeergutFuer { get; set; }

public bool KondominiumVorsteuer { get; set; }

public decimal VorsteuerGrundlageOW { get; set; }

public decimal VorsteuerGrundlageHW { get; set; }

public decimal VorsteuerBetragOW { get; set; }

public decimal VorsteuerBetragHW { get; set; }

public double VorsteuerProzent { get; set; }

public int TypEURechnung { get; set; }

public string VersArtText { get; set; }

public string StGrpID { get; set; }

public string RTStGrpID { get; set; }

public decimal Zuschlag1BetragOW { get; set; }

public decimal Zuschlag2BetragOW { get; set; }

public decimal Zuschlag1BetragHW { get; set; }

public decimal Zuschlag2BetragHW { get; set; }

public bool PlanMengen { get; set; }

public string LiefTermTypID { get; set; }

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

/// <summary>
/// The third delivery-condition group carries its own currency key and two rates, separate from the
/// document-level WaehrID, KursDivi and KursMulti. Both rates also default to 0.0.
/// </summary>
public string WaehrIDLiefBed3 { get; set; }

public double KursDiviLiefBed3 { get; set; }

public double KursMultiLiefBed3 { get; set; }

public decimal LieferSpesenFW3 { get; set; }

public decimal LiefBedWertFW3 { get; set; }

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

public string CIG { get; set; }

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
/// Ten numbered slots rather than a list. KunHRCHNUMEBENEN is a plain int, and nothing here keeps
/// it within 0 to 10 or in step with how many slots hold values.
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

public string TipoDocumento { get; set; }

public string NumeroBollo { get; set; }

public string RUP { get; set; }

public string DEC { get; set; }

public string KodeAusschr { get; set; }

public string FraTrackingAufruf { get; set; }

public string CondizioniPagamento { get; set; }

public bool MwstSplitPayment { get; set; }

public string PreisSchlIDMontage { get; set; }

public string DokKunIDSammelLief { get; set; }

public string DokVkLfsIDSammelLief { get; set; }

/// <summary>
/// An int with no enum or range check; any value is stored as given.
/// </summary>
public int SucheCodiceDestinario { get; set; }

public string CodiceDestinario { get; set; }

public string RifAmministrazione { get; set; }

public decimal StempelspesenFatturaPAOW { get; set; }

public decimal StempelspesenFatturaPAHW { get; set; }

public bool StempelspesenManuell { get; set; }

public string LegDocIdPdV { get; set; }

public string LegDocBenId { get; set; }

public DateTime? LegDocArchDatum { get; set; }

public string OvVertrID { get; set; }

public string OvBeschlussID { get; set; }

public int ProtokollierungTyp { get; set; }

public DateTime? ProtokollierungDatum { get; set; }

public string ProtokollierungNummer { get; set; }

public int LeergutJeZeile { get; set; }

public bool MwStWiederVerkaeufer { get; set; }

public string KunExporteurID { get; set; }

public string LiefExporteurID { get; set; }

public string PrjID2 { get; set; }

public string GrafikId { get; set; }

/// <summary>
/// Kept as separate decimal fields, like RechnRundungOW and RechnRundungHW further down; nothing
/// here adds them into other totals.
/// </summary>
public decimal MwStRundungOW { get; set; }

public decimal MwStRundungHW { get; set; }

public string DocumentKind { get; set; }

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

public decimal RechnRundungOW { get; set; }

public decimal RechnRundungHW { get; set; }

public string DiamantKey { get; set; }

public DateTime? DiamantTransferAm { get; set; }



    /// <summary>
    /// Virtual for EF Core lazy-loading proxies when enabled; otherwise null until loaded
    /// explicitly. EF Core's naming conventions do not link it to DokZustandID, so that pairing
    /// only holds if the model configures it.
    /// </summary>
    public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }

    /// <summary>
    /// Same as DokumenteZustaende: conventions do not pair this suffixed name with DokEKVKRegID, so
    /// the key has to be mapped explicitly, and the navigation is null unless loaded.
    /// </summary>
    public virtual RegisterDb Register_DokEKVKRegID { get; set; }

}
