/*
 * Maps one KundenDb row as a plain entity with no behaviour. It has required ID, AdrID, MwStID,
 * WaehrID, FraID and Kuerzel strings, a long Nummer, many int, bool, double, decimal and nullable
 * date settings, audit fields, and a block of virtual navigations. Twelve of those navigations are
 * typed KundenDb, so a row of this type can refer to other rows of the same type. String keys and
 * navigations are separate auto-properties that nothing in the class keeps aligned. The only
 * collection is marked NotMapped, so EF Core leaves it out of the model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KundenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// ID, AdrID, MwStID, WaehrID, FraID and Kuerzel are non-nullable but start as null through
    /// null!. A new instance needs each of them assigned before any code relies on the declared
    /// non-null type.
    /// </summary>
    public string ID { get; set; } = null!;
    public string? FirmaID { get; set; }
    public string AdrID { get; set; } = null!;
    public string? VerwaltungAdrID { get; set; }
    public string MwStID { get; set; } = null!;
    public string WaehrID { get; set; } = null!;
    public string? ZartID { get; set; }
    public string? BankID { get; set; }
    public string? BnkGrpID { get; set; }
    public string FraID { get; set; } = null!;
    public string? Vertrid { get; set; }
    public string? KunRechnTraegerID { get; set; }
    public string? KontoID { get; set; }
    public string? ErloesKontoID { get; set; }
    public string? VersartID { get; set; }
    public string? VersmittelID { get; set; }
    public string? KzusAdrID { get; set; }
    public string? ProjektKZusAdrID { get; set; }
    public string? MahnGruppenID { get; set; }
    /// <summary>
    /// A long rather than an int, so values above 2,147,483,647 fit. A new instance starts at 0.
    /// </summary>
    public long Nummer { get; set; }
    public string Kuerzel { get; set; } = null!;
    public string? LiefNummer { get; set; }
    public DateTime? KundeSeit { get; set; }
    /// <summary>
    /// Rechtsform, Herkunft, MwStBerechnung and the other plain int settings start at 0 on a new
    /// instance. This class puts no range on any of them, so the meaning of a given number lies
    /// with the code that reads it.
    /// </summary>
    public int Rechtsform { get; set; }
    public int Herkunft { get; set; }
    public int MwStBerechnung { get; set; }
    /// <summary>
    /// The ZahlStop fields are nullable strings, not numbers or dates. No ordering between
    /// ZahlStop1Von and ZahlStop1Bis, or between the second pair, is checked here.
    /// </summary>
    public string? ZahlStop1Von { get; set; }
    public string? ZahlStop1Bis { get; set; }
    public string? ZahlStop1Ziel { get; set; }
    public string? ZahlStop2Von { get; set; }
    public string? ZahlStop2Bis { get; set; }
    public string? ZahlStop2Ziel { get; set; }
    public string? PreisSchlID { get; set; }
    public string? Kontonummer { get; set; }
    public string? KontonummerCIN { get; set; }
    /// <summary>
    /// A decimal holds base-10 values exactly, so 1000.10 is stored without rounding. Kreditlimit
    /// starts at 0, and KreditlimitPruefen is a separate bool that this class does not tie to it.
    /// </summary>
    public decimal Kreditlimit { get; set; }
    public string? KreditlimitBemerkung { get; set; }
    public bool KreditlimitPruefen { get; set; }
    public bool RabatteAnzeigen { get; set; }
    public int BesuchsZyklus { get; set; }
    public string? LiefBedID { get; set; }
    /// <summary>
    /// LiefBedWert, LiefBedWert2 and LiefBedWert3 are decimals that start at 0. Each sits beside
    /// its own int AnzahlKM and AnzahlFahrtZeit counts, and the three numbered sets are not linked
    /// to one another here.
    /// </summary>
    public decimal LiefBedWert { get; set; }
    public decimal VerpackSpesen { get; set; }
    public int LiefBedAnzahlKM { get; set; }
    public int LiefBedAnzahlFahrtZeit { get; set; }
    public string? VerpackArt { get; set; }
    public bool SpesenBerech { get; set; }
    public int Rechnungskopien { get; set; }
    public int Lieferscheinkopien { get; set; }
    public int SammelRechn { get; set; }
    public int FakturierPeriode { get; set; }
    public int DokVorschlag { get; set; }
    public int PreisDruckLfs { get; set; }
    public int PreisInklusive { get; set; }
    /// <summary>
    /// VerkaufGesperrt and Gesperrt are nullable dates rather than flags, so null and a set date
    /// are the two cases code can test. Inaktiv is a plain bool that starts false.
    /// </summary>
    public DateTime? VerkaufGesperrt { get; set; }
    public int Restposten { get; set; }
    public int NichtLieferbar { get; set; }
    public bool Mahnen { get; set; }
    public bool SonderMasse { get; set; }
    public bool Statistik { get; set; }
    public string? ABC { get; set; }
    public string? Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// Nullable, so a new instance holds null here, which code can tell apart from a count of 0.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    /// <summary>
    /// These five discounts are doubles, as are Zuschlag1, Zuschlag2, ZusatzRechRabatt,
    /// ZusatzZeilenRabatt and RetourenAbschlag. All of them hold binary approximations, so 0.1 +
    /// 0.2 gives 0.30000000000000004, unlike the exact decimal amounts such as FakturierModusLimit.
    /// </summary>
    public double RechnungsRabatt1 { get; set; }
    public double RechnungsRabatt2 { get; set; }
    public double RechnungsRabatt3 { get; set; }
    public double RechnungsRabatt4 { get; set; }
    public double RechnungsRabatt5 { get; set; }
    public int TeillieferungErlaubt { get; set; }
    public bool MwstAufschub { get; set; }
    public string? IBAN { get; set; }
    public string? Zahlungsnotiz { get; set; }
    public bool FidoBlockiert { get; set; }
    public string? BenID { get; set; }
    public int ZahlFixerTag { get; set; }
    public string? VertrID2 { get; set; }
    public string? VertrID3 { get; set; }
    public string? VertrID4 { get; set; }
    public string? VertrID5 { get; set; }
    public string? VertrLabel { get; set; }
    public string? Vertr2Label { get; set; }
    public string? Vertr3Label { get; set; }
    public string? Vertr4Label { get; set; }
    public string? Vertr5Label { get; set; }
    /// <summary>
    /// KreditStart and KreditEnde are independent nullable dates. Nothing here checks that one
    /// comes before the other or that both are set together.
    /// </summary>
    public DateTime? KreditStart { get; set; }
    public DateTime? KreditEnde { get; set; }
    public bool ZahlDokUeberKunde { get; set; }
    public string? LiefBedID2 { get; set; }
    public decimal LiefBedWert2 { get; set; }
    public int LiefBedAnzahlKM2 { get; set; }
    public int LiefBedAnzahlFahrtZeit2 { get; set; }
    public bool LeergutKautionen { get; set; }
    /// <summary>
    /// Most EV bools here and further down sit beside their own nullable EMail string. The class
    /// does not require an address when a flag is true, and EVRechnungUeberPEC has no such string
    /// at all.
    /// </summary>
    public bool EVRechnung { get; set; }
    public string? EVRechnungEMail { get; set; }
    public bool EVMahnung { get; set; }
    public string? EVMahnungEMail { get; set; }
    public int EVStatus { get; set; }
    public DateTime? EvDatum { get; set; }
    public string? EVBezugsperson { get; set; }
    public int EVAn { get; set; }
    public string? KoeID { get; set; }
    public string? ExternKey { get; set; }
    public bool Kondominium { get; set; }
    public int KommissionierArt { get; set; }
    public string? StGrpID { get; set; }
    public bool KontrolleMindestVKPreis { get; set; }
    public double Zuschlag1 { get; set; }
    public double Zuschlag2 { get; set; }
    public int FakturierModus { get; set; }
    public decimal FakturierModusLimit { get; set; }
    /// <summary>
    /// Geburtsdatum and the other nullable dates carry no time zone or kind rule in this class.
    /// Whatever DateTime the caller assigns is kept as given.
    /// </summary>
    public DateTime? Geburtsdatum { get; set; }
    public string? ExportuerNummer { get; set; }
    public DateTime? ExportuerDatum { get; set; }
    public string? ExportuerPosition { get; set; }
    public DateTime? ExporteurGueltigBis { get; set; }
    public bool EVZahlungsdok { get; set; }
    public string? EVZahlungsdokEMail { get; set; }
    public string? CodiceSia { get; set; }
    public string? IntraLandZahlung { get; set; }
    public bool KontrMinPreisBlockiert { get; set; }
    public string? Nachname { get; set; }
    public string? Vorname { get; set; }
    public string? Geburtsort { get; set; }
    public string? Geburtsprovinz { get; set; }
    public string? EVSDBEMail { get; set; }
    public string? KodeAlt { get; set; }
    public string? KunIDStPar { get; set; }
    public bool EVLieferAvis { get; set; }
    public string? EVLieferAvisEMail { get; set; }
    public string? LandIDGesVertr { get; set; }
    public string? PriorID { get; set; }
    public bool AusschlussKunLiefListe { get; set; }
    public int EintragKunLiefListe { get; set; }
    public DateTime? ExporteurGueltigAb { get; set; }
    public int OffenePosten { get; set; }
    public bool EVSalesApp { get; set; }
    public string? EVSalesAppEMail { get; set; }
    public bool OhneIstBesteuerung { get; set; }
    public double ZusatzRechRabatt { get; set; }
    public int PreisSucheUeber { get; set; }
    public double ZusatzZeilenRabatt { get; set; }
    public string? MandatNummer { get; set; }
    public DateTime? MandatDatum { get; set; }
    public bool Mandat1Export { get; set; }
    /// <summary>
    /// The ten KunHrchKunID slots are split, with 1 to 6 here and 7 to 10 further down, and each
    /// has a KundenDb navigation named with its key as suffix. HrchNumEbenen is stored on its own,
    /// and nothing here derives it from how many slots are filled.
    /// </summary>
    public string? KunHrchKunID1 { get; set; }
    public string? KunHrchKunID2 { get; set; }
    public string? KunHrchKunID3 { get; set; }
    public string? KunHrchKunID4 { get; set; }
    public string? KunHrchKunID5 { get; set; }
    public string? KunHrchKunID6 { get; set; }
    public int HrchNumEbenen { get; set; }
    public string? PreisSchlAnzeigeID { get; set; }
    public bool RetourenErlaubt { get; set; }
    public double RetourenAbschlag { get; set; }
    public string? VertrBesuchsZeiten { get; set; }
    public string? AnlieferZeiten { get; set; }
    /// <summary>
    /// VertrBesuchsZeiten, AnlieferZeiten and OeffnungsZeiten are free-form nullable strings, so no
    /// format is checked here.
    /// </summary>
    public string? OeffnungsZeiten { get; set; }
    public string? CodiceDestinario { get; set; }
    public int FidoKontrolle { get; set; }
    public string? FidoKontrolleText { get; set; }
    public string? RiferimentoAmministrazione { get; set; }
    public DateTime? TransferDatumZeit { get; set; }
    public string? KunHrchKunID7 { get; set; }
    public string? KunHrchKunID8 { get; set; }
    public string? KunHrchKunID9 { get; set; }
    public string? KunHrchKunID10 { get; set; }
    public bool MwstSplitPayment { get; set; }
    public int PreisNeuBerechFakt { get; set; }
    public int PreisNeuBerechLadeliste { get; set; }
    public bool EVTicketsAktivitaten { get; set; }
    public string? EVTicketsAktivitatenEMail { get; set; }
    public bool EVRechnungUeberPEC { get; set; }
    public string? KunGeburtsLandID { get; set; }
    public string? LiefIDVertrKunPr { get; set; }
    public string? CIG { get; set; }
    public string? CUP { get; set; }
    public int FatturaPACausale { get; set; }
    public DateTime? BnspktsysDatumstart { get; set; }
    public string? SupportEMail { get; set; }
    public bool VonStempelsteuerBefreit { get; set; }
    public int StempelsteuerAnlasten { get; set; }
    public int FatturaPARabatteExpAls { get; set; }
    public string? NummerExport { get; set; }
    public string? MPSCode { get; set; }
    public string? KontaktIdStandard { get; set; }
    /// <summary>
    /// The seven LiefBed weekday flags are independent and all false on a new instance. Nothing
    /// here requires at least one of them to be set.
    /// </summary>
    public bool LiefBedMontag { get; set; }
    public bool LiefBedDienstag { get; set; }
    public bool LiefBedMittwoch { get; set; }
    public bool LiefBedDonnerstag { get; set; }
    public bool LiefBedFreitag { get; set; }
    public bool LiefBedSamstag { get; set; }
    public bool LiefBedSonntag { get; set; }
    public string? LiefBedIDAlternativ { get; set; }
    public decimal LiefBedWert3 { get; set; }
    public int LiefBedAnzahlKM3 { get; set; }
    public int LiefBedAnzahlFahrtZeit3 { get; set; }
    public bool Wiederverkaeufer { get; set; }
    /// <summary>
    /// Each Sperre flag, including SperreErstellenTicket further down, is its own bool that starts
    /// false. Setting one leaves the others unchanged.
    /// </summary>
    public bool SperreErstellenAngebot { get; set; }
    public bool SperreErstellenAuftrag { get; set; }
    public bool SperreErstellenLadeliste { get; set; }
    public bool SperreErstellenLieferschein { get; set; }
    public bool SperreErstellenRechnung { get; set; }
    public bool SperreErstellenKassenbeleg { get; set; }
    public string? SalesAppInfoText { get; set; }
    public string? CodiceDestinarioB2B { get; set; }
    public string? CodiceDestinarioB2BPec { get; set; }
    public int ExportAufNummerFattEll { get; set; }
    public int ExportDatiContrattiFattEll { get; set; }
    public int FlagPreisDruckenBeruecksich { get; set; }
    public bool SperreErstellenTicket { get; set; }
    public bool AbfrageSucheSonderpreise { get; set; }
    public bool AgenziaEntrateRegistriert { get; set; }
    public string? MacroExportFatturaPA { get; set; }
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
    public string? KunIDLottFiscale { get; set; }
    public string? XRecLeitwegID { get; set; }
    public string? XRecEMail { get; set; }
    public string? CsRcCustomerName { get; set; }
    public string? CsRcCustomerERPID { get; set; }
    public int AufZusammenfassen { get; set; }
    public string? BusPartID { get; set; }
    public bool EVSeriennummern { get; set; }
    public string? EVSeriennummernEMail { get; set; }
    public bool EVKundenVertraege { get; set; }
    public string? EVKundenVertraegeEMail { get; set; }
    public bool EVStundenpakete { get; set; }
    public string? EVStundenpaketeEMail { get; set; }
    public bool EVAngebote { get; set; }
    public string? EVAngeboteEMail { get; set; }
    public string? MacroExportXRechnung { get; set; }
    /// <summary>
    /// Adressen and Adressen_VerwaltungAdrID share the type AdressenDb, and several other groups
    /// here also share a type, such as the five VertreterDb navigations. In each case the suffix is
    /// what tells them apart. No navigation in this class is updated when a string key changes, or
    /// the other way round.
    /// </summary>
    public virtual AdressenDb? Adressen { get; set; }
    public virtual AdressenDb? Adressen_VerwaltungAdrID { get; set; }
    public virtual MwStKodesDb? MwStKodes { get; set; }
    public virtual WaehrungenDb? Waehrungen { get; set; }
    public virtual ZahlungsartenDb? Zahlungsarten { get; set; }
    public virtual BankenDb? Banken { get; set; }
    public virtual FraechterDb? Fraechter { get; set; }
    public virtual VertreterDb? Vertreter_Vertrid { get; set; }
    /// <summary>
    /// This navigation and the other Kunden_ navigations are typed KundenDb. Code that follows them
    /// from row to row should guard against cycles, because nothing in the class stops a row from
    /// referring to itself.
    /// </summary>
    public virtual KundenDb? Kunden_KunRechnTraegerID { get; set; }
    public virtual KontenDb? Konten { get; set; }
    public virtual KontenDb? Konten_ErloesKontoID { get; set; }
    public virtual VersandartenDb? Versandarten_VersartID { get; set; }
    public virtual VersandmittelDb? Versandmittel_VersmittelID { get; set; }
    public virtual KundenMahngruppenDb? KundenMahngruppen { get; set; }
    public virtual PreisSchluesselDb? PreisSchluessel { get; set; }
    public virtual LieferbedingungenDb? Lieferbedingungen { get; set; }
    public virtual VertreterDb? Vertreter_VertrID2 { get; set; }
    public virtual VertreterDb? Vertreter_VertrID3 { get; set; }
    public virtual VertreterDb? Vertreter_VertrID4 { get; set; }
    public virtual VertreterDb? Vertreter_VertrID5 { get; set; }
    public virtual LieferbedingungenDb? Lieferbedingungen_LiefBedID2 { get; set; }
    public virtual KostenebenenDb? Kostenebenen { get; set; }
    public virtual SteuergruppenDb? Steuergruppen { get; set; }
    public virtual KundenDb? Kunden_KunIDStPar { get; set; }
    public virtual LandesbezeichnungenDb? Landesbezeichnungen_LandIDGesVertr { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID1 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID2 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID3 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID4 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID5 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID6 { get; set; }
    public virtual PreisSchluesselDb? PreisSchluessel_PreisSchlAnzeigeID { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID7 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID8 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID9 { get; set; }
    public virtual KundenDb? Kunden_KunHrchKunID10 { get; set; }
    public virtual LandesbezeichnungenDb? Landesbezeichnungen_KunGeburtsLandID { get; set; }
    public virtual LieferantenDb? Lieferanten_LiefIDVertrKunPr { get; set; }
    public virtual KontakteDb? Kontakte_KontaktIdStandard { get; set; }
    public virtual LieferbedingungenDb? Lieferbedingungen_LiefBedIDAlternativ { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_KunIDVerknuepfung { get; set; }
}
