/*
 * Holds a row linking a customer (KunID) to an address (AdrID), with a GueltigBis date and an
 * import key. Unlike its siblings, it has no audit or UpdateCnt columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KundenAdressenDb : IEntityWithFirmaID, IEntityWithID
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string KunID { get; set; }
    public string AdrID { get; set; }
    /// <summary>
    /// GueltigBis is not nullable, so an unset value is DateTime.MinValue rather than null.
    /// </summary>
    public DateTime GueltigBis { get; set; }
    public string ImportID { get; set; }

    public virtual KundenDb Kunden { get; set; }
    public virtual AdressenDb Adressen { get; set; }
}
