/*
 * Deletes a stock movement (a LagerBewegungen row) named by the delete command. The handler first
 * loads the movement's LagerID and Position by ID. It then asks whether the same LagerID has
 * movements at any other position. If there are none, the whole booking for that LagerID is passed
 * to _lagerbuchungCommandHandler.DeletelagerbuchungAsync. Otherwise raw SQL removes every row that
 * shares the movement's LagerID and position. Failures during deletion come back as
 * InvalidOperationException, while the guard failures before the try propagate unchanged.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using HtmlAgilityPack;
using CYNOVIK.MasterData.BL.Features.V0.TaxGroup;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.Company;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Model.Warehouse;
using CYNOVIK.MasterData.BL.Util;
using JalraRo.Core.BL;
using static CYNOVIK.MasterData.BL.Common.Extensions.FilterExtensions;
using System.Text.Json;
using CYNOVIK.MasterData.BL.Infrastructure.Material;
using CYNOVIK.MasterData.BL.Model.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Schedule;
using CYNOVIK.MasterData.BL.Model.Schedule;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using CYNOVIK.MasterData.BL.Features.V0.Zipcode;
using CYNOVIK.MasterData.BL.Model.Customer;
using Newtonsoft.Json.Linq;
using CYNOVIK.MasterData.BL.Common.CqrsMediator.Exceptions;
using CYNOVIK.MasterData.BL.Infrastructure.CRM;
using CYNOVIK.MasterData.BL.Features.V0.CrmDefinition;
using JalraRo.BL.Radix.Features.Crm;
using CYNOVIK.MasterData.BL.Model.CRM;
using CYNOVIK.MasterData.BL.Features.V0.Language;
using CYNOVIK.MasterData.BL.Features.V0.Currency;
using CYNOVIK.MasterData.BL.Features.V0.Costcentre;
using CYNOVIK.MasterData.BL.Features.V0.ControllingCategory;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.DispositionCategory;
using CYNOVIK.MasterData.BL.Features.V0.CompanyType;
using CYNOVIK.MasterData.BL.Features.V0.Vat;
using CYNOVIK.MasterData.BL.Features.V0.Paymentterms;
using CYNOVIK.MasterData.BL.Features.V0.Pricegroup;
using CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod;
using CYNOVIK.MasterData.BL.Features.V0.SupplierGroup;
using CYNOVIK.MasterData.BL.Features.V0.Supplier;


namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting
{
  /// <summary>
  /// Create, update or Delete a stockaccounting entity
  /// </summary>

    public partial class StockaccountingCommandHandler :
    IRequestHandler<StockaccountingPostCommand, StockaccountingResultDto>,
    IRequestHandler<StockaccountingPatchCommand, bool>,
    IRequestHandler<StockaccountingDeleteCommand, bool>
    
  {
    /// <summary>
    /// A blank ID fails the first guard before any database access. An ID with no matching row
    /// fails the second guard. In both cases the caller gets an exception, never false.
    /// </summary>
    public async Task<bool> Handle(StockaccountingDeleteCommand request, CancellationToken cancellationToken)
    {
        // Guard clause to ensure stockaccountingId is not null or empty  
        Guard.Against.NullOrWhiteSpace(request.StockaccountingId, nameof(request.StockaccountingId));

        // Retrieve the stock account from the database
        var stockAccount = await _Context.LagerBewegungen
                        .Where(q => q.ID == request.StockaccountingId)
                        .Select(q => new
                        {
                            LagerID = q.LagerID,
                            ID = q.ID,
                            Position = q.Position
                        })
                        .FirstOrDefaultAsync(cancellationToken);

        // Ensure the stock account was found  
        Guard.Against.Null(stockAccount, nameof(stockAccount));

        // Only the lookup and deletion below are wrapped. The guard exceptions above are not
        // converted to InvalidOperationException.
        try
        {
            //Check if there are any other movements in the warehouse before deleting the master data warehouse booking
            var listWarehouseMovements = await _Context.LagerBewegungen
                        .Where(q => q.LagerID == stockAccount.LagerID && q.Position != stockAccount.Position)
                        .Select(q => new
                        {
                            LagerID = q.LagerID,
                            ID = q.ID,
                            Position = q.Position
                        })
                        .ToListAsync(cancellationToken);

            // Example: the movement sits at position 1 of warehouse W. If W's only rows are at
            // position 1, the list is empty and the whole booking for W is deleted. If W also has
            // a row at position 2, only W's position-1 rows are removed by the SQL below.
            if (listWarehouseMovements.Count == 0)
            {
                //delete the master data warehouse booking
                await _lagerbuchungCommandHandler.DeletelagerbuchungAsync(_Context, stockAccount.LagerID);
            }
            else
            {
                // Delete the stock account
                string delete = $"DELETE LAGERBEWEGUNGEN WHERE LAGERBEWID IN (SELECT L.LAGERBEWID FROM LAGERBEWEGUNGEN L ";
                //where lagerid and position are the same as the stock account
                delete += " WHERE LAGERID IN (SELECT L2.LAGERID FROM LAGERBEWEGUNGEN L2 WHERE L2.LAGERBEWID = {0}) AND ";
                // Both {0} placeholders refer to the single argument, the requested ID. The
                // subqueries resolve that row's LAGERID and LAGERBEWPOSITION, so every row sharing
                // both values is deleted, not only the row with this ID.
                delete += " LAGERBEWPOSITION IN (SELECT L3.LAGERBEWPOSITION  FROM LAGERBEWEGUNGEN L3 WHERE L3.LAGERBEWID = {0}))";
                // ExecuteSqlRawAsync turns {0} into a database parameter, so the ID is not pasted
                // into the SQL text. The affected-row count it returns is not checked.
                await _Context.Database.ExecuteSqlRawAsync(delete, new object[] { request.StockaccountingId }, cancellationToken);
            }
            // True is returned whenever neither branch throws, whichever branch ran.
            return true;
        }
            catch (Exception ex)
        {
        // Only the text of the original exception and of its inner exception goes into the new
        // message. The original exception object is not attached as InnerException.
        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
  }

}
