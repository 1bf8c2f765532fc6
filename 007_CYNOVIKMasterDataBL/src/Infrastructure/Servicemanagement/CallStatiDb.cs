/*
 * Maps each row of the CallStati table to an EF Core entity with a Kode, three Bezeichnung texts,
 * Folge, Farbe, an Icon, and the audit and Gesperrt/Inaktiv fields. It declares no navigations of
 * its own, while CallsDb and CallHistoryDb both navigate to it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    [Table("CallStati")]
    [SequenceName("DTCallStati_seq")]
    public class CallStatiDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        #region Erstellung/Änderung
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Folge is a plain int that is 0 on a new instance, so unset rows tie with each other when
        /// sorted by it.
        /// </summary>
        public int Folge { get; set; }
        public int Farbe { get; set; }
        /// <summary>
        /// Mapped to a binary column; it is null when no icon is stored, so readers must check
        /// before use.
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
        #endregion        
    }
}
