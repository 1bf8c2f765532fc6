/*
 * Maps one row for Entity Framework Core purely through data annotations: a required string
 * primary key and FirmaID, two required links into AdressenDb, a long run of optional ID strings,
 * and many counters, flags, amounts, dates and texts, followed by audit fields. Each StringLength
 * both caps the value during validation and gives the column a maximum length under EF
 * conventions. The eighteen navigation properties at the end tie string foreign keys to
 * AdressenDb, to other KundenDb rows, to LandesbezeichnungenDb, LieferantenDb and KontakteDb. Code
 * that creates a row must fill ID, FirmaID, AdrID and VerwaltungAdrID with non-blank values before
 * validation passes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses 
{ 
	/// <summary>
	/// Every member is a plain auto-property with no logic, so all rules for a row come from the
	/// attributes and from whatever code assigns the values; the five listed interfaces are
	/// implemented only through these public properties.
	/// </summary>
	public class KundenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
       	/// <summary>
       	/// [Key] makes ID the primary key without relying on naming convention; [Required] rejects
       	/// null, empty and whitespace-only strings by default, so "" and "   " both fail, and
       	/// StringLength(38) rejects a 39-character value.
       	/// </summary>
       	[Key]
        [StringLength(38)]
        [Required]
        public string ID { get; set; }
		/// <summary>
		/// Only ID carries [Key], so FirmaID is not part of the key declared here even though it is
		/// required in the same way as ID.
		/// </summary>
		[StringLength(38)]
        [Required]
        public string FirmaID { get; set; }
		/// <summary>
		/// AdrID is required and backs the Adressen navigation below; the ErrorMessage string
		/// replaces the default length message here and on the other ID fields that set it, while
		/// fields such as PreisSchlID use bare StringLength and report the default message.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		[Required]
		public string AdrID { get; set; }
		/// <summary>
		/// A second required link to AdressenDb; because two properties of this class point at the
		/// same type, each navigation names its own inverse collection so EF does not have to guess
		/// how to pair them.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		[Required]
		public string VerwaltungAdrID { get; set; }
		/// <summary>
		/// From MwStID down to MahnGruppenID the ID strings are optional and have no navigation
		/// declared in this class, so as annotated they are plain columns that accept null or any
		/// value up to 38 characters.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string MwStID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string WaehrID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string ZartID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string BankID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string BnkGrpID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string FraID { get; set; }
		/// <summary>
		/// Spelled Vertrid, while the later fields are VertrID2 to VertrID5; C# names are
		/// case-sensitive, so code that walks these fields by name must use this exact casing.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string Vertrid { get; set; }
		/// <summary>
		/// Optional reference to another KundenDb row, resolved through Kunden_KunRechnTraegerID at
		/// the bottom; leaving it null leaves that navigation empty.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string KunRechnTraegerID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string KontoID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string ErloesKontoID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string VersartID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string VersmittelID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string KzusAdrID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string ProjektKZusAdrID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string MahnGruppenID { get; set; }
		
		
		
		/// <summary>
		/// A non-nullable long, so an unset row stores 0; no uniqueness is declared for it here.
		/// </summary>
		public long Nummer { get; set; }
		
		
		[StringLength(30)]
		public string Kuerzel { get; set; }
		
		
		[StringLength(20)]
		public string LiefNummer { get; set; }
		
		
		/// <summary>
		/// Nullable, so null is stored when no date is set, unlike the int, bool and decimal
		/// fields, which always hold a value and default to 0 or false.
		/// </summary>
		public DateTime? KundeSeit { get; set; }
		
		
		/// <summary>
		/// A plain int rather than an enum, so any integer is accepted; the meaning of each value
		/// is not defined in this class.
		/// </summary>
		public int Rechtsform { get; set; }
		
		
		public int Herkunft { get; set; }
		
		
		public int MwStBerechnung { get; set; }
		
		
		/// <summary>
		/// The ZahlStop fields are strings, not dates or numbers, so no type check applies: any
		/// text of up to 50 characters passes, and a 51-character value fails validation.
		/// </summary>
		[StringLength(50)]
		public string ZahlStop1Von { get; set; }
		
		
		[StringLength(50)]
		public string ZahlStop1Bis { get; set; }
		
		
		[StringLength(50)]
		public string ZahlStop1Ziel { get; set; }
		
		
		[StringLength(50)]
		public string ZahlStop2Von { get; set; }
		
		
		[StringLength(50)]
		public string ZahlStop2Bis { get; set; }
		
		
		[StringLength(50)]
		public string ZahlStop2Ziel { get; set; }
		
		
		[StringLength(38)]
		public string PreisSchlID { get; set; }
		
		
		[StringLength(20)]
		public string Kontonummer { get; set; }
		
		
		[StringLength(20)]
		public string KontonummerCIN { get; set; }
		
		
		/// <summary>
		/// Decimal keeps amounts in exact base-ten form; an unset limit is 0, not null.
		/// </summary>
		public decimal Kreditlimit { get; set; }
		
		
		/// <summary>
		/// Free text capped at 2000 characters; it is optional, so null and empty are both
		/// accepted.
		/// </summary>
		[StringLength(2000)]
		public string KreditlimitBemerkung { get; set; }
		
		
		/// <summary>
		/// Defaults to false, so a new row stores false unless the flag is set explicitly.
		/// </summary>
		public bool KreditlimitPruefen { get; set; }
		
		
		public bool RabatteAnzeigen { get; set; }
		
		
		public int BesuchsZyklus { get; set; }
		
		
		[StringLength(38)]
		public string LiefBedID { get; set; }
		
		
		public decimal LiefBedWert { get; set; }
		
		
		public decimal VerpackSpesen { get; set; }
		
		
		public int LiefBedAnzahlKM { get; set; }
		
		
		public int LiefBedAnzahlFahrtZeit { get; set; }
		
		
		[StringLength(30)]
		public string VerpackArt { get; set; }
		
		
		public bool SpesenBerech { get; set; }
		
		
		public int Rechnungskopien { get; set; }
		
		
		public int Lieferscheinkopien { get; set; }
		
		
		public int SammelRechn { get; set; }
		
		
		public int FakturierPeriode { get; set; }
		
		
		public int DokVorschlag { get; set; }
		
		
		public int PreisDruckLfs { get; set; }
		
		
		public int PreisInklusive { get; set; }
		
		
		/// <summary>
		/// VerkaufGesperrt and Gesperrt further down are nullable dates, while Inaktiv is a bool;
		/// each is an independent column with no rule here linking them.
		/// </summary>
		public DateTime? VerkaufGesperrt { get; set; }
		
		
		public int Restposten { get; set; }
		
		
		public int NichtLieferbar { get; set; }
		
		
		public bool Mahnen { get; set; }
		
		
		public bool SonderMasse { get; set; }
		
		
		public bool Statistik { get; set; }
		
		
		/// <summary>
		/// Limited to one character: "A" passes and "AB" fails; being optional, null and "" also
		/// pass.
		/// </summary>
		[StringLength(1)]
		public string ABC { get; set; }
		
		
		[StringLength(2000)]
		public string Bemerkung { get; set; }
		
		
		public DateTime? Gesperrt { get; set; }
		
		
		public bool Inaktiv { get; set; }
		
		
		/// <summary>
		/// The creation and change dates and users are nullable, and nothing in this class fills
		/// them, so they hold whatever the saving code assigns.
		/// </summary>
		public DateTime? CreateDate { get; set; }
		
		
		public DateTime? UpdateDate { get; set; }
		
		
		public DateTime? ModifyDate { get; set; }
		
		
		/// <summary>
		/// Nullable long with no concurrency attribute in this class, so as annotated it is an
		/// ordinary column that starts as null.
		/// </summary>
		public long? UpdateCnt { get; set; }
		
		
		[StringLength(30)]
		public string CreateUser { get; set; }
		
		
		[StringLength(30)]
		public string UpdateUser { get; set; }
		
		
		/// <summary>
		/// The five RechnungsRabatt fields are doubles, so values such as 0.1 are stored as binary
		/// approximations; comparing sums for exact equality can fail where decimal would not.
		/// </summary>
		public double RechnungsRabatt1 { get; set; }
		
		
		public double RechnungsRabatt2 { get; set; }
		
		
		public double RechnungsRabatt3 { get; set; }
		
		
		public double RechnungsRabatt4 { get; set; }
		
		
		public double RechnungsRabatt5 { get; set; }
		
		
		public int TeillieferungErlaubt { get; set; }
		
		
		public bool MwstAufschub { get; set; }
		
		
		/// <summary>
		/// Only the length of 50 is enforced here; no format check on the content is declared.
		/// </summary>
		[StringLength(50)]
		public string IBAN { get; set; }
		
		
		[StringLength(2000)]
		public string Zahlungsnotiz { get; set; }
		
		
		public bool FidoBlockiert { get; set; }
		
		
		[StringLength(38)]
		public string BenID { get; set; }
		
		
		/// <summary>
		/// Non-nullable int, so an unset row stores 0.
		/// </summary>
		public int ZahlFixerTag { get; set; }
		
		
		[StringLength(38)]
		public string VertrID2 { get; set; }
		
		
		[StringLength(38)]
		public string VertrID3 { get; set; }
		
		
		[StringLength(38)]
		public string VertrID4 { get; set; }
		
		
		[StringLength(38)]
		public string VertrID5 { get; set; }
		
		
		[StringLength(30)]
		public string VertrLabel { get; set; }
		
		
		[StringLength(30)]
		public string Vertr2Label { get; set; }
		
		
		[StringLength(30)]
		public string Vertr3Label { get; set; }
		
		
		[StringLength(30)]
		public string Vertr4Label { get; set; }
		
		
		[StringLength(30)]
		public string Vertr5Label { get; set; }
		
		
		/// <summary>
		/// KreditStart and KreditEnde are separate nullable dates; nothing here requires
		/// KreditStart to come before KreditEnde or both to be set.
		/// </summary>
		public DateTime? KreditStart { get; set; }
		
		
		public DateTime? KreditEnde { get; set; }
		
		
		public bool ZahlDokUeberKunde { get; set; }
		
		
		[StringLength(38)]
		public string LiefBedID2 { get; set; }
		
		
		public decimal LiefBedWert2 { get; set; }
		
		
		public int LiefBedAnzahlKM2 { get; set; }
		
		
		public int LiefBedAnzahlFahrtZeit2 { get; set; }
		
		
		public bool LeergutKautionen { get; set; }
		
		
		public bool EVRechnung { get; set; }
		
		
		/// <summary>
		/// The EV mail fields are limited to 50 characters with no e-mail format attribute, so any
		/// text of that length passes.
		/// </summary>
		[StringLength(50)]
		public string EVRechnungEMail { get; set; }
		
		
		public bool EVMahnung { get; set; }
		
		
		[StringLength(50)]
		public string EVMahnungEMail { get; set; }
		
		
		public int EVStatus { get; set; }
		
		
		public DateTime? EvDatum { get; set; }
		
		
		[StringLength(30)]
		public string EVBezugsperson { get; set; }
		
		
		public int EVAn { get; set; }
		
		
		/// <summary>
		/// Optional ID string with no navigation in this class.
		/// </summary>
		[StringLength(38)]
		public string KoeID { get; set; }
		
		
		[StringLength(30)]
		public string ExternKey { get; set; }
		
		
		public bool Kondominium { get; set; }
		
		
		public int KommissionierArt { get; set; }
		
		
		[StringLength(38)]
		public string StGrpID { get; set; }
		
		
		public bool KontrolleMindestVKPreis { get; set; }
		
		
		public double Zuschlag1 { get; set; }
		
		
		public double Zuschlag2 { get; set; }
		
		
		public int FakturierModus { get; set; }
		
		
		public decimal FakturierModusLimit { get; set; }
		
		
		public DateTime? Geburtsdatum { get; set; }
		
		
		[StringLength(350)]
		public string ExportuerNummer { get; set; }
		
		
		public DateTime? ExportuerDatum { get; set; }
		
		
		[StringLength(20)]
		public string ExportuerPosition { get; set; }
		
		
		public DateTime? ExporteurGueltigBis { get; set; }
		
		
		public bool EVZahlungsdok { get; set; }
		
		
		[StringLength(50)]
		public string EVZahlungsdokEMail { get; set; }
		
		
		/// <summary>
		/// Limited to 7 characters, the same cap used by CodiceDestinario and CodiceDestinarioB2B
		/// below.
		/// </summary>
		[StringLength(7)]
		public string CodiceSia { get; set; }
		
		
		/// <summary>
		/// One of the longest text columns here at 4000 characters; only RiferimentoAmministrazione
		/// allows more, at 8000.
		/// </summary>
		[StringLength(4000)]
		public string IntraLandZahlung { get; set; }
		
		
		public bool KontrMinPreisBlockiert { get; set; }
		
		
		[StringLength(60)]
		public string Nachname { get; set; }
		
		
		[StringLength(60)]
		public string Vorname { get; set; }
		
		
		[StringLength(50)]
		public string Geburtsort { get; set; }
		
		
		[StringLength(4)]
		public string Geburtsprovinz { get; set; }
		
		
		[StringLength(50)]
		public string EVSDBEMail { get; set; }
		
		
		[StringLength(20)]
		public string KodeAlt { get; set; }
		
		
		/// <summary>
		/// Optional reference to another KundenDb row, resolved through Kunden_KunIDStPar.
		/// </summary>
		[StringLength(38)]
		public string KunIDStPar { get; set; }
		
		
		public bool EVLieferAvis { get; set; }
		
		
		[StringLength(50)]
		public string EVLieferAvisEMail { get; set; }
		
		
		/// <summary>
		/// Optional reference to a LandesbezeichnungenDb row, resolved through
		/// Landesbezeichnungen_LandIDGesVertr.
		/// </summary>
		[StringLength(38)]
		public string LandIDGesVertr { get; set; }
		
		
		[StringLength(38)]
		public string PriorID { get; set; }
		
		
		public bool AusschlussKunLiefListe { get; set; }
		
		
		public int EintragKunLiefListe { get; set; }
		
		
		public DateTime? ExporteurGueltigAb { get; set; }
		
		
		public int OffenePosten { get; set; }
		
		
		public bool EVSalesApp { get; set; }
		
		
		[StringLength(50)]
		public string EVSalesAppEMail { get; set; }
		
		
		public bool OhneIstBesteuerung { get; set; }
		
		
		public double ZusatzRechRabatt { get; set; }
		
		
		public int PreisSucheUeber { get; set; }
		
		
		public double ZusatzZeilenRabatt { get; set; }
		
		
		[StringLength(35)]
		public string MandatNummer { get; set; }
		
		
		public DateTime? MandatDatum { get; set; }
		
		
		public bool Mandat1Export { get; set; }
		
		
		/// <summary>
		/// KunHrchKunID1 to KunHrchKunID6 here, plus 7 to 10 further down, are ten optional
		/// references to other KundenDb rows, each with its own navigation.
		/// </summary>
		[StringLength(38)]
		public string KunHrchKunID1 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID2 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID3 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID4 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID5 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID6 { get; set; }
		
		
		/// <summary>
		/// Nothing in this class ties HrchNumEbenen to how many of the ten KunHrchKunID fields are
		/// filled, so code that relies on them matching must keep them in step itself.
		/// </summary>
		public int HrchNumEbenen { get; set; }
		
		
		[StringLength(38)]
		public string PreisSchlAnzeigeID { get; set; }
		
		
		public bool RetourenErlaubt { get; set; }
		
		
		public double RetourenAbschlag { get; set; }
		
		
		[StringLength(200)]
		public string VertrBesuchsZeiten { get; set; }
		
		
		[StringLength(200)]
		public string AnlieferZeiten { get; set; }
		
		
		[StringLength(200)]
		public string OeffnungsZeiten { get; set; }
		
		
		[StringLength(7)]
		public string CodiceDestinario { get; set; }
		
		
		public int FidoKontrolle { get; set; }
		
		
		[StringLength(2000)]
		public string FidoKontrolleText { get; set; }
		
		
		/// <summary>
		/// The largest text column here, at 8000 characters.
		/// </summary>
		[StringLength(8000)]
		public string RiferimentoAmministrazione { get; set; }
		
		
		public DateTime? TransferDatumZeit { get; set; }
		
		
		/// <summary>
		/// KunHrchKunID7 to KunHrchKunID10 continue the hierarchy run that stops at KunHrchKunID6
		/// above, and follow the same pattern of optional ID plus navigation.
		/// </summary>
		[StringLength(38)]
		public string KunHrchKunID7 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID8 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID9 { get; set; }
		
		
		[StringLength(38)]
		public string KunHrchKunID10 { get; set; }
		
		
		public bool MwstSplitPayment { get; set; }
		
		
		public int PreisNeuBerechFakt { get; set; }
		
		
		public int PreisNeuBerechLadeliste { get; set; }
		
		
		public bool EVTicketsAktivitaten { get; set; }
		
		
		[StringLength(50)]
		public string EVTicketsAktivitatenEMail { get; set; }
		
		
		public bool EVRechnungUeberPEC { get; set; }
		
		
		/// <summary>
		/// Optional reference to a LandesbezeichnungenDb row, resolved through
		/// Landesbezeichnungen_KunGeburtsLandID.
		/// </summary>
		[StringLength(38)]
		public string KunGeburtsLandID { get; set; }
		
		
		/// <summary>
		/// Optional reference to a LieferantenDb row, resolved through
		/// Lieferanten_LiefIDVertrKunPr.
		/// </summary>
		[StringLength(38)]
		public string LiefIDVertrKunPr { get; set; }
		
		
		[StringLength(255)]
		public string CIG { get; set; }
		
		
		[StringLength(255)]
		public string CUP { get; set; }
		
		
		public int FatturaPACausale { get; set; }
		
		
		public DateTime? BnspktsysDatumstart { get; set; }
		
		
		[StringLength(50)]
		public string SupportEMail { get; set; }
		
		
		public bool VonStempelsteuerBefreit { get; set; }
		
		
		public int StempelsteuerAnlasten { get; set; }
		
		
		public int FatturaPARabatteExpAls { get; set; }
		
		
		[StringLength(20)]
		public string NummerExport { get; set; }
		
		
		[StringLength(100)]
		public string MPSCode { get; set; }
		
		
		/// <summary>
		/// Optional reference to a KontakteDb row, resolved through Kontakte_KontaktIdStandard.
		/// </summary>
		[StringLength(38)]
		public string KontaktIdStandard { get; set; }
		
		
		/// <summary>
		/// The seven weekday flags are independent bools that each default to false, so a new row
		/// has none of them set.
		/// </summary>
		public bool LiefBedMontag { get; set; }
		
		
		public bool LiefBedDienstag { get; set; }
		
		
		public bool LiefBedMittwoch { get; set; }
		
		
		public bool LiefBedDonnerstag { get; set; }
		
		
		public bool LiefBedFreitag { get; set; }
		
		
		public bool LiefBedSamstag { get; set; }
		
		
		public bool LiefBedSonntag { get; set; }
		
		
		[StringLength(38)]
		public string LiefBedIDAlternativ { get; set; }
		
		
		public decimal LiefBedWert3 { get; set; }
		
		
		public int LiefBedAnzahlKM3 { get; set; }
		
		
		public int LiefBedAnzahlFahrtZeit3 { get; set; }
		
		
		public bool Wiederverkaeufer { get; set; }
		
		
		public bool SperreErstellenAngebot { get; set; }
		
		
		public bool SperreErstellenAuftrag { get; set; }
		
		
		public bool SperreErstellenLadeliste { get; set; }
		
		
		public bool SperreErstellenLieferschein { get; set; }
		
		
		public bool SperreErstellenRechnung { get; set; }
		
		
		public bool SperreErstellenKassenbeleg { get; set; }
		
		
		[StringLength(100)]
		public string SalesAppInfoText { get; set; }
		
		
		[StringLength(7)]
		public string CodiceDestinarioB2B { get; set; }
		
		
		[StringLength(50)]
		public string CodiceDestinarioB2BPec { get; set; }
		
		
		public int ExportAufNummerFattEll { get; set; }
		
		
		public int ExportDatiContrattiFattEll { get; set; }
		
		
		public int FlagPreisDruckenBeruecksich { get; set; }
		
		
		public bool SperreErstellenTicket { get; set; }
		
		
		public bool AbfrageSucheSonderpreise { get; set; }
		
		
		public bool AgenziaEntrateRegistriert { get; set; }
		
		
		[StringLength(50)]
		public string MacroExportFatturaPA { get; set; }
		
		
		public int Assosoftware { get; set; }
		
		
		public int AswArtCli { get; set; }
		
		
		public int AswArtFor { get; set; }
		
		
		public int AswCodEan { get; set; }
		
		
		public int DetZeileUnglRechntExpFatPA { get; set; }
		
		
		public int LiefAdrAlsBewegungExpFatPA { get; set; }
		
		
		public int RifNormativoExpFatPA { get; set; }
		
		
		public int AswLottSca { get; set; }
		
		
		public int Aswkit { get; set; }
		
		
		public int RabattGrundlage { get; set; }
		
		
		public bool FattElettBefreit { get; set; }
		
		
		public bool CodiceDestAusZusAdrKunID { get; set; }
		
		
		public int AswPromotion { get; set; }
		
		
		public int AswSalesType { get; set; }
		
		
		public int AswFiscalTreatment { get; set; }
		
		
		[StringLength(38)]
		public string KunIDLottFiscale { get; set; }
		
		
		[StringLength(255)]
		public string XRecLeitwegID { get; set; }
		
		
		[StringLength(100)]
		public string XRecEMail { get; set; }
		
		
		[StringLength(100)]
		public string CsRcCustomerName { get; set; }
		
		
		[StringLength(100)]
		public string CsRcCustomerERPID { get; set; }
		
		
		public int AufZusammenfassen { get; set; }
		
		
		[StringLength(38)]
		public string BusPartID { get; set; }
		
		
		public bool EVSeriennummern { get; set; }
		
		
		[StringLength(50)]
		public string EVSeriennummernEMail { get; set; }
		
		
		public bool EVKundenVertraege { get; set; }
		
		
		[StringLength(50)]
		public string EVKundenVertraegeEMail { get; set; }
		
		
		public bool EVStundenpakete { get; set; }
		
		
		[StringLength(50)]
		public string EVStundenpaketeEMail { get; set; }
		
		
		public bool EVAngebote { get; set; }
		
		
		[StringLength(50)]
		public string EVAngeboteEMail { get; set; }
		
		/// <summary>
		/// InverseProperty uses nameof on AdressenDb.Kunden, so renaming that collection is checked
		/// at compile time instead of failing at model build; virtual lets lazy-loading proxies
		/// override the navigation when that feature is on, and otherwise it stays null until
		/// loaded.
		/// </summary>
		[ForeignKey("AdrID")]
		[InverseProperty(nameof(CYNOVIK.MasterData.BL.Infrastructure.Addresses.AdressenDb.Kunden))]
		public virtual AdressenDb Adressen { get; set; }
		
		/// <summary>
		/// Pairs this second AdressenDb reference with AdressenDb.KundenVerwaltungAdrIDs, which
		/// keeps it apart from the Adressen relationship above even though both target the same
		/// type.
		/// </summary>
		[ForeignKey("VerwaltungAdrID")]
		[InverseProperty(nameof(CYNOVIK.MasterData.BL.Infrastructure.Addresses.AdressenDb.KundenVerwaltungAdrIDs))]
		public virtual AdressenDb Adressen_VerwaltungAdrID { get; set; }
		
		/// <summary>
		/// This and the following KundenDb navigations point from one row to another row of the
		/// same type through optional string keys, so each is null whenever its ID is null or the
		/// target has not been loaded.
		/// </summary>
		[ForeignKey("KunRechnTraegerID")]
		public virtual KundenDb Kunden_KunRechnTraegerID { get; set; }
		
		[ForeignKey("KunIDStPar")]
		public virtual KundenDb Kunden_KunIDStPar { get; set; }
		
		/// <summary>
		/// This and Landesbezeichnungen_KunGeburtsLandID both target LandesbezeichnungenDb, which
		/// declares no collection pointing back in its own class, so these links can be followed
		/// only from this side.
		/// </summary>
		[ForeignKey("LandIDGesVertr")]
		public virtual LandesbezeichnungenDb Landesbezeichnungen_LandIDGesVertr { get; set; }
		
		[ForeignKey("KunHrchKunID1")]
		public virtual KundenDb Kunden_KunHrchKunID1 { get; set; }
		
		[ForeignKey("KunHrchKunID2")]
		public virtual KundenDb Kunden_KunHrchKunID2 { get; set; }
		
		[ForeignKey("KunHrchKunID3")]
		public virtual KundenDb Kunden_KunHrchKunID3 { get; set; }
		
		[ForeignKey("KunHrchKunID4")]
		public virtual KundenDb Kunden_KunHrchKunID4 { get; set; }
		
		[ForeignKey("KunHrchKunID5")]
		public virtual KundenDb Kunden_KunHrchKunID5 { get; set; }
		
		[ForeignKey("KunHrchKunID6")]
		public virtual KundenDb Kunden_KunHrchKunID6 { get; set; }
		
		[ForeignKey("KunHrchKunID7")]
		public virtual KundenDb Kunden_KunHrchKunID7 { get; set; }
		
		[ForeignKey("KunHrchKunID8")]
		public virtual KundenDb Kunden_KunHrchKunID8 { get; set; }
		
		[ForeignKey("KunHrchKunID9")]
		public virtual KundenDb Kunden_KunHrchKunID9 { get; set; }
		
		[ForeignKey("KunHrchKunID10")]
		public virtual KundenDb Kunden_KunHrchKunID10 { get; set; }
		
		[ForeignKey("KunGeburtsLandID")]
		public virtual LandesbezeichnungenDb Landesbezeichnungen_KunGeburtsLandID { get; set; }
		
		/// <summary>
		/// Pairs with LieferantenDb.KundenLiefIDVertrKunPrs, so loading a supplier's collection and
		/// setting this property describe the same relationship.
		/// </summary>
		[ForeignKey("LiefIDVertrKunPr")]
		[InverseProperty(nameof(CYNOVIK.MasterData.BL.Infrastructure.Addresses.LieferantenDb.KundenLiefIDVertrKunPrs))]
		public virtual LieferantenDb Lieferanten_LiefIDVertrKunPr { get; set; }
		
		/// <summary>
		/// Pairs with KontakteDb.KundenKontaktIdStandards through the optional KontaktIdStandard
		/// column.
		/// </summary>
		[ForeignKey("KontaktIdStandard")]
		[InverseProperty(nameof(CYNOVIK.MasterData.BL.Infrastructure.Addresses.KontakteDb.KundenKontaktIdStandards))]
		public virtual KontakteDb Kontakte_KontaktIdStandard { get; set; }
		
    }
}
