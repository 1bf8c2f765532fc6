/*
 * Holds one note row tied to a KundenDb by the required KunID, with optional links to a
 * MitarbeiterDb, a NotizenGruppenDb and a KontakteDb. It also carries dates, an OK flag, text and
 * audit fields, and it has no logic. OK and ErledigtAm are independent, so setting one leaves the
 * other unchanged.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KundenNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string KunID { get; set; } = null!;
    public string? MitArbID { get; set; }
    public DateTime? Datum { get; set; }
    public DateTime? Termin { get; set; }
    public bool OK { get; set; }
    public string? Betreff { get; set; }
    public string? Text { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    public string? Ntzgrpid { get; set; }
    public string? KontaktID { get; set; }
    public DateTime? ErledigtAm { get; set; }
    /// <summary>
    /// Stored separately from Text, and nothing here fills it from Text. An update to Text leaves
    /// this value as it was unless it is assigned too.
    /// </summary>
    public string? TextNoRTF { get; set; }
    /// <summary>
    /// Declared non-null through null!, so the compiler assumes a value is present. A new instance,
    /// or a row read without this navigation loaded, still has null here.
    /// </summary>
    public virtual KundenDb Kunden { get; set; } = null!;
    public virtual MitarbeiterDb? Mitarbeiter { get; set; }
    public virtual NotizenGruppenDb? NotizenGruppen { get; set; }
    public virtual KontakteDb? Kontakte { get; set; }
}
