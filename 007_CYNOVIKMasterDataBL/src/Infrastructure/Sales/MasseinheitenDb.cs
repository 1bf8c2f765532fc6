/*
 * Holds one Masseinheiten row as auto-properties without logic: a code, a type, three names in
 * singular and plural, a decimal-place count, conversion settings and a virtual link to a second
 * MasseinheitenDb row. The VK and EK groups repeat the same six bools, so each side is set
 * independently.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public partial class MasseinheitenDb : IEntityWithBezeichnung123,
                                           IEntityWithCreateUpdateModify,
                                           IEntityWithFirmaID,
                                           IEntityWithID,
                                           IEntityWithUpdateCnt,
                                           IEntityWithRadixInaktivGesperrt
    {
        public string ID {get; set;}
        public string FirmaID {get; set;}
        public string Kode {get; set;}
        public int Typ {get; set;}
        public string Bezeichnung1 {get; set;}
        public string Bezeichnung2 {get; set;}
        public string Bezeichnung3 {get; set;}
        public string TxtID {get; set;}
        /// <summary>
        /// MassID2 names a second row of this same class, and Masseinheiten_MassID2 holds that row
        /// as an object; nothing here stops a row from naming itself.
        /// </summary>
        public string MassID2 {get; set;}
        /// <summary>
        /// Dezimalstellen is an unbounded int, and a negative value is not rejected here.
        /// </summary>
        public int Dezimalstellen {get; set;}
        public DateTime? Gesperrt {get; set;}
        public bool Inaktiv {get; set;}
        public DateTime? CreateDate {get; set;}
        public DateTime? UpdateDate {get; set;}
        public DateTime? ModifyDate {get; set;}
        public long? UpdateCnt {get; set;}
        public string CreateUser {get; set;}
        public string UpdateUser {get; set;}
        public string UNKode {get; set;}
        /// <summary>
        /// UmrechnungsFaktor is an int, so only whole factors fit; 2.5 cannot be stored, and
        /// integer division by it truncates, so 7 / 2 gives 3.
        /// </summary>
        public int UmrechnungsFaktor {get; set;}
        public bool Me2Unabhaengig {get; set;}
        public int VKMengenUmrechnung {get; set;}
        public bool VKMengeVpk1ChangeMengeVpk2 {get; set;}
        public bool VKMengeVpk1ChangeMenge {get; set;}
        public bool VKMengeVpk2ChangeMengeVpk1 {get; set;}
        public bool VKMengeVpk2ChangeMenge {get; set;}
        public bool VKMengeChangeMengeVpk1 {get; set;}
        public bool VKMengeChangeMengeVpk2 {get; set;}
        public int EKMengenUmrechnung {get; set;}
        public bool EKMengeVpk1ChangeMengeVpk2 {get; set;}
        public bool EKMengeVpk1ChangeMenge {get; set;}
        public bool EKMengeVpk2ChangeMengeVpk1 {get; set;}
        public bool EKMengeVpk2ChangeMenge {get; set;}
        public bool EKMengeChangeMengeVpk1 {get; set;}
        public bool EKMengeChangeMengeVpk2 {get; set;}
        public string BezeichnungPlur1 {get; set;}
        public string BezeichnungPlur2 {get; set;}
        public string BezeichnungPlur3 {get; set;}
        public string ASWCode {get; set;}
        public string XRecCode {get; set;}
        
        public virtual MasseinheitenDb Masseinheiten_MassID2 {get; set;}
    }
}
