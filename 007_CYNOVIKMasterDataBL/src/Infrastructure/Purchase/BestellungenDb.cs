/*
 * Holds one header record as auto-implemented properties with no logic: numbering, status, target
 * and confirmed dates, summary quantities, header and footer texts, external identifiers and audit
 * fields. It also has virtual references to RegisterDb, DokumenteDb and this same type.
 * BestellungenBewegungenDb points here through its Bestellungen property, and nothing in either
 * class keeps references and string keys in step.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    public class BestellungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string BestRegID { get; set; }
        public string KJahr { get; set; }
        /// <summary>
        /// Nummer is a long that starts at 0, with KJahr and NummerZusatz kept as separate strings;
        /// nothing here combines or checks them.
        /// </summary>
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        public string DokID { get; set; }
        public int Art { get; set; }
        public bool Automatisch { get; set; }
        public int Erledigt { get; set; }
        public bool DokZustandErledigt { get; set; }
        public DateTime? SortierDatum { get; set; }
        public DateTime? WunschTerminDatum { get; set; }
        public int WunschTerminKW { get; set; }
        public int WunschTerminKWJahr { get; set; }
        public int WunschTerminTage { get; set; }
        public DateTime? TerminDatum { get; set; }
        public int TerminKW { get; set; }
        public int TerminKWJahr { get; set; }
        public int TerminTage { get; set; }
        public DateTime? BestaetigtDatum { get; set; }
        public string BestaetigtNummer { get; set; }
        public string BestaetigtBemerkung { get; set; }
        /// <summary>
        /// These quantity totals are stored values; nothing in this class sums them from
        /// BestellungenBewegungenDb objects, so they can differ from those lines.
        /// </summary>
        public double MengeBestellung { get; set; }
        public double MengeGeliefert { get; set; }
        public double MengeErledigt { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? BestaetigtTermin { get; set; }
        public string ArbSchID { get; set; }
        public string RBestID { get; set; }
        public string TextKopfVorlage { get; set; }
        public string TextFussVorlage { get; set; }
        public string TextKopf { get; set; }
        public string TextFuss { get; set; }
        public string LiefID2 { get; set; }
        public int GutschriftJahr { get; set; }
        public string LfsNrKunde { get; set; }
        public string BestFremdbSrcBestID { get; set; }
        public string KunAuftragNummer { get; set; }
        public string ExternalId { get; set; }
        public int LieferterminStatus { get; set; }
        public DateTime? ExternalExportDate { get; set; }
        public DateTime? ExternalReponseDate { get; set; }
        public virtual RegisterDb Register_BestRegID { get; set; }
        public virtual DokumenteDb Dokumente { get; set; }
        /// <summary>
        /// A reference to another object of this type whose name carries BestFremdbSrcBestID;
        /// setting either one leaves the other unchanged here.
        /// </summary>
        public virtual BestellungenDb Bestellungen_BestFremdbSrcBestID { get; set; }
    }
}
