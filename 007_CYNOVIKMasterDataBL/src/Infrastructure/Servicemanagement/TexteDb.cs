/*
 * Text record with an int Typ, a SprID string key, short and long bodies in Text and TextLang, and
 * a double Gewicht. It has no navigation properties, so SprID is carried only as a plain string
 * value.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public int Typ { get; set; }

    public string SprID { get; set; }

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
