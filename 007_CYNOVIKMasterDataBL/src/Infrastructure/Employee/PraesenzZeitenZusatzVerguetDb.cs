/*
 * Entity class for a row that ties one PraesenzZeitenDb, one PraesenzzeitenZusatzdiensteDb and one
 * MitarbSpesenBewegungenDb together through virtual references. It stores a Menge, a Betrag and a
 * BetragGesamt, plus audit columns and UpdateCnt.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class PraesenzZeitenZusatzVerguetDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Pzid { get; set; }

    public string PzZusDiensteID { get; set; }

    public string MaSpBewID { get; set; }

    /// <summary>
    /// Menge, Betrag and BetragGesamt are independent doubles. If Menge is set to 3 and Betrag to
    /// 10, BetragGesamt keeps whatever value was last assigned. These are doubles, unlike the
    /// decimal amounts on MitarbSpesenBewegungenDb.
    /// </summary>
    public double Menge { get; set; }

    public double Betrag { get; set; }

    public double BetragGesamt { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public virtual PraesenzZeitenDb PraesenzZeiten { get; set; }

    public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste { get; set; }

    public virtual MitarbSpesenBewegungenDb MitarbSpesenBewegungen { get; set; }
}
