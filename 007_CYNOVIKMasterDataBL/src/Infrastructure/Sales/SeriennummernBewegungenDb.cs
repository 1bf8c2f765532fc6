/*
 * Defines an entity class for one movement row of a serial-number record. Each row holds a
 * quantity with its unit, integer booking fields, and depot and slot pairs for the source and the
 * counterpart. It also holds string keys to delivery, invoice, stock, till and production rows.
 * Virtual navigation properties sit beside the key strings, and three of them point to
 * SeriennummernDb, so one row can reach the record it moves, a parent record and a reservation
 * record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Implements four JalraRo.Core interfaces, so generic code typed against those interfaces can
    /// handle rows of this class without knowing its concrete type.
    /// </summary>
    public class SeriennummernBewegungenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Snid { get; set; }
        public Nullable<System.DateTime> Datum { get; set; }
        public string LagerBewID { get; set; }
        public string VKLfsBewID { get; set; }
        public string VKRecBewID { get; set; }
        public string EKLfsBewID { get; set; }
        public string EKRecBewID { get; set; }
        public string MassID { get; set; }
        /// <summary>
        /// Menge is a double while the two GesamtBetrag amounts below are decimal, so multiplying
        /// one by the other needs an explicit cast in C#.
        /// </summary>
        public double Menge { get; set; }
        public string LagerSchabID { get; set; }
        public int Buchung { get; set; }
        public int Richtung { get; set; }
        public int Vorzeichen { get; set; }
        public string DepotID { get; set; }
        public string Stellplatz { get; set; }
        public string GegenDepotID { get; set; }
        public string GegenStellplatz { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string VKLfsStuID { get; set; }
        public string VKRecStuID { get; set; }
        public string EKLfsStuID { get; set; }
        public string EKRecStuID { get; set; }
        public int ProdAktuell { get; set; }
        public bool FremdeWare { get; set; }
        public string SNAufID { get; set; }
        public string KassBewID { get; set; }
        public string KassStuID { get; set; }
        public string StplID { get; set; }
        public string GegenStplID { get; set; }
        public string ProdID { get; set; }
        public string ProdStuID { get; set; }
        /// <summary>
        /// PackStNrNummerVon and PackStNrNummerBis are a pair of non-nullable long values, so both
        /// default to 0 when they are not set.
        /// </summary>
        public long PackStNrNummerVon { get; set; }
        public long PackStNrNummerBis { get; set; }
        public string SNBewVaterSNID { get; set; }
        public int ArtikelTyp { get; set; }
        public decimal GesamtBetragVKHW { get; set; }
        public decimal GesamtBetragEKHW { get; set; }
        public string SNBewReservSNID { get; set; }
        public Nullable<System.DateTime> DokDatum { get; set; }
        public bool TonerEingebaut { get; set; }
        public string VaterSNIDMehrfach { get; set; }
        /// <summary>
        /// History, GegenBuchung and NichtZuFakturieren are bool?, so each has a third state, null.
        /// FremdeWare and TonerEingebaut can only be true or false and default to false.
        /// </summary>
        public bool? History { get; set; }
        public bool? GegenBuchung { get; set; }
        public bool? NichtZuFakturieren { get; set; }
        public string SNBestID { get; set; }
        public string SMVertrIDSNStatistik { get; set; }

        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual VKLieferscheineBewegungenDb VKLieferscheineBewegungen { get; set; }
        public virtual VKRechnungenBewegungenDb VKRechnungenBewegungen { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual LagerSchablonenDb LagerSchablonen { get; set; }

        public virtual VKLieferscheineStuecklistenDb VKLieferscheineStuecklisten { get; set; }
        /// <summary>
        /// These are two more SeriennummernDb navigations besides Seriennummern, and each suffix
        /// names the key property, SNBewVaterSNID or SNBewReservSNID, that tells them apart.
        /// </summary>
        public virtual SeriennummernDb Seriennummern_SNBewVaterSNID { get; set; }
        public virtual SeriennummernDb Seriennummern_SNBewReservSNID { get; set; }

    }

}
