/*
 * Describes one KundenZugriffsdatenGruppenDb row, the type KundenZugriffsdatenDb refers to: a
 * Kode, three Bezeichnung strings alongside IEntityWithBezeichnung123, the Gesperrt and Inaktiv
 * pair, audit fields, a Farbe int and an Icon byte array.
 */
using System;
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class KundenZugriffsdatenGruppenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithBezeichnung123, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set ; }
        public string FirmaID { get; set ; }
        public string Kode { get; set ; }
        public string Bezeichnung1 { get; set ; }
        public string Bezeichnung2 { get; set ; }
        public string Bezeichnung3 { get; set ; }
        public string Bemerkung { get; set ; }
        public DateTime? Gesperrt { get; set ; }
        public bool Inaktiv { get; set ; }
        public string UpdateUser { get; set ; }
        public string CreateUser { get; set ; }
        public DateTime? CreateDate { get; set ; }
        public DateTime? UpdateDate { get; set ; }
        public DateTime? ModifyDate { get; set ; }
        public long? UpdateCnt { get; set ; }
        public int Farbe { get; set ; }
        /// <summary>
        /// Icon can be null, and the property hands out the same array it holds, so a caller can
        /// change the contents in place.
        /// </summary>
        public byte[] Icon { get; set ; }
    }
}
