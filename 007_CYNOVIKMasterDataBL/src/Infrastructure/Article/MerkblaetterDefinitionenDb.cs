/*
 * Defines MerkblaetterDefinitionenDb, a property-only entity with Kode, Folge, three Bezeichnung
 * texts, Bemerkung and the shared stamp, counter and Gesperrt/Inaktiv properties, with no
 * reference properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class MerkblaetterDefinitionenDb:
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
        /// <summary>
        /// Folge is a plain int, defaulting to 0; nothing here keeps values unique.
        /// </summary>
        public int Folge { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public System.DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public System.DateTime? ModifyDate { get; set; }
        public System.DateTime? UpdateDate { get; set; }
        public System.DateTime? CreateDate { get; set; }

    }
}
