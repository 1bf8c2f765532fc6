/*
 * Holds one assignment of a classification to an article, with a Folge ordering value and five
 * numeric plus five string option slots. ArtID and KlaID are the string keys that sit beside the
 * Artikel and Klassifizierungen navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string ArtID { get; set; }
    public string KlaID { get; set; }
    public string FirmaID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int Folge { get; set; }
    /// <summary>
    /// The numeric options are decimal and read 0 on a new instance, while the string options start
    /// as null. NumOption5 is declared first but is typed the same as the other four.
    /// </summary>
    public decimal NumOption5 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public string StrOption1 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }

    public virtual ArtikelDb Artikel { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }
}
