/*
 * Maps one row of the radix.LIEFERANTEN table to an EF Core entity, with data annotations alone
 * fixing the table, column names, column order, string lengths and decimal precision. The scalar
 * columns come first, declared in the same sequence as their Column Order values 0 to 170. The
 * navigation properties follow, each bound by [ForeignKey] to one of the 32-character string ID
 * columns above. Where the class points more than once at the same type (AdressenDb, KontenDb,
 * DepotsDb, LandesbezeichnungenDb), [InverseProperty] names a separate collection on the other
 * side so EF can tell the relationships apart. The three navigations back to LieferantenDb itself
 * have no inverse and are one-way.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// The table and schema names are fixed here, and every column name is fixed by its [Column]
    /// attribute, so renaming the class or a property changes no database name.
    /// </summary>
    [Table("LIEFERANTEN", Schema = "radix")]
    [Index(nameof(ID), IsUnique = true, Name = "Lieferanten_PK")]
    public class LieferantenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        /// <summary>
        /// ID is text of at most 32 characters. StringLength sets both the mapped column length and
        /// the DataAnnotations validation limit, and the other *ID columns in this class use the
        /// same width of 32.
        /// </summary>
        [Column("ID", Order = 0)]
        [StringLength(32)]
        public string ID { get; set; }

        /// <summary>
        /// FirmaID has no navigation property in this class, so these annotations give EF no
        /// relationship for it and it maps as a plain column.
        /// </summary>
        [Column("FirmaID", Order = 1)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        /// <summary>
        /// AdrID backs the Adressen navigation. VerwaltungAdrID below is a second reference to
        /// AdressenDb, which is why each of the two navigations names its own inverse collection.
        /// </summary>
        [Column("AdrID", Order = 2)]
        [StringLength(32)]
        public string AdrID { get; set; }

        [Column("VerwaltungAdrID", Order = 3)]
        [StringLength(32)]
        public string VerwaltungAdrID { get; set; }

        [Column("KontoID", Order = 4)]
        [StringLength(32)]
        public string KontoID { get; set; }

        [Column("MwStID", Order = 5)]
        [StringLength(32)]
        public string MwStID { get; set; }

        [Column("WaehrID", Order = 6)]
        [StringLength(32)]
        public string WaehrID { get; set; }

        [Column("ZartID", Order = 7)]
        [StringLength(32)]
        public string ZartID { get; set; }

        /// <summary>
        /// Unlike BankID just below, BnkGrpID has no [ForeignKey] navigation, so EF builds no
        /// relationship for it from this class.
        /// </summary>
        [Column("BnkGrpID", Order = 8)]
        [StringLength(32)]
        public string BnkGrpID { get; set; }

        [Column("BankID", Order = 9)]
        [StringLength(32)]
        public string BankID { get; set; }

        [Column("FraID", Order = 10)]
        [StringLength(32)]
        public string FraID { get; set; }

        [Column("LiefRechnTraegerID", Order = 11)]
        [StringLength(32)]
        public string LiefRechnTraegerID { get; set; }

        /// <summary>
        /// LZusAdrID has no navigation here, and neither does ProjektLZusAdrID; both are stored and
        /// read as ordinary 32-character strings.
        /// </summary>
        [Column("LZusAdrID", Order = 12)]
        [StringLength(32)]
        public string LZusAdrID { get; set; }

        [Column("AufwandsKontoID", Order = 13)]
        [StringLength(32)]
        public string AufwandsKontoID { get; set; }

        [Column("VersartID", Order = 14)]
        [StringLength(32)]
        public string VersartID { get; set; }

        [Column("VersmittelID", Order = 15)]
        [StringLength(32)]
        public string VersmittelID { get; set; }

        [Column("ProjektLZusAdrID", Order = 16)]
        [StringLength(32)]
        public string ProjektLZusAdrID { get; set; }

        /// <summary>
        /// Precision(18,0) describes a whole-number column of up to 18 digits. That fits in a long,
        /// whose maximum has 19 digits. The property is not nullable, so a new instance holds 0
        /// until it is set.
        /// </summary>
        [Column("Nummer", Order = 17)]
        [Precision(18, 0)]
        public long Nummer { get; set; }

        [Column("Suchbegriff", Order = 18)]
        [StringLength(150)]
        public string Suchbegriff { get; set; }

        [Column("Kuerzel", Order = 19)]
        [StringLength(30)]
        public string Kuerzel { get; set; }

        /// <summary>
        /// KunNummer is kept as text of up to 32 characters, unlike the numeric Nummer, so leading
        /// zeros and non-digit characters are kept as written.
        /// </summary>
        [Column("KunNummer", Order = 20)]
        [StringLength(32)]
        public string KunNummer { get; set; }

        /// <summary>
        /// The date is nullable; null means no date is stored, and no default date is put in its
        /// place.
        /// </summary>
        [Column("LieferantSeit", Order = 21)]
        public DateTime? LieferantSeit { get; set; }

        /// <summary>
        /// Rechtsform is a plain int, not an enum, so the compiler does not limit it to known
        /// values. Herkunft and MwStBerechnung below are handled the same way.
        /// </summary>
        [Column("Rechtsform", Order = 22)]
        public int Rechtsform { get; set; }

        [Column("Herkunft", Order = 23)]
        public int Herkunft { get; set; }

        [Column("MwStBerechnung", Order = 24)]
        public int MwStBerechnung { get; set; }

        /// <summary>
        /// The ZahlStop values are text of at most 8 characters rather than DateTime, so any
        /// parsing or comparison happens outside this entity. There are two sets, 1 and 2, each
        /// with Von, Bis and Ziel.
        /// </summary>
        [Column("ZahlStop1Von", Order = 25)]
        [StringLength(8)]
        public string ZahlStop1Von { get; set; }

        [Column("ZahlStop1Bis", Order = 26)]
        [StringLength(8)]
        public string ZahlStop1Bis { get; set; }

        [Column("ZahlStop1Ziel", Order = 27)]
        [StringLength(8)]
        public string ZahlStop1Ziel { get; set; }

        [Column("ZahlStop2Von", Order = 28)]
        [StringLength(8)]
        public string ZahlStop2Von { get; set; }

        [Column("ZahlStop2Bis", Order = 29)]
        [StringLength(8)]
        public string ZahlStop2Bis { get; set; }

        /// <summary>
        /// PreisSchlID sits between ZahlStop2Bis (29) and ZahlStop2Ziel (31), both in declaration
        /// and in Order. If migrations create the table, the column sequence follows these numbers
        /// rather than grouping by name.
        /// </summary>
        [Column("PreisSchlID", Order = 30)]
        [StringLength(32)]
        public string PreisSchlID { get; set; }

        [Column("ZahlStop2Ziel", Order = 31)]
        [StringLength(8)]
        public string ZahlStop2Ziel { get; set; }

        /// <summary>
        /// Kontonummer and KontonummerCIN below are strings capped at 24 characters, with no
        /// navigation.
        /// </summary>
        [Column("Kontonummer", Order = 32)]
        [StringLength(24)]
        public string Kontonummer { get; set; }

        [Column("KontonummerCIN", Order = 33)]
        [StringLength(24)]
        public string KontonummerCIN { get; set; }

        /// <summary>
        /// Precision(20,2) allows 18 digits before the decimal point and 2 after, for example
        /// 1234567890.12. The other Precision(20,2) decimals in this class use the same scale.
        /// </summary>
        [Column("Kreditlimit", Order = 34)]
        [Precision(20, 2)]
        public decimal Kreditlimit { get; set; }

        [Column("KreditlimitBemerkung", Order = 35)]
        [StringLength(240)]
        public string KreditlimitBemerkung { get; set; }

        [Column("KreditlimitPruefen", Order = 36)]
        public bool KreditlimitPruefen { get; set; }

        /// <summary>
        /// LiefBedID is the first of two LieferbedingungenDb references. LiefBedWert,
        /// LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit share its prefix, and LiefBedID2 at Order 101
        /// starts a matching set with the suffix 2.
        /// </summary>
        [Column("LiefBedID", Order = 37)]
        [StringLength(32)]
        public string LiefBedID { get; set; }

        [Column("LiefBedWert", Order = 38)]
        [Precision(20, 2)]
        public decimal LiefBedWert { get; set; }

        [Column("VerpackSpesen", Order = 39)]
        [Precision(20, 2)]
        public decimal VerpackSpesen { get; set; }

        [Column("LiefBedAnzahlKM", Order = 40)]
        public int LiefBedAnzahlKM { get; set; }

        [Column("LiefBedAnzahlFahrtZeit", Order = 41)]
        public int LiefBedAnzahlFahrtZeit { get; set; }

        [Column("VerpackArt", Order = 42)]
        [StringLength(50)]
        public string VerpackArt { get; set; }

        [Column("SpesenBerech", Order = 43)]
        public bool SpesenBerech { get; set; }

        [Column("Lieferscheinkopien", Order = 44)]
        public int Lieferscheinkopien { get; set; }

        /// <summary>
        /// EinkaufGesperrt is a nullable date like Gesperrt, not a bool. Null means no date has
        /// been set.
        /// </summary>
        [Column("EinkaufGesperrt", Order = 45)]
        public DateTime? EinkaufGesperrt { get; set; }

        [Column("Mahnen", Order = 46)]
        public bool Mahnen { get; set; }

        [Column("SonderMasse", Order = 47)]
        public bool SonderMasse { get; set; }

        [Column("Statistik", Order = 48)]
        public bool Statistik { get; set; }

        /// <summary>
        /// ABC is capped at a single character by StringLength(1).
        /// </summary>
        [Column("ABC", Order = 49)]
        [StringLength(1)]
        public string ABC { get; set; }

        [Column("MinBestellWert", Order = 50)]
        [Precision(20, 2)]
        public decimal MinBestellWert { get; set; }

        [Column("LieferZeit", Order = 51)]
        public int LieferZeit { get; set; }

        [Column("PreisKontrolle", Order = 52)]
        public bool PreisKontrolle { get; set; }

        /// <summary>
        /// PreisAbweichung is a double with no Precision attribute, so its column takes the
        /// provider's default floating-point mapping.
        /// </summary>
        [Column("PreisAbweichung", Order = 53)]
        public double PreisAbweichung { get; set; }

        [Column("Bemerkung", Order = 54)]
        [StringLength(240)]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Gesperrt is a nullable date and Inaktiv a bool. These are the two columns that the
        /// implemented interface IEntityWithRadixInaktivGesperrt is named after.
        /// </summary>
        [Column("Gesperrt", Order = 55)]
        public DateTime? Gesperrt { get; set; }

        [Column("Inaktiv", Order = 56)]
        public bool Inaktiv { get; set; }

        /// <summary>
        /// CreateDate, UpdateDate and ModifyDate are nullable, and CreateUser and UpdateUser are
        /// 32-character strings. Nothing in this class fills any of them.
        /// </summary>
        [Column("CreateDate", Order = 57)]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate", Order = 58)]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate", Order = 59)]
        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// UpdateCnt is a nullable whole-number column (18,0). It has no [ConcurrencyCheck] or
        /// [Timestamp] attribute, so these annotations do not make EF use it for optimistic
        /// concurrency.
        /// </summary>
        [Column("UpdateCnt", Order = 60)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser", Order = 61)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateUser", Order = 62)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// RechnungsRabatt1 to RechnungsRabatt5 are five parallel double columns, each annotated
        /// Precision(9,4), that is 9 digits with 4 after the point. LieferantenZusatzAdressenDb
        /// declares the same five.
        /// </summary>
        [Column("RechnungsRabatt1", Order = 63)]
        [Precision(9, 4)]
        public double RechnungsRabatt1 { get; set; }

        [Column("RechnungsRabatt2", Order = 64)]
        [Precision(9, 4)]
        public double RechnungsRabatt2 { get; set; }

        [Column("RechnungsRabatt3", Order = 65)]
        [Precision(9, 4)]
        public double RechnungsRabatt3 { get; set; }

        [Column("RechnungsRabatt4", Order = 66)]
        [Precision(9, 4)]
        public double RechnungsRabatt4 { get; set; }

        [Column("RechnungsRabatt5", Order = 67)]
        [Precision(9, 4)]
        public double RechnungsRabatt5 { get; set; }

        [Column("ExporteurMitteilung", Order = 68)]
        public DateTime? ExporteurMitteilung { get; set; }

        [Column("IBAN", Order = 69)]
        [StringLength(30)]
        public string IBAN { get; set; }

        [Column("ZahlungsNotiz", Order = 70)]
        [StringLength(80)]
        public string ZahlungsNotiz { get; set; }

        /// <summary>
        /// BenID is a 32-character string with no navigation in this class.
        /// </summary>
        [Column("BenID", Order = 71)]
        [StringLength(32)]
        public string BenID { get; set; }

        /// <summary>
        /// This starts the columns prefixed Lief770. The group is not contiguous: ZahlFixerTag (91)
        /// breaks it, and later members sit at Orders 107–109, 112, 134, 139, 141–144 and 147.
        /// </summary>
        [Column("Lief770", Order = 72)]
        public bool Lief770 { get; set; }

        [Column("Lief770PhysPerson", Order = 73)]
        public bool Lief770PhysPerson { get; set; }

        [Column("Lief770Nachname", Order = 74)]
        [StringLength(24)]
        public string Lief770Nachname { get; set; }

        [Column("Lief770Vorname", Order = 75)]
        [StringLength(24)]
        public string Lief770Vorname { get; set; }

        [Column("Lief770Geburtsdatum", Order = 76)]
        public DateTime? Lief770Geburtsdatum { get; set; }

        [Column("Lief770Geburtsort", Order = 77)]
        [StringLength(30)]
        public string Lief770Geburtsort { get; set; }

        /// <summary>
        /// Lief770Geburtsprovinz and Lief770Provinz are capped at 2 characters, Lief770StaatKode
        /// and Lief770GemeindeKode at 4.
        /// </summary>
        [Column("Lief770Geburtsprovinz", Order = 78)]
        [StringLength(2)]
        public string Lief770Geburtsprovinz { get; set; }

        /// <summary>
        /// Lief770Geschlecht is an int code, not an enum; a new instance holds 0.
        /// </summary>
        [Column("Lief770Geschlecht", Order = 79)]
        public int Lief770Geschlecht { get; set; }

        [Column("Lief770Strasse", Order = 80)]
        [StringLength(30)]
        public string Lief770Strasse { get; set; }

        [Column("Lief770PLZ", Order = 81)]
        [StringLength(20)]
        public string Lief770PLZ { get; set; }

        [Column("Lief770Ort", Order = 82)]
        [StringLength(30)]
        public string Lief770Ort { get; set; }

        [Column("Lief770Provinz", Order = 83)]
        [StringLength(2)]
        public string Lief770Provinz { get; set; }

        [Column("Lief770StaatKode", Order = 84)]
        [StringLength(4)]
        public string Lief770StaatKode { get; set; }

        [Column("Lief770StaatSteuernr", Order = 85)]
        [StringLength(20)]
        public string Lief770StaatSteuernr { get; set; }

        [Column("Lief770Kodex", Order = 86)]
        [StringLength(16)]
        public string Lief770Kodex { get; set; }

        [Column("Lief770ArtMitarbeit", Order = 87)]
        public int Lief770ArtMitarbeit { get; set; }

        [Column("Lief770ArtProvisionen", Order = 88)]
        public int Lief770ArtProvisionen { get; set; }

        [Column("Lief770Grund", Order = 89)]
        [StringLength(100)]
        public string Lief770Grund { get; set; }

        [Column("Lief770NichtAnsaessig", Order = 90)]
        public bool Lief770NichtAnsaessig { get; set; }

        [Column("ZahlFixerTag", Order = 91)]
        public int ZahlFixerTag { get; set; }

        [Column("Lief770INAIL", Order = 92)]
        public bool Lief770INAIL { get; set; }

        /// <summary>
        /// Each of the INAIL and INPS flags comes with its own nullable Beginn/Ende date pair.
        /// These are separate columns, and nothing here requires Beginn to come before Ende or the
        /// dates to be null when the flag is false.
        /// </summary>
        [Column("Lief770INAILBeginn", Order = 93)]
        public DateTime? Lief770INAILBeginn { get; set; }

        [Column("Lief770INAILEnde", Order = 94)]
        public DateTime? Lief770INAILEnde { get; set; }

        [Column("Lief770INPS", Order = 95)]
        public bool Lief770INPS { get; set; }

        [Column("Lief770INPSBeginn", Order = 96)]
        public DateTime? Lief770INPSBeginn { get; set; }

        [Column("Lief770INPSEnde", Order = 97)]
        public DateTime? Lief770INPSEnde { get; set; }

        [Column("Lief770INPSKode", Order = 98)]
        [StringLength(16)]
        public string Lief770INPSKode { get; set; }

        /// <summary>
        /// Lief770INPSProzent is annotated Precision(4,1), which describes 4 digits with 1 after
        /// the point, so 999.9 is the largest value that description allows.
        /// </summary>
        [Column("Lief770INPSProzent", Order = 99)]
        [Precision(4, 1)]
        public double Lief770INPSProzent { get; set; }

        [Column("Lief770StundensatzHW", Order = 100)]
        [Precision(20, 2)]
        public decimal Lief770StundensatzHW { get; set; }

        /// <summary>
        /// LiefBedID2 starts the second set, which mirrors LiefBedID, LiefBedWert, LiefBedAnzahlKM
        /// and LiefBedAnzahlFahrtZeit. It has no counterpart to VerpackSpesen or VerpackArt.
        /// </summary>
        [Column("LiefBedID2", Order = 101)]
        [StringLength(32)]
        public string LiefBedID2 { get; set; }

        [Column("LiefBedWert2", Order = 102)]
        [Precision(20, 2)]
        public decimal LiefBedWert2 { get; set; }

        [Column("LiefBedAnzahlKM2", Order = 103)]
        public int LiefBedAnzahlKM2 { get; set; }

        [Column("LiefBedAnzahlFahrtZeit2", Order = 104)]
        public int LiefBedAnzahlFahrtZeit2 { get; set; }

        [Column("LeergutKautionen", Order = 105)]
        public bool LeergutKautionen { get; set; }

        /// <summary>
        /// ExternKey holds up to 100 characters with no relationship attached.
        /// </summary>
        [Column("ExternKey", Order = 106)]
        [StringLength(100)]
        public string ExternKey { get; set; }

        [Column("Lief770Enpals", Order = 107)]
        public bool Lief770Enpals { get; set; }

        [Column("Lief770ArtVorsteuer", Order = 108)]
        public int Lief770ArtVorsteuer { get; set; }

        [Column("Lief770RegionKode", Order = 109)]
        public int Lief770RegionKode { get; set; }

        [Column("StGrpID", Order = 110)]
        [StringLength(32)]
        public string StGrpID { get; set; }

        [Column("KoeID", Order = 111)]
        [StringLength(32)]
        public string KoeID { get; set; }

        /// <summary>
        /// Lief770LiefArbeitgeberID refers to another LieferantenDb row through the one-way
        /// navigation Lieferanten_Lief770LiefArbeitgeberID.
        /// </summary>
        [Column("Lief770LiefArbeitgeberID", Order = 112)]
        [StringLength(32)]
        public string Lief770LiefArbeitgeberID { get; set; }

        [Column("ExporteurGueltigBis", Order = 113)]
        public DateTime? ExporteurGueltigBis { get; set; }

        [Column("ExportuerDatum", Order = 114)]
        public DateTime? ExportuerDatum { get; set; }

        [Column("ExportuerPosition", Order = 115)]
        [StringLength(50)]
        public string ExportuerPosition { get; set; }

        /// <summary>
        /// MinBestandDyn is a flag, and the three int day counts that follow are independent
        /// columns. A new instance holds false and 0.
        /// </summary>
        [Column("MinBestandDyn", Order = 116)]
        public bool MinBestandDyn { get; set; }

        [Column("MinBestandTage", Order = 117)]
        public int MinBestandTage { get; set; }

        [Column("MaxBestandTage", Order = 118)]
        public int MaxBestandTage { get; set; }

        [Column("TageVerbrauchHist", Order = 119)]
        public int TageVerbrauchHist { get; set; }

        [Column("MwstAufschub", Order = 120)]
        public bool MwstAufschub { get; set; }

        [Column("DepotID", Order = 121)]
        [StringLength(32)]
        public string DepotID { get; set; }

        [Column("IntraLandZahlung", Order = 122)]
        [StringLength(4)]
        public string IntraLandZahlung { get; set; }

        [Column("KodeAlt", Order = 123)]
        [StringLength(24)]
        public string KodeAlt { get; set; }

        /// <summary>
        /// LiefIDStPar is a third self-reference to LieferantenDb, resolved by the navigation
        /// Lieferanten_LiefIDStPar.
        /// </summary>
        [Column("LiefIDStPar", Order = 124)]
        [StringLength(32)]
        public string LiefIDStPar { get; set; }

        [Column("LandIDGesVertr", Order = 125)]
        [StringLength(32)]
        public string LandIDGesVertr { get; set; }

        /// <summary>
        /// AusschlussKunLiefListe is a bool, while the related EintragKunLiefListe is an int code.
        /// </summary>
        [Column("AusschlussKunLiefListe", Order = 126)]
        public bool AusschlussKunLiefListe { get; set; }

        [Column("EintragKunLiefListe", Order = 127)]
        public int EintragKunLiefListe { get; set; }

        /// <summary>
        /// ExporteurGueltigAb (Order 128) is declared well away from ExporteurGueltigBis (113). The
        /// two are separate nullable dates with no check between them.
        /// </summary>
        [Column("ExporteurGueltigAb", Order = 128)]
        public DateTime? ExporteurGueltigAb { get; set; }

        [Column("LieferBuffer", Order = 129)]
        public int LieferBuffer { get; set; }

        [Column("OffenePosten", Order = 130)]
        public int OffenePosten { get; set; }

        [Column("IntraGrpID", Order = 131)]
        [StringLength(32)]
        public string IntraGrpID { get; set; }

        [Column("BemerkungIstAbgrenzung", Order = 132)]
        public bool BemerkungIstAbgrenzung { get; set; }

        [Column("OhneIstBesteuerung", Order = 133)]
        public bool OhneIstBesteuerung { get; set; }

        [Column("Lief770Hausnummer", Order = 134)]
        [StringLength(5)]
        public string Lief770Hausnummer { get; set; }

        /// <summary>
        /// MandatNummer is capped at 35 characters. MandatDatum is a separate nullable date.
        /// </summary>
        [Column("MandatNummer", Order = 135)]
        [StringLength(35)]
        public string MandatNummer { get; set; }

        [Column("MandatDatum", Order = 136)]
        public DateTime? MandatDatum { get; set; }

        [Column("LiefDepotID", Order = 137)]
        [StringLength(32)]
        public string LiefDepotID { get; set; }

        [Column("SdbID", Order = 138)]
        [StringLength(32)]
        public string SdbID { get; set; }

        [Column("Lief770GemeindeKode", Order = 139)]
        [StringLength(4)]
        public string Lief770GemeindeKode { get; set; }

        [Column("TransferDatumZeit", Order = 140)]
        public DateTime? TransferDatumZeit { get; set; }

        [Column("Lief770CAPPensionsKasse", Order = 141)]
        public int Lief770CAPPensionsKasse { get; set; }

        [Column("Lief770KategorieCU", Order = 142)]
        [StringLength(10)]
        public string Lief770KategorieCU { get; set; }

        [Column("Lief770GeburtsLandID", Order = 143)]
        [StringLength(32)]
        public string Lief770GeburtsLandID { get; set; }

        [Column("Lief770ArtProvMandat", Order = 144)]
        public int Lief770ArtProvMandat { get; set; }

        /// <summary>
        /// KunIDVerknuepfung links to KundenDb. Its inverse collection on KundenDb is
        /// Lieferanten_KunIDVerknuepfung.
        /// </summary>
        [Column("KunIDVerknuepfung", Order = 145)]
        [StringLength(32)]
        public string KunIDVerknuepfung { get; set; }

        [Column("EmailElektrVersandBest", Order = 146)]
        [StringLength(80)]
        public string EmailElektrVersandBest { get; set; }

        [Column("Lief770NichtAnsSchumack", Order = 147)]
        public bool Lief770NichtAnsSchumack { get; set; }

        [Column("Mod770FsInstID", Order = 148)]
        [StringLength(32)]
        public string Mod770FsInstID { get; set; }

        [Column("MwstSplitPayment", Order = 149)]
        public bool MwstSplitPayment { get; set; }

        /// <summary>
        /// NummerExport is a 64-character string, separate from the numeric Nummer column.
        /// </summary>
        [Column("NummerExport", Order = 150)]
        [StringLength(64)]
        public string NummerExport { get; set; }

        [Column("KontaktIdStandard", Order = 151)]
        [StringLength(32)]
        public string KontaktIdStandard { get; set; }

        [Column("ExportuerNummer", Order = 152)]
        [StringLength(50)]
        public string ExportuerNummer { get; set; }

        /// <summary>
        /// The ImpFattEl columns, like TakeoverZArtImpFE below, are plain int codes.
        /// </summary>
        [Column("ImpFattElDateiInfobox", Order = 153)]
        public int ImpFattElDateiInfobox { get; set; }

        [Column("ImpFattElArtikelTUeber", Order = 154)]
        public int ImpFattElArtikelTUeber { get; set; }

        [Column("RegimeFiscale", Order = 155)]
        [StringLength(20)]
        public string RegimeFiscale { get; set; }

        [Column("ImpFattElSNImportIn", Order = 156)]
        public int ImpFattElSNImportIn { get; set; }

        [Column("WrkFlowMitArbZuweisung", Order = 157)]
        public int WrkFlowMitArbZuweisung { get; set; }

        [Column("MitArbIDWrkFlow", Order = 158)]
        [StringLength(32)]
        public string MitArbIDWrkFlow { get; set; }

        [Column("MitArbIDWorkFlowfilter", Order = 159)]
        [StringLength(32)]
        public string MitArbIDWorkFlowfilter { get; set; }

        /// <summary>
        /// At 1023 characters this is the longest length-limited column in the class.
        /// MitArbIDWrkFlow and MitArbIDWorkFlowfilter next to it have no navigation properties.
        /// </summary>
        [Column("MitArbIDWrkFlowFilterWhere", Order = 160)]
        [StringLength(1023)]
        public string MitArbIDWrkFlowFilterWhere { get; set; }

        [Column("TakeoverZArtImpFE", Order = 161)]
        public int TakeoverZArtImpFE { get; set; }

        [Column("BusPartID", Order = 162)]
        [StringLength(32)]
        public string BusPartID { get; set; }

        [Column("VertrID", Order = 163)]
        [StringLength(32)]
        public string VertrID { get; set; }

        /// <summary>
        /// Both provision amounts are Precision(20,2) decimals. ProvisionProzent below is a double
        /// annotated Precision(5,2), which describes at most 999.99.
        /// </summary>
        [Column("ProvisionBetragKGOW", Order = 164)]
        [Precision(20, 2)]
        public decimal ProvisionBetragKGOW { get; set; }

        [Column("ProvisionBetragPauschlOW", Order = 165)]
        [Precision(20, 2)]
        public decimal ProvisionBetragPauschlOW { get; set; }

        [Column("ProvisionProzent", Order = 166)]
        [Precision(5, 2)]
        public double ProvisionProzent { get; set; }

        /// <summary>
        /// The Uniemens columns mix int codes with short strings of 2 and 4 characters.
        /// </summary>
        [Column("UniemensMatNr", Order = 167)]
        public int UniemensMatNr { get; set; }

        [Column("UniemensTipoRapporto", Order = 168)]
        [StringLength(2)]
        public string UniemensTipoRapporto { get; set; }

        [Column("UniemensCodicaAttivita", Order = 169)]
        [StringLength(4)]
        public string UniemensCodicaAttivita { get; set; }

        [Column("UniemensAltraAssic", Order = 170)]
        public int UniemensAltraAssic { get; set; }

        /// <summary>
        /// The navigations are virtual, so EF lazy-loading proxies can override them when proxies
        /// are enabled. Otherwise they are filled only by Include, by explicit loading or by
        /// relationship fix-up. [ForeignKey] names the scalar column here, and [InverseProperty]
        /// names the matching collection on AdressenDb.
        /// </summary>
        [ForeignKey(nameof(AdrID))]
        [InverseProperty(nameof(AdressenDb.Lieferanten))]
        public virtual AdressenDb Adressen { get; set; }

        /// <summary>
        /// This is the second navigation to AdressenDb. Its distinct inverse,
        /// Lieferanten_VerwaltungAdrID, keeps EF from pairing it with Adressen, which would
        /// otherwise leave two relationships between the same types ambiguous.
        /// </summary>
        [ForeignKey(nameof(VerwaltungAdrID))]
        [InverseProperty(nameof(AdressenDb.Lieferanten_VerwaltungAdrID))]
        public virtual AdressenDb Adressen_VerwaltungAdrID { get; set; }

        /// <summary>
        /// KontenDb is also targeted twice, through KontoID here and through AufwandsKontoID below,
        /// and each reference is paired with its own collection.
        /// </summary>
        [ForeignKey(nameof(KontoID))]
        [InverseProperty(nameof(KontenDb.Lieferanten))]
        public virtual KontenDb Konten { get; set; }

        [ForeignKey(nameof(MwStID))]
        [InverseProperty(nameof(MwStKodesDb.Lieferanten))]
        public virtual MwStKodesDb MwStKodes { get; set; }

        [ForeignKey(nameof(WaehrID))]
        [InverseProperty(nameof(WaehrungenDb.Lieferanten))]
        public virtual WaehrungenDb Waehrungen { get; set; }

        [ForeignKey(nameof(ZartID))]
        [InverseProperty(nameof(ZahlungsartenDb.Lieferanten))]
        public virtual ZahlungsartenDb Zahlungsarten { get; set; }

        [ForeignKey(nameof(BankID))]
        [InverseProperty(nameof(BankenDb.Lieferanten))]
        public virtual BankenDb Banken { get; set; }

        [ForeignKey(nameof(FraID))]
        [InverseProperty(nameof(FraechterDb.Lieferanten))]
        public virtual FraechterDb Fraechter { get; set; }

        /// <summary>
        /// This self-reference has no InverseProperty, and the class has no LieferantenDb
        /// collection, so it can be navigated only from the referencing row to the referenced row.
        /// The same holds for the navigations on Lief770LiefArbeitgeberID and LiefIDStPar.
        /// </summary>
        [ForeignKey(nameof(LiefRechnTraegerID))]
        public virtual LieferantenDb Lieferanten_LiefRechnTraegerID { get; set; }

        [ForeignKey(nameof(AufwandsKontoID))]
        [InverseProperty(nameof(KontenDb.Lieferanten_AufwandsKontoID))]
        public virtual KontenDb Konten_AufwandsKontoID { get; set; }

        /// <summary>
        /// The navigation name carries the column suffix (_VersartID), while its inverse on
        /// VersandartenDb is simply Lieferanten.
        /// </summary>
        [ForeignKey(nameof(VersartID))]
        [InverseProperty(nameof(VersandartenDb.Lieferanten))]
        public virtual VersandartenDb Versandarten_VersartID { get; set; }

        [ForeignKey(nameof(VersmittelID))]
        [InverseProperty(nameof(VersandmittelDb.Lieferanten))]
        public virtual VersandmittelDb Versandmittel_VersmittelID { get; set; }

        [ForeignKey(nameof(PreisSchlID))]
        [InverseProperty(nameof(PreisSchluesselDb.Lieferanten))]
        public virtual PreisSchluesselDb PreisSchluessel { get; set; }

        /// <summary>
        /// Neither LieferbedingungenDb navigation declares an inverse, and LieferbedingungenDb has
        /// no collection back to this class. Each relationship is therefore defined by its
        /// [ForeignKey] column alone.
        /// </summary>
        [ForeignKey(nameof(LiefBedID))]
        public virtual LieferbedingungenDb Lieferbedingungen { get; set; }

        [ForeignKey(nameof(LiefBedID2))]
        public virtual LieferbedingungenDb Lieferbedingungen_LiefBedID2 { get; set; }

        [ForeignKey(nameof(StGrpID))]
        [InverseProperty(nameof(SteuergruppenDb.Lieferanten))]
        public virtual SteuergruppenDb Steuergruppen { get; set; }

        [ForeignKey(nameof(KoeID))]
        [InverseProperty(nameof(KostenebenenDb.Lieferanten))]
        public virtual KostenebenenDb Kostenebenen { get; set; }

        [ForeignKey(nameof(Lief770LiefArbeitgeberID))]
        public virtual LieferantenDb Lieferanten_Lief770LiefArbeitgeberID { get; set; }

        /// <summary>
        /// DepotsDb is referenced twice, through DepotID here and through LiefDepotID below, each
        /// with its own inverse collection.
        /// </summary>
        [ForeignKey(nameof(DepotID))]
        [InverseProperty(nameof(DepotsDb.Lieferanten))]
        public virtual DepotsDb Depots { get; set; }

        [ForeignKey(nameof(LiefIDStPar))]
        public virtual LieferantenDb Lieferanten_LiefIDStPar { get; set; }

        /// <summary>
        /// LandesbezeichnungenDb is likewise referenced twice, through LandIDGesVertr and through
        /// Lief770GeburtsLandID, with separate inverse collections.
        /// </summary>
        [ForeignKey(nameof(LandIDGesVertr))]
        [InverseProperty(nameof(LandesbezeichnungenDb.Lieferanten_LandIDGesVertr))]
        public virtual LandesbezeichnungenDb Landesbezeichnungen_LandIDGesVertr { get; set; }

        [ForeignKey(nameof(IntraGrpID))]
        [InverseProperty(nameof(IntrastatgruppenDb.Lieferanten))]
        public virtual IntrastatgruppenDb Intrastatgruppen { get; set; }

        [ForeignKey(nameof(LiefDepotID))]
        [InverseProperty(nameof(DepotsDb.Lieferanten_LiefDepotID))]
        public virtual DepotsDb Depots_LiefDepotID { get; set; }

        [ForeignKey(nameof(Lief770GeburtsLandID))]
        [InverseProperty(nameof(LandesbezeichnungenDb.Lieferanten_Lief770GeburtsLandID))]
        public virtual LandesbezeichnungenDb Landesbezeichnungen_Lief770GeburtsLandID { get; set; }

        [ForeignKey(nameof(KunIDVerknuepfung))]
        [InverseProperty(nameof(KundenDb.Lieferanten_KunIDVerknuepfung))]
        public virtual KundenDb Kunden_KunIDVerknuepfung { get; set; }

        /// <summary>
        /// KontaktIdStandard points at KontakteDb through the inverse collection
        /// Lieferanten_KontaktIdStandard.
        /// </summary>
        [ForeignKey(nameof(KontaktIdStandard))]
        [InverseProperty(nameof(KontakteDb.Lieferanten_KontaktIdStandard))]
        public virtual KontakteDb Kontakte_KontaktIdStandard { get; set; }

        [ForeignKey(nameof(VertrID))]
        [InverseProperty(nameof(VertreterDb.Lieferanten))]
        public virtual VertreterDb Vertreter { get; set; }
    }
}
