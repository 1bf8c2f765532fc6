/*
 * Maps rows that each belong to one KundenDb through the required KunID and point to one
 * AdressenDb through the required AdrID, using the same annotation-only pattern as KundenDb. Many
 * fields repeat KundenDb settings, such as the ZahlStop texts, the rebates, the delivery-condition
 * triples, the weekday flags, the bank fields and the EV mail fields, and add a run of En-prefixed
 * fields. KundenDb declares no collection of these rows, so the link is followed from this side
 * only. Code that copies values between the two classes must watch fields whose names differ only
 * in casing or prefix.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses 
{ 
	/// <summary>
	/// Implements the same five interfaces as KundenDb, and the audit, Gesperrt and Inaktiv fields
	/// keep the same types.
	/// </summary>
	public class KundenZusatzAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
       	/// <summary>
       	/// The key rules match KundenDb: a required string of at most 38 characters that may not be
       	/// blank.
       	/// </summary>
       	[Key]
        [StringLength(38)]
        [Required]
        public string ID { get; set; }
		[StringLength(38)]
        [Required]
        public string FirmaID { get; set; }
		
		
		/// <summary>
		/// A plain int, so any integer is stored; an unset row gets 0.
		/// </summary>
		public int Typ { get; set; }
		
		
		/// <summary>
		/// Defaults to false; nothing here stops several rows of the same KunID from all being
		/// true.
		/// </summary>
		public bool Vorschlag { get; set; }
		/// <summary>
		/// Required, so every row must name a KundenDb row; a blank value fails validation before
		/// any save.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		[Required]
		public string KunID { get; set; }
		/// <summary>
		/// Required like KunID and paired with AdressenDb.KundenZusatzAdressens through the
		/// Adressen navigation below.
		/// </summary>
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		[Required]
		public string AdrID { get; set; }
		
		
		/// <summary>
		/// Optional text of at most 50 characters.
		/// </summary>
		[StringLength(50)]
		public string Suchbegriff { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string MwStID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string WaehrID { get; set; }
		[StringLength(38, ErrorMessage="IDCheckLengthdeDE")]
		public string ZartID { get; set; }
		
		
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
		
		
		public bool RabatteAnzeigen { get; set; }
		
		
		/// <summary>
		/// Spelled VersArtID and VersMittelID here but VersartID and VersmittelID in KundenDb, so
		/// mapping between the classes must use each spelling.
		/// </summary>
		[StringLength(38)]
		public string VersArtID { get; set; }
		
		
		[StringLength(38)]
		public string VersMittelID { get; set; }
		
		
		[StringLength(38)]
		public string FraID { get; set; }
		
		
		/// <summary>
		/// Spelled VertrID here but Vertrid in KundenDb.
		/// </summary>
		[StringLength(38)]
		public string VertrID { get; set; }
		
		
		public int BesuchsZyklus { get; set; }
		
		
		[StringLength(38)]
		public string LiefBedID { get; set; }
		
		
		/// <summary>
		/// Like in KundenDb, LiefBedWert is a decimal and the KM and FahrtZeit values are ints, so
		/// all three default to 0.
		/// </summary>
		public decimal LiefBedWert { get; set; }
		
		
		public int LiefBedAnzahlKM { get; set; }
		
		
		public int LiefBedAnzahlFahrtZeit { get; set; }
		
		
		public decimal VerpackSpesen { get; set; }
		
		
		[StringLength(30)]
		public string VerpackArt { get; set; }
		
		
		public bool SpesenBerech { get; set; }
		
		
		public int SammelRechn { get; set; }
		
		
		public int FakturierPeriode { get; set; }
		
		
		public int DokVorschlag { get; set; }
		
		
		public int PreisDruckLfs { get; set; }
		
		
		public int PreisInklusive { get; set; }
		
		
		public int Restposten { get; set; }
		
		
		public int NichtLieferbar { get; set; }
		
		
		[StringLength(2000)]
		public string Bemerkung { get; set; }
		
		
		public DateTime? Gesperrt { get; set; }
		
		
		public bool Inaktiv { get; set; }
		
		
		public DateTime? CreateDate { get; set; }
		
		
		public DateTime? UpdateDate { get; set; }
		
		
		public DateTime? ModifyDate { get; set; }
		
		
		public long? UpdateCnt { get; set; }
		
		
		[StringLength(30)]
		public string CreateUser { get; set; }
		
		
		[StringLength(30)]
		public string UpdateUser { get; set; }
		
		
		/// <summary>
		/// The rebates are doubles here as well, with the same binary rounding as in KundenDb.
		/// </summary>
		public double RechnungsRabatt1 { get; set; }
		
		
		public double RechnungsRabatt2 { get; set; }
		
		
		public double RechnungsRabatt3 { get; set; }
		
		
		public double RechnungsRabatt4 { get; set; }
		
		
		public double RechnungsRabatt5 { get; set; }
		
		
		[StringLength(38)]
		public string PreisListeKlaID { get; set; }
		
		
		[StringLength(38)]
		public string EPKlaID { get; set; }
		
		
		[StringLength(38)]
		public string ZoneKlaID { get; set; }
		
		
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
		
		
		[StringLength(38)]
		public string LiefBedID2 { get; set; }
		
		
		public decimal LiefBedWert2 { get; set; }
		
		
		public int LiefBedAnzahlKM2 { get; set; }
		
		
		public int LiefBedAnzahlFahrtZeit2 { get; set; }
		
		
		public int EVAn { get; set; }
		
		
		public bool EVRechnung { get; set; }
		
		
		[StringLength(50)]
		public string EVRechnungEMail { get; set; }
		
		
		public bool EVMahnung { get; set; }
		
		
		[StringLength(50)]
		public string EVMahnungEMail { get; set; }
		
		
		/// <summary>
		/// The En-prefixed fields have no counterpart in KundenDb; all are optional or default to
		/// 0, false or null.
		/// </summary>
		public bool EnPhysPerson { get; set; }
		
		
		[StringLength(60)]
		public string EnNachname { get; set; }
		
		
		[StringLength(60)]
		public string EnVorname { get; set; }
		
		
		public int EnGeschlecht { get; set; }
		
		
		/// <summary>
		/// EnGeburtsdatum, EnDatumBeginn, EnDatumEnde and EnDatumAender are nullable dates; no
		/// order between begin and end is enforced here.
		/// </summary>
		public DateTime? EnGeburtsdatum { get; set; }
		
		
		[StringLength(50)]
		public string EnGeburtsort { get; set; }
		
		
		[StringLength(4)]
		public string EnGeburtsprovinz { get; set; }
		
		
		public int EnInhaberTyp { get; set; }
		
		
		public DateTime? EnDatumBeginn { get; set; }
		
		
		public DateTime? EnDatumEnde { get; set; }
		
		
		public int EnNutzungsTyp { get; set; }
		
		
		[StringLength(10)]
		public string EnKatastral { get; set; }
		
		
		[StringLength(4)]
		public string EnKatastralKode { get; set; }
		
		
		public int EnAnschlussTyp { get; set; }
		
		
		[StringLength(10)]
		public string EnSektion { get; set; }
		
		
		public int EnParzelleArt { get; set; }
		
		
		public int EnFehlKatasterDaten { get; set; }
		
		
		[StringLength(38)]
		public string TPLKlaID { get; set; }
		
		
		[StringLength(10)]
		public string EnBlattAN { get; set; }
		
		
		[StringLength(10)]
		public string EnParzelleAN { get; set; }
		
		
		[StringLength(10)]
		public string EnParzelleErweitAN { get; set; }
		
		
		[StringLength(10)]
		public string EnParzelleSubAN { get; set; }
		
		
		/// <summary>
		/// Named KZusMwStBerechnung here rather than MwStBerechnung as in KundenDb.
		/// </summary>
		public int KZusMwStBerechnung { get; set; }
		
		
		public int Teuerungszuschlag { get; set; }
		
		
		[StringLength(38)]
		public string BnkGrpID { get; set; }
		
		
		[StringLength(38)]
		public string BankID { get; set; }
		
		
		[StringLength(7)]
		public string CodiceSia { get; set; }
		
		
		[StringLength(20)]
		public string Kontonummer { get; set; }
		
		
		[StringLength(20)]
		public string KontonummerCIN { get; set; }
		
		
		[StringLength(50)]
		public string IBAN { get; set; }
		
		
		public bool EVLieferAvis { get; set; }
		
		
		[StringLength(50)]
		public string EVLieferAvisEMail { get; set; }
		
		
		public DateTime? EnDatumAender { get; set; }
		
		
		[StringLength(35)]
		public string MandatNummer { get; set; }
		
		
		public DateTime? MandatDatum { get; set; }
		
		
		public bool Mandat1Export { get; set; }
		
		
		[StringLength(200)]
		public string VertrBesuchsZeiten { get; set; }
		
		
		[StringLength(200)]
		public string AnlieferZeiten { get; set; }
		
		
		[StringLength(200)]
		public string OeffnungsZeiten { get; set; }
		
		
		[StringLength(7)]
		public string CodiceDestinario { get; set; }
		
		
		/// <summary>
		/// Named RifAmministrazione here, while KundenDb uses RiferimentoAmministrazione; both
		/// allow 8000 characters.
		/// </summary>
		[StringLength(8000)]
		public string RifAmministrazione { get; set; }
		
		
		/// <summary>
		/// KZusCodiceDestinario and CodiceDestinario are two separate 7-character columns.
		/// </summary>
		[StringLength(7)]
		public string KZusCodiceDestinario { get; set; }
		
		
		public bool EVRechnungUeberPEC { get; set; }
		
		
		[StringLength(255)]
		public string CIG { get; set; }
		
		
		[StringLength(255)]
		public string CUP { get; set; }
		
		
		public int FatturaPACausale { get; set; }
		
		
		[StringLength(38)]
		public string BenID { get; set; }
		
		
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
		
		
		public int KZusStGrpBehandlung { get; set; }
		
		
		/// <summary>
		/// Spelled StgrpID here but StGrpID in KundenDb and LandesbezeichnungenDb.
		/// </summary>
		[StringLength(38)]
		public string StgrpID { get; set; }
		
		
		[StringLength(7)]
		public string CodiceDestinarioB2B { get; set; }
		
		
		[StringLength(50)]
		public string CodiceDestinarioB2BPec { get; set; }
		
		/// <summary>
		/// Resolves KunID; it has no InverseProperty, matching the absence of a back-collection in
		/// KundenDb.
		/// </summary>
		[ForeignKey("KunID")]
		public virtual KundenDb Kunden { get; set; }
		
		/// <summary>
		/// Pairs with AdressenDb.KundenZusatzAdressens, so both classes share that AdressenDb as
		/// their address target.
		/// </summary>
		[ForeignKey("AdrID")]
		[InverseProperty(nameof(CYNOVIK.MasterData.BL.Infrastructure.Addresses.AdressenDb.KundenZusatzAdressens))]
		public virtual AdressenDb Adressen { get; set; }
		
    }
}
