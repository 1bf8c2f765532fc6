using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS8618

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer;

/// <summary>
/// Properties whose names echo the declared interfaces, such as ID, FirmaID, UpdateCnt, Gesperrt
/// and Inaktiv, may implement their members, so check those interfaces before renaming or retyping
/// them.
/// </summary>
public class KundenDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// Every key here is a string, ID and every foreign key below included, so joins compare text
    /// values; Nummer is a separate long that no navigation uses.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string AdrID { get; set; }
    public string VerwaltungAdrID { get; set; }
    public long Nummer { get; set; }
    public string Kuerzel { get; set; }
    public string LiefNummer { get; set; }
    public DateTime? KundeSeit { get; set; }
    /// <summary>
    /// Coded settings such as Rechtsform and Herkunft are plain int rather than enums, so this type
    /// accepts any value the column holds and nothing here limits the range.
    /// </summary>
    public int Rechtsform { get; set; }
    public int Herkunft { get; set; }
    public string MwStID { get; set; }
    public int MwStBerechnung { get; set; }
    /// <summary>
    /// The ZahlStop1 and ZahlStop2 groups hold Von, Bis and Ziel as strings, so nothing here parses
    /// them or checks that Von and Bis are in any order.
    /// </summary>
    public string ZahlStop1Von { get; set; }
    public string ZahlStop1Bis { get; set; }
    public string ZahlStop1Ziel { get; set; }
    public string ZahlStop2Von { get; set; }
    public string ZahlStop2Bis { get; set; }
    public string ZahlStop2Ziel { get; set; }
    public string WaehrID { get; set; }
    public string ZartID { get; set; }
    public string BankID { get; set; }
    public string BnkGrpID { get; set; }
    public string PreisSchlID { get; set; }
    public string FraID { get; set; }
    public string Vertrid { get; set; }
    public string KunRechnTraegerID { get; set; }
    public string KontoID { get; set; }
    public string ErloesKontoID { get; set; }
    public string Kontonummer { get; set; }
    public string KontonummerCIN { get; set; }
    /// <summary>
    /// Money amounts such as Kreditlimit, LiefBedWert and VerpackSpesen are decimal, while the
    /// rebate and surcharge rates further down are double. Decimal keeps base-ten amounts exact, so
    /// switching a money field to double would introduce rounding.
    /// </summary>
    public decimal Kreditlimit { get; set; }
    public string KreditlimitBemerkung { get; set; }
    public bool KreditlimitPruefen { get; set; }
    public bool RabatteAnzeigen { get; set; }
    public string VersartID { get; set; }
    public string VersmittelID { get; set; }
    public int BesuchsZyklus { get; set; }
    public string LiefBedID { get; set; }
    public decimal LiefBedWert { get; set; }
    public decimal VerpackSpesen { get; set; }
    public int LiefBedAnzahlKM { get; set; }
    public int LiefBedAnzahlFahrtZeit { get; set; }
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
    /// Blocks are stored as nullable dates: VerkaufGesperrt and Gesperrt hold a point in time or
    /// null, while Inaktiv further down is a plain bool that is never null.
    /// </summary>
    public DateTime? VerkaufGesperrt { get; set; }
    public int Restposten { get; set; }
    public int NichtLieferbar { get; set; }
    public bool Mahnen { get; set; }
    public bool SonderMasse { get; set; }
    public bool Statistik { get; set; }
    public string ABC { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    /// <summary>
    /// The audit fields have no defaults here, so a newly constructed KundenDb carries null in each
    /// date, counter and user field until something sets them.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string KzusAdrID { get; set; }
    public string ProjektKZusAdrID { get; set; }
    /// <summary>
    /// The five invoice rebate rates are separate double columns. With double, a value like 0.1 is
    /// not stored exactly, so sums of these rates can show tiny fractional errors.
    /// </summary>
    public double RechnungsRabatt1 { get; set; }
    public double RechnungsRabatt2 { get; set; }
    public double RechnungsRabatt3 { get; set; }
    public double RechnungsRabatt4 { get; set; }
    public double RechnungsRabatt5 { get; set; }
    public int TeillieferungErlaubt { get; set; }
    public bool MwstAufschub { get; set; }
    public string IBAN { get; set; }
    public string Zahlungsnotiz { get; set; }
    public bool FidoBlockiert { get; set; }
    public string MahnGruppenID { get; set; }
    public string BenID { get; set; }
    public int ZahlFixerTag { get; set; }
    /// <summary>
    /// VertrID2 to VertrID5 each have their own VertreterDb navigation below, and VertrLabel to
    /// Vertr5Label sit beside them as free strings that carry no foreign key.
    /// </summary>
    public string VertrID2 { get; set; }
    public string VertrID3 { get; set; }
    public string VertrID4 { get; set; }
    public string VertrID5 { get; set; }
    public string VertrLabel { get; set; }
    public string Vertr2Label { get; set; }
    public string Vertr3Label { get; set; }
    public string Vertr4Label { get; set; }
    public string Vertr5Label { get; set; }
    public DateTime? KreditStart { get; set; }
    public DateTime? KreditEnde { get; set; }
    public bool ZahlDokUeberKunde { get; set; }
    /// <summary>
    /// This is a second LiefBed set. LiefBedID2 has its own navigation, and its Wert, AnzahlKM and
    /// AnzahlFahrtZeit values mirror the unsuffixed ones as independent columns.
    /// </summary>
    public string LiefBedID2 { get; set; }
    public decimal LiefBedWert2 { get; set; }
    public int LiefBedAnzahlKM2 { get; set; }
    public int LiefBedAnzahlFahrtZeit2 { get; set; }
    public bool LeergutKautionen { get; set; }
    /// <summary>
    /// Many EV features come as a bool with a matching EMail string, such as EVRechnung and
    /// EVRechnungEMail. The two are separate columns, so an address can stay stored while the flag
    /// is false.
    /// </summary>
    public bool EVRechnung { get; set; }
    public string EVRechnungEMail { get; set; }
    public bool EVMahnung { get; set; }
    public string EVMahnungEMail { get; set; }
    public int EVStatus { get; set; }
    public DateTime? EvDatum { get; set; }
    public string EVBezugsperson { get; set; }
    public int EVAn { get; set; }
    public string KoeID { get; set; }
    public string ExternKey { get; set; }
    public bool Kondominium { get; set; }
    public int KommissionierArt { get; set; }
    public string StGrpID { get; set; }
    public bool KontrolleMindestVKPreis { get; set; }
    public double Zuschlag1 { get; set; }
    public double Zuschlag2 { get; set; }
    public int FakturierModus { get; set; }
    public decimal FakturierModusLimit { get; set; }
    public DateTime? Geburtsdatum { get; set; }
    public string ExportuerNummer { get; set; }
    public DateTime? ExportuerDatum { get; set; }
    public string ExportuerPosition { get; set; }
    public DateTime? ExporteurGueltigBis { get; set; }
    public bool EVZahlungsdok { get; set; }
    public string EVZahlungsdokEMail { get; set; }
    public string CodiceSia { get; set; }
    public string IntraLandZahlung { get; set; }
    public bool KontrMinPreisBlockiert { get; set; }
    public string Nachname { get; set; }
    public string Vorname { get; set; }
    public string Geburtsort { get; set; }
    public string Geburtsprovinz { get; set; }
    public string EVSDBEMail { get; set; }
    public string KodeAlt { get; set; }
    public string KunIDStPar { get; set; }
    public bool EVLieferAvis { get; set; }
    public string EVLieferAvisEMail { get; set; }
    public string LandIDGesVertr { get; set; }
    public string PriorID { get; set; }
    public bool AusschlussKunLiefListe { get; set; }
    public int EintragKunLiefListe { get; set; }
    public DateTime? ExporteurGueltigAb { get; set; }
    public int OffenePosten { get; set; }
    public bool EVSalesApp { get; set; }
    public string EVSalesAppEMail { get; set; }
    public bool OhneIstBesteuerung { get; set; }
    public double ZusatzRechRabatt { get; set; }
    public int PreisSucheUeber { get; set; }
    public double ZusatzZeilenRabatt { get; set; }
    public string MandatNummer { get; set; }
    public DateTime? MandatDatum { get; set; }
    public bool Mandat1Export { get; set; }
    /// <summary>
    /// KunHrchKunID1 to KunHrchKunID6 here and KunHrchKunID7 to KunHrchKunID10 further down are ten
    /// string keys, each bound to its own KundenDb navigation. Nothing in the class ties
    /// HrchNumEbenen to how many of them are filled.
    /// </summary>
    public string KunHrchKunID1 { get; set; }
    public string KunHrchKunID2 { get; set; }
    public string KunHrchKunID3 { get; set; }
    public string KunHrchKunID4 { get; set; }
    public string KunHrchKunID5 { get; set; }
    public string KunHrchKunID6 { get; set; }
    public int HrchNumEbenen { get; set; }
    public string PreisSchlAnzeigeID { get; set; }
    public bool RetourenErlaubt { get; set; }
    public double RetourenAbschlag { get; set; }
    public string VertrBesuchsZeiten { get; set; }
    public string AnlieferZeiten { get; set; }
    public string OeffnungsZeiten { get; set; }
    public string CodiceDestinario { get; set; }
    public int FidoKontrolle { get; set; }
    public string FidoKontrolleText { get; set; }
    public string RiferimentoAmministrazione { get; set; }
    public DateTime? TransferDatumZeit { get; set; }
    public string KunHrchKunID7 { get; set; }
    public string KunHrchKunID8 { get; set; }
    public string KunHrchKunID9 { get; set; }
    public string KunHrchKunID10 { get; set; }
    public bool MwstSplitPayment { get; set; }
    public int PreisNeuBerechFakt { get; set; }
    public int PreisNeuBerechLadeliste { get; set; }
    public bool EVTicketsAktivitaten { get; set; }
    public string EVTicketsAktivitatenEMail { get; set; }
    public bool EVRechnungUeberPEC { get; set; }
    public string KunGeburtsLandID { get; set; }
    public string LiefIDVertrKunPr { get; set; }
    public string CIG { get; set; }
    public string CUP { get; set; }
    public int FatturaPACausale { get; set; }
    public DateTime? BnspktsysDatumstart { get; set; }
    public string SupportEMail { get; set; }
    public bool VonStempelsteuerBefreit { get; set; }
    public int StempelsteuerAnlasten { get; set; }
    public int FatturaPARabatteExpAls { get; set; }
    public string NummerExport { get; set; }
    public string MPSCode { get; set; }
    public string KontaktIdStandard { get; set; }
    /// <summary>
    /// These are seven independent weekday bools. Any combination, all false included, can be
    /// stored, and nothing here checks it.
    /// </summary>
    public bool LiefBedMontag { get; set; }
    public bool LiefBedDienstag { get; set; }
    public bool LiefBedMittwoch { get; set; }
    public bool LiefBedDonnerstag { get; set; }
    public bool LiefBedFreitag { get; set; }
    public bool LiefBedSamstag { get; set; }
    public bool LiefBedSonntag { get; set; }
    /// <summary>
    /// LiefBedIDAlternativ has its own navigation; the suffix-3 values that follow it have no
    /// LiefBedID3 key of their own.
    /// </summary>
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
    public string SalesAppInfoText { get; set; }
    public string CodiceDestinarioB2B { get; set; }
    public string CodiceDestinarioB2BPec { get; set; }
    public int ExportAufNummerFattEll { get; set; }
    public int ExportDatiContrattiFattEll { get; set; }
    public int FlagPreisDruckenBeruecksich { get; set; }
    public bool SperreErstellenTicket { get; set; }
    public bool AbfrageSucheSonderpreise { get; set; }
    public bool AgenziaEntrateRegistriert { get; set; }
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
    public string KunIDLottFiscale { get; set; }
    public string XRecLeitwegID { get; set; }
    public string XRecEMail { get; set; }
    public string CsRcCustomerName { get; set; }
    public string CsRcCustomerERPID { get; set; }
    public int AufZusammenfassen { get; set; }
    public string BusPartID { get; set; }
    public bool EVSeriennummern { get; set; }
    public string EVSeriennummernEMail { get; set; }
    public bool EVKundenVertraege { get; set; }
    public string EVKundenVertraegeEMail { get; set; }
    public bool EVStundenpakete { get; set; }
    public string EVStundenpaketeEMail { get; set; }
    public bool EVAngebote { get; set; }
    public string EVAngeboteEMail { get; set; }

    /// <summary>
    /// The ForeignKey attribute pins each navigation to its own key column, so EF Core does not
    /// have to pair them by convention. This matters wherever several navigations share a target
    /// type: two AdressenDb, five VertreterDb, three LieferbedingungenDb and two
    /// LandesbezeichnungenDb. The name in each attribute is a plain string, so renaming a key
    /// property still compiles, and the mismatch only shows up when EF Core builds the model.
    /// </summary>
    [ForeignKey("AdrID")]
    public virtual AdressenDb? Adressen { get; set; }

    [ForeignKey("VerwaltungAdrID")]
    public virtual AdressenDb? Adressen_VerwaltungAdrID { get; set; }

    [ForeignKey("MwStID")]
    public virtual MwStKodesDb? MwStKodes { get; set; }

    [ForeignKey("WaehrID")]
    public virtual WaehrungenDb? Waehrungen { get; set; }

    [ForeignKey("ZartID")]
    public virtual ZahlungsartenDb? Zahlungsarten { get; set; }

    [ForeignKey("FraID")]
    public virtual FraechterDb? Fraechter { get; set; }

    /// <summary>
    /// Vertrid is spelled with a lowercase id, unlike VertrID2 to VertrID5, and the attribute must
    /// repeat that exact spelling.
    /// </summary>
    [ForeignKey("Vertrid")]
    public virtual VertreterDb? Vertreter_Vertrid { get; set; }

    /// <summary>
    /// KunRechnTraegerID and KunIDStPar point at other KundenDb rows. Eager loading them brings in
    /// customers that carry the same navigations, so include paths over this class can recurse to
    /// any depth.
    /// </summary>
    [ForeignKey("KunRechnTraegerID")]
    public virtual KundenDb? Kunden_KunRechnTraegerID { get; set; }

    [ForeignKey("VersartID")]
    public virtual VersandartenDb? Versandarten_VersartID { get; set; }

    [ForeignKey("VersmittelID")]
    public virtual VersandmittelDb? Versandmittel_VersmittelID { get; set; }

    [ForeignKey("MahnGruppenID")]
    public virtual KundenMahngruppenDb? KundenMahngruppen { get; set; }

    [ForeignKey("LiefBedID")]
    public virtual LieferbedingungenDb? Lieferbedingungen { get; set; }

    [ForeignKey("VertrID2")]
    public virtual VertreterDb? Vertreter_VertrID2 { get; set; }

    [ForeignKey("VertrID3")]
    public virtual VertreterDb? Vertreter_VertrID3 { get; set; }

    [ForeignKey("VertrID4")]
    public virtual VertreterDb? Vertreter_VertrID4 { get; set; }

    [ForeignKey("VertrID5")]
    public virtual VertreterDb? Vertreter_VertrID5 { get; set; }

    [ForeignKey("LiefBedID2")]
    public virtual LieferbedingungenDb? Lieferbedingungen_LiefBedID2 { get; set; }

    [ForeignKey("StGrpID")]
    public virtual SteuergruppenDb? Steuergruppen { get; set; }

    [ForeignKey("KunIDStPar")]
    public virtual KundenDb? Kunden_KunIDStPar { get; set; }

    [ForeignKey("LandIDGesVertr")]
    public virtual LandesbezeichnungenDb Landesbezeichnungen_LandIDGesVertr { get; set; }

    /// <summary>
    /// These are ten separate self-references, one per KunHrchKunID column. Each is a direct
    /// relationship from this row to another KundenDb, not a chain that EF Core follows level by
    /// level.
    /// </summary>
    [ForeignKey("KunHrchKunID1")]
    public virtual KundenDb? Kunden_KunHrchKunID1 { get; set; }

    [ForeignKey("KunHrchKunID2")]
    public virtual KundenDb? Kunden_KunHrchKunID2 { get; set; }

    [ForeignKey("KunHrchKunID3")]
    public virtual KundenDb? Kunden_KunHrchKunID3 { get; set; }

    [ForeignKey("KunHrchKunID4")]
    public virtual KundenDb? Kunden_KunHrchKunID4 { get; set; }

    [ForeignKey("KunHrchKunID5")]
    public virtual KundenDb? Kunden_KunHrchKunID5 { get; set; }

    [ForeignKey("KunHrchKunID6")]
    public virtual KundenDb? Kunden_KunHrchKunID6 { get; set; }

    [ForeignKey("KunHrchKunID7")]
    public virtual KundenDb? Kunden_KunHrchKunID7 { get; set; }

    [ForeignKey("KunHrchKunID8")]
    public virtual KundenDb? Kunden_KunHrchKunID8 { get; set; }

    [ForeignKey("KunHrchKunID9")]
    public virtual KundenDb? Kunden_KunHrchKunID9 { get; set; }

    [ForeignKey("KunHrchKunID10")]
    public virtual KundenDb? Kunden_KunHrchKunID10 { get; set; }

    /// <summary>
    /// KunGeburtsLandID and LandIDGesVertr both target LandesbezeichnungenDb, as two unrelated
    /// relationships to the same table.
    /// </summary>
    [ForeignKey("KunGeburtsLandID")]
    public virtual LandesbezeichnungenDb? Landesbezeichnungen_KunGeburtsLandID { get; set; }

    [ForeignKey("LiefBedIDAlternativ")]
    public virtual LieferbedingungenDb? Lieferbedingungen_LiefBedIDAlternativ { get; set; }
}
#pragma warning restore CS8618
