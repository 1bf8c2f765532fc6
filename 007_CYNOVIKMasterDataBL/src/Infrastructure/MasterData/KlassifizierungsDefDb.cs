/*
 * Holds one classification definition row: the owning company (FirmaID), a Kode, the Typ selector,
 * three names for the definition itself, three names for each of ten levels, two long runs of
 * boolean flags, and the lock, inactive and audit columns. The class is a plain property bag with
 * no behaviour, so any rules about which combinations are valid are not enforced here. The
 * #nullable disable below stops the compiler from warning that the string properties may be null.
 * Whether a column may be null is therefore not expressed by annotations in this class.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
/// <summary>
/// The class has no explicit interface implementations, so any members these interfaces require
/// must be met by the public properties below. Renaming or removing one of them may break
/// compilation.
/// </summary>
public class KlassifizierungsDefDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    /// <summary>
    /// Typ der zugehörigen Tabelle
    ///               1 = Land, 2 = Stadt, 3 = PLZ
    ///               4 = Hierarchie, 5 = EREGLISTE
    ///               6 = Produktgruppe, 7 = Verfahrenstechnik
    ///               8 = Stichwortparameter
    ///               101 = ARTTYP, 102 = IRUNDTEN,
    ///               103 = MAPDATEN, 104 = PLZUMKREIS,
    ///               105 = PLAN, 106 = STATIONEN,
    ///               107 = STRASSE, 108 = VERTRPOSTLIST
    ///               109 = Kostenarten, 110 = Klassifizierung
    ///               
    ///               
    /// </summary>
    public int Typ { get; set; }
    public int Art { get; set; }
    /// <summary>
    /// Ebenen is a bare int beside ten fixed groups of level names (Ebene1 to Ebene10). The class
    /// does not cap it at 10 or check it against how many of those groups are filled.
    /// </summary>
    public int Ebenen { get; set; }
    public int Folge { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// Level names follow the pattern EbeneNBezM, with N from 1 to 10 and M from 1 to 3, mirroring
    /// Bezeichnung1 to Bezeichnung3. Because this is not a collection, an eleventh level would need
    /// new properties and columns.
    /// </summary>
    public string Ebene1Bez1 { get; set; }
    public string Ebene1Bez2 { get; set; }
    public string Ebene1Bez3 { get; set; }
    public string Ebene2Bez1 { get; set; }
    public string Ebene2Bez2 { get; set; }
    public string Ebene2Bez3 { get; set; }
    public string Ebene3Bez1 { get; set; }
    public string Ebene3Bez2 { get; set; }
    public string Ebene3Bez3 { get; set; }
    public string Ebene4Bez1 { get; set; }
    public string Ebene4Bez2 { get; set; }
    public string Ebene4Bez3 { get; set; }
    public string Ebene5Bez1 { get; set; }
    public string Ebene5Bez2 { get; set; }
    public string Ebene5Bez3 { get; set; }
    public string Ebene6Bez1 { get; set; }
    public string Ebene6Bez2 { get; set; }
    public string Ebene6Bez3 { get; set; }
    public string Ebene7Bez1 { get; set; }
    public string Ebene7Bez2 { get; set; }
    public string Ebene7Bez3 { get; set; }
    public string Ebene8Bez1 { get; set; }
    public string Ebene8Bez2 { get; set; }
    public string Ebene8Bez3 { get; set; }
    public string Ebene9Bez1 { get; set; }
    public string Ebene9Bez2 { get; set; }
    public string Ebene9Bez3 { get; set; }
    public string Ebene10Bez1 { get; set; }
    public string Ebene10Bez2 { get; set; }
    public string Ebene10Bez3 { get; set; }
    /// <summary>
    /// The boolean flags from Zone onward, and the second run after TxtID, are independent
    /// non-nullable columns. As bool values they default to false, so a definition created in code
    /// has every flag off until set.
    /// </summary>
    public bool Zone { get; set; }
    public bool WarenGruppe { get; set; }
    public bool InventarGruppe { get; set; }
    public bool PreisGruppe { get; set; }
    public bool PreisListeKunde { get; set; }
    public bool PreisListeLieferant { get; set; }
    public bool ProvisionsGrp { get; set; }
    public bool DispositionsGrp { get; set; }
    public bool EigenschaftGrp { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a flag, and it is null when unset. Inaktiv beside it
    /// is a plain bool.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is null on a new instance, and nothing in this class increments it.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool InternetSuche { get; set; }
    /// <summary>
    /// TxtID holds a key as a string, but this class declares no navigation property for it.
    /// </summary>
    public string TxtID { get; set; }
    public bool MitarbeiterFunktion { get; set; }
    public bool Abteilung { get; set; }
    public bool Zertifikat { get; set; }
    public bool Provisionsklasse { get; set; }
    public bool Einsatzpauschale { get; set; }
    public bool Farbe { get; set; }
    public bool Verrechnungsart { get; set; }
    public bool KalkGruppe { get; set; }
    public bool AmortisatiosDaten { get; set; }
    public bool TourenplanKunde { get; set; }
    public bool ServiceVertraege { get; set; }
    public bool SN { get; set; }
    public bool OutlookKategorie { get; set; }
    public bool Artikeltyp { get; set; }
    public bool WartungsTyp { get; set; }
    public bool Vertrag { get; set; }
    public bool Kopieren { get; set; }
    public bool QualMerkGrp { get; set; }
    public bool Jahreskalender { get; set; }
    public bool Stichwortparameter { get; set; }
    public bool ZugriffslevelKunde { get; set; }
    public bool CallsTyp { get; set; }
    public bool Bonuspunkte { get; set; }
    public bool Abschlusswahrsch { get; set; }
    public bool SortimentCluster { get; set; }
    public bool ServiceKatalog { get; set; }
    public bool KennZSla { get; set; }
    public bool InPivotTable { get; set; }
    public bool ZugriffslevelLieferant { get; set; }
}
