/*
 * Entity for a text row selected by Typ and SprID, holding Text, a separate TextLang string and a
 * double Gewicht; it has no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class TexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public int Typ { get; set; }

    public string SprID { get; set; }

    /// <summary>
    /// Text and TextLang are independent strings, and nothing here copies one into the other.
    /// </summary>
    public string Text { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public double Gewicht { get; set; }

    public string TextLang { get; set; }
}
