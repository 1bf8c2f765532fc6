/*
 * Maps each row of the Calls table to an EF Core entity, the type that CallHistoryDb reaches
 * through its Calls navigation. It holds numbering columns, free texts, three SLA value/deadline
 * pairs and string keys, many of them backed by navigations to RegisterDb, CallStatiDb, KundenDb,
 * KontakteDb, TeamsDb, MitarbeiterDb, PrioritaetenDb, ArtikelDb, SeriennummernDb,
 * KundenZusatzAdressenDb and SMVertraegeDb. All values are plain properties, and nothing here
 * keeps related fields consistent with each other.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    [Table("Calls")]
    [SequenceName("DTCalls_seq")]
    public class CallsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Erstellung/Änderung
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string CallRegID { get; set; }
        /// <summary>
        /// Numbering is split over three columns: KJahr as text, Nummer as a long (0 on a new
        /// instance) and NummerZusatz as text; this class neither combines nor checks them.
        /// </summary>
        public string KJahr { get; set; }
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        public DateTime DateTime { get; set; }
        public string CallStatusID { get; set; }
        public string KunID { get; set; }
        public string KontaktID { get; set; }
        public string KontaktTypID { get; set; }
        public string KunEmotionID { get; set; }
        public string TeamID { get; set; }
        public string MitArbID { get; set; }
        public string PriorID { get; set; }
        public string Beschreibung { get; set; }
        public string TechnischenText { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public string Erreichbarkeit { get; set; }
        public string ZugewiesenerMitArbID { get; set; }
        public string AktivitaetTextNoHTML { get; set; }
        public string ArtID { get; set; }
        /// <summary>
        /// Two SeriennummernDb navigations are declared below, Seriennummern and
        /// Seriennummern_SNHerstellID, the latter named after SNHerstellID.
        /// </summary>
        public string Snid { get; set; }
        public DateTime? LetzteAktion { get; set; }
        public string KZusAdrID { get; set; }
        public string TckID { get; set; }
        public string BenID { get; set; }
        public DateTime? LetzterCall { get; set; }
        public string OrgTckID { get; set; }
        public string Bemerkung { get; set; }
        public string MessageID { get; set; }
        public bool AutomatischErstellt { get; set; }
        public string KundenText { get; set; }
        /// <summary>
        /// CRTSLA, CDTSLA and CSTSLA each pair by name with a nullable *SLAEnde timestamp declared
        /// right after them; the ints default to 0 and the timestamps to null.
        /// </summary>
        public int CRTSLA { get; set; }
        public int CDTSLA { get; set; }
        public int CSTSLA { get; set; }
        public DateTime? CRTSLAEnde { get; set; }
        public DateTime? CDTSLAEnde { get; set; }
        public DateTime? CSTSLAEnde { get; set; }
        public string SMVertrID { get; set; }
        public string SNHerstellID { get; set; }
        /// <summary>
        /// SLANichtRelevant is a separate flag with SLAAusGrundID as a bare key; setting it does
        /// not clear the SLA fields above.
        /// </summary>
        public bool SLANichtRelevant { get; set; }
        public string SLAAusGrundID { get; set; }
        #endregion        

        #region Navigations-Properties

        public virtual RegisterDb Register_CallRegID { get; set; }
        public virtual CallStatiDb CallStati { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual KontakteDb Kontakte { get; set; }
        public virtual TeamsDb Teams { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual PrioritaetenDb Prioritaeten { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_ZugewiesenerMitArbID { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; }
        public virtual SMVertraegeDb SMVertraege { get; set; }
        public virtual SeriennummernDb Seriennummern_SNHerstellID { get; set; }

        #endregion
    }
}
