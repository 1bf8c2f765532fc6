/*
 * Defines PreisSchluesselDb, a property-only entity with Kode, Folge, three Bezeichnung texts,
 * integer Typ settings, flags and rounding values. It references three currencies and optionally
 * another PreisSchluesselDb, and it is itself referenced by LieferantenDb, PreisAktionenDb and
 * PreiseDb.
 */
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class PreisSchluesselDb:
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
        public int Folge { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public int Typ { get; set; }
        public bool InklusiveMwSt { get; set; }
        /// <summary>
        /// PreisAnzahlProzent and PreisVorschlAbhVonArt are plain ints; their allowed values are
        /// not restricted here.
        /// </summary>
        public int PreisAnzahlProzent { get; set; }
        public string PreisVorschlAbhPreisSchID { get; set; }
        public int PreisVorschlAbhVonArt { get; set; }
        public System.DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public System.DateTime? CreateDate { get; set; }
        public System.DateTime? UpdateDate { get; set; }
        public System.DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// WaehrID1, WaehrID2 and WaehrID3 back Waehrungen_WaehrID1, Waehrungen_WaehrID2 and
        /// Waehrungen_WaehrID3 respectively, by matching name suffix.
        /// </summary>
        public string WaehrID1 { get; set; }
        public string WaehrID2 { get; set; }
        public string WaehrID3 { get; set; }
        /// <summary>
        /// HauptPreisSchluessel is a per-row bool; nothing in this class limits how many rows have
        /// it set.
        /// </summary>
        public bool HauptPreisSchluessel { get; set; }
        public double VorschlagRundung { get; set; }
        public string MontageArtID { get; set; }

      
        
        /// <summary>
        /// Self-reference through PreisVorschlAbhPreisSchID, so price keys can form chains of
        /// PreisSchluesselDb objects.
        /// </summary>
        public virtual PreisSchluesselDb PreisSchluessel_PreisVorschlAbhPreisSchID { get; set; }

        public virtual WaehrungenDb Waehrungen_WaehrID1 { get; set; }
        public virtual WaehrungenDb Waehrungen_WaehrID2 { get; set; }
        public virtual WaehrungenDb Waehrungen_WaehrID3 { get; set; }   
    }
}
