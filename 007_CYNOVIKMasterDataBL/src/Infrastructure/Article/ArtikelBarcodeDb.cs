/*
 * Stores one barcode for an article with its position, type and decimal places, plus an optional
 * unit. It is a plain data row that links back to ArtikelDb and, when the unit is set, to
 * ArtikelMasseinheitenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelBarcodeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string ArtMatrixID { get; set; } = null!;

    public string Barcode { get; set; } = null!;

    public int Position { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    /// <summary>
    /// This is nullable, like the ArtikelMasseinheiten navigation it goes with, so a barcode need
    /// not name a unit. Code that reads the unit must check for null.
    /// </summary>
    public string? ArtMassID { get; set; }

    public bool? Inaktiv { get; set; }

    public int BarcodeTyp { get; set; }

    public int BarcodeDezimalstellen { get; set; }

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual ArtikelMasseinheitenDb? ArtikelMasseinheiten { get; set; }
}
