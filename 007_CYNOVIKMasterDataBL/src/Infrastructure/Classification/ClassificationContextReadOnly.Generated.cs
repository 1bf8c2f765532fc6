using JalraRo.Core.BL.EntityFrameworkCore;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    /// <summary>
    /// Query-only view over a ClassificationContext. Each property goes through GetReadOnly on the
    /// base class, so callers get IQueryable sources instead of DbSets, which offer no Add or
    /// Remove.
    /// </summary>
    public class ClassificationContextReadOnly : DbContextReadOnly<ClassificationContext>
    {
        /// <summary>
        /// The wrapped context is passed in rather than created here, so the caller controls its
        /// lifetime and both views share one connection and change tracker.
        /// </summary>
        public ClassificationContextReadOnly(ClassificationContext context)
            : base(context)
        {
        }

        #region Generated Code

        /// <summary>
        /// Readonly access to ArtikelKlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen { get { return GetReadOnly<ArtikelKlassifizierungenDb>(q => q.ArtikelKlassifizierungen); } }

        /// <summary>
        /// Readonly access to KlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<KlassifizierungenDb> Klassifizierungen { get { return GetReadOnly<KlassifizierungenDb>(q => q.Klassifizierungen); } }

        /// <summary>
        /// Readonly access to KlassifizierungsDefDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<KlassifizierungsDefDb> KlassifizierungsDef { get { return GetReadOnly<KlassifizierungsDefDb>(q => q.KlassifizierungsDef); } }

        /// <summary>
        /// Readonly access to KorrAdressenKlassifizierungDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<KorrAdressenKlassifizierungDb> KorrAdressenKlassifizierung { get { return GetReadOnly<KorrAdressenKlassifizierungDb>(q => q.KorrAdressenKlassifizierung); } }

        /// <summary>
        /// Readonly access to KundenKlassifizierungDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<KundenKlassifizierungDb> KundenKlassifizierung { get { return GetReadOnly<KundenKlassifizierungDb>(q => q.KundenKlassifizierung); } }

        /// <summary>
        /// Readonly access to KunKontKlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<KunKontKlassifizierungenDb> KunKontKlassifizierungen { get { return GetReadOnly<KunKontKlassifizierungenDb>(q => q.KunKontKlassifizierungen); } }

        /// <summary>
        /// Readonly access to LieferantenKlassifizierungDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<LieferantenKlassifizierungDb> LieferantenKlassifizierung { get { return GetReadOnly<LieferantenKlassifizierungDb>(q => q.LieferantenKlassifizierung); } }

        /// <summary>
        /// Readonly access to MitarbeiterKlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<MitarbeiterKlassifizierungenDb> MitarbeiterKlassifizierungen { get { return GetReadOnly<MitarbeiterKlassifizierungenDb>(q => q.MitarbeiterKlassifizierungen); } }

        /// <summary>
        /// Readonly access to SNKlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<SNKlassifizierungenDb> SNKlassifizierungen { get { return GetReadOnly<SNKlassifizierungenDb>(q => q.SNKlassifizierungen); } }

        /// <summary>
        /// Readonly access to TicketsKlassifizierungenDb for linq queries (select)
        /// </summary>
        public virtual IQueryable<TicketsKlassifizierungenDb> TicketsKlassifizierungen { get { return GetReadOnly<TicketsKlassifizierungenDb>(q => q.TicketsKlassifizierungen); } }

        #endregion Generated Code
    }
}
