/*
 * Exposes the user-related tables of a UserContext as IQueryable properties for reading. Each
 * property hands a selector for the matching set on the wrapped context to the base class's
 * GetReadOnly and returns the result. What makes these sets read-only is handled by
 * DbContextReadOnly.
 */
using System.Linq;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.User
{
    public class UserContextReadOnly : DbContextReadOnly<UserContext>
    {
        /// <summary>
        /// The UserContext is passed to the base class, which the selector lambdas below are
        /// applied to.
        /// </summary>
        public UserContextReadOnly(UserContext context)
            : base(context)
        {
        }


        /// <summary>
        /// The getter calls GetReadOnly on every access and keeps nothing in a field. Being
        /// virtual, it can be overridden by subclasses or mocking proxies.
        /// </summary>
        public virtual IQueryable<APIEndpointRechteDb> APIEndpointRechte { get => base.GetReadOnly<APIEndpointRechteDb>(q => q.APIEndpointRechte); }
        public virtual IQueryable<APIEndpointsDb> APIEndpoints { get => base.GetReadOnly<APIEndpointsDb>(q => q.APIEndpoints); }
        public virtual IQueryable<BenutzerDb> Benutzer { get => base.GetReadOnly<BenutzerDb>(q => q.Benutzer); }
        public virtual IQueryable<BenutzerDefPropertiesDb> BenutzerDefProperties { get => base.GetReadOnly<BenutzerDefPropertiesDb>(q => q.BenutzerDefProperties); }
        public virtual IQueryable<BenutzerFirmenDb> BenutzerFirmen { get => base.GetReadOnly<BenutzerFirmenDb>(q => q.BenutzerFirmen); }
        public virtual IQueryable<BenutzergruppenDb> Benutzergruppen { get => base.GetReadOnly<BenutzergruppenDb>(q => q.Benutzergruppen); }
        public virtual IQueryable<BenutzergruppenFirmenDb> BenutzergruppenFirmen { get => base.GetReadOnly<BenutzergruppenFirmenDb>(q => q.BenutzergruppenFirmen); }
        public virtual IQueryable<BenutzerPropertiesDb> BenutzerProperties { get => base.GetReadOnly<BenutzerPropertiesDb>(q => q.BenutzerProperties); }
        public virtual IQueryable<FirmenDb> Firmen { get => base.GetReadOnly<FirmenDb>(q => q.Firmen); }
        public virtual IQueryable<MitarbeiterDb> Mitarbeiter { get => base.GetReadOnly<MitarbeiterDb>(q => q.Mitarbeiter); }
        public virtual IQueryable<ProgrammModuleDb> ProgrammModule { get => base.GetReadOnly<ProgrammModuleDb>(q => q.ProgrammModule); }
        public virtual IQueryable<VersionenDb> Versionen { get => base.GetReadOnly<VersionenDb>(q => q.Versionen); }
    }
}
