/*
 * Stores one numbered text of an article for a SprID value, with Anspringen and NichtEditierbar
 * flags. ArtID is the key next to the single Artikel navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelTexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string ArtID { get; set; }
    public string FirmaID { get; set; }
    public int Nummer { get; set; }
    public string SprID { get; set; }
    public string Text { get; set; }
    public bool Anspringen { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// TextSucheNoHtml is its own column beside Text. No code in this class derives it from Text.
    /// </summary>
    public string TextSucheNoHtml { get; set; }
    public bool NichtEditierbar { get; set; }

    public virtual ArtikelDb Artikel { get; set; }
}
