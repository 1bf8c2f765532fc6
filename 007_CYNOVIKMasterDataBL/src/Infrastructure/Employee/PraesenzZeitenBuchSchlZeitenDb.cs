/*
 * Entity class for a row that links one PraesenzZeitenDb to one PraesenzZeitenBuchSchluesselDb
 * through virtual references. It records a Dauer, a ZeitVon/ZeitBis pair as doubles, a flag, a
 * Herkunft code and EWS item fields, plus the shared audit columns and UpdateCnt.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class PraesenzZeitenBuchSchlZeitenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Pzid { get; set; }

    public string PZBuchSchlID { get; set; }

    /// <summary>
    /// Dauer, ZeitVon and ZeitBis are independent doubles. This class does not require Dauer to
    /// equal ZeitBis minus ZeitVon, or ZeitBis to be at or above ZeitVon.
    /// </summary>
    public double Dauer { get; set; }

    public bool Kontrollenotwend { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// Herkunft is an int with no enum, so its values carry no names in this class.
    /// </summary>
    public int Herkunft { get; set; }

    public double ZeitVon { get; set; }

    public double ZeitBis { get; set; }

    public string EWSItemID { get; set; }

    public DateTime? EWSLastMod { get; set; }

    public virtual PraesenzZeitenDb PraesenzZeiten { get; set; }

    public virtual PraesenzZeitenBuchSchluesselDb PraesenzZeitenBuchSchluessel { get; set; }
}
