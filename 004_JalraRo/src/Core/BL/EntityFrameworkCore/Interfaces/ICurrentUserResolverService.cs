using System.Runtime.CompilerServices;
using JalraRo.Core.Base.Common;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    /// <summary>
    /// Resolves the user of the current request: company, user, language and rights. The argument
    /// of GetCompanyID and GetUserID is whatever asks (a DbContext from the save interceptor, the
    /// id service and the package calls); it may be null.
    /// </summary>
    public interface ICurrentUserResolverService
    {
        string GetCompanyID(object? dbContext = null);
        string GetUserID(object? dbContext = null);
        UserLanguage GetUserLanguage();
        void SetCustomLanguage(UserLanguage language);
        int GetAccessLevel();
        string GetUserGroup();
        string GetLicenseId();

        string CompanyId => GetCompanyID();
        UserLanguage Language => GetUserLanguage();
        string CurrentUserName => GetUserID();
        ICurrentUserResolverService GetCurrentUser() => this;

        /// <summary>
        /// Author and machine to record in written rows; null when the resolver knows none.
        /// </summary>
        string? CurrentAuthor => null;
        string? CurrentMachine => null;

        /// <summary>
        /// A job may set the user it works for (id and name) on the resolver it was given; until
        /// then BenutzerID is the resolved user and Benutzer is null. No resolver knows the
        /// user's number: BenutzerNr is 0.
        /// </summary>
        string BenutzerID => SetUsers.TryGetValue(this, out var user) && user.ID != null ? user.ID : GetUserID();
        string Benutzer => SetUsers.TryGetValue(this, out var user) ? user.Name : null;
        int BenutzerNr => 0;
        void SetBenutzerId(string benutzerId) => SetUsers.GetOrCreateValue(this).ID = benutzerId;
        void SetBenutzer(string benutzer) => SetUsers.GetOrCreateValue(this).Name = benutzer;

        private static readonly ConditionalWeakTable<ICurrentUserResolverService, SetUser> SetUsers = new();

        private sealed class SetUser
        {
            public string ID;
            public string Name;
        }
    }
}
