/*
 * Links one article to one classification. ArtID and KlaID hold the two IDs as strings, and the
 * Artikel and Klassifizierungen navigations expose the related entities. Folge, five decimal
 * option slots and five string option slots are carried alongside.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class ArtikelKlassifizierungenDb
    : IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID, 
        IEntityWithID, 
        IEntityWithUpdateCnt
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
    /// NumOption5 is declared before NumOption1, but declaration order has no effect on access by
    /// name, and each decimal defaults to 0.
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
