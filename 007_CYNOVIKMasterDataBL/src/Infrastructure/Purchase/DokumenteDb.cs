/*
 * Stores one DokumenteDb row as a flat, mutable entity for the Entity Framework Core layer. It
 * consists of several hundred auto-properties and two virtual references, with no constructor
 * logic, validation or derived values. Many amounts come in paired OW and HW forms, several groups
 * repeat in numbered slots (LiefBedID to LiefBedID3, DokKunHRCHKUNID1 to DokKunHRCHKUNID10), and a
 * block of Boolean flags sits between the totals and the later fields. Every one of these is
 * stored independently, so any rule tying them together has to be applied by the code that fills
 * or reads the object.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// As in BestellVorschlagDb, the implicit public parameterless constructor is the only one. A
    /// new instance holds null strings and nullable members, zero numbers, false flags and
    /// DateTime.MinValue in non-nullable dates until something assigns them.
    /// </summary>
    public class DokumenteDb :
		IEntityWithCreateUpdateModify,
		IEntityWithFirmaID,
		IEntityWithID,
		IEntityWithUpdateCnt
	{
		public System.String ID { get; set; }
		public System.String FirmaID { get; set; }
		/// <summary>
		/// Datum is nullable here, unlike the non-nullable Datum in BestellVorschlagDb, so code
		/// that handles both classes must allow for null on this side.
		/// </summary>
		public System.DateTime? Datum { get; set; }
		/// <summary>
		/// Nummer is a string, while EKVKNummer and KolliNummer are Int64. Ordering by Nummer is
		/// textual, so "100" sorts before "99" unless callers pad the value or convert it.
		/// </summary>
		public System.String Nummer { get; set; }
		public System.String KontoID { get; set; }
		public System.String LiefID { get; set; }
		public System.String LiefRechnTraegerID { get; set; }
		public System.String LzusAdrID { get; set; }
		public System.String ProjektLZusAdrID { get; set; }
		public System.String KunID { get; set; }
		public System.String KunRechnTraegerID { get; set; }
		public System.String KzusAdrID { get; set; }
		public System.String ProjektKZusAdrID { get; set; }
		public System.String WaehrID { get; set; }
		/// <summary>
		/// KursDivi and KursMulti are Double and start at 0 on a new instance, and nothing in the
		/// class sets them. If either is used as a divisor while still 0, Double arithmetic gives
		/// Infinity or NaN instead of throwing.
		/// </summary>
		public System.Double KursDivi { get; set; }
		public System.Double KursMulti { get; set; }
		public System.String HauptWaehrID { get; set; }
		public System.String BuchSchabID { get; set; }
		public System.String PreisSchlID { get; set; }
		public System.Boolean PreisEingabeInkl { get; set; }
		public System.String ZArtID { get; set; }
		public System.DateTime? ZArtAbDatum { get; set; }
		public System.Boolean MwStAufschub { get; set; }
		public System.String DokZustandID { get; set; }
		public System.String DokGruppeID { get; set; }
		public System.String DepotID { get; set; }
		public System.String Stellplatz { get; set; }
		public System.String GegenDepotID { get; set; }
		public System.String GegenStellplatz { get; set; }
		public System.String LagerSchabID { get; set; }
		public System.String VKTransportID { get; set; }
		public System.String EKTransportID { get; set; }
		public System.Int32 MwStBerechnung { get; set; }
		public System.String MwStID { get; set; }
		public System.String StempelSpesenMwStID { get; set; }
		public System.String BankSpesenMwStID { get; set; }
		public System.String VerpackSpesenMwStID { get; set; }
		public System.String LieferSpesenMwStID { get; set; }
		/// <summary>
		/// RechnungsRabattTyp is an Int32 code stored next to five numbered Double rates and
		/// several Decimal amounts. The class does not relate the code to the rates, and combining
		/// the Double rates with the Decimal amounts needs explicit casts.
		/// </summary>
		public System.Int32 RechnungsRabattTyp { get; set; }
		public System.Double RechnungsRabatt1 { get; set; }
		public System.Double RechnungsRabatt2 { get; set; }
		public System.Double RechnungsRabatt3 { get; set; }
		public System.Double RechnungsRabatt4 { get; set; }
		public System.Double RechnungsRabatt5 { get; set; }
		/// <summary>
		/// Each amount ending in OW here has an HW counterpart. Both are stored, so changing
		/// RechnungsRabattAbsOW does not change RechnungsRabattAbsHW; the caller has to update the
		/// pair together.
		/// </summary>
		public System.Decimal RechnungsRabattAbsOW { get; set; }
		public System.Decimal RechnungsRabattAbsHW { get; set; }
		public System.Decimal RechnungsRabattInklOW { get; set; }
		public System.Decimal RechnungsRabattInklHW { get; set; }
		public System.Decimal RechnungsRabattProzent { get; set; }
		public System.String VertrID { get; set; }
		/// <summary>
		/// The totals from here on are stored values, not sums. WarenbetragOW, MwStBetragOW,
		/// ZahlungsbetragOW and the rest keep whatever was last assigned, even after the rate,
		/// discount or charge members that might feed them change.
		/// </summary>
		public System.Decimal ZahlungsbetragOW { get; set; }
		public System.Decimal ZahlungsbetragHW { get; set; }
		public System.Decimal WarenbetragOW { get; set; }
		public System.Decimal WarenbetragInklOW { get; set; }
		public System.Decimal MwStGrundlageOW { get; set; }
		public System.Decimal MwStBetragOW { get; set; }
		public System.Decimal ZeilenRabattBetragOW { get; set; }
		public System.Decimal RechnRabattBetragOW { get; set; }
		public System.Decimal WarenrabatteBetragOW { get; set; }
		public System.Decimal LizenzrechteBetragOW { get; set; }
		public System.Decimal WarenbetragHW { get; set; }
		public System.Decimal WarenbetragInklHW { get; set; }
		public System.Decimal MwStGrundlageHW { get; set; }
		public System.Decimal MwStBetragHW { get; set; }
		public System.Decimal ZeilenRabattBetragHW { get; set; }
		public System.Decimal RechnRabattBetragHW { get; set; }
		public System.Decimal WarenrabatteBetragHW { get; set; }
		public System.Decimal LizenzrechteBetragHW { get; set; }
		public System.Decimal ProvGrundlageAbzugOW { get; set; }
		public System.Decimal ProvBetragAbsOW { get; set; }
		public System.Decimal ProvGrundlageAbzugHW { get; set; }
		public System.Decimal ProvBetragAbsHW { get; set; }
		public System.Int32 ProvisionsListe { get; set; }
		/// <summary>
		/// LiefBedID has numbered siblings LiefBedID2 and LiefBedID3, each with its own value,
		/// kilometre-count and time-count members further down. All three sets are independent
		/// properties and none falls back to another.
		/// </summary>
		public System.String LiefBedID { get; set; }
		public System.String FraID1 { get; set; }
		public System.String FraID2 { get; set; }
		public System.String VersMittelID { get; set; }
		public System.String VersArtID { get; set; }
		public System.Decimal LiefBedWertOW { get; set; }
		public System.Int32 LiefBedAnzahlKM { get; set; }
		public System.Int32 LiefBedAnzahlFahrtZeit { get; set; }
		public System.String VerpackArt { get; set; }
		public System.Decimal VerpackSpesenOW { get; set; }
		public System.Decimal LieferSpesenOW { get; set; }
		public System.Decimal BankSpesenOW { get; set; }
		public System.Decimal StempelSpesenOW { get; set; }
		public System.Decimal VerpackSpesenHW { get; set; }
		public System.Decimal LieferSpesenHW { get; set; }
		public System.Decimal BankSpesenHW { get; set; }
		public System.Decimal StempelSpesenHW { get; set; }
		/// <summary>
		/// AnzahlKolli, Gewicht and Volumen each have a Boolean …Manuell counterpart further down.
		/// The class only stores the flag and does not stop anyone from writing to the value while
		/// it is false.
		/// </summary>
		public System.Int32 AnzahlKolli { get; set; }
		public System.Double Gewicht { get; set; }
		public System.Double Volumen { get; set; }
		/// <summary>
		/// PflanzenPassNummer is a non-nullable Int64, so 0 is both its default and a real value;
		/// "not set" cannot be found by a null check.
		/// </summary>
		public System.Int64 PflanzenPassNummer { get; set; }
		/// <summary>
		/// Gedruckt, GedrucktAutomatisch, GedrucktDatumZeit and GedrucktUser are set separately, so
		/// a true flag does not guarantee a timestamp or a user name.
		/// </summary>
		public System.Boolean Gedruckt { get; set; }
		public System.Boolean GedrucktAutomatisch { get; set; }
		public System.DateTime? GedrucktDatumZeit { get; set; }
		public System.String GedrucktUser { get; set; }
		public System.Decimal StatistikFaktor { get; set; }
		public System.String Bemerkung { get; set; }
		/// <summary>
		/// The audit timestamps and UpdateCnt are nullable and stay null until assigned; the class
		/// never fills them itself.
		/// </summary>
		public System.DateTime? CreateDate { get; set; }
		public System.DateTime? UpdateDate { get; set; }
		public System.DateTime? ModifyDate { get; set; }
		public System.Int64? UpdateCnt { get; set; }
		public System.String CreateUser { get; set; }
		public System.String UpdateUser { get; set; }
		public System.String FraID3 { get; set; }
		public System.Int32 GewichtEinheit { get; set; }
		public System.Int32 VolumenEinheit { get; set; }
		public System.String PreisListeKlaID { get; set; }
		public System.String ZahlungKontoID { get; set; }
		public System.Boolean OffPostAufloesen { get; set; }
		/// <summary>
		/// The Boolean flags from Lager to Buchung are independent non-nullable members, all false
		/// on a new instance. Nothing here stops several of them from being true at once.
		/// </summary>
		public System.Boolean Lager { get; set; }
		public System.Boolean Angebot { get; set; }
		public System.Boolean Auftrag { get; set; }
		public System.Boolean Ladeliste { get; set; }
		public System.Boolean VKLieferschein { get; set; }
		public System.Boolean VKKassenbeleg { get; set; }
		public System.Boolean VKRechnung { get; set; }
		public System.Boolean Anfrage { get; set; }
		public System.Boolean Bestellung { get; set; }
		public System.Boolean EKLieferschein { get; set; }
		public System.Boolean EKRechnung { get; set; }
		public System.Boolean Produktion { get; set; }
		public System.Boolean Arbeitsauftrag { get; set; }
		public System.Boolean Buchung { get; set; }
		/// <summary>
		/// Kjahr is kept as a string, so comparing or sorting it uses string rules rather than
		/// numeric ones.
		/// </summary>
		public System.String Kjahr { get; set; }
		public System.Boolean ArtikelEtiketten1 { get; set; }
		public System.Boolean ArtikelEtiketten2 { get; set; }
		public System.Boolean ArtikelEtiketten3 { get; set; }
		public System.String KorrAdrID { get; set; }
		public System.String KontaktID { get; set; }
		public System.Boolean AnlagenBuchhaltung { get; set; }
		public System.String PrjID { get; set; }
		public System.String MitArbID { get; set; }
		public System.String KorrSprID { get; set; }
		public System.Int64 EKVKNummer { get; set; }
		public System.String EKVKNummerZusatz { get; set; }
		public System.Int32 EKVKDokumentArt { get; set; }
		public System.String DokEKVKRegID { get; set; }
		public System.String EKVKSchabID { get; set; }
		public System.Boolean Ticket { get; set; }
		public System.Boolean Aktivitaet { get; set; }
		public System.Boolean Mod770 { get; set; }
		public System.Boolean AnzahlKolliManuell { get; set; }
		public System.Boolean GewichtManuell { get; set; }
		public System.Boolean VolumenManuell { get; set; }
		/// <summary>
		/// VolumenStueck, VolumenLaenge, VolumenBreite and VolumenHoehe are stored next to Volumen,
		/// which is not recomputed from them here. VolumenEinheit and GewichtEinheit are separate
		/// Int32 codes that the class does not interpret.
		/// </summary>
		public System.Double VolumenStueck { get; set; }
		public System.Double VolumenLaenge { get; set; }
		public System.Double VolumenBreite { get; set; }
		public System.Double VolumenHoehe { get; set; }
		public System.Int64 KolliNummer { get; set; }
		public System.String TckID { get; set; }
		public System.String LiefBedID2 { get; set; }
		public System.Decimal LiefBedWertOW2 { get; set; }
		public System.Int32 LiefBedAnzahlKM2 { get; set; }
		public System.Int32 LiefBedAnzahlFahrtZeit2 { get; set; }
		/// <summary>
		/// LieferSpesenOW1 and LieferSpesenOW2 sit beside the earlier unnumbered LieferSpesenOW and
		/// LieferSpesenHW, and all are stored separately.
		/// </summary>
		public System.Decimal LieferSpesenOW1 { get; set; }
		public System.Decimal LieferSpesenOW2 { get; set; }
		public System.Boolean LeergueterBuchung { get; set; }
		public System.String KautionMwStID { get; set; }
		/// <summary>
		/// The two Leergut amounts each have an OW and an HW form. LeergutFuer and, further down,
		/// LeergutJeZeile are Int32 codes whose values this class does not check.
		/// </summary>
		public System.Decimal LeergutKautionOW { get; set; }
		public System.Decimal LeergutRueckgabeOW { get; set; }
		public System.Decimal LeergutKautionHW { get; set; }
		public System.Decimal LeergutRueckgabeHW { get; set; }
		public System.Int32 LeergutFuer { get; set; }
		public System.Boolean KondominiumVorsteuer { get; set; }
		public System.Decimal VorsteuerGrundlageOW { get; set; }
		public System.Decimal VorsteuerGrundlageHW { get; set; }
		public System.Decimal VorsteuerBetragOW { get; set; }
		public System.Decimal VorsteuerBetragHW { get; set; }
		/// <summary>
		/// VorsteuerProzent is a Double, while the Vorsteuer amounts above it are Decimal, so
		/// deriving an amount from the percentage needs an explicit conversion.
		/// </summary>
		public System.Double VorsteuerProzent { get; set; }
		public System.Int32 TypEURechnung { get; set; }
		public System.String VersArtText { get; set; }
		public System.String StGrpID { get; set; }
		public System.String RTStGrpID { get; set; }
		public System.Decimal Zuschlag1BetragOW { get; set; }
		public System.Decimal Zuschlag2BetragOW { get; set; }
		public System.Decimal Zuschlag1BetragHW { get; set; }
		public System.Decimal Zuschlag2BetragHW { get; set; }
		public System.Boolean PlanMengen { get; set; }
		public System.String LiefTermTypID { get; set; }
		public System.DateTime? ExportiertDatum { get; set; }
		/// <summary>
		/// The third LiefBed set is the only one with its own WaehrIDLiefBed3, KursDiviLiefBed3,
		/// KursMultiLiefBed3, LieferSpesenFW3 and LiefBedWertFW3. Sets one and two have no such
		/// members, so code that treats the three sets alike must handle this difference.
		/// </summary>
		public System.String LiefBedID3 { get; set; }
		public System.Decimal LiefBedWertOW3 { get; set; }
		public System.Int32 LiefBedAnzahlKM3 { get; set; }
		public System.Int32 LiefBedAnzahlFahrtZeit3 { get; set; }
		public System.Decimal LieferSpesenOW3 { get; set; }
		public System.Decimal LieferSpesenHW3 { get; set; }
		public System.String GruppenVertrID { get; set; }
		public System.Decimal ProvisionBetragKGOW { get; set; }
		public System.Decimal ProvisionBetragPauschalOW { get; set; }
		public System.Double ProvisionProzent { get; set; }
		public System.Double ProvisionProzentGruppenVert { get; set; }
		public System.String FraTrackingNummer { get; set; }
		public System.String WaehrIDLiefBed3 { get; set; }
		public System.Double KursDiviLiefBed3 { get; set; }
		public System.Double KursMultiLiefBed3 { get; set; }
		public System.Decimal LieferSpesenFW3 { get; set; }
		public System.Decimal LiefBedWertFW3 { get; set; }
		public System.Int32 MwStAufschubTyp { get; set; }
		public System.Boolean PreisAktionAusschluss { get; set; }
		public System.String StornoEKKoeID { get; set; }
		public System.Decimal GutscheinBetragOW { get; set; }
		public System.Decimal GutscheinBetragHW { get; set; }
		public System.String StornoEKKontoID { get; set; }
		public System.String ZahlungKoaID { get; set; }
		public System.String ZahlungKoeID { get; set; }
		public System.String ZahlungVtsID { get; set; }
		public System.String ZahlungZktrID { get; set; }
		public System.DateTime? EVDatum { get; set; }
		public System.String PSPDetID { get; set; }
		public System.String CIG { get; set; }
		public System.String CUP { get; set; }
		public System.DateTime? LieferavisDatumZeit { get; set; }
		public System.DateTime? LieferavisAmDatumZeit { get; set; }
		public System.String BnkGrpID { get; set; }
		public System.DateTime? DatumMitteilungVorfinanz { get; set; }
		public System.String VertrKontaktID { get; set; }
		public System.String BarcodeArchivierung { get; set; }
		public System.String TokenArchivierung { get; set; }
		public System.DateTime? ExportiertDatumZeit { get; set; }
		public System.DateTime? ArchiviertDatumZeit { get; set; }
		public System.Boolean ManuelleArchivierung { get; set; }
		public System.String VertrID2 { get; set; }
		public System.String BnkAltID { get; set; }
		/// <summary>
		/// The …InklOW amounts are stored alongside their non-Inkl counterparts and are not derived
		/// from them, so each pair has to be written together.
		/// </summary>
		public System.Decimal LiefBedWertInklOW { get; set; }
		public System.Decimal LiefBedWertInklOW2 { get; set; }
		public System.Decimal LiefBedWertInklOW3 { get; set; }
		public System.Decimal VerpackSpesenInklOW { get; set; }
		public System.Decimal LieferSpesenInklOW { get; set; }
		public System.Decimal LieferSpesenInklFW3 { get; set; }
		public System.Decimal BankSpesenInklOW { get; set; }
		public System.Decimal LiefBedWertInklFW3 { get; set; }
		public System.Decimal RechnRabattBetragInklOW { get; set; }
		public System.Decimal RechnRabattBetragInklHW { get; set; }
		/// <summary>
		/// DokKunHRCHKUNID1 to DokKunHRCHKUNID10 are ten fixed string slots, not a list.
		/// KunHRCHNUMEBENEN is a separate Int32 that the class never compares with how many of
		/// those slots hold a value.
		/// </summary>
		public System.String DokKunHRCHKUNID1 { get; set; }
		public System.String DokKunHRCHKUNID2 { get; set; }
		public System.String DokKunHRCHKUNID3 { get; set; }
		public System.String DokKunHRCHKUNID4 { get; set; }
		public System.String DokKunHRCHKUNID5 { get; set; }
		public System.String DokKunHRCHKUNID6 { get; set; }
		public System.String DokKunHRCHKUNID7 { get; set; }
		public System.String DokKunHRCHKUNID8 { get; set; }
		public System.String DokKunHRCHKUNID9 { get; set; }
		public System.String DokKunHRCHKUNID10 { get; set; }
		public System.Int32 KunHRCHNUMEBENEN { get; set; }
		public System.String TipoDocumento { get; set; }
		public System.String NumeroBollo { get; set; }
		public System.String RUP { get; set; }
		public System.String DEC { get; set; }
		public System.String KodeAusschr { get; set; }
		public System.String FraTrackingAufruf { get; set; }
		public System.String CondizioniPagamento { get; set; }
		public System.Boolean MwstSplitPayment { get; set; }
		public System.String PreisSchlIDMontage { get; set; }
		public System.String DokKunIDSammelLief { get; set; }
		public System.String DokVkLfsIDSammelLief { get; set; }
		/// <summary>
		/// SucheCodiceDestinario is an Int32 stored beside the string CodiceDestinario, and neither
		/// is checked against the other here.
		/// </summary>
		public System.Int32 SucheCodiceDestinario { get; set; }
		public System.String CodiceDestinario { get; set; }
		public System.String RifAmministrazione { get; set; }
		public System.Decimal StempelspesenFatturaPAOW { get; set; }
		public System.Decimal StempelspesenFatturaPAHW { get; set; }
		public System.Boolean StempelspesenManuell { get; set; }
		public System.String LegDocIdPdV { get; set; }
		public System.String LegDocBenId { get; set; }
		public System.DateTime? LegDocArchDatum { get; set; }
		public System.String OvVertrID { get; set; }
		public System.String OvBeschlussID { get; set; }
		public System.Int32 ProtokollierungTyp { get; set; }
		public System.DateTime? ProtokollierungDatum { get; set; }
		public System.String ProtokollierungNummer { get; set; }
		public System.Int32 LeergutJeZeile { get; set; }
		public System.Boolean MwStWiederVerkaeufer { get; set; }
		public System.String KunExporteurID { get; set; }
		public System.String LiefExporteurID { get; set; }
		public System.String PrjID2 { get; set; }
		public System.String GrafikId { get; set; }
		/// <summary>
		/// The rounding amounts MwStRundungOW/HW and, below, RechnRundungOW/HW are stored like
		/// every other total, and nothing here applies them to the amounts they sit beside.
		/// </summary>
		public System.Decimal MwStRundungOW { get; set; }
		public System.Decimal MwStRundungHW { get; set; }
		public System.String DocumentKind { get; set; }
		public System.String DocumentProperty { get; set; }
		public System.DateTime? ZahlDatum { get; set; }
		public System.String TokenArchivierungER { get; set; }
		public System.String AppInfoText { get; set; }
		public System.String LegDocIDDoc { get; set; }
		public System.Int32 LiefBedFraZone { get; set; }
		public System.Int32 LiefBedFraZone2 { get; set; }
		public System.Int32 LiefBedFraZone3 { get; set; }
		public System.Int32 XRecInvoiceType { get; set; }
		public System.String WrkFlowID { get; set; }
		public System.String BemerkungFreigabeLiefRec { get; set; }
		public System.String BarcodeArchivMwStIntegr { get; set; }
		public System.String TokenArchiviertMwStIntegr { get; set; }
		/// <summary>
		/// The MwStIntegr export and archive timestamps are nullable and stay null until set,
		/// separately from the ExportiertDatumZeit and ArchiviertDatumZeit pair above.
		/// </summary>
		public System.DateTime? ExportDatumZeitMwStIntegr { get; set; }
		public System.DateTime? ArchivDatumZeitMwStIntegr { get; set; }
		public System.Decimal RechnRundungOW { get; set; }
		public System.Decimal RechnRundungHW { get; set; }
		public System.String DiamantKey { get; set; }
		public System.DateTime? DiamantTransferAm { get; set; }
		/// <summary>
		/// Both references are virtual, so EF Core proxies can override them when proxies are in
		/// use; otherwise they stay null until loaded explicitly or through Include. The suffix of
		/// Register_DokEKVKRegID matches the string member DokEKVKRegID.
		/// </summary>
		public virtual EKTransportgruendeDb EKTransportgruende { get; set; }
		public virtual RegisterDb Register_DokEKVKRegID { get; set; }
	}
}
