/*
 * Stores the Text written for one article under one MerkblaetterDefinitionen entry (MerkBlDefID)
 * and one SprID, with the shared ID, company and audit members.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelMerkblaetterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string MerkBlDefID { get; set; }

        public string ArtID { get; set; }

        public string SprID { get; set; }

        public string Text { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        /// <summary>
        /// Reached through MerkBlDefID by name; this class declares the key for neither navigation.
        /// </summary>
        public virtual MerkblaetterDefinitionenDb MerkblaetterDefinitionen { get; set; }

        public virtual ArtikelDb Artikel { get; set; }
    }
}
