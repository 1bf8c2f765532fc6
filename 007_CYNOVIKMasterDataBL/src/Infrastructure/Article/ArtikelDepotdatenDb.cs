/*
 * Holds one article's settings for one depot: stock limits, storage places, reorder and production
 * figures, consumption, procurement cost and many generic option slots. Each row links through
 * navigations to the article, depot, classification, article unit and main currency.
 * ArtikelDepotStellplatzdatenDb rows point at it for limits at each storage place. The class is
 * plain data with no checks.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelDepotdatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string ArtMatrixID { get; set; } = null!;

    public string DepotID { get; set; } = null!;

    public string SaisonID { get; set; } = null!;

    /// <summary>
    /// Neither this pair nor StplMindestBestand/StplMaximalBestand is checked here, so a minimum
    /// can exceed its maximum. The quantities are double, so compare them with a tolerance; for
    /// example, 0.1 + 0.2 != 0.3.
    /// </summary>
    public double MindestBestand { get; set; }

    public double MaximalBestand { get; set; }

    /// <summary>
    /// Stellplatz, StellplatzEin, StellplatzAus and StplID are four separate strings, and the class
    /// does not relate them.
    /// </summary>
    public string Stellplatz { get; set; } = null!;

    public string KlaID { get; set; } = null!;

    /// <summary>
    /// This pairs with the non-nullable ArtikelMasseinheiten navigation. ArtikelBarcodeDb declares
    /// the same kind of link as nullable.
    /// </summary>
    public string ArtMassID { get; set; } = null!;

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public bool Produktion { get; set; }

    public string StellplatzEin { get; set; } = null!;

    public string StellplatzAus { get; set; } = null!;

    public double MinBestellMenge { get; set; }

    public double EinheitenVerpackung { get; set; }

    public double MeldeBestand { get; set; }

    public int Produktionszeit { get; set; }

    public int ProduktionBuffer { get; set; }

    public double VerbrauchMonat { get; set; }

    public int LieferServiceGrad { get; set; }

    /// <summary>
    /// This decimal cost goes with HauptWaehrID, whose row loads as Waehrungen_HauptWaehrID. Any
    /// conversion to another currency happens outside this class.
    /// </summary>
    public decimal BeschaffKostenHW { get; set; }

    public string HauptWaehrID { get; set; } = null!;

    public string StplID { get; set; } = null!;

    public double OptLosGroesse { get; set; }

    public int ProduktionBufferKal { get; set; }

    public double StplMindestBestand { get; set; }

    public double StplMaximalBestand { get; set; }

    /// <summary>
    /// MinBestandDyn is an int, not a bool, so it can hold more than two settings. The day counts
    /// around it are plain ints with no range check.
    /// </summary>
    public int MinBestandDyn { get; set; }

    public int MinBestandTage { get; set; }

    public int MaxBestandTage { get; set; }

    public int TageVerbrauchHist { get; set; }

    public bool AutomProdAuf { get; set; }

    public int VorlaufzeitPlanmengen { get; set; }

    public int CalcTageHistorisch { get; set; }

    public int CalcTageZukunft { get; set; }

    /// <summary>
    /// Option slots come in two blocks, 1 to 5 here and 6 to 10 further down. That gives ten each
    /// of decimal, bool, string and nullable date.
    /// </summary>
    public decimal NumOption1 { get; set; }

    public decimal NumOption2 { get; set; }

    public decimal NumOption3 { get; set; }

    public decimal NumOption4 { get; set; }

    public decimal NumOption5 { get; set; }

    public bool Option1 { get; set; }

    public bool Option2 { get; set; }

    public bool Option3 { get; set; }

    public bool Option4 { get; set; }

    public bool Option5 { get; set; }

    public decimal NumOption6 { get; set; }

    public decimal NumOption7 { get; set; }

    public decimal NumOption8 { get; set; }

    public decimal NumOption9 { get; set; }

    public decimal NumOption10 { get; set; }

    public bool Option6 { get; set; }

    public bool Option7 { get; set; }

    public bool Option8 { get; set; }

    public bool Option9 { get; set; }

    public bool Option10 { get; set; }

    public string StrOption1 { get; set; } = null!;

    public string StrOption2 { get; set; } = null!;

    public string StrOption3 { get; set; } = null!;

    public string StrOption4 { get; set; } = null!;

    public string StrOption5 { get; set; } = null!;

    public string StrOption6 { get; set; } = null!;

    public string StrOption7 { get; set; } = null!;

    public string StrOption8 { get; set; } = null!;

    public string StrOption9 { get; set; } = null!;

    public string StrOption10 { get; set; } = null!;

    public DateTime? DatumOption1 { get; set; }

    public DateTime? DatumOption2 { get; set; }

    public DateTime? DatumOption3 { get; set; }

    public DateTime? DatumOption4 { get; set; }

    public DateTime? DatumOption5 { get; set; }

    public DateTime? DatumOption6 { get; set; }

    public DateTime? DatumOption7 { get; set; }

    public DateTime? DatumOption8 { get; set; }

    public DateTime? DatumOption9 { get; set; }

    public DateTime? DatumOption10 { get; set; }

    public int Reservierungshorizont { get; set; }

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual DepotsDb Depots { get; set; } = null!;

    public virtual KlassifizierungenDb Klassifizierungen { get; set; } = null!;

    public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten { get; set; } = null!;

    public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; } = null!;
}
