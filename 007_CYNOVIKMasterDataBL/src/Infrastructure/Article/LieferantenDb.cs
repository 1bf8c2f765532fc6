/*
 * Defines LieferantenDb, an entity class made only of public get/set properties, with no methods
 * and no logic of its own. Scalar properties carry column values. The string properties ending in
 * ID hold keys of other rows. The virtual reference properties at the end expose related
 * AdressenDb, WaehrungenDb, PreisSchluesselDb, DepotsDb, IntrastatgruppenDb and LieferantenDb
 * objects. It implements five interfaces from JalraRo.Core.BL.EntityFrameworkCore.Interfaces,
 * whose names match property groups here: ID, FirmaID, the Create/Update/Modify stamps, UpdateCnt,
 * and the Gesperrt/Inaktiv pair. Nothing in the class validates values or keeps a key string in
 * step with its reference property; both are only what callers or the data layer assign.
 */
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class LieferantenDb:
        IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt, 
        IEntityWithRadixInaktivGesperrt
    {
        /// <summary>
        /// The key is a string, so a newly constructed instance has a null ID until something
        /// assigns one.
        /// </summary>
        public string ID { get; set; }        

        /// <summary>
        /// FirmaID appears on all six entity classes in this document, so rows of every type can be
        /// kept apart per FirmaID value; it is a plain string that nothing here checks.
        /// </summary>
        public string FirmaID { get; set; }
        public string AdrID { get; set; }        
        public string VerwaltungAdrID { get; set; }        
        /// <summary>
        /// Nummer is a long, while KunNummer and NummerExport are free strings; an instance nobody
        /// filled has Nummer 0, which cannot be told apart from a stored 0.
        /// </summary>
        public long Nummer { get; set; }        
        public string Suchbegriff { get; set; }        
        public string KontoID { get; set; }        
        public string MwStID { get; set; }        
        public string WaehrID { get; set; }   
        public string Kuerzel { get; set; }        
        public string ZartID { get; set; }        
        public string BnkGrpID { get; set; }        
        public string KunNummer { get; set; }
        /// <summary>
        /// DateTime? lets the column stay empty: null means no date was set, whereas a non-nullable
        /// DateTime would default to DateTime.MinValue.
        /// </summary>
        public System.DateTime? LieferantSeit { get; set; }        
        public string BankID { get; set; }        
        public string FraID { get; set; }        
        public int Rechtsform { get; set; }        
        public int Herkunft { get; set; }        

        public int MwStBerechnung { get; set; }
        public string LiefRechnTraegerID { get; set; }        
        public string ZahlStop1Von { get; set; }        
        public string ZahlStop1Bis { get; set; }        
        public string ZahlStop1Ziel { get; set; }        
        public string ZahlStop2Von { get; set; }        
        public string ZahlStop2Bis { get; set; }        
        /// <summary>
        /// PreisSchlID is the key string behind the PreisSchluessel reference further down;
        /// although it is declared between ZahlStop2Bis and ZahlStop2Ziel, it is not part of the
        /// ZahlStop1/ZahlStop2 Von-Bis-Ziel groups.
        /// </summary>
        public string PreisSchlID { get; set; }        
        public string ZahlStop2Ziel { get; set; }        
        public string Kontonummer { get; set; }        
        public string KontonummerCIN { get; set; }        
        /// <summary>
        /// decimal keeps the limit exact in base ten; KreditlimitPruefen is only a stored flag, and
        /// no code in this class compares any amount against Kreditlimit.
        /// </summary>
        public decimal Kreditlimit { get; set; }        
        public string KreditlimitBemerkung { get; set; }
        public bool KreditlimitPruefen { get; set; }        
        public string LZusAdrID { get; set; }   
        public string AufwandsKontoID { get; set; }        
        /// <summary>
        /// LiefBedID, LiefBedWert, LiefBedAnzahlKM and LiefBedAnzahlFahrtZeit are mirrored type for
        /// type by the LiefBedID2 group further down, so a change to one group's types or meaning
        /// has to be made in the other too.
        /// </summary>
        public string LiefBedID { get; set; }        
        public decimal LiefBedWert { get; set; }        
        public decimal VerpackSpesen { get; set; }        
        public int LiefBedAnzahlKM { get; set; }        
        public int LiefBedAnzahlFahrtZeit { get; set; }        
        public string VerpackArt { get; set; }        
        public bool SpesenBerech { get; set; }        
        public int Lieferscheinkopien { get; set; }        
        /// <summary>
        /// EinkaufGesperrt is a nullable date separate from Gesperrt; setting one leaves the other
        /// untouched.
        /// </summary>
        public System.DateTime? EinkaufGesperrt { get; set; }        
        public bool Mahnen { get; set; }        
        public bool SonderMasse { get; set; }        
        public bool Statistik { get; set; }        
        public string ABC { get; set; }        
        public decimal MinBestellWert { get; set; }        
        public int LieferZeit { get; set; }        
        public string VersartID { get; set; }        
        public string VersmittelID { get; set; }
        public bool PreisKontrolle { get; set; }        
        /// <summary>
        /// PreisAbweichung is a double, unlike the decimal money amounts, so it is binary floating
        /// point and a value such as 0.1 is not stored exactly.
        /// </summary>
        public double PreisAbweichung { get; set; }        
        public string ProjektLZusAdrID { get; set; }        
        public string Bemerkung { get; set; }        
        
        
        /// <summary>
        /// This nullable-date Gesperrt and bool Inaktiv pair recurs on every class in this document
        /// except PreiseDb, which also does not implement IEntityWithRadixInaktivGesperrt.
        /// </summary>
        public System.DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }        
        public System.DateTime? CreateDate { get; set; }        
        public System.DateTime? UpdateDate { get; set; }        
        public System.DateTime? ModifyDate { get; set; }        
        /// <summary>
        /// Nullable counter: a new instance starts with null, which differs from 0; nothing in this
        /// class increments it.
        /// </summary>
        public long? UpdateCnt { get; set; }        
        public string CreateUser { get; set; }        
        public string UpdateUser { get; set; }        
        /// <summary>
        /// Five numbered double slots, RechnungsRabatt1 to RechnungsRabatt5, each defaulting to 0.
        /// </summary>
        public double RechnungsRabatt1 { get; set; }        
        public double RechnungsRabatt2 { get; set; }        
        public double RechnungsRabatt3 { get; set; }        
        public double RechnungsRabatt4 { get; set; }        
        public double RechnungsRabatt5 { get; set; }        
        public System.DateTime? ExporteurMitteilung { get; set; }        
        public string IBAN { get; set; }        
        public string ZahlungsNotiz { get; set; }        
        public string BenID { get; set; }        
        /// <summary>
        /// Of the Lief770 properties, only Lief770LiefArbeitgeberID has a matching reference
        /// property (Lieferanten_Lief770LiefArbeitgeberID); the others, including
        /// Lief770GeburtsLandID, are plain values.
        /// </summary>
        public bool Lief770 { get; set; }        
        public bool Lief770PhysPerson { get; set; }        
        public string Lief770Nachname { get; set; }        
        public string Lief770Vorname { get; set; }        
        public System.DateTime? Lief770Geburtsdatum { get; set; }        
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
        public System.DateTime? Lief770INAILBeginn { get; set; }        
        public System.DateTime? Lief770INAILEnde { get; set; }        
        public bool Lief770INPS { get; set; }        
        public System.DateTime? Lief770INPSBeginn { get; set; }        
        public System.DateTime? Lief770INPSEnde { get; set; }        
        public string Lief770INPSKode { get; set; }        
        public double Lief770INPSProzent { get; set; }        
        public decimal Lief770StundensatzHW { get; set; }        
        /// <summary>
        /// LiefBedID2 through LiefBedAnzahlFahrtZeit2 repeat the types of LiefBedID through
        /// LiefBedAnzahlFahrtZeit.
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
        public string Lief770LiefArbeitgeberID { get; set; }        
        /// <summary>
        /// This group uses both the Exporteur and the Exportuer spellings (ExporteurGueltigBis,
        /// ExportuerDatum, ExportuerPosition, ExportuerNummer), so a search by one spelling misses
        /// the others.
        /// </summary>
        public System.DateTime? ExporteurGueltigBis { get; set; }        
        public System.DateTime? ExportuerDatum { get; set; }        
        public string ExportuerPosition { get; set; }        
        /// <summary>
        /// MinBestandTage and MaxBestandTage are independent ints; nothing here keeps the minimum
        /// below the maximum or ties them to MinBestandDyn.
        /// </summary>
        public bool MinBestandDyn { get; set; }        
        public int MinBestandTage { get; set; }        
        public int MaxBestandTage { get; set; }        
        public int TageVerbrauchHist { get; set; }        
        public bool MwstAufschub { get; set; }        
        public string DepotID { get; set; }        
        public string IntraLandZahlung { get; set; }        
        public string KodeAlt { get; set; }        
        /// <summary>
        /// LiefIDStPar has the reference property Lieferanten_LiefIDStPar, one of three that point
        /// from a LieferantenDb to another LieferantenDb.
        /// </summary>
        public string LiefIDStPar { get; set; }        
        public string LandIDGesVertr { get; set; }        
        public bool AusschlussKunLiefListe { get; set; }        
        public int EintragKunLiefListe { get; set; }        
        public System.DateTime? ExporteurGueltigAb { get; set; }        
        public int LieferBuffer { get; set; }        
        public int OffenePosten { get; set; }        
        public string IntraGrpID { get; set; }        
        public bool BemerkungIstAbgrenzung { get; set; }        
        public bool OhneIstBesteuerung { get; set; }        
        public string Lief770Hausnummer { get; set; }        
        public string MandatNummer { get; set; }        
        public System.DateTime? MandatDatum { get; set; }        
        /// <summary>
        /// LiefDepotID backs Depots_LiefDepotID and DepotID backs Depots; both reference properties
        /// have type DepotsDb.
        /// </summary>
        public string LiefDepotID { get; set; }        
        public string SdbID { get; set; }        
        public string Lief770GemeindeKode { get; set; }        
        public System.DateTime? TransferDatumZeit { get; set; }        
        public int Lief770CAPPensionsKasse { get; set; }        
        public string Lief770KategorieCU { get; set; }        
        public string Lief770GeburtsLandID { get; set; }        
        public int Lief770ArtProvMandat { get; set; }        
        /// <summary>
        /// KunIDVerknuepfung has no reference property here, so its related row can only be reached
        /// by querying with the key value.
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
        /// <summary>
        /// The two ProvisionBetrag amounts are decimal, while ProvisionProzent is a double.
        /// </summary>
        public decimal ProvisionBetragKGOW { get; set; }        
        public decimal ProvisionBetragPauschlOW { get; set; }
        
        
        public double ProvisionProzent { get; set; }        
        public int UniemensMatNr { get; set; }        
        public string UniemensTipoRapporto { get; set; }        
        public string UniemensCodicaAttivita { get; set; }        
        public int UniemensAltraAssic { get; set; }

        
        /// <summary>
        /// Two references share the type AdressenDb; the suffix after the underscore repeats
        /// VerwaltungAdrID to tell this second one apart, but no attribute in this class ties
        /// either reference to its key string. Being virtual lets EF Core lazy-loading proxies
        /// override these references when that feature is on; otherwise they stay null unless
        /// explicitly loaded.
        /// </summary>
        public virtual AdressenDb Adressen { get; set; }
        public virtual AdressenDb Adressen_VerwaltungAdrID { get; set; }
        
        public virtual WaehrungenDb Waehrungen { get; set; }        
        
        /// <summary>
        /// Self-references such as this one, Lieferanten_Lief770LiefArbeitgeberID and
        /// Lieferanten_LiefIDStPar make a loaded object graph able to contain cycles of
        /// LieferantenDb objects.
        /// </summary>
        public virtual LieferantenDb Lieferanten_LiefRechnTraegerID { get; set; }
        
        public virtual PreisSchluesselDb PreisSchluessel { get; set; }
        
        public virtual LieferantenDb Lieferanten_Lief770LiefArbeitgeberID { get; set; }        
        
        public virtual DepotsDb Depots { get; set; }        
        
        public virtual LieferantenDb Lieferanten_LiefIDStPar { get; set; }        
        
        /// <summary>
        /// IntrastatgruppenDb is reached here and IntraGrpID is the only key string of a matching
        /// name; the pairing rests on names alone.
        /// </summary>
        public virtual IntrastatgruppenDb Intrastatgruppen { get; set; }        
        
        public virtual DepotsDb Depots_LiefDepotID { get; set; }        
               
    }
}
