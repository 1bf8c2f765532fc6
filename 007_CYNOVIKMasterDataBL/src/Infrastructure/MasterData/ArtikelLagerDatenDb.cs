/*
 * Per-article stock figures in three groups (Ek, Vk, Ba). Each group keeps a date and a price
 * twice, once under the plain name and once with a V prefix, and the Ek group also keeps a
 * supplier ID. The row adds ArtMatrixID, LagerBewID and the shared ID, company and audit members.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelLagerDatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string Artid { get; set; }

        public string ArtMatrixID { get; set; }

        /// <summary>
        /// Dates are nullable but prices are not, so a group with no entry shows a null date next
        /// to a price of 0; check the date before reading the price.
        /// </summary>
        public DateTime? LetzterEkDatum { get; set; }

        public DateTime? VLetzterEkDatum { get; set; }

        public decimal LetzterEkPreis { get; set; }

        public decimal VLetzterEkPreis { get; set; }

        public string LetzterEkLiefID { get; set; }

        public string VLetzterEkLiefID { get; set; }

        public DateTime? LetzterVkDatum { get; set; }

        public DateTime? VLetzterVkDatum { get; set; }

        public decimal LetzterVkPreis { get; set; }

        public decimal VLetzterVkPreis { get; set; }

        public DateTime? LetzterBaDatum { get; set; }

        public DateTime? VLetzterBaDatum { get; set; }

        public decimal LetzterBaPreis { get; set; }

        public decimal VLetzterBaPreis { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public string LagerBewID { get; set; }

        /// <summary>
        /// Navigation for Artid; no attribute in this class declares that link.
        /// </summary>
        public virtual ArtikelDb Artikel_Artid { get; set; }
    }
}
