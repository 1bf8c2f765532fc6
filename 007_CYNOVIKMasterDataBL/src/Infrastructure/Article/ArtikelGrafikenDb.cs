/*
 * Maps one row that ties an article to a graphic definition, with GrafikID and ArtMatrixID held as
 * plain strings. Only Artikel and GrafikDefinitionen are navigations, and they are virtual so that
 * EF Core lazy-loading proxies can override them when proxies are enabled.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelGrafikenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ArtID { get; set; }
    public string GrafDefID { get; set; }
    public string GrafikID { get; set; }
    public string FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string ArtMatrixID { get; set; }
    public string ID { get; set; }

    public virtual ArtikelDb Artikel { get; set; }
    public virtual GrafikDefinitionenDb GrafikDefinitionen { get; set; }
}
