/*
 * Plain entity class that ties one KlaID and one QualMerkID string key together, each with its own
 * virtual navigation, plus an order value, a Gesperrt timestamp, an inactive flag and audit
 * fields. It holds no logic, so keys, counters and dates are set by whoever saves it.
 */
using System;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement{
    public class QualitaetsmerkmaleGruppenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string KlaID { get; set; }
        public string QualMerkID { get; set; }
        public int Folge { get; set; }
        /// <summary>
        /// Gesperrt is a nullable DateTime kept beside the bool Inaktiv. It can be null, while
        /// Inaktiv always has a value and is false by default.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
        public virtual QualitaetsmerkmaleDb Qualitaetsmerkmale { get; set; }
    }
}
