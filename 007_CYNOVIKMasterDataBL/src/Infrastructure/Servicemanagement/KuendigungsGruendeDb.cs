/*
 * Maps table IOKUENDIGUNGSGRUENDE to an entity keyed by a string ID capped at 25 characters. It
 * holds FirmaID, Kode, three Bezeichnung texts, Bemerkung, and the Gesperrt, Inaktiv, create and
 * update columns. It implements IEntityWithBezeichnung123 and IEntityWithRadixInaktivGesperrt and
 * has no behavior of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    [Table("IOKUENDIGUNGSGRUENDE")]
    public class KuendigungsGruendeDb : IEntityWithBezeichnung123, IEntityWithRadixInaktivGesperrt
    {
        [Key]
        [MaxLength(25)]
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string Kode { get; set; }

        public string Bezeichnung1 { get; set; }

        public string Bezeichnung2 { get; set; }

        public string Bezeichnung3 { get; set; }

        public string Bemerkung { get; set; }

        /// <summary>
        /// Gesperrt may be null, while Inaktiv is a bool that defaults to false.
        /// </summary>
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
