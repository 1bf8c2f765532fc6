/*
 * Holds one Waehrungen record as auto-properties with no logic and no navigation properties.
 * Beside the fields grouped by interface, it stores a Kode, a Kennung, a Symbol, three Bezeichnung
 * texts, two rates as double and three decimal-place counts as int.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class WaehrungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public DateTime? CreateDate { get; set; }
    #endregion


    #endregion

    #region Interface - IEntityWithRadixInaktivGesperrt

    public bool Inaktiv { get; set; }

    public DateTime? Gesperrt { get; set; }

    #endregion

    public string ID { get; set; }

    public string Kode { get; set; }

    public string Kennung { get; set; }

    public string Symbol { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    /// <summary>
    /// These are two independent flags, and nothing here keeps them exclusive or limits how many
    /// records set either one.
    /// </summary>
    public bool BasisWaehrung { get; set; }

    public bool HauptWaehrung { get; set; }

    public int Typ { get; set; }

    /// <summary>
    /// The rate is a double, so a value such as 1.1 is stored approximately, not as an exact
    /// base-10 value.
    /// </summary>
    public double Kurs { get; set; }

    public double BuchKurs { get; set; }

    /// <summary>
    /// These counts are plain ints with no range check, so a negative value is stored as given.
    /// </summary>
    public int Dezimalstellen { get; set; }

    public int DezimalEinzelEK { get; set; }

    public int DezimalEinzelVK { get; set; }

    public string ExternKey { get; set; }
}
