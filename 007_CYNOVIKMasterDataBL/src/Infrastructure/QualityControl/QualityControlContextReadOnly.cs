/*
 * Wraps a QualityControlContext and exposes its entity sets as IQueryable properties for querying.
 * Each property passes a lambda to GetReadOnly from the base DbContextReadOnly, and that lambda
 * picks one set from the wrapped context. The wrapped context given to the constructor is the only
 * source that every property reads from. All properties are virtual, so a derived class can
 * replace any single set.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl
{
    public class QualityControlContextReadOnly : DbContextReadOnly<QualityControlContext>
    {
        /// <summary>
        /// The context goes straight to the base constructor with no checks here, and the lambdas
        /// below are later applied to it.
        /// </summary>
        public QualityControlContextReadOnly(QualityControlContext context)
            : base(context)
        {
        }


        //////////////////////////////////////////////////////////////////////////////////////


        #region Aktivitaeten DbSet

        public virtual IQueryable<AktivitaetenDb> Aktivitaeten => GetReadOnly<AktivitaetenDb>(q => q.Aktivitaeten);

        #endregion Aktivitaeten DbSet


        #region Artikel DbSet

        /// <summary>
        /// ArtikelDb is also the target of three RegisterDb navigation properties
        /// (Artikel_ArtidRundungsdiffPrj, Artikel_VerrechnungsArtID,
        /// Artikel_ArtIDAbschlagszahlung), so article rows can be reached from Register queries as
        /// well.
        /// </summary>
        public virtual IQueryable<ArtikelDb> Artikel => GetReadOnly<ArtikelDb>(q => q.Artikel);

        #endregion Artikel DbSet


        #region ArtikelKlassifizierungen DbSet

        public virtual IQueryable<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen => GetReadOnly<ArtikelKlassifizierungenDb>(q => q.ArtikelKlassifizierungen);

        #endregion ArtikelKlassifizierungen DbSet


        #region Jahre DbSet

        public virtual IQueryable<JahreDb> Jahre => GetReadOnly<JahreDb>(q => q.Jahre);

        #endregion Jahre DbSet


        #region Klassifizierungen DbSet

        public virtual IQueryable<KlassifizierungenDb> Klassifizierungen => GetReadOnly<KlassifizierungenDb>(q => q.Klassifizierungen);

        #endregion Klassifizierungen DbSet


        #region KlassifizierungsDef DbSet

        public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef => GetReadOnly<KlassifizierungsDefDb>(q => q.KlassifizierungsDef);

        #endregion KlassifizierungsDef DbSet


        #region Qualitaetskontrollen DbSet

        /// <summary>
        /// Expression-bodied getters call GetReadOnly again on every read, and this class caches
        /// none of the results.
        /// </summary>
        public virtual IQueryable<QualitaetskontrollenDb> Qualitaetskontrollen => GetReadOnly<QualitaetskontrollenDb>(q => q.Qualitaetskontrollen);

        #endregion Qualitaetskontrollen DbSet


        #region QualitaetskWerte DbSet

        public virtual IQueryable<QualitaetskWerteDb> QualitaetskWerte => GetReadOnly<QualitaetskWerteDb>(q => q.QualitaetskWerte);

        #endregion QualitaetskWerte DbSet


        #region Qualitaetsmerkmale DbSet

        public virtual IQueryable<QualitaetsmerkmaleDb> Qualitaetsmerkmale => GetReadOnly<QualitaetsmerkmaleDb>(q => q.Qualitaetsmerkmale);

        #endregion Qualitaetsmerkmale DbSet


        #region QualitaetsmerkmaleArtikel DbSet

        public virtual IQueryable<QualitaetsmerkmaleArtikelDb> QualitaetsmerkmaleArtikel => GetReadOnly<QualitaetsmerkmaleArtikelDb>(q => q.QualitaetsmerkmaleArtikel);

        #endregion QualitaetsmerkmaleArtikel DbSet


        #region QualitaetsmerkmaleDetail DbSet

        public virtual IQueryable<QualitaetsmerkmaleDetailDb> QualitaetsmerkmaleDetail => GetReadOnly<QualitaetsmerkmaleDetailDb>(q => q.QualitaetsmerkmaleDetail);

        #endregion QualitaetsmerkmaleDetail DbSet


        #region QualitaetsmerkmaleGruppen DbSet

        public virtual IQueryable<QualitaetsmerkmaleGruppenDb> QualitaetsmerkmaleGruppen => GetReadOnly<QualitaetsmerkmaleGruppenDb>(q => q.QualitaetsmerkmaleGruppen);

        #endregion QualitaetsmerkmaleGruppen DbSet


        #region Register DbSet

        /// <summary>
        /// RegisterDb rows point to other rows of this same set through
        /// Register_RegVerbundeneRegID, the Ext and Int variants, Register_RegVorigesRegID and
        /// Register_RegFremdbearbRegID, so one register can link to several others.
        /// </summary>
        public virtual IQueryable<RegisterDb> Register => GetReadOnly<RegisterDb>(q => q.Register);

        #endregion Register DbSet


        #region Seriennummern DbSet

        public virtual IQueryable<SeriennummernDb> Seriennummern => GetReadOnly<SeriennummernDb>(q => q.Seriennummern);

        #endregion Seriennummern DbSet


        #region SMZustaende DbSet

        /// <summary>
        /// RegisterDb refers to these states through both SMZustaende_TckSMZustandID and
        /// SMZustaende_AktSMZustandID.
        /// </summary>
        public virtual IQueryable<SMZustaendeDb> SMZustaende => GetReadOnly<SMZustaendeDb>(q => q.SMZustaende);

        #endregion SMZustaende DbSet


        #region Tickets DbSet

        public virtual IQueryable<TicketsDb> Tickets => GetReadOnly<TicketsDb>(q => q.Tickets);

        #endregion Tickets DbSet


        #region TicketsArtikel DbSet

        public virtual IQueryable<TicketsArtikelDb> TicketsArtikel => GetReadOnly<TicketsArtikelDb>(q => q.TicketsArtikel);

        #endregion TicketsArtikel DbSet


        #region TicketsKlassifizierungen DbSet

        /// <summary>
        /// Each new set needs a property in this same pattern whose lambda names a set that exists
        /// on QualityControlContext; otherwise q.X does not compile.
        /// </summary>
        public virtual IQueryable<TicketsKlassifizierungenDb> TicketsKlassifizierungen => GetReadOnly<TicketsKlassifizierungenDb>(q => q.TicketsKlassifizierungen);

        #endregion TicketsKlassifizierungen DbSet

    }
}
