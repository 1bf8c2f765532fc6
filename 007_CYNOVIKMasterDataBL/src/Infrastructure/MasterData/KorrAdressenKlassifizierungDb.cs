/*
 * Holds a link row joining a correspondence address (KorrAdrID) to a classification (KlaID). It
 * models that many-to-many relation as an explicit entity with its own ID, the two navigations
 * KorrespondenzAdressen and Klassifizierungen, and audit columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KorrAdressenKlassifizierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    /// <summary>
    /// Nothing in this class prevents the same KorrAdrID and KlaID pair from appearing in more than
    /// one row.
    /// </summary>
    public string KorrAdrID { get; set; }
    public string KlaID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }

    public virtual KorrespondenzAdressenDb KorrespondenzAdressen { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
