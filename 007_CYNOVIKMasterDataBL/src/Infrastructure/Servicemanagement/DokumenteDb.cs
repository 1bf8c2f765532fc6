/*
 * Holds one document row as a flat Entity Framework Core entity, with no methods and no logic. The
 * row carries key and company fields, many string foreign-key columns, money values mostly in OW
 * and HW pairs, document-kind flags, audit fields and, at the end, virtual navigation properties
 * to customer, address, currency, depot, contact and other entities. Every total, discount, tax
 * and fee value is stored exactly as other code sets it; nothing here derives one value from
 * another or keeps related values consistent. The four JalraRo interfaces let code written against
 * them handle the ID, FirmaID, audit fields and UpdateCnt the same way as on the other entities in
 * this namespace.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class DokumenteDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
{
	/// <summary>
	/// Key for IEntityWithID. Like every string property here without an initializer, it starts as
	/// null on a new instance even though it is declared non-nullable, so it must be assigned
	/// before use.
	/// </summary>
	public string ID { get; set; } 

	public string FirmaID { get; set; } 

	public DateTime? Datum { get; set; } 

	public string Nummer { get; set; } 

	public string KontoID { get; set; } 

	public string LiefID { get; set; } 

	public string? LiefRechnTraegerID { get; set; } 

	public string LzusAdrID { get; set; } 

	public string? ProjektLZusAdrID { get; set; } 

	public string KunID { get; set; } 

	public string? KunRechnTraegerID { get; set; } 

	public string KzusAdrID { get; set; } 

	public string? ProjektKZusAdrID { get; set; } 

	public string WaehrID { get; set; } 

	/// <summary>
	/// Both rate fields are double while the amounts below are decimal. C# has no implicit
	/// conversion between the two, so arithmetic such as WarenbetragOW * KursMulti needs an
	/// explicit cast, e.g. (decimal)KursMulti, and any binary floating-point rounding in the rate
	/// carries into the result.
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

	public string? Stellplatz { get; set; } 

	public string? GegenDepotID { get; set; } 

	public string? GegenStellplatz { get; set; } 

	public string LagerSchabID { get; set; } 

	public string? VKTransportID { get; set; } 

	public string? EKTransportID { get; set; } 

	/// <summary>
	/// Plain int with no enum and no range check in this class, so any integer can be stored. The
	/// same holds for RechnungsRabattTyp, ProvisionsListe, GewichtEinheit, VolumenEinheit,
	/// EKVKDokumentArt and the other int type fields.
	/// </summary>
	public int MwStBerechnung { get; set; } 

	public string MwStID { get; set; } 

	public string StempelSpesenMwStID { get; set; } 

	public string BankSpesenMwStID { get; set; } 

	public string VerpackSpesenMwStID { get; set; } 

	public string LieferSpesenMwStID { get; set; } 

	public int RechnungsRabattTyp { get; set; } 

	/// <summary>
	/// Five separate double discount slots rather than a collection. RechnungsRabattProzent below
	/// is decimal, so moving a value between it and these slots needs an explicit conversion.
	/// </summary>
	public double RechnungsRabatt1 { get; set; } 

	public double RechnungsRabatt2 { get; set; } 

	public double RechnungsRabatt3 { get; set; } 

	public double RechnungsRabatt4 { get; set; } 

	public double RechnungsRabatt5 { get; set; } 

	/// <summary>
	/// From here on most money values come in OW/HW pairs, some also with Inkl variants. Each is an
	/// independent decimal setter, so changing RechnungsRabattAbsOW leaves RechnungsRabattAbsHW as
	/// it was until code sets it too.
	/// </summary>
	public decimal RechnungsRabattAbsOW { get; set; } 

	public decimal RechnungsRabattAbsHW { get; set; } 

	public decimal RechnungsRabattInklOW { get; set; } 

	public decimal RechnungsRabattInklHW { get; set; } 

	public decimal RechnungsRabattProzent { get; set; } 

	public string? VertrID { get; set; } 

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

	public string? LiefBedID { get; set; } 

	public string? FraID1 { get; set; } 

	public string? FraID2 { get; set; } 

	public string? VersMittelID { get; set; } 

	public string? VersArtID { get; set; } 

	/// <summary>
	/// First of three parallel delivery-condition groups, each holding an ID, a value, a km count,
	/// a travel time and a zone (LiefBedFraZone). The others use the suffixes 2 and 3, so every
	/// group must be handled property by property.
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

	public int AnzahlKolli { get; set; } 

	public double Gewicht { get; set; } 

	public double Volumen { get; set; } 

	public long PflanzenPassNummer { get; set; } 

	/// <summary>
	/// The four Gedruckt fields are set independently, so nothing here stops Gedruckt being false
	/// while GedrucktDatumZeit or GedrucktUser is filled.
	/// </summary>
	public bool Gedruckt { get; set; } 

	public bool GedrucktAutomatisch { get; set; } 

	public DateTime? GedrucktDatumZeit { get; set; } 

	public string? GedrucktUser { get; set; } 

	public decimal StatistikFaktor { get; set; } 

	public string Bemerkung { get; set; } 

	/// <summary>
	/// Audit fields for IEntityWithCreateUpdateModify. All are nullable, so null is a valid stored
	/// state distinct from any date or user.
	/// </summary>
	public DateTime? CreateDate { get; set; } 

	public DateTime? UpdateDate { get; set; } 

	public DateTime? ModifyDate { get; set; } 

	/// <summary>
	/// Nullable long for IEntityWithUpdateCnt. In C#, null + 1 evaluates to null, so code that
	/// increments this value must replace null with a number first or the counter stays null.
	/// </summary>
	public long? UpdateCnt { get; set; } 

	public string? CreateUser { get; set; } 

	public string? UpdateUser { get; set; } 

	public string? FraID3 { get; set; } 

	public int GewichtEinheit { get; set; } 

	public int VolumenEinheit { get; set; } 

	public string? PreisListeKlaID { get; set; } 

	public string? ZahlungKontoID { get; set; } 

	public bool OffPostAufloesen { get; set; } 

	/// <summary>
	/// Lager through Buchung, and later Ticket, Aktivitaet and Mod770, are independent bool flags.
	/// Any combination, including all false, can be stored, because nothing here keeps exactly one
	/// of them true.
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

	public string? Kjahr { get; set; } 

	public bool ArtikelEtiketten1 { get; set; } 

	public bool ArtikelEtiketten2 { get; set; } 

	public bool ArtikelEtiketten3 { get; set; } 

	public string? KorrAdrID { get; set; } 

	public string? KontaktID { get; set; } 

	public bool AnlagenBuchhaltung { get; set; } 

	public string PrjID { get; set; } 

	public string? MitArbID { get; set; } 

	public string? KorrSprID { get; set; } 

	public long EKVKNummer { get; set; } 

	public string? EKVKNummerZusatz { get; set; } 

	public int EKVKDokumentArt { get; set; } 

	public string? DokEKVKRegID { get; set; } 

	public string? EKVKSchabID { get; set; } 

	public bool Ticket { get; set; } 

	public bool Aktivitaet { get; set; } 

	public bool Mod770 { get; set; } 

	public bool AnzahlKolliManuell { get; set; } 

	public bool GewichtManuell { get; set; } 

	public bool VolumenManuell { get; set; } 

	/// <summary>
	/// Stored beside Volumen and VolumenManuell; no property here computes Volumen from Stueck,
	/// Laenge, Breite and Hoehe.
	/// </summary>
	public double VolumenStueck { get; set; } 

	public double VolumenLaenge { get; set; } 

	public double VolumenBreite { get; set; } 

	public double VolumenHoehe { get; set; } 

	public long KolliNummer { get; set; } 

	public string? TckID { get; set; } 

	public string? LiefBedID2 { get; set; } 

	public decimal LiefBedWertOW2 { get; set; } 

	public int LiefBedAnzahlKM2 { get; set; } 

	public int LiefBedAnzahlFahrtZeit2 { get; set; } 

	/// <summary>
	/// LieferSpesenOW1 and LieferSpesenOW2 are separate decimals next to LieferSpesenOW, and the
	/// class does not sum them into it.
	/// </summary>
	public decimal LieferSpesenOW1 { get; set; } 

	public decimal LieferSpesenOW2 { get; set; } 

	public bool LeergueterBuchung { get; set; } 

	public string? KautionMwStID { get; set; } 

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

	public string? VersArtText { get; set; } 

	public string? StGrpID { get; set; } 

	public string? RTStGrpID { get; set; } 

	public decimal Zuschlag1BetragOW { get; set; } 

	public decimal Zuschlag2BetragOW { get; set; } 

	public decimal Zuschlag1BetragHW { get; set; } 

	public decimal Zuschlag2BetragHW { get; set; } 

	public bool PlanMengen { get; set; } 

	public string? LiefTermTypID { get; set; } 

	public DateTime? ExportiertDatum { get; set; } 

	public string? LiefBedID3 { get; set; } 

	public decimal LiefBedWertOW3 { get; set; } 

	public int LiefBedAnzahlKM3 { get; set; } 

	public int LiefBedAnzahlFahrtZeit3 { get; set; } 

	public decimal LieferSpesenOW3 { get; set; } 

	public decimal LieferSpesenHW3 { get; set; } 

	public string? GruppenVertrID { get; set; } 

	public decimal ProvisionBetragKGOW { get; set; } 

	public decimal ProvisionBetragPauschalOW { get; set; } 

	public double ProvisionProzent { get; set; } 

	public double ProvisionProzentGruppenVert { get; set; } 

	public string FraTrackingNummer { get; set; } 

	/// <summary>
	/// Only the third delivery-condition group has its own currency ID, double rates and FW3
	/// amounts. Waehrungen_WaehrIDLiefBed3 at the end is the navigation whose name carries this
	/// property's name.
	/// </summary>
	public string? WaehrIDLiefBed3 { get; set; } 

	public double KursDiviLiefBed3 { get; set; } 

	public double KursMultiLiefBed3 { get; set; } 

	public decimal LieferSpesenFW3 { get; set; } 

	public decimal LiefBedWertFW3 { get; set; } 

	public int MwStAufschubTyp { get; set; } 

	public bool PreisAktionAusschluss { get; set; } 

	public string? StornoEKKoeID { get; set; } 

	public decimal GutscheinBetragOW { get; set; } 

	public decimal GutscheinBetragHW { get; set; } 

	public string? StornoEKKontoID { get; set; } 

	public string? ZahlungKoaID { get; set; } 

	public string? ZahlungKoeID { get; set; } 

	public string? ZahlungVtsID { get; set; } 

	public string? ZahlungZktrID { get; set; } 

	public DateTime? EVDatum { get; set; } 

	public string? PSPDetID { get; set; } 

	public string CIG { get; set; } 

	public string CUP { get; set; } 

	public DateTime? LieferavisDatumZeit { get; set; } 

	public DateTime? LieferavisAmDatumZeit { get; set; } 

	public string? BnkGrpID { get; set; } 

	public DateTime? DatumMitteilungVorfinanz { get; set; } 

	public string? VertrKontaktID { get; set; } 

	public string? BarcodeArchivierung { get; set; } 

	public string TokenArchivierung { get; set; } 

	public DateTime? ExportiertDatumZeit { get; set; } 

	public DateTime? ArchiviertDatumZeit { get; set; } 

	public bool ManuelleArchivierung { get; set; } 

	public string? VertrID2 { get; set; } 

	public string? BnkAltID { get; set; } 

	/// <summary>
	/// The Inkl amounts are stored beside their plain counterparts rather than computed, so a
	/// change to one needs a matching change to the other.
	/// </summary>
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
	/// Ten fixed slots, each paired by name with a Kunden_DokKunHRCHKUNIDn navigation. Adding an
	/// eleventh means adding both a property and a navigation. KunHRCHNUMEBENEN is a separate int,
	/// and nothing ties it to the number of filled slots: with 3 stored there, slots 4 to 10 can
	/// still hold IDs.
	/// </summary>
	public string? DokKunHRCHKUNID1 { get; set; } 

	public string? DokKunHRCHKUNID2 { get; set; } 

	public string? DokKunHRCHKUNID3 { get; set; } 

	public string? DokKunHRCHKUNID4 { get; set; } 

	public string? DokKunHRCHKUNID5 { get; set; } 

	public string? DokKunHRCHKUNID6 { get; set; } 

	public string? DokKunHRCHKUNID7 { get; set; } 

	public string? DokKunHRCHKUNID8 { get; set; } 

	public string? DokKunHRCHKUNID9 { get; set; } 

	public string? DokKunHRCHKUNID10 { get; set; } 

	public int KunHRCHNUMEBENEN { get; set; } 

	public string? TipoDocumento { get; set; } 

	public string NumeroBollo { get; set; } 

	public string RUP { get; set; } 

	public string DEC { get; set; } 

	public string KodeAusschr { get; set; } 

	public string? FraTrackingAufruf { get; set; } 

	public string? CondizioniPagamento { get; set; } 

	public bool MwstSplitPayment { get; set; } 

	public string? PreisSchlIDMontage { get; set; } 

	public string? DokKunIDSammelLief { get; set; } 

	public string? DokVkLfsIDSammelLief { get; set; } 

	public int SucheCodiceDestinario { get; set; } 

	public string CodiceDestinario { get; set; } 

	public string RifAmministrazione { get; set; } 

	public decimal StempelspesenFatturaPAOW { get; set; } 

	public decimal StempelspesenFatturaPAHW { get; set; } 

	public bool StempelspesenManuell { get; set; } 

	public string? LegDocIdPdV { get; set; } 

	public string? LegDocBenId { get; set; } 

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

	public string? PrjID2 { get; set; } 

	public string? GrafikId { get; set; } 

	public decimal MwStRundungOW { get; set; } 

	public decimal MwStRundungHW { get; set; } 

	public string? DocumentKind { get; set; } 

	public string? DocumentProperty { get; set; } 

	public DateTime? ZahlDatum { get; set; } 

	public string? TokenArchivierungER { get; set; } 

	public string? AppInfoText { get; set; } 

	public string? LegDocIDDoc { get; set; } 

	public int LiefBedFraZone { get; set; } 

	public int LiefBedFraZone2 { get; set; } 

	public int LiefBedFraZone3 { get; set; } 

	public int XRecInvoiceType { get; set; } 

	public string? WrkFlowID { get; set; } 

	public string BemerkungFreigabeLiefRec { get; set; } 

	public string BarcodeArchivMwStIntegr { get; set; } 

	public string TokenArchiviertMwStIntegr { get; set; } 

	/// <summary>
	/// The MwStIntegr barcode, token, export time and archive time are a separate set from
	/// BarcodeArchivierung, TokenArchivierung, ExportiertDatumZeit and ArchiviertDatumZeit above,
	/// and both sets are set independently.
	/// </summary>
	public DateTime? ExportDatumZeitMwStIntegr { get; set; } 

	public DateTime? ArchivDatumZeitMwStIntegr { get; set; } 

	public decimal RechnRundungOW { get; set; } 

	public decimal RechnRundungHW { get; set; } 

	public string? DiamantKey { get; set; } 

	public DateTime? DiamantTransferAm { get; set; } 

	/// <summary>
	/// The navigations are virtual and nullable. Each stays null unless the related row is loaded
	/// or assigned, and EF Core lazy-loading proxies can override virtual navigations when they are
	/// enabled. Where one entity type is referenced more than once, the suffix after the underscore
	/// repeats a string property of this class and tells the navigations apart, e.g.
	/// Kunden_KunRechnTraegerID beside plain Kunden.
	/// </summary>
	public virtual KundenDb? Kunden { get; set; } 

	public virtual KundenDb? Kunden_KunRechnTraegerID { get; set; } 

	public virtual KundenZusatzAdressenDb? KundenZusatzAdressen { get; set; } 

	public virtual KundenZusatzAdressenDb? KundenZusatzAdressen_ProjektKZusAdrID { get; set; } 

	public virtual WaehrungenDb? Waehrungen { get; set; } 

	public virtual WaehrungenDb? Waehrungen_HauptWaehrID { get; set; } 

	public virtual DepotsDb? Depots { get; set; } 

	public virtual DepotsDb? Depots_GegenDepotID { get; set; } 

	public virtual KlassifizierungenDb? Klassifizierungen_PreisListeKlaID { get; set; } 

	public virtual KontakteDb? Kontakte { get; set; } 

	public virtual MitarbeiterDb? Mitarbeiter { get; set; } 

	public virtual RegisterDb? Register_DokEKVKRegID { get; set; } 

	public virtual TicketsDb? Tickets { get; set; } 

	public virtual WaehrungenDb? Waehrungen_WaehrIDLiefBed3 { get; set; } 

	public virtual KontakteDb? Kontakte_VertrKontaktID { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID1 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID2 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID3 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID4 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID5 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID6 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID7 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID8 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID9 { get; set; } 

	public virtual KundenDb? Kunden_DokKunHRCHKUNID10 { get; set; } 

	public virtual KundenDb? Kunden_DokKunIDSammelLief { get; set; } 
}
