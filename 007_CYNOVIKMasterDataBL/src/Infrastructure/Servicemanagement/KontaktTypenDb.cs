/*
 * Maps table IOKONTAKTTYPEN to an entity keyed by a string ID of up to 25 characters. It carries
 * Kode, three Bezeichnung texts, the integers Folge and Farbe, a binary Icon, and the Gesperrt,
 * Inaktiv, create and update columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    [Table("IOKONTAKTTYPEN")]
    public class KontaktTypenDb : IEntityWithBezeichnung123, IEntityWithRadixInaktivGesperrt
    {
        [Key]
        [MaxLength(25)]
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string Kode { get; set; }

        public string Bezeichnung1 { get; set; }

        public string Bezeichnung2 { get; set; }

        public string Bezeichnung3 { get; set; }

        public int Folge { get; set; }

        public int Farbe { get; set; }

        /// <summary>
        /// Icon is a byte array, so the column holds raw binary data, and the class does not check
        /// its size or format.
        /// </summary>
        public byte[] Icon { get; set; }

        public string Bemerkung { get; set; }
 
        public DateTime? Gesperrt { get; set; }

        public bool Inaktiv { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public long? UpdateCnt { get; set; }
    }
}
