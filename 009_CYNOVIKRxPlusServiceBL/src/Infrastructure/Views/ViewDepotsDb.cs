/*
 * Carries one row of the depots view: the depot's columns together with the columns of its
 * address, all as flat properties. Every property is a nullable string. A column the view leaves
 * NULL therefore reads as null and never stops a row from being read.
 */
namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views;

/// <summary>
/// One row of the depots view (VIEWDEPOTS): depot columns with the depot's address columns.
/// Properties mirror the view columns that the configuration maps.
/// </summary>
public class ViewDepotsDb
{
    public string? Depotid { get; set; }

    public string? Firmaid { get; set; }

    public string? Werkid { get; set; }

    public string? Klaid { get; set; }

    public string? Depotkode { get; set; }

    public string? Koeid { get; set; }

    public string? Depotbemerkung { get; set; }

    public string? Createuser { get; set; }

    public string? Updateuser { get; set; }

    public string? Adrid { get; set; }

    public string? Adrkorrsprid { get; set; }

    public string? Adrsuchbegriff { get; set; }

    public string? Adrbezeichnung { get; set; }

    public string? Adrzusatz { get; set; }

    public string? Adrstrasse { get; set; }

    public string? Landid { get; set; }

    public string? Adrplz { get; set; }

    public string? Adrort { get; set; }

    public string? Adrprovinz { get; set; }

    public string? Adrisonr { get; set; }

    public string? Adrmwstnr { get; set; }

    public string? Adrsteuernr { get; set; }

    public string? Adrtelefon { get; set; }

    public string? Adrtelefax { get; set; }

    public string? Adrurl { get; set; }

    public string? Adremail { get; set; }

    public string? Adremailpec { get; set; }

    public string? Adranredeadresse { get; set; }

    public string? Adranredebrief { get; set; }

    public string? Firmengrpid { get; set; }

    /// <summary>
    /// The inventory level names come in levels one to five with three name columns each, but they
    /// are declared out of order. EF Core matches properties to columns by name, so the order of
    /// declaration has no effect on reading.
    /// </summary>
    public string? Depotinventarebene5namen1 { get; set; }

    public string? Depotinventarebene3namen1 { get; set; }

    public string? Depotinventarebene4namen1 { get; set; }

    public string? Depotinventarebene1namen1 { get; set; }

    public string? Depotinventarebene2namen1 { get; set; }

    public string? Depotinventarebene3namen2 { get; set; }

    public string? Depotinventarebene2namen2 { get; set; }

    public string? Depotinventarebene5namen2 { get; set; }

    public string? Depotinventarebene1namen2 { get; set; }

    public string? Depotinventarebene4namen2 { get; set; }

    public string? Depotinventarebene2namen3 { get; set; }

    public string? Depotinventarebene4namen3 { get; set; }

    public string? Depotinventarebene1namen3 { get; set; }

    public string? Depotinventarebene3namen3 { get; set; }

    public string? Depotinventarebene5namen3 { get; set; }

    /// <summary>
    /// The rest names are declared in the order 1, 3, 2; as with the level names, matching by name
    /// makes the order irrelevant.
    /// </summary>
    public string? Depotinventarrestname1 { get; set; }

    public string? Depotinventarrestname3 { get; set; }

    public string? Depotinventarrestname2 { get; set; }

    public string? Bestellvorschlagdepotid { get; set; }

    public string? Depotidhistorisch { get; set; }

    public string? Icfid { get; set; }

    /// <summary>
    /// Adrhausnummer sits apart from the other Adr columns. It is still matched by its name like
    /// all the others.
    /// </summary>
    public string? Adrhausnummer { get; set; }

    public string? Versartid { get; set; }

    public string? Versmittelid { get; set; }
}
