/*
 * Maps each row of the ArtikelGrafiken table to an EF Core entity that ties an ArtikelDb row,
 * through ArtID and the Artikel navigation, to the GrafDefID and GrafikID keys.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    [Table("ArtikelGrafiken")]
    [SequenceName("DTArtikelGrafiken_seq")]
    public class ArtikelGrafikenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Erstellung/Änderung
        public string ArtID { get; set; }
        public string GrafDefID { get; set; }
        public string GrafikID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// ArtMatrixID has no navigation, so only ArtID can be followed to a loaded ArtikelDb.
        /// </summary>
        public string ArtMatrixID { get; set; }        
        public string ID { get; set; }
        #endregion

        #region Navigations-Properties

        /// <summary>
        /// Stays null unless loaded; it is virtual so that lazy-loading proxies can fill it if
        /// enabled.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }        

        #endregion
    }
}
