/*
 * Defines a persistence entity of plain get/set properties with no logic. It implements interfaces
 * from the EntityFrameworkCore interfaces namespace, so generic code typed against those
 * interfaces can handle it alongside other entities. Nothing here checks a value, so every rule
 * about valid settings lives in the code that reads and writes it.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class SMFakturierArtenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public bool Fakturieren { get; set; }
        /// <summary>
        /// Warenrabatt, WarenrabattTeile and WarenrabattEP are int, so a value such as 2.5 must be
        /// cast before assignment, and (int)2.5 truncates to 2.
        /// </summary>
        public int Warenrabatt { get; set; }
        public bool Dienstleistung { get; set; }
        public bool Material { get; set; }
        public string LagerSchabID { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is nullable and sits alongside the Inaktiv flag, so a new instance starts with
        /// null and false.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// The Rundung and Toleranz fields are plain ints that default to 0. Nothing here keeps a
        /// Bis value at or above its partner, or keeps a 2Ab threshold in any range.
        /// </summary>
        public int RundungZeit { get; set; }
        public int Pauschalpreis { get; set; }
        public bool FakturierenTeile { get; set; }
        public int WarenrabattTeile { get; set; }
        public int WarenrabattEP { get; set; }
        public int Toleranz { get; set; }
        public int ToleranzBis { get; set; }
        public string KoeID { get; set; }
        public int RundungZeit2Ab { get; set; }
        public int RundungZeit2 { get; set; }
        public int RundungTotZeit { get; set; }
        public int RundungTotZeit2Ab { get; set; }
        public int RundungTotZeit2 { get; set; }
        public int ToleranzTot { get; set; }
        public int ToleranzBisTot { get; set; }
        public int Kulanz { get; set; }
        public string SMFakArtLagerSchabIDAusbau { get; set; }
    }
}
