/*
 * Entity class for the QualitaetsmerkmaleArtikel set of QualityControlContext. It carries plain
 * values plus optional navigations to an ArtikelDb, a QualitaetsmerkmaleDb and a
 * KlassifizierungenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl
{
    public class QualitaetsmerkmaleArtikelDb :
        IEntityWithCreateUpdateModify,
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt
    {
        #region Properties
        public string ID { get; set; } = null!;
        public string FirmaID { get; set; } = null!;
        public string ArtID { get; set; } = null!;
        public string QualMerkID { get; set; } = null!;
        /// <summary>
        /// These initializers repeat the CLR defaults of false and 0, so they change nothing. They
        /// only make the starting values explicit.
        /// </summary>
        public bool SollVergleich { get; set; } = false;
        public string? SollZeichen { get; set; }
        public decimal SollZahlVon { get; set; } = 0;
        public decimal SollZahlBis { get; set; } = 0;
        public bool SollLogisch { get; set; } = false;
        public string? Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// Like QualitaetsmerkmaleGruppenDb, this class starts a new instance with UpdateCnt at 0
        /// rather than null, because of this initializer.
        /// </summary>
        public long? UpdateCnt { get; set; } = 0;
        public string? CreateUser { get; set; }
        public string? UpdateUser { get; set; }
        public bool Pflicht { get; set; }

        /// <summary>
        /// KlaID is nullable, which matches the optional Klassifizierungen navigation below.
        /// </summary>
        public string? KlaID { get; set; }
        #endregion

        #region Navigations

        public virtual ArtikelDb? Artikel { get; set; }
        public virtual QualitaetsmerkmaleDb? Qualitaetsmerkmale { get; set; }
        public virtual KlassifizierungenDb? Klassifizierungen { get; set; }

        #endregion
    }
}
