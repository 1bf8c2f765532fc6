/*
 * Holds one row for an article in a depot with a quantity in a unit and two count fields. It also
 * carries IDs of related records such as LagerBewID, Snid, LiefID and KunID, and navigations to
 * several of them.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelEtikettenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string DepotID { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string ArtMatrixID { get; set; } = null!;

    public int Herkunft { get; set; }

    public double Menge { get; set; }

    public string MassID { get; set; } = null!;

    /// <summary>
    /// Anzahl is a long and EttenAnzahl is a double. Assigning EttenAnzahl to Anzahl needs a cast
    /// that drops the fraction, so 2.7 becomes 2.
    /// </summary>
    public long Anzahl { get; set; }

    public string LagerBewID { get; set; } = null!;

    public string BestBewID { get; set; } = null!;

    public string RepKode { get; set; } = null!;

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? UpdateUser { get; set; }

    public string? CreateUser { get; set; }

    public string Snid { get; set; } = null!;

    public string SprID { get; set; } = null!;

    public string LiefID { get; set; } = null!;

    public string KunID { get; set; } = null!;

    public double EttenAnzahl { get; set; }

    public string Bemerkung { get; set; } = null!;

    public string AufBewID { get; set; } = null!;

    public string EKLfsBewID { get; set; } = null!;

    public string VKLfsBewID { get; set; } = null!;

    public string EKRecBewID { get; set; } = null!;

    public string Filter { get; set; } = null!;

    /// <summary>
    /// This is a second unit ID. Both this and MassID load MasseinheitenDb rows, told apart by the
    /// _MassIDVPK suffix.
    /// </summary>
    public string MassIDVPK { get; set; } = null!;

    public virtual DepotsDb Depots { get; set; } = null!;

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten { get; set; } = null!;

    /// <summary>
    /// These three navigations are nullable while their ID strings (LagerBewID, Snid, LiefID) are
    /// not. A row can therefore hold an ID whose related row reads as null, so check before use.
    /// </summary>
    public virtual LagerBewegungenDb? LagerBewegungen { get; set; }

    public virtual SeriennummernDb? Seriennummern { get; set; }

    public virtual LieferantenDb? Lieferanten_LiefID { get; set; }

    public virtual MasseinheitenDb Masseinheiten_MassIDVPK { get; set; } = null!;
}
