/*
 * Entity for a correspondence record attached to one address. It holds numbering, legal form, VAT
 * and currency settings, two sets of delivery-condition values, lock and inactive state, and a
 * group of Codice and Fatt fields, alongside the shared audit members. Its single navigation,
 * Adressen, leads to AdressenDb, with the key column set in KorrespondenzAdressenDbConfiguration.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses
{
    public class KorrespondenzAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string AdrID { get; set; }
        public long Nummer { get; set; }
        public string Kuerzel { get; set; }
        public DateTime? Seit { get; set; }
        public int Rechtsform { get; set; }
        public int Herkunft { get; set; }
        public int MwStBerechnung { get; set; }
        public string MwStID { get; set; }
        public string WaehrID { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable date, not a flag: null means no date is set, and it is tracked
        /// apart from the Inaktiv bool.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool Uebertragen { get; set; }
        public string ZartID { get; set; }
        public string VertrID { get; set; }
        public string PreisSchlID { get; set; }
        public string StGrpID { get; set; }
        public string LiefBedID { get; set; }
        /// <summary>
        /// The members ending in 2 repeat the four delivery-condition values as a second,
        /// independent set. The decimals and ints default to 0 on a new instance.
        /// </summary>
        public decimal LiefBedWert { get; set; }
        public int LiefBedAnzahlKM { get; set; }
        public int LiefBedAnzahlFahrtZeit { get; set; }
        public string LiefBedID2 { get; set; }
        public decimal LiefBedWert2 { get; set; }
        public int LiefBedAnzahlKM2 { get; set; }
        public int LiefBedAnzahlFahrtZeit2 { get; set; }
        public bool UebertragenLieferant { get; set; }
        public string BenID { get; set; }
        public bool RabatteAnzeigen { get; set; }
        public string CodiceDestinario { get; set; }
        public string CodiceDestinarioB2B { get; set; }
        public string CodiceDestinarioB2BPec { get; set; }
        public bool AgenziaEntrateRegistrie { get; set; }
        public bool FattElettBefreit { get; set; }

        public virtual AdressenDb Adressen { get; set; }
    }
}
