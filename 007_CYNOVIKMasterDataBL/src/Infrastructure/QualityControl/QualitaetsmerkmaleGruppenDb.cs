/*
 * Entity class for the QualitaetsmerkmaleGruppen set of QualityControlContext. It pairs a
 * KlassifizierungenDb with a QualitaetsmerkmaleDb through two required IDs and two optional
 * navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl
{
    public class QualitaetsmerkmaleGruppenDb :
        IEntityWithCreateUpdateModify,
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt,
        IEntityWithRadixInaktivGesperrt
    {
        #region Properties
        public string ID { get; set; } = null!;
        public string FirmaID { get; set; } = null!;
        public string KlaID { get; set; } = null!;
        public string QualMerkID { get; set; } = null!;
        /// <summary>
        /// Folge and Inaktiv repeat their CLR defaults. UpdateCnt = 0, however, makes a new
        /// instance start at 0 instead of null.
        /// </summary>
        public int Folge { get; set; } = 0;
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; } = false;
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; } = 0;
        public string? CreateUser { get; set; }
        public string? UpdateUser { get; set; }
        #endregion

        #region Navigations
        /// <summary>
        /// These navigations may be null when not loaded, even though KlaID and QualMerkID are
        /// required strings.
        /// </summary>
        public virtual KlassifizierungenDb? Klassifizierungen { get; set; }
        public virtual QualitaetsmerkmaleDb? Qualitaetsmerkmale { get; set; }
        #endregion
    }
}
