/*
 * Entity for a Zaehler type row. It holds a Kode and TxtID, two article IDs that each have an
 * ArtikelDb navigation, decimal places, a double Faktor, an int Folge, a long Farbe, display and
 * statistics flags, and a stored BerechnungFormel string.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ZaehlerTypenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string TxtID { get; set; }

    public string ZaehlTypArtID { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? Gesperrt { get; set; }

    public DateTime? CreateDate { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int Dezimalstellen { get; set; }

    public string ZaehlTypArtIDPauschal { get; set; }

    public int Art { get; set; }

    public double Faktor { get; set; }

    public int Folge { get; set; }

    public long Farbe { get; set; }

    public bool AnzeigeMonitoring { get; set; }

    public bool InaktivInSNStatistik { get; set; }

    /// <summary>
    /// BerechnungFormel is only stored here; nothing in this class evaluates or validates it.
    /// </summary>
    public string BerechnungFormel { get; set; }

    public string ArtManualMapping { get; set; }

    /// <summary>
    /// Both navigations target ArtikelDb, so each needs its own foreign-key mapping to the scalar
    /// it is named after.
    /// </summary>
    public virtual ArtikelDb Artikel_ZaehlTypArtID { get; set; }

    public virtual ArtikelDb Artikel_ZaehlTypArtIDPauschal { get; set; }
}
