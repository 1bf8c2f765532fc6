/*
 * Exposes one authorized GET that sends a parameterless UserSettingsQuery through MediatR and
 * returns the resulting UserSettings unchanged.
 */
using JalraRo.Api.Controller;
using CYNOVIK.RxPlusService.BL.Feature.User;

using MediatR;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.RxPlusService.Api.Controllers;

[Authorize]
public class UserSettingsController : ControllerImBase
{
    #region Constructors

    public UserSettingsController( IMediator mediator ) : base(mediator)
    {
    }

    #endregion

    [HttpGet]
    public async Task<UserSettings> Get()
    {
        // The query carries no input, so its handler decides which settings to load.
        UserSettings response = await _Mediator.Send( new UserSettingsQuery() );
        return response;
    }
}
