/*
 * Plain EF Core entity for a unit-of-measure row. It holds codes, three Bezeichnung and three
 * plural texts, and the VK and EK quantity-conversion settings. Its only navigation,
 * Masseinheiten_MassID2, points back to the same type through MassID2, so loading it can walk a
 * chain of units. The class itself does not stop a unit from naming itself.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class MasseinheitenDb :  IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public int Typ { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string TxtID { get; set; }
        public string MassID2 { get; set; }
        /// <summary>
        /// Dezimalstellen and UmrechnungsFaktor are ints, so a factor stored here has no fractional
        /// part.
        /// </summary>
        public int Dezimalstellen { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string UNKode { get; set; }
        public int UmrechnungsFaktor { get; set; }
        public bool Me2Unabhaengig { get; set; }
        /// <summary>
        /// The VK and EK groups mirror each other. Each has a mode int followed by six bools, one
        /// for each ordered pair drawn from Menge, MengeVpk1 and MengeVpk2 (three items give 3 × 2
        /// = 6 pairs).
        /// </summary>
        public int VKMengenUmrechnung { get; set; }
        public bool VKMengeVpk1ChangeMengeVpk2 { get; set; }
        public bool VKMengeVpk1ChangeMenge { get; set; }
        public bool VKMengeVpk2ChangeMengeVpk1 { get; set; }
        public bool VKMengeVpk2ChangeMenge { get; set; }
        public bool VKMengeChangeMengeVpk1 { get; set; }
        public bool VKMengeChangeMengeVpk2 { get; set; }
        public int EKMengenUmrechnung { get; set; }
        public bool EKMengeVpk1ChangeMengeVpk2 { get; set; }
        public bool EKMengeVpk1ChangeMenge { get; set; }
        public bool EKMengeVpk2ChangeMengeVpk1 { get; set; }
        public bool EKMengeVpk2ChangeMenge { get; set; }
        public bool EKMengeChangeMengeVpk1 { get; set; }
        public bool EKMengeChangeMengeVpk2 { get; set; }
        public string BezeichnungPlur1 { get; set; }
        public string BezeichnungPlur2 { get; set; }
        public string BezeichnungPlur3 { get; set; }
        public string ASWCode { get; set; }
        public string XRecCode { get; set; }
    
        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
    }
}
