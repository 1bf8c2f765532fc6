/*
 * Records minimum and maximum stock for one article at one storage place within a depot. Each row
 * is a child of ArtikelDepotdatenDb that also carries its own article and depot IDs and
 * navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelDepotStellplatzdatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    /// <summary>
    /// This is the parent row, loaded as ArtikelDepotdaten. ArtID and DepotID repeat values that
    /// the parent also holds, and nothing here keeps the two copies in step.
    /// </summary>
    public string ArtDepotID { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string DepotID { get; set; } = null!;

    public string StplID { get; set; } = null!;

    public double MindestBestand { get; set; }

    public double MaximalBestand { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? UpdateUser { get; set; }

    public string? CreateUser { get; set; }

    public virtual ArtikelDepotdatenDb ArtikelDepotdaten { get; set; } = null!;

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual DepotsDb Depots { get; set; } = null!;
}
