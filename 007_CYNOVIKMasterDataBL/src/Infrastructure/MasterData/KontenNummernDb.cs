/*
 * Holds an account number per account and business year. KontoID links to KontenDb through the
 * Konten navigation, and BJahr and Nummer are both strings. The row also carries a non-deductible
 * share, parent and child counts, and audit columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KontenNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string KontoID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string BJahr { get; set; }
    public string Nummer { get; set; }
    /// <summary>
    /// KontoNichtAbziehbar is a double, so it is subject to binary rounding, unlike the decimal
    /// amounts used on KorrespondenzAdressenDb.
    /// </summary>
    public double KontoNichtAbziehbar { get; set; }
    /// <summary>
    /// AnzVater and AnzKinder are stored counts, and nothing here recomputes them when related rows
    /// change.
    /// </summary>
    public int AnzVater { get; set; }
    public int AnzKinder { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }

    public virtual KontenDb Konten { get; set; }
}
