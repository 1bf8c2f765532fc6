/*
 * Stores one search text for an article, with an int Typ and Position and the shared ID, company
 * and audit members. It also holds a link to another search-text row of the same table.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelSuchTexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string ArtID { get; set; }

        public string FirmaID { get; set; }

        public int Typ { get; set; }

        public int Position { get; set; }

        public string Text { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        /// <summary>
        /// Navigation ArtikelSuchTexte_ArtSuchIDTranslatedFrom follows this ID to another row of
        /// this table; SprIDTranslated is stored beside it.
        /// </summary>
        public string ArtSuchIDTranslatedFrom { get; set; }

        public string SprIDTranslated { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

        public virtual ArtikelSuchTexteDb ArtikelSuchTexte_ArtSuchIDTranslatedFrom { get; set; }
    }
}
