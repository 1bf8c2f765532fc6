/*
 * Plain EF Core entity for a priority row, holding a code, three Bezeichnung texts, Folge, Farbe
 * and Outlook ints, an Icon byte array and Gesperrt/Inaktiv markers.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class PrioritaetenDb :  IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Folge, Farbe and Outlook have no range or uniqueness check here, so two rows can share
        /// the same Folge.
        /// </summary>
        public int Folge { get; set; }
        public int Farbe { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public DateTime? CreateDate { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public int Outlook { get; set; }
        /// <summary>
        /// Icon is null on a new instance and is read with every full-entity query.
        /// </summary>
        public byte[] Icon { get; set; }
    
    }
}
