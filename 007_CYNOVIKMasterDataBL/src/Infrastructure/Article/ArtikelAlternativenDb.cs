/*
 * Holds one row that links an article, identified by ArtID and ArtMatrixID, to a second article,
 * identified by ArtAltArtID and ArtAltArtMatrixID, together with type, order, factor and flag
 * settings for that link. The class is plain data with no logic. It points at the article table
 * twice through two ArtikelDb navigations, so one row can load both ends of the link.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelAlternativenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string ArtMatrixID { get; set; } = null!;

    /// <summary>
    /// The second article's ID. Its loaded row appears in Artikel_ArtAltArtID, while ArtID goes
    /// with the Artikel navigation.
    /// </summary>
    public string ArtAltArtID { get; set; } = null!;

    public string ArtAltArtMatrixID { get; set; } = null!;

    public bool ErsatzArtikel { get; set; }

    public string Bemerkung { get; set; } = null!;

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public int Typ { get; set; }

    public int Folge { get; set; }

    public double FaktorStartLaufzeit { get; set; }

    public double FaktorDispo { get; set; }

    public bool AutoVorschlagVK { get; set; }

    public double FaktorVorschlagVK { get; set; }

    public bool StandardToner { get; set; }

    /// <summary>
    /// These are five bool, five decimal, five string and five nullable date slots with generic
    /// names. The class gives them no meaning, so whatever each one holds is decided by the code
    /// that reads it.
    /// </summary>
    public bool Option1 { get; set; }

    public bool Option2 { get; set; }

    public bool Option3 { get; set; }

    public bool Option4 { get; set; }

    public bool Option5 { get; set; }

    public decimal NumOption1 { get; set; }

    public decimal NumOption2 { get; set; }

    public decimal NumOption3 { get; set; }

    public decimal NumOption4 { get; set; }

    public decimal NumOption5 { get; set; }

    public string StrOption1 { get; set; } = null!;

    public string StrOption2 { get; set; } = null!;

    public string StrOption3 { get; set; } = null!;

    public string StrOption4 { get; set; } = null!;

    public string StrOption5 { get; set; } = null!;

    public DateTime? DatumOption1 { get; set; }

    public DateTime? DatumOption2 { get; set; }

    public DateTime? DatumOption3 { get; set; }

    public DateTime? DatumOption4 { get; set; }

    public DateTime? DatumOption5 { get; set; }

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual ArtikelDb Artikel_ArtAltArtID { get; set; } = null!;
}
