/*
 * Defines an entity class whose rows are numbered by a register key, a KJahr string, a long Nummer
 * and an optional NummerZusatz. Each row also carries three description fields, a status key, a
 * decimal volume, customer, currency and price keys, and audit fields. Virtual navigations reach
 * the register, status, staff, VertreterDb, customer, address, currency and tax-code rows, and two
 * of those target types are reached twice through suffixed names.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class VKChancenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string VKChnRegID { get; set; }
        public string KJahr { get; set; }
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string VKChnStatusID { get; set; }
        public decimal Volumen { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// DatumErstellung is a non-nullable DateTime, so a row built without setting it holds
        /// default(DateTime) rather than null. GeplanterAbschluss below is nullable instead.
        /// </summary>
        public System.DateTime DatumErstellung { get; set; }
        public string MitArbID { get; set; }
        public string VertrID { get; set; }
        public int ProvisionsListe { get; set; }
        public bool HauptProvUeberschreiben { get; set; }
        public string KunID { get; set; }
        public string KzusAdrID { get; set; }
        public string KunKontaktID { get; set; }
        public string KorrAdrID { get; set; }
        public string KorrAdrKontaktID { get; set; }
        public string WaehrID { get; set; }
        public string PreisListeKlaID { get; set; }
        public string PreisSchlID { get; set; }
        public string PreisSchlIDMontage { get; set; }
        public string MwStID { get; set; }
        /// <summary>
        /// KursDivi and KursMulti are doubles. They sit beside two currency keys, WaehrID and
        /// HauptWaehrID, and each key has its own WaehrungenDb navigation.
        /// </summary>
        public double KursDivi { get; set; }
        public double KursMulti { get; set; }
        public string HauptWaehrID { get; set; }
        public bool Erledigt { get; set; }
        public string CIG { get; set; }
        public string CUP { get; set; }
        public bool Inaktiv { get; set; }
        public int Reihenfolge { get; set; }
        public System.DateTime? CreateDate { get; set; }
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public System.DateTime? UpdateDate { get; set; }
        public string UpdateUser { get; set; }
        public System.DateTime? ModifyDate { get; set; }
        /// <summary>
        /// AbschlussWahrsch is a double and Volumen is a decimal, so multiplying them needs an
        /// explicit cast, because C# does not mix decimal and double in arithmetic.
        /// </summary>
        public double AbschlussWahrsch { get; set; }
        public string MitarbIDSachbearbeiter { get; set; }
        public System.DateTime? GeplanterAbschluss { get; set; }

        /// <summary>
        /// Register_VKChnRegID and VKChancenStati carry ? marks, so under a nullable context they
        /// are declared as possibly null. The navigations below carry no such mark.
        /// </summary>
        public virtual RegisterDb? Register_VKChnRegID { get; set; }

        public virtual VKChancenStatiDb? VKChancenStati { get; set; }

        public virtual MitarbeiterDb Mitarbeiter { get; set; }

        public virtual VertreterDb Vertreter { get; set; }

        public virtual KundenDb Kunden { get; set; }

        public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }

        public virtual WaehrungenDb Waehrungen { get; set; }

        public virtual MwStKodesDb MwStKodes { get; set; }

        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }

        public virtual MitarbeiterDb Mitarbeiter_MitarbIDSachbearbeiter { get; set; }
    }
}
