/*
 * Answers two user queries with one handler. UserQuery narrows the read-only user set with
 * optional, AND-combined filters and projects the matches to UserDto, and it succeeds only if
 * exactly one row remains. UserPropertyQuery hands the property code and field, together with the
 * current user and company ids, to RadixHelper.GetUserProperty and returns its string. If
 * UserQuery sets no filter, it matches every user, so it fails unless exactly one user exists.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.User;

public class UserDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string Email { get; set; }
    public string Name { get; set; }
    public string GroupId { get; set; }
    public string Group { get; set; }
}

public class UserQuery : IRequest<UserDto>
{
    public string Username { get; set; }
    public string Email { get; set; }
    public string Group { get; set; }
    public string Id { get; set; }
}

public class UserPropertyQuery : IRequest<string>
{
    public string UserDefCode { get; set; }
    public string IdField { get; set; }
}

/// <summary>
/// The first Handle uses only the read-only context. The second Handle uses the writable and view
/// contexts and the utility package.
/// </summary>
public class UserQueryHandler : IRequestHandler<UserQuery, UserDto>, IRequestHandler<UserPropertyQuery, string>
{
    private UserContextReadOnly _ContextReadOnly;
    private UserContext _Context;
    private ViewContext _ViewContext;
    private IPackUty _PackUty;
    private ICurrentUserResolverService _CurrentUserResolverService;

    public UserQueryHandler(UserContextReadOnly contextReadOnly, UserContext context, ViewContext viewContext,
            IPackUty packUty,
            ICurrentUserResolverService currentUserResolverService)
    {
        _ContextReadOnly = contextReadOnly;
        _Context = context;
        _ViewContext = viewContext;
        _PackUty = packUty;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<UserDto> Handle(UserQuery request, CancellationToken cancellationToken)
    {
        _CurrentUserResolverService.GetUserID();
        _CurrentUserResolverService.GetCompanyID();
        _CurrentUserResolverService.GetUserLanguage();
        _CurrentUserResolverService.GetAccessLevel();

        var query = _ContextReadOnly.Benutzer.AsQueryable();

        // The username matches either the code or the alias, trimmed and compared
        // case-insensitively on both sides.
        if (!string.IsNullOrWhiteSpace(request.Username))
            query = query.Where(q => q.Kode.ToUpper().Trim() == request.Username.Trim().ToUpper() || q.KodeAlias.ToUpper().Trim() == request.Username.Trim().ToUpper());

        if (!string.IsNullOrWhiteSpace(request.Email))
            query = query.Where(q => q.EMail.ToUpper().Trim() == request.Email.Trim().ToUpper());

        // Unlike the other filters, the group code is compared exactly, without trimming or
        // changing case, and users without a group never match.
        if (!string.IsNullOrWhiteSpace(request.Group))
            query = query.Where(q => q.Benutzergruppen != null && q.Benutzergruppen.Kode == request.Group);

        if (!string.IsNullOrWhiteSpace(request.Id))
            query = query.Where(q => q.ID == request.Id);

        // The projection runs inside the query, so only these columns are read, and a user without
        // a group gets an empty Group.
        var users = await query.Select(q => new UserDto
        {
            Id = q.ID,
            Code = q.Kode,
            Email = q.EMail,
            Name = q.Bezeichnung,
            GroupId = q.BenGrpID,
            Group = q.Benutzergruppen != null ? q.Benutzergruppen.Kode : ""
        }).ToListAsync(cancellationToken);

        // If two users share an email and only Email is given, this throws "user not unique" and
        // returns no user.
        if (users == null || users?.Count == 0) throw new InvalidOperationException("user not found");
        if (users.Count > 1) throw new InvalidOperationException("user not unique");

        return users.FirstOrDefault();
    }

    /// <summary>
    /// The property is always looked up for the calling user and company and never for the user
    /// named in a UserQuery.
    /// </summary>
    public async Task<string> Handle(UserPropertyQuery request, CancellationToken cancellationToken)
    {
        var userId = _CurrentUserResolverService.GetUserID();
        var companyId = _CurrentUserResolverService.GetCompanyID();

        return await RadixHelper.GetUserProperty(_Context, _ViewContext, _PackUty, companyId, userId,
            request.UserDefCode, request.IdField,cancellationToken: cancellationToken);
    }
}
