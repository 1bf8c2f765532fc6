/*
 * Holds one row of settings tied to an ArtID and a DepotID, with matrix, SaisonID, unit, KlaID,
 * currency and Stpl IDs, stock limits, production and ordering parameters and audit columns. It
 * also has ten generic slots each of bool, decimal, string and nullable date type, and six virtual
 * navigation properties. The class only carries data and runs no logic of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelDepotdatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string ArtID { get; set; }

        public string ArtMatrixID { get; set; }

        public string DepotID { get; set; }

        public string SaisonID { get; set; }

        /// <summary>
        /// MindestBestand, MaximalBestand and MeldeBestand are doubles with no check between them,
        /// so a row can hold MindestBestand 50 with MaximalBestand 20.
        /// </summary>
        public double MindestBestand { get; set; }

        public double MaximalBestand { get; set; }

        /// <summary>
        /// Stellplatz, StellplatzEin and StellplatzAus are bare strings; only StplID further down
        /// reaches StellplaetzeDb, through Stellplaetze.
        /// </summary>
        public string Stellplatz { get; set; }

        public string KlaID { get; set; }

        public string ArtMassID { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public bool Produktion { get; set; }

        public string StellplatzEin { get; set; }

        public string StellplatzAus { get; set; }

        public double MinBestellMenge { get; set; }

        public double EinheitenVerpackung { get; set; }

        public double MeldeBestand { get; set; }

        public int Produktionszeit { get; set; }

        /// <summary>
        /// ProduktionBuffer and ProduktionBufferKal are separate ints, as are CalcTageHistorisch
        /// and CalcTageZukunft; each defaults to 0.
        /// </summary>
        public int ProduktionBuffer { get; set; }

        public double VerbrauchMonat { get; set; }

        public int LieferServiceGrad { get; set; }

        /// <summary>
        /// BeschaffKostenHW is decimal while the quantities around it are double; HauptWaehrID
        /// beside it reaches WaehrungenDb through Waehrungen_HauptWaehrID.
        /// </summary>
        public decimal BeschaffKostenHW { get; set; }

        public string HauptWaehrID { get; set; }

        public string StplID { get; set; }

        public double OptLosGroesse { get; set; }

        public int ProduktionBufferKal { get; set; }

        public double StplMindestBestand { get; set; }

        public double StplMaximalBestand { get; set; }

        /// <summary>
        /// MinBestandDyn is an int rather than a bool, so it can hold more than two states;
        /// MinBestandTage and MaxBestandTage default to 0.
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
        /// NumOption1–5 and Option1–5 come first, NumOption6–10 and Option6–10 follow, then
        /// StrOption1–10 and DatumOption1–10; none has meaning in this class, and unset ones read
        /// 0, false or null.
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

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        public string StrOption6 { get; set; }

        public string StrOption7 { get; set; }

        public string StrOption8 { get; set; }

        public string StrOption9 { get; set; }

        public string StrOption10 { get; set; }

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

        /// <summary>
        /// ArtMassID reaches ArtikelMasseinheitenDb and KlaID reaches KlassifizierungenDb; SaisonID
        /// and ArtMatrixID have no navigation property.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        public virtual DepotsDb Depots { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
        public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten { get; set; }
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
        public virtual StellplaetzeDb Stellplaetze { get; set; }

    }
}
