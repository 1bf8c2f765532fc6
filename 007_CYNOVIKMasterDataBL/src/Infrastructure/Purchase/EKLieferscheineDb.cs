/*
 * Holds one EKLieferscheineDb header: number fields, links to a register, a document, an
 * EKSchablonen entry, an EKRechnungen entry and another header, plus period, count and audit
 * values. The class has no logic and no collection of its lines. Counts such as AnzahlBewGesamt
 * are whatever a caller last stored.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    public class EKLieferscheineDb :
       IEntityWithCreateUpdateModify,
       IEntityWithFirmaID,
       IEntityWithID,
       IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string EKLfsRegID { get; set; }

        public string KJahr { get; set; }

        /// <summary>
        /// Nummer is a long, while KJahr and NummerZusatz are strings. The class does not require
        /// the combination to be unique.
        /// </summary>
        public long Nummer { get; set; }

        public string NummerZusatz { get; set; }

        public string DokID { get; set; }

        public string EKSchabID { get; set; }

        public int DokumentArt { get; set; }

        public int FakturierStatus { get; set; }

        public DateTime? LagerDatum { get; set; }

        public decimal ZusatzSpesenValOW { get; set; }

        public decimal ZusatzSpesenValHW { get; set; }

        public decimal ZusatzSpesenHW { get; set; }

        public DateTime? AufloesenDatum { get; set; }

        public string AufloesenDokNummer { get; set; }

        public string AufloesenGrund { get; set; }


        public string UpdateUser { get; set; }

        public string CreateUser { get; set; }

        public long? UpdateCnt { get; set; }

        public DateTime? ModifyDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? CreateDate { get; set; }

        public string VKLfsID { get; set; }

        public string EKRecID { get; set; }

        public int GutschriftJahr { get; set; }

        /// <summary>
        /// Month and year ints take any value and default to 0. Nothing limits IntraBezugsMonat or
        /// GutschriftMonat to 1 through 12.
        /// </summary>
        public int IntraBezugsMonat { get; set; }

        public int IntraBezugsJahr { get; set; }

        public int IntraPeriodizitaetTer { get; set; }

        public int IntraBisTer { get; set; }

        public int IntraUebertragen { get; set; }

        public int GutschriftMonat { get; set; }

        public string GruppierungLieferung { get; set; }

        public int VorablieferscheinStatus { get; set; }

        public string EKLfsIDVorablieferschein { get; set; }

        public int AnzahlBewGesamt { get; set; }

        public int AnzahlBewFakturiert { get; set; }

        #region Relations

        public virtual RegisterDb Register_EKLfsRegID { get; set; }

        public virtual DokumenteDb Dokumente { get; set; }
        public virtual EKSchablonenDb EKSchablonen { get; set; }

        public virtual EKRechnungenDb EKRechnungen { get; set; }

        /// <summary>
        /// This navigation has the header's own type, so one header can refer to another. Nothing
        /// here stops it from referring to itself.
        /// </summary>
        public virtual EKLieferscheineDb EKLieferscheine_EKLfsIDVorablieferschein { get; set; }
        #endregion
    }
}
