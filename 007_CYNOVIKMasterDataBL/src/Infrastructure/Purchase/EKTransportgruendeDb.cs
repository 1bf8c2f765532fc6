/*
 * Maps a small lookup row referenced by EKSchablonenDb through EKTransportID, holding a required
 * code, flags, ints, a remark and audit columns. It defines no navigations of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase;

public class EKTransportgruendeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    [Key]
    [StringLength(32)]
    public string ID { get; set; } = null!;
    [StringLength(32)]
    public string? FirmaID { get; set; }
    /// <summary>
    /// Kode is required and capped at 8 characters, much shorter than the 128-character Kode on
    /// EKSchablonenDb.
    /// </summary>
    [StringLength(8)]
    public string Kode { get; set; } = null!;
    [StringLength(32)]
    public string? TxtID { get; set; }
    public bool Rechnung { get; set; }
    [StringLength(32)]
    public string? LagerSchabID { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    [StringLength(32)]
    public string? UpdateUser { get; set; }
    [StringLength(32)]
    public string? CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    [Column(TypeName = "ntext")]
    public string? Bemerkung { get; set; }
    public int Vorgang { get; set; }
    public bool Dreieck { get; set; }
    public int MeldungsZweck { get; set; }
    public bool VorschlgGnDepot { get; set; }
}
