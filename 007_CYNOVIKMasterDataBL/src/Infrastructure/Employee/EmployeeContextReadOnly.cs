/*
 * Offers query-only access to the employee entity sets by wrapping an EmployeeContext. Each
 * property hands a selector lambda to the base class's GetReadOnly and returns an IQueryable
 * instead of a DbSet. Callers therefore get no Add, Remove or Attach members through this type.
 * Queries still run against the single context instance passed to the constructor.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee
{
    public class EmployeeContextReadOnly : DbContextReadOnly<EmployeeContext>
    {
        /// <summary>
        /// The given context goes to the base class, which supplies it to every selector lambda
        /// below as q.
        /// </summary>
        public EmployeeContextReadOnly(EmployeeContext context) : base(context)
        {
        }

        /// <summary>
        /// Properties are virtual so a subclass or test double can return its own IQueryable in
        /// place of the context query.
        /// </summary>
        public virtual IQueryable<MitarbeiterDb> Mitarbeiter => GetReadOnly(q => q.Mitarbeiter);
        public virtual IQueryable<MitarbeiterZeitenDb> MitarbeiterZeiten => GetReadOnly(q => q.MitarbeiterZeiten);
        public virtual IQueryable<MitarbeiterZeitenVorgaengeDb> MitarbeiterZeitenVorgaenge => GetReadOnly(q => q.MitarbeiterZeitenVorgaenge);
        public virtual IQueryable<MitarbSpesenDb> MitarbSpesen => GetReadOnly(q => q.MitarbSpesen);
        public virtual IQueryable<MitarbSpesenArtenDb> MitarbSpesenArten => GetReadOnly(q => q.MitarbSpesenArten);
        public virtual IQueryable<MitarbSpesenBewegungenDb> MitarbSpesenBewegungen => GetReadOnly(q => q.MitarbSpesenBewegungen);
        public virtual IQueryable<PraesenzZeitenDb> PraesenzZeiten => GetReadOnly(q => q.PraesenzZeiten);
        public virtual IQueryable<PraesenzZeitenBuchSchluesselDb> PraesenzZeitenBuchSchluessel => GetReadOnly(q => q.PraesenzZeitenBuchSchluessel);
        public virtual IQueryable<PraesenzZeitenBuchSchlZeitenDb> PraesenzZeitenBuchSchlZeiten => GetReadOnly(q => q.PraesenzZeitenBuchSchlZeiten);
        public virtual IQueryable<PraesenzzeitenZusatzdiensteDb> PraesenzzeitenZusatzdienste => GetReadOnly(q => q.PraesenzzeitenZusatzdienste);
        public virtual IQueryable<PraesenzZeitenZusatzVerguetDb> PraesenzZeitenZusatzVerguet => GetReadOnly(q => q.PraesenzZeitenZusatzVerguet);
    }
}
