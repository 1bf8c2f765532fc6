/*
 * Defines MasseinheitenDb, a property-only entity class with no logic. It holds a Kode, three
 * Bezeichnung texts and three plural texts, decimal-place and conversion settings, two six-flag
 * groups for VK and EK quantities, and one virtual reference to another MasseinheitenDb. It
 * implements the same interfaces as the other entities here, plus IEntityWithBezeichnung123, whose
 * name matches Bezeichnung1 to Bezeichnung3.
 */
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class MasseinheitenDb:
        IEntityWithBezeichnung123,
        IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt, 
        IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }        

        public string FirmaID { get; set; }        
        public string Kode { get; set; }        
        public int Typ { get; set; }        
        public string Bezeichnung1 { get; set; }        
        public string Bezeichnung2 { get; set; }        
        public string Bezeichnung3 { get; set; }        
        public string TxtID { get; set; }        
        /// <summary>
        /// MassID2 is the key string behind Masseinheiten_MassID2, a reference to another row of
        /// this same type, so MasseinheitenDb objects can chain to each other.
        /// </summary>
        public string MassID2 { get; set; }        
        public int Dezimalstellen { get; set; }
        public System.DateTime? Gesperrt { get; set; }        
        public bool Inaktiv { get; set; }        
        public System.DateTime? CreateDate { get; set; }        
        public System.DateTime? UpdateDate { get; set; }        
        public System.DateTime? ModifyDate { get; set; }        
        public long? UpdateCnt { get; set; }        
        public string CreateUser { get; set; }        
        public string UpdateUser { get; set; }        
        public string UNKode { get; set; }        
        /// <summary>
        /// UmrechnungsFaktor is an int, so it can hold only whole factors such as 1000, never 0.5;
        /// Dezimalstellen is a separate int.
        /// </summary>
        public int UmrechnungsFaktor { get; set; }        
        public bool Me2Unabhaengig { get; set; }        
        /// <summary>
        /// VKMengenUmrechnung is followed by six bools that cover every ordered pair among Menge,
        /// Vpk1 and Vpk2; the EK group below repeats the same shape, one int and six bools.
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
        /// <summary>
        /// BezeichnungPlur1 to BezeichnungPlur3 parallel Bezeichnung1 to Bezeichnung3 one to one.
        /// </summary>
        public string BezeichnungPlur1 { get; set; }        
        public string BezeichnungPlur2 { get; set; }        
        public string BezeichnungPlur3 { get; set; }        
        public string ASWCode { get; set; }        
        public string XRecCode { get; set; }         

        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }        
    }
}
