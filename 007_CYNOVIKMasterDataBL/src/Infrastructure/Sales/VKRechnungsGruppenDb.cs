/*
 * Holds one VKRechnungsGruppen record as auto-properties with no logic: ID and FirmaID, the
 * create, update and modify fields, Inaktiv and Gesperrt, a Kode with three Bezeichnung texts, and
 * the LfsGruppieren flag. VKRechnungenDb points at this class through its VKRechnungsGruppen
 * navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class VKRechnungsGruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
    #endregion


    #endregion

    #region Interface - IEntityWithRadixInaktivGesperrt

    public bool Inaktiv { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date, so a group can have no Gesperrt value at all, while the Inaktiv
    /// flag beside it is always true or false.
    /// </summary>
    public DateTime? Gesperrt { get; set; }


    #endregion

    public string ID { get; set; }

    public string Kode { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    /// <summary>
    /// This flag defaults to false on a new instance.
    /// </summary>
    public bool LfsGruppieren { get; set; }
}
