/*
 * Plain EF Core entity for one serial-number order row: string IDs, two double quantities and
 * audit fields, with one navigation to MasseinheitenDb. SeriennummernBewegungenDb navigates to
 * this type, and nothing here links back.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class SeriennummernAuftraegeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Snid { get; set; }

    public string AufBewID { get; set; }

    public string MassID { get; set; }

    /// <summary>
    /// double is binary floating point, so Menge minus MengeGeliefert can leave a tiny residue
    /// instead of an exact zero.
    /// </summary>
    public double Menge { get; set; }

    public double MengeGeliefert { get; set; }

    public string AufStuID { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }
}
