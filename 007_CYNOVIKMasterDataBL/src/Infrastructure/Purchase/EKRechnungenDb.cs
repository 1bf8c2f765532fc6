/*
 * Maps the header row that the purchase line entity references through EKRecID, storing numbering,
 * dates, extra costs, customs amounts, counters and several FatPa fields. Its navigations link it
 * to one required EKSchablonenDb, optional RegisterDb and DokumenteDb rows, and optionally to
 * another EKRechnungenDb. The class has no logic, so every value here is written and kept
 * consistent by outside code.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase;

/// <summary>
/// Zusammenfassungskopf bzw. Summenkopf von EKRecBewegungen bzw. Kopfdaten zu EKRecBewegungen
/// </summary>
public class EKRechnungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    [Key]
    [StringLength(32)]
    public string ID { get; set; } = null!;
    [StringLength(32)]
    public string? FirmaID { get; set; }
    [StringLength(32)]
    public string? EKRecRegID { get; set; }
    [StringLength(8)]
    public string? KJahr { get; set; }
    /// <summary>
    /// Nummer is a plain long next to KJahr and NummerZusatz, and no uniqueness attribute ties them
    /// together here.
    /// </summary>
    public long Nummer { get; set; }
    [StringLength(8)]
    public string? NummerZusatz { get; set; }
    [StringLength(32)]
    public string? DokID { get; set; }
    /// <summary>
    /// Non-nullable, so it maps to a NOT NULL column: every header must name its EKSchablonenDb
    /// before it is saved.
    /// </summary>
    [StringLength(32)]
    public string EKSchabID { get; set; } = null!;
    public int DokumentArt { get; set; }
    public DateTime? LagerDatum { get; set; }
    public DateTime? BuchungDatum { get; set; }
    public int IntraBezugsMonat { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZusatzSpesenValOW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZusatzSpesenValHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZusatzSpesenHW { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    [StringLength(32)]
    public string? CreateUser { get; set; }
    [StringLength(32)]
    public string? UpdateUser { get; set; }
    public int MwStBehandlung { get; set; }
    [StringLength(32)]
    public string? ZollDokID { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZollBetragHW { get; set; }
    [Column(TypeName = "decimal(38, 18)")]
    public decimal ZollSpBetragHW { get; set; }
    /// <summary>
    /// These counters are stored ints defaulting to 0. Nothing here recomputes them from related
    /// rows.
    /// </summary>
    public int AnzahlGegenkonten { get; set; }
    public int AnzahlKOA { get; set; }
    public int AnzahlKOE { get; set; }
    public int AnzahlVTS { get; set; }
    public DateTime? AufloesenDatum { get; set; }
    [StringLength(32)]
    public string? AufloesenDokNummer { get; set; }
    [StringLength(128)]
    public string? AufloesenGrund { get; set; }
    public int GutschriftJahr { get; set; }
    [StringLength(32)]
    public string? EKRecIDVermittler { get; set; }
    public int IntraBezugsJahr { get; set; }
    public int IntraBisTer { get; set; }
    public int IntraPeriodizitaetTer { get; set; }
    public int IntraUebertragen { get; set; }
    public int GutschriftMonat { get; set; }
    public int AnzahlAbgrenzDatum { get; set; }
    public int PlafondMonat { get; set; }
    public int PlafondJahr { get; set; }
    /// <summary>
    /// The FatPa string fields are capped at 255 characters and Descrizione at 1024; FatPAStatus is
    /// a plain int with no enum limiting its values.
    /// </summary>
    [StringLength(255)]
    public string? FatPaSdiID { get; set; }
    public DateTime? FatPaDataRic { get; set; }
    [StringLength(255)]
    public string? FatPaTyp { get; set; }
    [StringLength(1024)]
    public string? Descrizione { get; set; }
    [StringLength(255)]
    public string? FatPaSdiIDCoop { get; set; }
    public int FatPAStatus { get; set; }

    [ForeignKey("EKRecRegID")]
    [InverseProperty("EKRechnungen")]
    public virtual RegisterDb? Register_EKRecRegID { get; set; }

    [ForeignKey("DokID")]
    [InverseProperty("EKRechnungen")]
    public virtual DokumenteDb? Dokumente { get; set; }

    [ForeignKey("EKSchabID")]
    [InverseProperty("EKRechnungen")]
    public virtual EKSchablonenDb EKSchablonen { get; set; } = null!;

    /// <summary>
    /// DokID and ZollDokID both point at DokumenteDb, so each needs its own InverseProperty name
    /// for EF Core to keep the two relationships apart.
    /// </summary>
    [ForeignKey("ZollDokID")]
    [InverseProperty("EKRechnungenZollDokID")]
    public virtual DokumenteDb? Dokumente_ZollDokID { get; set; }

    /// <summary>
    /// A self-reference: EKRecIDVermittler may name another row of this same type. It is optional,
    /// so null leaves the header unlinked.
    /// </summary>
    [ForeignKey("EKRecIDVermittler")]
    [InverseProperty("EKRechnungenEKRecIDVermittler")]
    public virtual EKRechnungenDb? EKRechnungen_EKRecIDVermittler { get; set; }
}
