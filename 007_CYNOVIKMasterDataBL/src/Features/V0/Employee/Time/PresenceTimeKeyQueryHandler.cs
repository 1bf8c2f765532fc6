/*
 * Returns the current user's company's presence-time booking keys as DTOs, optionally narrowed by
 * a code. The MediatR handler reads the company and the language from the injected user resolver.
 * It builds one EF Core query over the read-only employee context that filters, projects and sorts
 * the keys, then materialises it with ToListAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time
{
    public class PresenceTimeKeyQuery : IRequest<List<PresenceTimeKeyDto>>
	{
		/// <summary>
		/// An empty or whitespace Code applies no code filter, so every key left by the company
		/// filter is returned.
		/// </summary>
		public string Code { get; set; }   
	}

    public class PresenceTimeKeyQueryHandler : IRequestHandler<PresenceTimeKeyQuery, List<PresenceTimeKeyDto>>
	{
		#region Fields

		private readonly EmployeeContextReadOnly _Context;
		private readonly ICurrentUserResolverService _CurrentUserResolverService;

		#endregion Fields

		#region Constructor

		public PresenceTimeKeyQueryHandler(EmployeeContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
		{
			_Context = context;
			_CurrentUserResolverService = currentUserResolverService;
        }

        #endregion Constructor

        #region Methods

        public async Task<List<PresenceTimeKeyDto>> Handle(PresenceTimeKeyQuery request, CancellationToken cancellationToken)
		{
			var company = _CurrentUserResolverService?.GetCompanyID();
            // English is used when no resolver is injected.
            UserLanguage language = _CurrentUserResolverService?.GetUserLanguage() ?? UserLanguage.English;
            // Active keys of the caller's company form the base set that the optional code filter
            // narrows.
            var queryAvValues = _Context.PraesenzZeitenBuchSchluessel.WhereOnlyActive().Where(q => q.FirmaID == company);

			// The match runs opposite to a usual search: a key passes when its trimmed,
			// upper-cased code occurs inside the requested code, so a request of "ab12" keeps keys
			// coded "AB" or "B1" but not "AB123".
			if (!string.IsNullOrWhiteSpace(request.Code))
				queryAvValues = queryAvValues.Where(q => request.Code.Trim().ToUpper().Contains(q.Kode.Trim().ToUpper()));

            // Zeitausgleich above zero takes precedence and yields TimeCompensation; otherwise
            // Arbeitszeit true gives None and false gives Vacation. Results are sorted by Order,
            // then by Code.
            return await queryAvValues.Select(q => new PresenceTimeKeyDto
            {
                Id = q.ID,
                Code = q.Kode,
                Order = q.Folge,
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                IsInputStartStopActive = q.EingabeZeiten > 0,
                PresenceTimeKeyType = q.Zeitausgleich > 0 ? PresenceTimeKeyType.TimeCompensation : q.Arbeitszeit ? PresenceTimeKeyType.None : PresenceTimeKeyType.Vacation,
                InActive = q.Inaktiv,
                ActiveOnWeekday = new ActiveOnWeekday
                {
                    Monday = q.Montag,
                    Tuesday = q.Dienstag,
                    Wednesday = q.Mittwoch,
                    Thursday = q.Donnerstag,
                    Friday = q.Freitag,
                    Saturday = q.Samstag,
                    Sunday = q.Sonntag
                }
            }).OrderBy(q => q.Order).ThenBy(q => q.Code).ToListAsync(cancellationToken);
        }

        #endregion Methods
    }
}
