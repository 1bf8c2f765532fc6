/*
 * Entity linking a StichwortlisteDb entry, through StichwortID and the Stichwortliste navigation,
 * to the value in FkID, with an int StichwortPrioritaet.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class StichwortVerbindungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    /// <summary>
    /// FkID has no navigation property, so resolving it needs a separate lookup.
    /// </summary>
    public string FkID { get; set; }

    public string StichwortID { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int StichwortPrioritaet { get; set; }

    public virtual StichwortlisteDb Stichwortliste { get; set; }
}
