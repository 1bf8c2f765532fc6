/*
 * Holds one row of the Masseinheiten set in PurchaseContext as a plain property bag with no logic.
 * Its only link is a navigation to another row of the same type, next to the MassID2 string. The
 * JalraRo interfaces it implements let shared code handle it by its ID, firm, names, audit stamps,
 * update counter and inactive or blocked state.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;


#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    public class MasseinheitenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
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
        /// Dezimalstellen is a non-nullable int, so a new instance starts at 0.
        /// </summary>
        public int Dezimalstellen { get; set; }
        /// <summary>
        /// Gesperrt is nullable, so null is a separate state from any date, while Inaktiv is a
        /// plain flag that starts as false.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is nullable, so a new instance starts with null rather than 0.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string UNKode { get; set; }
        public int UmrechnungsFaktor { get; set; }
        public bool Me2Unabhaengig { get; set; }
        /// <summary>
        /// The VK group and the EK group below have the same shape: an int followed by six flags,
        /// one for each ordered pair of Menge, MengeVpk1 and MengeVpk2.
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

        /// <summary>
        /// Nothing in this class ties this navigation to MassID2. PurchaseContext removes foreign
        /// key discovery by name, so any link between them must come from explicit configuration.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
    }
}
