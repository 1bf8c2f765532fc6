/*
 * Returns the menu items for the current user's company by passing the company id to
 * MenuHelper.GetMenuItems. MenueQuery carries no data, because the company comes from the resolved
 * user.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using CYNOVIK.RxPlusService.BL.Helpers;

namespace CYNOVIK.RxPlusService.BL.Feature.Menu {
  public class MenueQuery : IRequest<MenuItems> {
  }

  public class MenuQueryHandler : IRequestHandler<MenueQuery, MenuItems> {
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public MenuQueryHandler(
      ICurrentUserResolverService currentUserResolverService
    ) {
      this._CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<MenuItems> Handle(MenueQuery request, CancellationToken cancellationToken) {
      var companyId = this._CurrentUserResolverService.GetCompanyID();
      // Throws when the company id is null, empty or whitespace, so no menu is built without a
      // company.
      Guard.Against.NullOrWhiteSpace(companyId);

      return await MenuHelper.GetMenuItems(companyId);
    }
  }
}
