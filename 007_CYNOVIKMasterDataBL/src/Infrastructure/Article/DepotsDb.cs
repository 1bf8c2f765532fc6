/*
 * Describes a depot through its WerkID, address, classification and Kode, and through Summe flags
 * and flags for the kinds of stock it handles. It also holds a five-level inventory location
 * layout with names, and keys for order suggestions, shipping and a historical depot. It links to
 * its address, its classification and to another depot row.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Besides the four interfaces shared with the other entities, it implements
/// IEntityWithRadixInaktivGesperrt and declares both Inaktiv and Gesperrt.
/// </summary>
public class DepotsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string WerkID { get; set; }
    public string AdrID { get; set; }
    public string KlaID { get; set; }
    public string Kode { get; set; }
    public bool SummeLager { get; set; }
    public bool SummeAuftrag { get; set; }
    public bool SummeBestellung { get; set; }
    public bool SummeJeMonat { get; set; }
    public bool SummeJeKW { get; set; }
    public bool SummeJeStellplatz { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a bool, so it is either null or a timestamp, while
    /// Inaktiv is a separate bool.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Fiskalisch { get; set; }
    public bool Lagerbewegungen { get; set; }
    public bool WareInProduktion { get; set; }
    public bool Ansicht { get; set; }
    public bool Reparatur { get; set; }
    public bool Bearbeitung { get; set; }
    public bool Konsignation { get; set; }
    public bool Verleih { get; set; }
    public int Folge { get; set; }
    public bool InventarStellplatz { get; set; }
    /// <summary>
    /// The InventarEbene fields give five levels, each with a Stellen count and three names.
    /// InventarAnzahlEbenen is a separate int that this class does not tie to them, so for example
    /// a value of 3 can be stored beside filled Ebene4 fields.
    /// </summary>
    public int InventarAnzahlEbenen { get; set; }
    public int InventarEbene1Stellen { get; set; }
    public int InventarEbene2Stellen { get; set; }
    public int InventarEbene3Stellen { get; set; }
    public int InventarEbene4Stellen { get; set; }
    public int InventarEbene5Stellen { get; set; }
    public string InventarEbene1Namen1 { get; set; }
    public string InventarEbene2Namen1 { get; set; }
    public string InventarEbene3Namen1 { get; set; }
    public string InventarEbene4Namen1 { get; set; }
    public string InventarEbene5Namen1 { get; set; }
    public string InventarEbene1Namen2 { get; set; }
    public string InventarEbene2Namen2 { get; set; }
    public string InventarEbene3Namen2 { get; set; }
    public string InventarEbene4Namen2 { get; set; }
    public string InventarEbene5Namen2 { get; set; }
    public string InventarEbene1Namen3 { get; set; }
    public string InventarEbene2Namen3 { get; set; }
    public string InventarEbene3Namen3 { get; set; }
    public string InventarEbene4Namen3 { get; set; }
    public string InventarEbene5Namen3 { get; set; }
    /// <summary>
    /// InventarRestName1 to 3 form a further name set with no Stellen count.
    /// </summary>
    public string InventarRestName1 { get; set; }
    public string InventarRestName2 { get; set; }
    public string InventarRestName3 { get; set; }
    /// <summary>
    /// BestellVorschlagDepotID and DepotIDHistorisch are both depot keys held as strings. Only
    /// DepotIDHistorisch has a matching navigation, Depots_DepotIDHistorisch, which points back to
    /// DepotsDb itself.
    /// </summary>
    public string BestellVorschlagDepotID { get; set; }
    public string KoeID { get; set; }
    public string DepotIDHistorisch { get; set; }
    public string IcfID { get; set; }
    public string Versartid { get; set; }
    public string Versmittelid { get; set; }
    /// <summary>
    /// CheckAvailability and ICPArtikelSuchModus are int codes rather than booleans, so they can
    /// hold more than two states.
    /// </summary>
    public int CheckAvailability { get; set; }
    public int ICPArtikelSuchModus { get; set; }

    public virtual AdressenDb Adressen { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    public virtual DepotsDb Depots_DepotIDHistorisch { get; set; }

}
