/*
 * Pairs two DokumenteDb entries by string ID and adds a FirmaID, audit stamps, an update counter
 * and further optional ID strings. It has no logic of its own, so every rule about the pair is
 * left to its callers.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    public class DokumenteVerknuepfungenDb :
        IEntityWithCreateUpdateModify,
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt
    {

        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string DokID1 { get; set; }

        public string DokID2 { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public string PrjID { get; set; }

        public string ArbSchID { get; set; }

        public string SMVertrID { get; set; }

        public string VKChnID { get; set; }

        public string KmpID { get; set; }

        public string SMVertrID2 { get; set; }



        #region Relations

        /// <summary>
        /// Both navigations share one type, so only their names tell them apart. They are plain
        /// properties, so assigning a reference does not change DokID1 or DokID2, and changing an
        /// ID does not change a reference.
        /// </summary>
        public virtual DokumenteDb Dokumente_DokID1 { get; set; }

        public virtual DokumenteDb Dokumente_DokID2 { get; set; }


        #endregion



    }
}
