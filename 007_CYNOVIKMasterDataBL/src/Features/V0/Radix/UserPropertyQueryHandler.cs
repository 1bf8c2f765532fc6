/*
 * Looks up a setting by company, section and label, passing a default value along. The handler
 * hands its user context and the request values to the package library's
 * GeteinstellungendataAsync, which does the read, and returns its string unchanged. When no
 * company id is sent, the current user's company is used.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

//Query handler with DTO
namespace CYNOVIK.MasterData.BL.Features.V0.Radix
{
    public class RadixPropertyQuery : IRequest<string>
    {
        public string CompanyId { get; set; }
        public string Section { get; set; }
        public string Label { get; set; }
        public string DefaultValue { get; set; }
    }
    public class UserPropertyQueryHandler : IRequestHandler<RadixPropertyQuery, string>
    {
        private UserContext _Context;
        private IPackAcslib _IPackAcslib;
        private ICurrentUserResolverService _CurrentUserResolverService;

        public UserPropertyQueryHandler(UserContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _IPackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(RadixPropertyQuery request, CancellationToken cancellationToken)
        {
            // The request object itself is changed here, so the caller sees the resolved company
            // id after the call.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                //If no Company is sent, take the default from User Context
                request.CompanyId = _CurrentUserResolverService.GetCompanyID();
            }

            var result = await _IPackAcslib.GeteinstellungendataAsync(_Context, request.CompanyId, request.Section, request.Label, request.DefaultValue);

            return result;
        }
    }
}
