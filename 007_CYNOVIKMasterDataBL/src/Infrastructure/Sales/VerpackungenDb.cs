/*
 * Defines an entity class for a coded packaging row with descriptions, lock and inactive fields,
 * audit fields, weights and three dimensions. It links to an ArtikelDb row through ArtID and the
 * Artikel navigation.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    using System;
    
    public class VerpackungenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithBezeichnung123, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<System.DateTime> Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Gewicht and TaraGewicht are separate doubles that both default to 0. Neither is derived
        /// from the other or from the dimensions in this class.
        /// </summary>
        public double Gewicht { get; set; }
        public double Holzmenge { get; set; }
        public bool UebermassBerechnen { get; set; }
        public string ArtID { get; set; }
        public bool SonderVerpackung { get; set; }
        /// <summary>
        /// Laenge, Breite and Hoehe are stored as given. A volume such as 2 × 3 × 4 = 24 would have
        /// to be computed by the caller, in whatever unit the values use.
        /// </summary>
        public double Laenge { get; set; }
        public double Breite { get; set; }
        public double Hoehe { get; set; }
        public double TaraGewicht { get; set; }
    
        public virtual ArtikelDb Artikel { get; set; }
    }
}
