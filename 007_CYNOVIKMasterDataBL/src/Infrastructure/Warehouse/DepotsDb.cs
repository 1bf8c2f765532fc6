/*
 * Holds one depot record as a plain data object with settable properties and no behaviour, shaped
 * for Entity Framework Core through the JalraRo entity interfaces it implements. The five
 * interfaces account for the members marked inheritdoc. Two virtual navigations reach an
 * AdressenDb row and another DepotsDb row. All other members are scalar columns. Nothing in the
 * class validates or links values across fields, so any rule between them is kept by the code that
 * fills the object.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class DepotsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    /// <inheritdoc />
    public string ID { get; set; }

    /// <inheritdoc />
    public string FirmaID { get; set; }

    public string WerkID { get; set; }

    /// <summary>
    /// Virtual, so EF Core lazy-loading proxies, where enabled, can override it to load the address
    /// on first access. Without proxies it stays null until loaded. It is a separate property from
    /// AdrID, so setting one does not change the other in memory.
    /// </summary>
    public virtual AdressenDb Adressen { get; set; }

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

    /// <inheritdoc />
    public DateTime? Gesperrt { get; set; }

    /// <inheritdoc />
    public bool Inaktiv { get; set; }

    /// <inheritdoc />
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    /// <inheritdoc />
    public DateTime? ModifyDate { get; set; }

    /// <inheritdoc />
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
    /// There are exactly five fixed level columns, Ebene1 to Ebene5, so a level count above 5 has
    /// no Stellen or Namen columns behind it. Each level has three name columns.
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

    public string InventarRestName1 { get; set; }

    public string InventarRestName2 { get; set; }
    public string InventarRestName3 { get; set; }

    public string BestellVorschlagDepotID { get; set; }

    public string KoeID { get; set; }

    public string DepotIDHistorisch { get; set; }

    /// <summary>
    /// Self-reference to the same type, so code walking this chain must stop on null. Nothing here
    /// stops a row from pointing to itself.
    /// </summary>
    public virtual DepotsDb Depots_DepotIDHistorisch { get; set; }

    public string IcfID { get; set; }

    /// <summary>
    /// For Employee and Bookcase assignment
    /// </summary>
    public string Versartid { get; set; }

    /// <summary>
    /// For Employee and Bookcase assignment
    /// </summary>
    public string Versmittelid { get; set; }

    /// <summary>
    /// 1 per default.
    /// 2 to show warehouse only if available
    /// </summary>
    public int CheckAvailability { get; set; }

    public int ICPArtikelSuchModus { get; set; }
}
