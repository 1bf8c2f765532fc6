/*
 * Logs a user in with only a username and password by sending a LoginQuery through MediatR and
 * mapping the returned LoginDto into a LoginResult, or returns null when no user comes back.
 */
using System.Threading.Tasks;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.Security;

namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    public class LoginCommand : ILoginService
    {
        private IMediator mediator;
        public LoginCommand(IMediator mediator)
        {
            this.mediator = mediator;
        }

        /// <summary>
        /// Метод авторизации
        /// </summary>
        public async Task<LoginResult?> LoginAsync(string username, string password)
        {
            // checkEmployee, firmaId and language stay unset, so the query carries only
            // credentials, with checkPassword at its default.
            var request = new LoginQuery()
            {
                username = username,
                password = password,
            };

            LoginDto? query = await this.mediator.Send(request);

            if (query != null)
            {
                // AccessLevel is fixed at 0, and the display name is the first and last name
                // joined and trimmed.
                var login = new LoginResult()
                {
                    Id = query.id,
                    Code = query.code,
                    Codes = query.codes,
                    Username = ((query.firstname + " " + query.lastname)?.Trim() ?? string.Empty),
                    Language = UserLanguageHelper.ConvertLanguage(query.languageid),
                    AccessLevel = 0,
                    UserGroup = query.groupid,
                };
                return login;
            }
            return null;
        }
    }
}
