/*
 * Stores one barcode row for an article, with article, matrix and unit IDs, a Position, type and
 * decimal-place ints, audit columns and two virtual navigation properties; ArtikelDb also keeps a
 * single Barcode string of its own, while this class allows any number of rows carrying the same
 * ArtID.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelBarcodeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string ArtID { get; set; }

        public string ArtMatrixID { get; set; }

        public string Barcode { get; set; }

        public int Position { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public string ArtMassID { get; set; }

        /// <summary>
        /// Inaktiv here is bool?, so null is a third state besides true and false, unlike the plain
        /// bool Inaktiv on ArtikelDb.
        /// </summary>
        public bool? Inaktiv { get; set; }

        public int BarcodeTyp { get; set; }

        public int BarcodeDezimalstellen { get; set; }

        public virtual ArtikelDb Artikel { get; set; }
        public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten { get; set; }

    }
}
