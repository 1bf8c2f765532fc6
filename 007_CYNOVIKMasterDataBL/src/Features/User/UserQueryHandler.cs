/*
 * Finds exactly one user in the read-only user context by optional criteria and returns a small
 * projection of it. The handler narrows the user set by each criterion that is not blank,
 * combining them with AND. It then projects the matches to UserDto and throws
 * InvalidOperationException unless exactly one row matches.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Repositories;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.User
{
    /// <summary>
    /// Group holds the code of the user's group, and GroupId holds its key.
    /// </summary>
    public class UserDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string GroupId { get; set; }
        public string Group { get; set; }

    }
    /// <summary>
    /// Each property is an optional filter. Null, empty or whitespace values are skipped, and the
    /// filters that are set must all match.
    /// </summary>
    public class UserQuery : IRequest<UserDto>
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string Group { get; set; }
        public string Id { get; set; }
    }

    public class UserQueryHandler : IRequestHandler<UserQuery, UserDto>
    {
        private readonly UserContextReadOnly _Context;
        private readonly UserContext _ContextWritable;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public UserQueryHandler(UserContextReadOnly context, UserContext contextWritable, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextWritable = contextWritable;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<UserDto> Handle(UserQuery request,
            CancellationToken cancellationToken)
        {
            var r_UserId = _CurrentUserResolverService.GetUserID();
            var r_CompanyId = _CurrentUserResolverService.GetCompanyID();
            var r_Language = _CurrentUserResolverService.GetUserLanguage();
            var r_AccessLevel = _CurrentUserResolverService.GetAccessLevel();

            var r_query = _Context.Benutzer
                                .AsQueryable();

            // Username matches either the code or its alias, both sides trimmed and upper-cased,
            // so " abc " matches a code of "ABC".
            if (!string.IsNullOrWhiteSpace(request.Username))
                r_query = r_query.Where(q => q.Kode.ToUpper().Trim() == request.Username.Trim().ToUpper() || q.KodeAlias.ToUpper().Trim() == request.Username.Trim().ToUpper());


            if (!string.IsNullOrWhiteSpace(request.Email))
                r_query = r_query.Where(q => q.EMail.ToUpper().Trim() == request.Email.Trim().ToUpper());

            // Group is compared with the group code as given, with no trimming or case change,
            // unlike Username and Email.
            if (!string.IsNullOrWhiteSpace(request.Group))
                r_query = r_query.Where(q => q.Benutzergruppen != null && q.Benutzergruppen.Kode == request.Group);

            if (!string.IsNullOrWhiteSpace(request.Id))
                r_query = r_query.Where(q => q.ID == request.Id);


            // With no filter set this query spans all users, so the call only succeeds when
            // exactly one user exists. A user without a group gets an empty string as Group.
            var r_list = await r_query
                                .Select(q => new UserDto()
                                {
                                    Id = q.ID,
                                    Code = q.Kode,
                                    Email = q.EMail,
                                    Name = q.Bezeichnung,
                                    GroupId = q.BenGrpID,
                                    Group = q.Benutzergruppen != null ? q.Benutzergruppen.Kode : ""                       
                                }).ToListAsync(cancellationToken);

            if (r_list == null || r_list?.Count == 0)
            {
                throw new InvalidOperationException("user not found");
            }
            // Two matches raise "user not unique" rather than picking one. This happens, for
            // example, when the Username equals one user's code and another user's alias.
            if (r_list.Count > 1)
            {
                throw new InvalidOperationException("user not unique");
            }
            // Exactly one element remains at this point, so FirstOrDefault returns that user.
            return r_list.FirstOrDefault();
        }
    }
}
