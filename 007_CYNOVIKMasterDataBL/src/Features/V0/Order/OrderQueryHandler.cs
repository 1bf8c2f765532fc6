/*
 * Answers an order query by reading every order from the read-only master-data context and then
 * filling in each order's related records and positions in memory. Once the orders are loaded, it
 * collects the ids of the referenced currency, agent, payment type, responsible employee, customer
 * and shipping address. It fetches each of those sets with one query into a dictionary keyed by
 * id, and it also loads all document states plus the positions of the loaded orders. A final loop
 * replaces each reference with the fetched DTO and appends one position DTO per matching position
 * row. The queries run one after another, and no data is written back.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Order;

public partial class OrderQueryHandler : IRequestHandler<OrderQuery, List<OrderDto>>
{

    /// <summary>
    /// Read-only master-data context; every query in Handle runs against it.
    /// </summary>
    private readonly MasterDataContextReadOnly _Context;
    private readonly ViewContext _ViewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public OrderQueryHandler(
        MasterDataContextReadOnly context,
        ViewContext viewContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;

    }


    /// <summary>
    /// Orders come back in whatever order the database returns them, because the first query
    /// applies no ordering.
    /// </summary>
    public async Task<List<OrderDto>> Handle(OrderQuery request, CancellationToken cancellationToken)
    {

        var companyId = _CurrentUserResolverService.GetCurrentUser().CompanyId!;
        var language = _CurrentUserResolverService.GetCurrentUser().Language;


        // Projects each order row to a DTO carrying only its Id; the related references and
        // positions are filled in later by the loop below.
        List<OrderDto> orders = await (from q in _Context.Order
                                  
                                       select new OrderDto()
                                       {

                                           Id = q.Id


                                       }).ToListAsync();


            // These id sequences are deferred LINQ queries over the in-memory order list, so each
            // is evaluated only when its Contains filter is translated below; an order whose
            // reference is null contributes no id.
            var currencyIds = from q in orders where q.Currency != null select q.Currency.Id;
            var agentIds = from q in orders where q.Agent != null select q.Agent.Id;
            var paymentTypeIds = from q in orders where q.PaymentType != null select q.PaymentType.Id;
            var responsiblePersonIds = from q in orders where q.ResponsiblePerson != null select q.ResponsiblePerson.Id;
            var customerIds = from q in orders where q.Customer != null select q.Customer.Id;
            var shippingaddressIds = from q in orders where q.Shippingaddress != null select q.Shippingaddress.Id;

            // Materialized with ToList so the position query gets a fixed id list, which EF Core
            // translates into an IN-style filter on OrderId.
            var orderIds = (from q in orders select q.Id).ToList();


            // All document states are loaded without a filter, because both the order lookup and
            // the position lookup below search this list by Id.
            var documentstates = await (from q in _Context.Documentstate
select new Features.V0.Documentstate.DocumentstateDto()
{

    Id = q.Id,

    Name = q.Name,
    Icon = q.Icon,

}).ToListAsync();


    // Each lookup table is keyed by entity Id so the loop can swap a reference for its full DTO
    // through the indexer; ToDictionaryAsync throws if two returned rows share a key.
    var currencys = await  (from q in _Context.Currency
                            where currencyIds.Contains(q.Id)
                            select new
                            {
                                ID = q.Id,
                                data = new Features.V0.Currency.CurrencyDto()
                            {

                                Id = q.Id,

                                Name = q.Name,
                                Description = q.Description
                            }
                            }).ToDictionaryAsync(q => q.ID, q => q.data);


    var agents = await  (from q in _Context.Agent
                        where agentIds.Contains(q.Id)
                        select new
                        {
                            ID = q.Id,
                            data = new Features.V0.Agent.AgentDto()
                        {

                            Id = q.Id,

                            Icon = q.Icon,
                        	Imagethumb = q.Imagethumb,
						
                            Name = q.Name,
                            Color = q.Color
                        }
                        }).ToDictionaryAsync(q => q.ID, q => q.data);


    var paymentTypes = await  (from q in _Context.PaymentType
                            where paymentTypeIds.Contains(q.Id)
                            select new
                            {
                                ID = q.Id,
                                data = new Features.V0.PaymentType.PaymentTypeDto()
                            {

                                Id = q.Id,

                                Kuerzel = q.Kuerzel,
                                Bezeichner = q.Bezeichner
                            }
                            }).ToDictionaryAsync(q => q.ID, q => q.data);


    var responsiblePersons = await  (from q in _Context.Employee
                                 where responsiblePersonIds.Contains(q.Id)
                                 select new
                                 {
                                     ID = q.Id,
                                     data = new Features.V0.Employee.EmployeeDto()
                                 {

                                     Id = q.Id,

                                     Name = q.Name,
                                     AccessKey = q.AccessKey
                                 }
                                 }).ToDictionaryAsync(q => q.ID, q => q.data);


    // The customer's Name is exposed to callers under Description.
    var customers = await  (from q in _Context.Customer
                            where customerIds.Contains(q.Id)
                            select new
                            {
                                ID = q.Id,
                                data = new OrderCustomerDto()
                            {

                                Id = q.Id,

                                Description = q.Name
                            }
                            }).ToDictionaryAsync(q => q.ID, q => q.data);


    // The address's German-named columns are mapped onto the DTO's English members, so callers see
    // Description, Street, PostalCode and Town.
    var shippingaddresses = await  (from q in _Context.ShippingAddress
                                where shippingaddressIds.Contains(q.Id)
                                select new
                                {
                                    ID = q.Id,
                                    data = new OrderShippingAddressDto()
                                {

                                    Id = q.Id
                                     ,
                                    Description = q.Bezeichnung,
                                    Street = q.Strasse,
                                    PostalCode = q.Plz,
                                    Town = q.Ort
                                }
                                }).ToDictionaryAsync(q => q.ID, q => q.data);


// Positions for all loaded orders are fetched in one query into anonymous objects; only a subset
// of these projected fields is copied into position DTOs further down.
var orderpositions = await  (from q in _Context.Orderposition
                              where orderIds.Contains(q.OrderId)
                              select new
{

    Id = q.Id,

    OrderId = q.OrderId,

    TarifferID = q.TarifferId,

    PositionCounter = q.PositionCounter,
    Etikett = q.Etikett,
    Bezeichnung = q.Bezeichnung,
    Mengeneinheit = q.Mengeneinheit,
    Kundenrabatt = q.Kundenrabatt,
    Preis = q.Preis,
    Menge = q.Menge,
    Mengenrabatt = q.Mengenrabatt,
    Zwischensumme = q.Zwischensumme,
    Gesamtsumme = q.Gesamtsumme,
    Mengengerust = q.Mengengerust,
    Bruttogewicht = q.Bruttogewicht,
    Nettogewicht = q.Nettogewicht,
    Nettonetto = q.Nettonetto,
    Verpackungsrabatt = q.Verpackungsrabatt,
    Sonderrabatt = q.Sonderrabatt,
    LastEditDate = q.LastEditDate,
    CreatedDate = q.CreatedDate,
    entryDate = q.EntryDate,
    Dokzustandid = q.Dokzustandid,
    VermerkGewicht = q.VermerkGewicht,
    AdjustPrice = q.AdjustPrice,
    Pricing = q.Pricing,
    IndividualPricing = q.IndividualPricing,
    PriceOnRequest = q.PriceOnRequest,
    PricingLocked = q.PricingLocked,
    IgnoreManualPricing = q.IgnoreManualPricing,
    IgnoreOnOrderCopy = q.IgnoreOnOrderCopy,
    IgnoreOnRenegotiation = q.IgnoreOnRenegotiation,
    IgnoreOnPricingDocument = q.IgnoreOnPricingDocument,
    IgnoreOnPrint = q.IgnoreOnPrint,
    ColorOverlayPosition = q.ColorOverlayPosition,
    TarifferAttochangedate = q.TarifferAttochangedate,
    TarifferAttoaddeddate = q.TarifferAttoaddeddate,
    MasterTarifferAttochangedate = q.MasterTarifferAttochangedate,
    EeftarifferAttochangedate = q.EeftarifferAttochangedate,
    TarifferAttoapprovaldate = q.TarifferAttoapprovaldate,
    AdjustedTarifferAttoapprovaldate = q.AdjustedTarifferAttoapprovaldate,
    TarifferAttochangeddate = q.TarifferAttochangeddate,
    TarifferAttomanualpricingdate = q.TarifferAttomanualpricingdate,
    SetPriceAttochangedate = q.SetPriceAttochangedate,
    TarifferAttopricingdate = q.TarifferAttopricingdate,
    ListenpreisOriginal = q.ListenpreisOriginal,
    TarifferAttopricingvalue = q.TarifferAttopricingvalue,
    TarifferAttopricingPercent = q.TarifferAttopricingPercent,
    EefAttopricingPercent = q.EefAttopricingPercent,
    DiscountPercentSetManual = q.DiscountPercentSetManual,
    TarifferAttopolicyValue = q.TarifferAttopolicyValue,
    PriceruleAttojson = q.PriceruleAttojson,

}).ToListAsync();


  // Stitches the lookups into each order; the null checks leave an order unchanged for any
  // reference it doesn't have.
  foreach (var order in orders)
  {
           
           if(order.Documentstate != null)
           {
           // First throws InvalidOperationException when no loaded document state has the
           // referenced id.
           order.Documentstate = documentstates.First(q => q.Id == order.Documentstate.Id);
           }

           if(order.Currency != null)
           {
           // The dictionary indexer throws KeyNotFoundException if the referenced id wasn't among
           // the fetched rows; the same holds for the lookups that follow.
           order.Currency = currencys[order.Currency.Id];
           }
           if(order.Agent != null)
           {
           order.Agent = agents[order.Agent.Id];
           }
           if(order.PaymentType != null)
           {
           order.PaymentType = paymentTypes[order.PaymentType.Id];
           }
           if(order.ResponsiblePerson != null)
           {
           order.ResponsiblePerson = responsiblePersons[order.ResponsiblePerson.Id];
           }
           if(order.Customer != null)
           {
           order.Customer = customers[order.Customer.Id];
           }
           if(order.Shippingaddress != null)
           {
           order.Shippingaddress = shippingaddresses[order.Shippingaddress.Id];
           }

           // The full position list is scanned once per order, so the work grows with orders times
           // positions; for example, 100 orders and 2,000 positions mean 200,000 OrderId
           // comparisons.
           foreach (var q in orderpositions.Where(q => q.OrderId == order.Id))
           {
         // Positions must already be a non-null collection on each OrderDto, since nothing here
         // creates it. Nullable numeric columns fall back to zero, so a row with a null Menge
         // shows 0 rather than null. The document state lookup throws if Dokzustandid matches no
         // loaded state.
         order.Positions.Add(new OrderDetailPositionDto()
         {
            Id = q.Id,
            Bezeichnung = q.Bezeichnung,
            Etikett = q.Etikett,
            Einheit = q.Mengeneinheit,
            Documentstate = documentstates.First(x => x.Id == q.Dokzustandid),

            Kundenrabatt = q.Kundenrabatt??0,
            Menge = q.Menge??0,
            Mengenrabatt = q.Mengenrabatt??0,
            Nettogewicht = q.Nettogewicht??0,
            Preis = q.Preis??0,
            Verpackungsrabatt = q.Verpackungsrabatt??0,
            VermerkGewicht = q.VermerkGewicht??0
         });
           }

  }


        // Returns the same DTO instances built by the first query, now with their references
        // replaced and their positions appended.
        return orders;
        
    }

}
