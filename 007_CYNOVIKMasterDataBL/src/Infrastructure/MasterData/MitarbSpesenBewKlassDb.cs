/*
 * Maps one EF Core entity row that links a MitarbSpesenBewegungenDb row, through MaSpBewID, to a
 * KlassifizierungenDb row, through KlaID, within one FirmaID, and carries the shared audit fields.
 * Both IDs are nullable strings of at most 22 non-Unicode characters. The two virtual navigations
 * expose the linked rows once EF Core loads them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// It implements no Bezeichnung or Inaktiv/Gesperrt contract and has no such columns, so a link
    /// row can't be flagged inactive or locked.
    /// </summary>
    public class MitarbSpesenBewKlassDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [StringLength(22)]
        [Unicode(false)]
        public string ID { get; set; }
        /// <summary>
        /// MitarbSpesenBewegungen
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MaSpBewID { get; set; }
        /// <summary>
        /// Klassifizierung
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KlaID { get; set; }
        /// <summary>
        /// Mandant
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string FirmaID { get; set; }
        /// <summary>
        /// CreateDate
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// UpdateDate
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// ModifyDate
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt
        /// </summary>
        public long? UpdateCnt { get; set; }
        /// <summary>
        /// CreateUser
        /// </summary>
        [StringLength(128)]
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateUser
        /// </summary>
        [StringLength(128)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// Stays null until EF Core loads the related movement, for example through Include, and
        /// whenever MaSpBewID is null.
        /// </summary>
        public virtual MitarbSpesenBewegungenDb MitarbSpesenBewegungen { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
