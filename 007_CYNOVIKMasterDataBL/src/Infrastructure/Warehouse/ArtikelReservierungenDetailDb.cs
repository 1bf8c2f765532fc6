using System;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse
{
    /// <summary>
    /// Artikelverfügbarkeitstabelle
    /// </summary>
    public class ArtikelReservierungenDetailDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        /// <summary>
        /// ID.
        /// </summary>
        public string ID { get; set; } = null!;
        /// <summary>
        /// Firma.
        /// </summary>
        public string FirmaID { get; set; } = null!;

        /// <summary>
        /// Artikel.
        /// </summary>
        public string ArtID { get; set; } = null!;

        /// <summary>
        /// Ausführung.
        /// </summary>
        public string ArtMatrixID { get; set; } = null!;

        /// <summary>
        /// Depot.
        /// </summary>
        public string DepotID { get; set; } = null!;

        /// <summary>
        /// AufbewID.
        /// </summary>
        public string AufBewID { get; set; } = null!;

        /// <summary>
        /// BestBewID.
        /// </summary>
        public string BestBewID { get; set; } = null!;

        /// <summary>
        /// Auftragsmenge.
        /// </summary>
        public double AufMenge { get; set; }

        /// <summary>
        /// Ausmenge Auftrag.
        /// </summary>
		public double AufMengeAus { get; set; }

        /// <summary>
        /// Bestellmenge.
        /// </summary>
        public double BestMenge { get; set; }

        /// <summary>
        /// Eingangsmenge bestellen.
        /// </summary>
        public double BestMengeEin { get; set; }

        /// <summary>
        /// Ausgangsmenge der Produktion.
        /// </summary>
        public double ProdAusMenge { get; set; }

        /// <summary>
        /// Menge der Produktion.
        /// </summary>
        public double ProdAusMengeAus { get; set; }

        /// <summary>
        /// Eingangsmenge in die Produktion.
        /// </summary>
        public double ProdEinMenge { get; set; }

        /// <summary>
        /// Produktionsmenge.
        /// </summary>
        public double ProdEinMengeEin { get; set; }

        /// <summary>
        /// Menge auf Lager.
        /// </summary>
        public double LagerMenge { get; set; }

        /// <summary>
        /// ErstelltDatum.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// WeiterentwicklungDatum.
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// Datum der letzten Änderung.
        /// </summary>
        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// Aktualisierungszähler.
        /// </summary>
        public long? UpdateCnt { get; set; }

        /// <summary>
        /// Benutzer.
        /// </summary>
        public string? CreateUser { get; set; }

        /// <summary>
        /// Benutzer.
        /// </summary>
        public string? UpdateUser { get; set; }

        /// <summary>
        /// ProdID.
        /// </summary>
        public string? ProdID { get; set; }

        /// <summary>
        /// ProdStuID.
        /// </summary>
        public string? ProdStuID { get; set; }

        /// <summary>
        /// Auftragsdatum.
        /// </summary>
        public DateTime? AufDatum { get; set; }

        /// <summary>
        /// Bestelldatum.
        /// </summary>
        public DateTime? BestDatum { get; set; }

        /// <summary>
        /// Datum der Produktion.
        /// </summary>
        public DateTime? ProdAusDatum { get; set; }

        /// <summary>
        /// Datum der Produktion.
        /// </summary>
        public DateTime? ProdEinDatum { get; set; }

        /// <summary>
        /// AufStuID.
        /// </summary>
        public string? AufStuID { get; set; }

        /// <summary>
        /// FixeVerbindung.
        /// </summary>
        public bool FixeVerbindung { get; set; }

        /// <summary>
        /// BestStuID.
        /// </summary>
        public string? BestStuID { get; set; }

        /// <summary>
        /// AusBestBewID.
        /// </summary>
        public string? AusBestBewID { get; set; }

        /// <summary>
        /// AusBestStuID.
        /// </summary>
        public string? AusBestStuID { get; set; }

        /// <summary>
        /// ZuschnittProdID.
        /// </summary>
        public string? ZuschnittProdID { get; set; }

        /// <summary>
        /// ZuschnittProdStuID.
        /// </summary>
        public string? ZuschnittProdStuID { get; set; }

        /// <summary>
        /// VerbProdID.
        /// </summary>
        public string? VerbProdID { get; set; }

        /// <summary>
        /// VerbProdStuID.
        /// </summary>
		public string? VerbProdStuID { get; set; }




        /// <summary>
        /// Depot.
        /// </summary>
        public virtual DepotsDb? Depots { get; set; }

    }
}
