/*
 * Wraps the master-data activity time query for the service app, with an optional lookup of the
 * open time entry from an external iOS API. The handler copies the request into an
 * ActivityTimeQuery, takes the current-employee restriction from configuration, and forwards the
 * query through MediatR. When OpenTime is true and an API URL is configured, it first asks the
 * API. It returns an empty list when the API has nothing, otherwise it logs the chosen ID.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Features.V0.Radix;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
   /// <summary>
   /// All fields are forwarded unchanged to ActivityTimeQuery; OpenTime set to true also triggers
   /// the API lookup in the handler.
   /// </summary>
   public class SMActivityTimeQuery : IRequest<List<CYNOVIK.MasterData.BL.Features.V0.Activity.ActivityTimeDto>>
   {
      public string Id { get; set; }
      public List<string> Ids { get; set; }
      public string ActivityId { get; set; }
      public string EmployeeId { get; set; }
      public bool? OpenTime { get; set; }
   }




   public class SMActivityTimeQueryHandler : IRequestHandler<SMActivityTimeQuery, List<CYNOVIK.MasterData.BL.Features.V0.Activity.ActivityTimeDto>>
   {
      private IMediator _Mediator;
      private ProtokollContext _ProtokollContext;
      private readonly IIosApi _IosApi;
      private readonly RxPlusServiceConfig _Config;
      private readonly ICurrentUserResolverService _CurrentUserResolverService;


      public SMActivityTimeQueryHandler(IMediator mediator, ProtokollContext protokollContext, IIosApi iosApi, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
      {
         _Mediator = mediator;
         _ProtokollContext = protokollContext;
         _IosApi = iosApi;
         _CurrentUserResolverService = currentUserResolverService;
         _Config = config.Value;
      }

      public async Task<List<ActivityTimeDto>> Handle(SMActivityTimeQuery request, CancellationToken cancellationToken)
      {
         // Built before the API call so the open-time branch can add IdOpenFromIos to the same
         // query object.
         ActivityTimeQuery requestActivityTimeQuery = new ActivityTimeQuery()
         {
            Ids = request.Ids,
            ActivityId = request.ActivityId,
            EmployeeId = request.EmployeeId,
            Id = request.Id,
            OpenTime = request.OpenTime,
            OnlyTheActivityTimesOfTheCurrentEmployee = _Config.ShowOnlyTheActivityTimesOfTheCurrentEmployee
         };

         // A null OpenTime counts as false, and a blank IosApiUrl disables the API path even when
         // open times are requested.
         if (request.OpenTime.GetValueOrDefault(false) && !string.IsNullOrWhiteSpace(_Config.IosApiUrl))
         {
            List<TodoTimeDto> todoTimes = await IosApiHelper.GetTodoTimesAsync(_IosApi, _Config.IosApiUrl, _Config.IosApiKey, request.EmployeeId, request.ActivityId, true, _CurrentUserResolverService.GetCompanyID(), _CurrentUserResolverService.GetUserID(), _ProtokollContext, cancellationToken);
            if (todoTimes == null || todoTimes.Count == 0)
            {
               return new List<ActivityTimeDto>();
            }

            requestActivityTimeQuery.IdOpenFromIos = todoTimes.FirstOrDefault()?.ActivityTimeId;
            // A protocol record of the ID taken from the API is written before the actual query is
            // sent.
            await _Mediator.Send(new RadixSystemProtocolCommand() { Command = "ActivityTime-GET", Target = "IOS", Text = "IdOpenFromIos: " + requestActivityTimeQuery.IdOpenFromIos }, cancellationToken);
         }

         // Both the plain path and the API path with a result end here; the result is whatever the
         // ActivityTimeQuery handler returns.
         return await _Mediator.Send(requestActivityTimeQuery, cancellationToken);
      }
   }
}
