/*
 * Plain EF Core entity linking an Artikel to a Qualitaetsmerkmal. It holds the target check
 * (SollVergleich, SollZeichen, a decimal Von/Bis range and SollLogisch), a Pflicht flag and an
 * optional classification.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class QualitaetsmerkmaleArtikelDb :  IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string ArtID { get; set; }
        public string QualMerkID { get; set; }
        public bool SollVergleich { get; set; }
        public string SollZeichen { get; set; }
        /// <summary>
        /// The class does not check that SollZahlVon is at most SollZahlBis, and both are 0 on a
        /// new instance.
        /// </summary>
        public decimal SollZahlVon { get; set; }
        public decimal SollZahlBis { get; set; }
        public bool SollLogisch { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool Pflicht { get; set; }
        public string KlaID { get; set; }
    
        /// <summary>
        /// EF Core naming conventions do not link ArtID, QualMerkID or KlaID to these navigations,
        /// so model configuration has to pair each key with its property.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        public virtual QualitaetsmerkmaleDb Qualitaetsmerkmale { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
