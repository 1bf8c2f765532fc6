/*
 * Currency master record with a code, an identifier, a symbol, three descriptions, rate values,
 * decimal-place settings, lock and inactive state, and bookkeeping columns. It has no navigation
 * properties and no logic. The rates are doubles, and nothing in the class limits BasisWaehrung or
 * HauptWaehrung to a single record.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class WaehrungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Kennung { get; set; }

    public string Symbol { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public bool BasisWaehrung { get; set; }

    public bool HauptWaehrung { get; set; }

    public int Typ { get; set; }

    public double Kurs { get; set; }

    public double BuchKurs { get; set; }

    /// <summary>
    /// Dezimalstellen, DezimalEinzelEK and DezimalEinzelVK are three separate int settings, and any
    /// that is left unset reads as 0.
    /// </summary>
    public int Dezimalstellen { get; set; }

    public int DezimalEinzelEK { get; set; }

    public int DezimalEinzelVK { get; set; }

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public DateTime? CreateDate { get; set; }

    public string ExternKey { get; set; }
}
