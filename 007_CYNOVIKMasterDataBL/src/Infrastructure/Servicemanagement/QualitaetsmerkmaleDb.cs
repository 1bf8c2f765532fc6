/*
 * Plain EF Core entity for a quality attribute definition, holding a code, three Bezeichnung
 * texts, field type, length and decimals, a remark and Gesperrt/Inaktiv markers.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    /// <summary>
    /// There is no collection navigation back to QualitaetsmerkmaleArtikelDb, so finding the
    /// articles that use an attribute needs a query on that class.
    /// </summary>
    public class QualitaetsmerkmaleDb :  IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// FeldTyp, FeldLaenge and FeldDezimal are unchecked ints, and nothing here keeps
        /// FeldDezimal below FeldLaenge.
        /// </summary>
        public int FeldTyp { get; set; }
        public int FeldLaenge { get; set; }
        public int FeldDezimal { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
    }
}
