/*
 * Pairs one KundenDb with one KlassifizierungenDb through the required KunID and KlaID strings,
 * with its own ID and audit fields. Both navigations are declared non-null through null!, yet they
 * read null until assigned or loaded.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KundenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string KunID { get; set; } = null!;
    public string KlaID { get; set; } = null!;
    public string? FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    /// <summary>
    /// A key separate from KunID and KlaID, so nothing in this class stops two rows from holding
    /// the same pair.
    /// </summary>
    public string ID { get; set; } = null!;
    public virtual KundenDb Kunden { get; set; } = null!;
    public virtual KlassifizierungenDb Klassifizierungen { get; set; } = null!;
}
