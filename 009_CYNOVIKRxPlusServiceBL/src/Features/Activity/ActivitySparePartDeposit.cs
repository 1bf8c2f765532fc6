/*
 * Returns the spare-part depots the current user may use, as deposit DTOs. The handler collects
 * depot IDs from two sources: the user's employee record, and a per-user filter clause run against
 * ViewDepots. It then queries the company's active warehouse depots and narrows them to those IDs
 * when any were found. DepositHelper.Gets does the final mapping.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
   /// <summary>
   /// Carries no parameters; the handler takes user and company from the current-user resolver.
   /// </summary>
   public class SMSparePartDepositQuery : IRequest<List<DepositDto>>
   {
   }

   public class ActivitySparePartDepositQueryHandler : IRequestHandler<SMSparePartDepositQuery, List<DepositDto>>
   {
      private ServicemanagementContext _Context;
      private WarehouseContext _WarehouseContext;
      private ViewContext _ViewContext;
      private UserContext _UserContext;
      private ServicemanagementViewContext _ServicemanagementViewContext;
      private readonly IPackUty _PackUty;
      private readonly ICurrentUserResolverService _CurrentUserResolverService;

      public ActivitySparePartDepositQueryHandler(ServicemanagementContext context, WarehouseContext warehouseContext, ViewContext viewContext, UserContext userContext, ServicemanagementViewContext servicemanagementViewContext, IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
      {
         _Context = context;
         _WarehouseContext = warehouseContext;
         _ViewContext = viewContext;
         _UserContext = userContext;
         _ServicemanagementViewContext = servicemanagementViewContext;
         _PackUty = packUty;
         _CurrentUserResolverService = currentUserResolverService;
      }

      public async Task<List<DepositDto>> Handle(SMSparePartDepositQuery request, CancellationToken cancellationToken)
      {
         var userId = _CurrentUserResolverService.GetUserID();
         var companyId = _CurrentUserResolverService.GetCompanyID();
         var depotIds = new List<string>();

         // Only the first employee record matching company and user is read; its DepotID, when not
         // blank, becomes the first allowed depot.
         var itmp = await _Context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.Kode, q.DepotID }).FirstOrDefaultAsync(cancellationToken);
         if (itmp != null && !string.IsNullOrWhiteSpace(itmp.DepotID))
         {
            depotIds.Add(itmp.DepotID);
         }

         // FromSqlRaw binds the {0} placeholder to companyId as a parameter, while the property
         // clause below is appended as SQL text.
         string cmd = "SELECT depotid from ViewDepots WHERE firmaid = {0}";
         // Reads the user property APPSM_DEPOTS_ERSATZTEILE as a WHERE fragment over depotid; a
         // blank result skips the view lookup.
         string whereClause = await RadixHelper.GetUserProperty(_UserContext, _ViewContext, _PackUty, companyId, userId, "APPSM_DEPOTS_ERSATZTEILE", "depotid", null, cancellationToken: cancellationToken);
         if (!string.IsNullOrWhiteSpace(whereClause))
         {
            cmd = cmd + " and " + whereClause;

            // View IDs are appended after the employee depot, so duplicates can occur; Contains
            // below is unaffected by them.
            depotIds.AddRange(await _ServicemanagementViewContext.ViewDepots.FromSqlRaw(cmd, companyId).Select(q => q.Depotid).ToListAsync(cancellationToken));
         }

         // The base set is the company's depots that are neither inactive nor flagged
         // SummeJeStellplatz.
         var query = _WarehouseContext.Depots.Where(q => q.FirmaID == companyId && !q.Inaktiv && !q.SummeJeStellplatz);
         // With no collected IDs the filter is skipped and the whole base set is returned, not an
         // empty list; an employee without a depot and without a property clause sees all of them.
         if (depotIds.Any())
         {
            query = query.Where(q => depotIds.Contains(q.ID));
         }

         return await DepositHelper.Gets(query, cancellationToken);
      }
   }
}
