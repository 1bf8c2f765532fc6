/*
 * Lists the active activity types of the current user's company, optionally narrowed to one ID.
 * The handler filters the read-only context and orders the rows by code. It projects each row into
 * SMActivityTypeDto, choosing the description by user language and marking the type configured for
 * new activities as default.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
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
   /// Type carries the stored input mode as ActivityType; IsDefault tells the client which type to
   /// preselect.
   /// </summary>
   public class SMActivityTypeDto
   {
      public string Id { get; set; }
      public string Code { get; set; }
      public string Description { get; set; }
      public ActivityType Type { get; set; }
      public bool? IsDefault { get; set; }
   }

   public class SMActivityTypesQuery : IRequest<List<SMActivityTypeDto>>
   {
      public string Id { get; set; }
   }

   public class SMActivityTypesQueryHandler : IRequestHandler<SMActivityTypesQuery, List<SMActivityTypeDto>>
   {
      private readonly ServicemanagementContextReadOnly _Context;
      private readonly RxPlusServiceConfig _Config;
      private readonly ICurrentUserResolverService _CurrentUserResolverService;

      public SMActivityTypesQueryHandler(ServicemanagementContextReadOnly context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
      {
         _Context = context;
         _Config = config.Value;
         _CurrentUserResolverService = currentUserResolverService;
      }

      public async Task<List<SMActivityTypeDto>> Handle(SMActivityTypesQuery request, CancellationToken cancellationToken)
      {
         string companyId = _CurrentUserResolverService.GetCompanyID();
         var language = _CurrentUserResolverService.GetUserLanguage();

         IQueryable<AktivitaetenArtenDb> _baseQuery = _Context.AktivitaetenArten.Where(q => q.FirmaID == companyId && q.Inaktiv == false);

         // A blank Id returns every active type of the company; an Id that matches nothing yields
         // an empty list.
         if (!string.IsNullOrWhiteSpace(request.Id))
         {
            _baseQuery = _baseQuery.Where(q => q.ID == request.Id);
         }

         // Sorting uses the untrimmed Kode while Code is trimmed. The description comes from one
         // of the three Bezeichnung columns by language. The enum cast does not check the value,
         // so numbers outside ActivityType's members pass through. IsDefault is true only where
         // the ID equals ActivityTypeId_NewActivity.
         return await _baseQuery.OrderBy(q => q.Kode).Select(q => new SMActivityTypeDto()
         {
            Id = q.ID,
            Code = q.Kode.Trim(),
            Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
            Type = (ActivityType)q.EingabeArt,
            IsDefault = q.ID == _Config.ActivityTypeId_NewActivity
         }).ToListAsync(cancellationToken);
      }
   }
}
