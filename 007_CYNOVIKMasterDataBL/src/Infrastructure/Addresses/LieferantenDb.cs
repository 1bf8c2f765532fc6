/*
 * Holds one row of the LieferantenDb entity for Entity Framework Core: scalar columns, string key
 * columns that point at other rows, and virtual navigation properties that load those rows. Each
 * navigation's name ends with the key property it pairs with, so Adressen_VerwaltungAdrID goes
 * with VerwaltungAdrID, while Adressen goes with AdrID. Three navigations lead back to
 * LieferantenDb, so one row can reference other rows of the same type. The class has no logic of
 * its own; reads and writes go through a DbContext that maps it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses;

/// <summary>
/// No interface member is declared explicitly, so whatever these interfaces require is met by a
/// public property of the same name and type below; renaming or retyping such a property can break
/// the build or the code that uses the interfaces.
/// </summary>
public class LieferantenDb
    : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// EF Core treats a property named ID as the primary key by convention unless configured
    /// otherwise; as a string it gets no generated value by default, so it has to be filled before
    /// the row is inserted.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string AdrID { get; set; }
    public string VerwaltungAdrID { get; set; }
    public string KontoID { get; set; }
    public string MwStID { get; set; }
    public string WaehrID { get; set; }
    public string ZartID { get; set; }
    public string BnkGrpID { get; set; }
    public string BankID { get; set; }
    public string FraID { get; set; }
    public string LiefRechnTraegerID { get; set; }
    public string LZusAdrID { get; set; }
    public string AufwandsKontoID { get; set; }
    public string VersartID { get; set; }
    public string VersmittelID { get; set; }
    public string ProjektLZusAdrID { get; set; }
    /// <summary>
    /// Non-nullable long, so a new object holds 0 until it is set; 0 cannot mean "missing" here.
    /// </summary>
    public long Nummer { get; set; }
    public string Suchbegriff { get; set; }
    public string Kuerzel { get; set; }
    public string KunNummer { get; set; }
    /// <summary>
    /// Nullable, so a row can exist with no date at all, and readers must handle null rather than
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? LieferantSeit { get; set; }
    public int Rechtsform { get; set; }
    public int Herkunft { get; set; }
    public int MwStBerechnung { get; set; }
    /// <summary>
    /// Two groups of three strings, 1 and 2, each with Von, Bis and Ziel, are kept as plain text;
    /// nothing here checks their format or how one group relates to the other.
    /// </summary>
    public string ZahlStop1Von { get; set; }
    public string ZahlStop1Bis { get; set; }
    public string ZahlStop1Ziel { get; set; }
    public string ZahlStop2Von { get; set; }
    public string ZahlStop2Bis { get; set; }
    public string PreisSchlID { get; set; }
    public string ZahlStop2Ziel { get; set; }
    public string Kontonummer { get; set; }
    public string KontonummerCIN { get; set; }
    /// <summary>
    /// Amounts such as Kreditlimit are decimal while percentages such as PreisAbweichung and the
    /// RechnungsRabatt values are double, so C# needs an explicit cast to combine them, e.g.
    /// (decimal)RechnungsRabatt1 * Kreditlimit.
    /// </summary>
    public decimal Kreditlimit { get; set; }
    public string KreditlimitBemerkung { get; set; }
    public bool KreditlimitPruefen { get; set; }
    public string LiefBedID { get; set; }
    public decimal LiefBedWert { get; set; }
    public decimal VerpackSpesen { get; set; }
    public int LiefBedAnzahlKM { get; set; }
    public int LiefBedAnzahlFahrtZeit { get; set; }
    public string VerpackArt { get; set; }
    public bool SpesenBerech { get; set; }
    public int Lieferscheinkopien { get; set; }
    /// <summary>
    /// Separate from Gesperrt below; both are nullable dates, and null means no date was set.
    /// </summary>
    public DateTime? EinkaufGesperrt { get; set; }
    public bool Mahnen { get; set; }
    public bool SonderMasse { get; set; }
    public bool Statistik { get; set; }
    public string ABC { get; set; }
    public decimal MinBestellWert { get; set; }
    public int LieferZeit { get; set; }
    public bool PreisKontrolle { get; set; }
    public double PreisAbweichung { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt as a nullable date and Inaktiv as a bool are independent values; nothing in this
    /// class keeps them consistent with each other.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// Nullable, so null and 0 are different states; code that increments it must handle null
    /// first.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// Five separate discount values of type double rather than a collection, so any code that
    /// walks them has to name each one.
    /// </summary>
    public double RechnungsRabatt1 { get; set; }
    public double RechnungsRabatt2 { get; set; }
    public double RechnungsRabatt3 { get; set; }
    public double RechnungsRabatt4 { get; set; }
    public double RechnungsRabatt5 { get; set; }
    public DateTime? ExporteurMitteilung { get; set; }
    public string IBAN { get; set; }
    public string ZahlungsNotiz { get; set; }
    public string BenID { get; set; }
    /// <summary>
    /// The properties with the Lief770 prefix form one block, but the class does not tie them to
    /// this flag: they keep their values whether it is true or false.
    /// </summary>
    public bool Lief770 { get; set; }
    public bool Lief770PhysPerson { get; set; }
    public string Lief770Nachname { get; set; }
    public string Lief770Vorname { get; set; }
    public DateTime? Lief770Geburtsdatum { get; set; }
    public string Lief770Geburtsort { get; set; }
    public string Lief770Geburtsprovinz { get; set; }
    public int Lief770Geschlecht { get; set; }
    public string Lief770Strasse { get; set; }
    public string Lief770PLZ { get; set; }
    public string Lief770Ort { get; set; }
    public string Lief770Provinz { get; set; }
    public string Lief770StaatKode { get; set; }
    public string Lief770StaatSteuernr { get; set; }
    public string Lief770Kodex { get; set; }
    public int Lief770ArtMitarbeit { get; set; }
    public int Lief770ArtProvisionen { get; set; }
    public string Lief770Grund { get; set; }
    public bool Lief770NichtAnsaessig { get; set; }
    public int ZahlFixerTag { get; set; }
    public bool Lief770INAIL { get; set; }
    public DateTime? Lief770INAILBeginn { get; set; }
    public DateTime? Lief770INAILEnde { get; set; }
    public bool Lief770INPS { get; set; }
    public DateTime? Lief770INPSBeginn { get; set; }
    public DateTime? Lief770INPSEnde { get; set; }
    public string Lief770INPSKode { get; set; }
    public double Lief770INPSProzent { get; set; }
    public decimal Lief770StundensatzHW { get; set; }
    /// <summary>
    /// LiefBedID2 through LiefBedAnzahlFahrtZeit2 repeat the types of LiefBedID, LiefBedWert,
    /// LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit above as a second, independent set.
    /// </summary>
    public string LiefBedID2 { get; set; }
    public decimal LiefBedWert2 { get; set; }
    public int LiefBedAnzahlKM2 { get; set; }
    public int LiefBedAnzahlFahrtZeit2 { get; set; }
    public bool LeergutKautionen { get; set; }
    public string ExternKey { get; set; }
    public bool Lief770Enpals { get; set; }
    public int Lief770ArtVorsteuer { get; set; }
    public int Lief770RegionKode { get; set; }
    public string StGrpID { get; set; }
    public string KoeID { get; set; }
    /// <summary>
    /// Holds the key of another LieferantenDb row, loaded through
    /// Lieferanten_Lief770LiefArbeitgeberID below.
    /// </summary>
    public string Lief770LiefArbeitgeberID { get; set; }
    public DateTime? ExporteurGueltigBis { get; set; }
    public DateTime? ExportuerDatum { get; set; }
    public string ExportuerPosition { get; set; }
    public bool MinBestandDyn { get; set; }
    public int MinBestandTage { get; set; }
    public int MaxBestandTage { get; set; }
    public int TageVerbrauchHist { get; set; }
    public bool MwstAufschub { get; set; }
    public string DepotID { get; set; }
    public string IntraLandZahlung { get; set; }
    public string KodeAlt { get; set; }
    /// <summary>
    /// A second key into LieferantenDb, paired with Lieferanten_LiefIDStPar below.
    /// </summary>
    public string LiefIDStPar { get; set; }
    public string LandIDGesVertr { get; set; }
    public bool AusschlussKunLiefListe { get; set; }
    public int EintragKunLiefListe { get; set; }
    public DateTime? ExporteurGueltigAb { get; set; }
    public int LieferBuffer { get; set; }
    public int OffenePosten { get; set; }
    public string IntraGrpID { get; set; }
    public bool BemerkungIstAbgrenzung { get; set; }
    public bool OhneIstBesteuerung { get; set; }
    public string Lief770Hausnummer { get; set; }
    public string MandatNummer { get; set; }
    public DateTime? MandatDatum { get; set; }
    public string LiefDepotID { get; set; }
    public string SdbID { get; set; }
    public string Lief770GemeindeKode { get; set; }
    public DateTime? TransferDatumZeit { get; set; }
    public int Lief770CAPPensionsKasse { get; set; }
    public string Lief770KategorieCU { get; set; }
    public string Lief770GeburtsLandID { get; set; }
    public int Lief770ArtProvMandat { get; set; }
    /// <summary>
    /// Key of a KundenDb row, paired with Kunden_KunIDVerknuepfung below.
    /// </summary>
    public string KunIDVerknuepfung { get; set; }
    public string EmailElektrVersandBest { get; set; }
    public bool Lief770NichtAnsSchumack { get; set; }
    public string Mod770FsInstID { get; set; }
    public bool MwstSplitPayment { get; set; }
    public string NummerExport { get; set; }
    public string KontaktIdStandard { get; set; }
    public string ExportuerNummer { get; set; }
    public int ImpFattElDateiInfobox { get; set; }
    public int ImpFattElArtikelTUeber { get; set; }
    public string RegimeFiscale { get; set; }
    public int ImpFattElSNImportIn { get; set; }
    public int WrkFlowMitArbZuweisung { get; set; }
    public string MitArbIDWrkFlow { get; set; }
    public string MitArbIDWorkFlowfilter { get; set; }
    public string MitArbIDWrkFlowFilterWhere { get; set; }
    public int TakeoverZArtImpFE { get; set; }
    public string BusPartID { get; set; }
    public string VertrID { get; set; }
    public decimal ProvisionBetragKGOW { get; set; }
    public decimal ProvisionBetragPauschlOW { get; set; }
    /// <summary>
    /// A double next to two decimal amounts, so mixing it with them needs the same explicit cast as
    /// the other percentages.
    /// </summary>
    public double ProvisionProzent { get; set; }

    /// <summary>
    /// Virtual navigations that EF Core can override with proxies if the context enables them;
    /// otherwise they stay null unless loaded with Include or set in code.
    /// </summary>
    public virtual AdressenDb Adressen { get; set; }
    public virtual AdressenDb Adressen_VerwaltungAdrID { get; set; }
    /// <summary>
    /// Self-references: following one can load another LieferantenDb row with its own navigations,
    /// so eager loading along these chains can pull in many rows.
    /// </summary>
    public virtual LieferantenDb Lieferanten_LiefRechnTraegerID { get; set; }
    public virtual LieferantenDb Lieferanten_Lief770LiefArbeitgeberID { get; set; }
    public virtual LieferantenDb Lieferanten_LiefIDStPar { get; set; }
    public virtual LandesbezeichnungenDb Landesbezeichnungen_LandIDGesVertr { get; set; }
    public virtual LandesbezeichnungenDb Landesbezeichnungen_Lief770GeburtsLandID { get; set; }
    public virtual KundenDb Kunden_KunIDVerknuepfung { get; set; }
    public virtual KontakteDb Kontakte_KontaktIdStandard { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<KundenDb> KundenLiefIDVertrKunPrs { get; set; }
}
