/*
 * Entity for one PreisSchluessel row with no behaviour. It holds the Kode, Folge and Bezeichnung
 * texts, int type fields, three WaehrID keys, a reference to another PreisSchluessel row, block
 * state and audit columns. Its navigations point to WaehrungenDb and to PreisSchluesselDb itself,
 * and the two collections at the end stay out of the mapped model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData

    /// <summary>
    /// DBEntityObject for T_PreisSchluessel
    /// 
    /// </summary>
    public partial class PreisSchluesselDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public int Folge { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public int Typ { get; set; }
        public bool InklusiveMwSt { get; set; }
        public int PreisAnzahlProzent { get; set; }
        /// <summary>
        /// PreisVorschlAbhPreisSchID names a row of the same type, loaded through
        /// PreisSchluessel_PreisVorschlAbhPreisSchID, so following it from row to row stays within
        /// PreisSchluessel.
        /// </summary>
        public string PreisVorschlAbhPreisSchID { get; set; }
        public int PreisVorschlAbhVonArt { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// WaehrID1 to WaehrID3 each have their own navigation, named Waehrungen_ plus the property
        /// name, because all three refer to WaehrungenDb.
        /// </summary>
        public string WaehrID1 { get; set; }
        public string WaehrID2 { get; set; }
        public string WaehrID3 { get; set; }
        public bool HauptPreisSchluessel { get; set; }
        public double VorschlagRundung { get; set; }
        /// <summary>
        /// MontageArtID has no navigation in this class.
        /// </summary>
        public string MontageArtID { get; set; }

        // Navigation properties
        public virtual PreisSchluesselDb PreisSchluessel_PreisVorschlAbhPreisSchID { get; set; }
        public virtual WaehrungenDb Waehrungen_WaehrID1 { get; set; }
        public virtual WaehrungenDb Waehrungen_WaehrID2 { get; set; }
        public virtual WaehrungenDb Waehrungen_WaehrID3 { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
    }
    #endregion
}
