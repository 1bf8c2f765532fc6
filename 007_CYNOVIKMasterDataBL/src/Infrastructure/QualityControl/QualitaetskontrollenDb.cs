/*
 * Entity class for the Qualitaetskontrollen set of QualityControlContext. It carries only row
 * values and four optional navigations, with no logic of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl
{
    public class QualitaetskontrollenDb : IEntityWithBezeichnung123,
                                          IEntityWithCreateUpdateModify,
                                          IEntityWithFirmaID,
                                          IEntityWithID,
                                          IEntityWithUpdateCnt
    {
        #region Properties
        public string ID { get; set; } = null!;
        public string FirmaID { get; set; } = null!;
        public string? QKRegID { get; set; }
        public string? KJahr { get; set; }
        /// <summary>
        /// Nummer is a non-nullable long, so a new instance holds 0 until it is set. NummerZusatz
        /// is a separate nullable string that sits beside it.
        /// </summary>
        public long Nummer { get; set; }
        public string? NummerZusatz { get; set; }
        public string? Bezeichnung1 { get; set; }
        public string? Bezeichnung2 { get; set; }
        public string? Bezeichnung3 { get; set; }
        /// <summary>
        /// These ID strings, and MitarbID further down, have no matching navigation in this class.
        /// Reaching the rows they name therefore takes a query of its own rather than an Include.
        /// </summary>
        public string? EKLfsBewID { get; set; }
        public string? EKRecBewID { get; set; }
        public string? ProdID { get; set; }
        public string? ArbSchID { get; set; }
        public string? Snid { get; set; }
        public string? Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string? CreateUser { get; set; }
        public string? UpdateUser { get; set; }
        public string? ArtID { get; set; }
        public string? MitarbID { get; set; }
        public DateTime? Datum { get; set; }
        public string? AktID { get; set; }
        #endregion

        #region Navinavidations
        /// <summary>
        /// The navigations are virtual, which EF Core needs if lazy-loading or change-tracking
        /// proxies are turned on. Each one may be null when it has not been loaded.
        /// </summary>
        public virtual RegisterDb? Register_QKRegID { get; set; }
        public virtual SeriennummernDb? Seriennummern { get; set; }
        public virtual ArtikelDb? Artikel { get; set; }
        public virtual AktivitaetenDb? Aktivitaeten { get; set; }
        #endregion
    }
}
