/*
 * Entity for one keyword entry holding Suchtext and Originaltext strings, Herkunft, Typ, Sprid, an
 * Inaktiv flag and a long Anzahl. It has no navigation properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class StichwortlisteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Suchtext { get; set; }

    public string Originaltext { get; set; }

    /// <summary>
    /// Herkunft and Typ are plain ints with no enum type, so this class accepts any value for them.
    /// </summary>
    public int Herkunft { get; set; }

    public int Typ { get; set; }

    public string Sprid { get; set; }

    public bool Inaktiv { get; set; }

    public long Anzahl { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
}
