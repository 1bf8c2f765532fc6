/*
 * Answers a MediatR query with the offer documents of the current user's company, optionally
 * narrowed to one offer id and/or one document id. Rows from the view context are first projected
 * into OfferDto objects whose nested customer, shipping address, currency, shipment medium and
 * shipment method are placeholders holding only an Id. The handler then batch-loads those
 * reference records from the master data context into dictionaries keyed by Id and swaps each
 * placeholder for the loaded DTO. Finally, for each offer, it loads the movement lines in the
 * user's language and attaches hint texts to them.
 */
using System.Collections.Generic;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.Base.Dto;
using JalraRo.Core.BL.Base.Extensions;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Currency;
using CYNOVIK.MasterData.BL.Features.Customer;
using CYNOVIK.MasterData.BL.Features.MailMergeSign;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.ShippingAddress;
using CYNOVIK.MasterData.BL.Features.Shipmentmedium;
using CYNOVIK.MasterData.BL.Features.Shipmentmethod;
using System;
using JalraRo.Core.BL.Base.Exceptions;
using static JalraRo.Core.BL.Base.Common.Constants;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Enums;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Linq;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Context;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using JalraRo.Core.BL.Radix.Extensions;
using JalraRo.Core.BL.Base.Authentication;
using JalraRo.Core.BL.Base.Common;

namespace CYNOVIK.MasterData.BL.Features.Offer;

/// <summary>
/// Two contexts are used: the view context supplies offer headers and movement lines, and the
/// master data context supplies reference records and hints.
/// </summary>
public class OfferQueryHandler : IRequestHandler<OfferQuery, List<OfferDto>>
{
    /// <summary>
    /// Source of the reference lookups (currencies, customers, shipping addresses, shipment media
    /// and methods) and of the hint texts.
    /// </summary>
    private readonly MasterDataContext _Context;
    /// <summary>
    /// Source of the offer header view and the movement report view.
    /// </summary>
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Supplies the company id that scopes every offer, and the language that selects the movement
    /// texts.
    /// </summary>
    private readonly Lib.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;


    public OfferQueryHandler(

        Infrastructure.MasterData.MasterDataContext context,
        Infrastructure.Views.ViewContext viewContext,
        Lib.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService
        )
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }

   

    /// <summary>
    /// Runs one query for the headers, up to five batched lookups, and then, for each offer, one
    /// movement query plus one hint query when the offer has movements. An empty header result
    /// skips all of the later steps.
    /// </summary>
    public async Task<List<OfferDto>> Handle(OfferQuery request, CancellationToken cancellationToken)
    {
        // These values are resolved before the guards run. The user id is read but is not used
        // anywhere below.
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userId = _CurrentUserResolverService.GetUserID();
        UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

        // Guard.Against.NullOrWhiteSpace throws when the company id is null, empty or whitespace,
        // so no query runs without a company scope.
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.Null(request);

        // Company scoping comes first, and the optional filters below only narrow it further. A
        // caller therefore never sees rows of another company.
        var query = _ViewContext.ViewAngebote_Dokumente.Where(q => q.Firmaid == companyId);


        // An empty or whitespace Id or DokId adds no filter. With both empty, every offer document
        // of the company is returned.
        if (!string.IsNullOrWhiteSpace(request.Id)) query = query.Where(q => q.Angid == request.Id);
        if (!string.IsNullOrWhiteSpace(request.DokId)) query = query.Where(q => q.Dokid == request.DokId);



        // Nested objects are created only when their id column is non-empty, so a null here means
        // the offer has no such reference. Movements starts as an empty list and is replaced
        // during enrichment.
        List<OfferDto> result = await query.Select(q => new OfferDto
        {
            Id = q.Angid,
            DocumentId = q.Dokid,
            Customer = string.IsNullOrEmpty(q.Kunid) ? null : new Features.Customer.CustomerDto
            {
                Id = q.Kunid  
            },
            Shippingaddress = string.IsNullOrEmpty(q.Kzusadrid) ? null : new Features.ShippingAddress.ShippingAddressDto
            {
                Id = q.Kzusadrid
            },
            Currency = string.IsNullOrEmpty(q.Waehrid) ? null : new Features.Currency.CurrencyDto
            {
                Id = q.Waehrid
            },
            Number = q.Angkey,
            Documentdate = q.Dokdatum,
            Deliverydate = q.Angtermindatum,
            AgentId = q.Vertrid,
            AgentId2 = q.Vertrid2,
            DeliveryConditionId = q.Liefbedid,
            DeliveryConditionAmount = q.Dokliefbedwertow,
            InvoiceAbsoluteDiscountAmount = q.Dokrechnungsrabattabsow,
            Shipmentmedium = string.IsNullOrEmpty(q.Versmittelid) ? null : new Features.Shipmentmedium.ShipmentmediumDto
            {
                Id = q.Versmittelid
            },
            Shipmentmethod = string.IsNullOrEmpty(q.Versartid) ? null : new Features.Shipmentmethod.ShipmentmethodDto
            {
                Id = q.Versartid
            },
            PaymentmethodId = q.Zartid,
            Cig = q.Dokcig,
            Cup = q.Dokcup,
            CustomerRequestDate = q.Angkunanfragedatum,
            CustomerRequestNumber = q.Angkunanfragenummer,
            DesiredDate = q.Angwunschtermindatum,
            Movements = new List<OffermovementDto>(), 
            

        }).ToListAsync(cancellationToken);

        // ToListAsync does not return null, so this condition only matters for an empty result. In
        // that case the empty list is returned with no further queries.
        if (result?.Count > 0)
        {

            // Collapses repeated ids before they are used in Contains, which becomes an IN filter.
            // For example, three offers with currencies A, A and B query only {A, B}.
            var currencyIds = result.Where(q => q.Currency != null).Select(q => q.Currency.Id).ToList().Distinct();
            // Only the Id and the Kode column (as Symbol) are filled. ToDictionaryAsync throws if
            // two returned rows share the same ID.
            Dictionary<string, CurrencyDto> currencies = await _Context.Waehrungen
            .Where(q => currencyIds.Contains(q.ID))
            .Select(q => new { ID = q.ID,
                data = new CurrencyDto
                {
                   Id = q.ID,
                    Symbol = q.Kode,
                }
            })
             .ToDictionaryAsync(q => q.ID, q => q.data);


            var customerIds = result.Where(q => q.Customer != null).Select(q => q.Customer.Id).ToList().Distinct();
            // Builds the full customer DTO from the customer row and its Adressen navigation.
            // Country and Currency become an empty string when their navigation is null, and both
            // codes, like the language id, are trimmed.
            Dictionary<string, CustomerDto> customers = await _Context.Kunden
              .Where(q => customerIds.Contains(q.ID))
              .Select(q => new
              {
                  ID = q.ID,
                  data = new CustomerDto
                  {
                      Id = q.ID,
                      CompanyId = q.FirmaID,
                      Number = q.Nummer,
                      Description = q.Adressen.Bezeichnung,
                      Optional = q.Adressen.Zusatz,
                      Street = q.Adressen.Strasse,
                      Streetnumber = q.Adressen.Hausnummer,
                      PostalCode = q.Adressen.PLZ,
                      Town = q.Adressen.Ort,
                      Province = q.Adressen.Provinz,
                      Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                      Currency = q.Waehrungen != null ? q.Waehrungen.Kode.Trim() : "",
                      Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                      IsoVatnumber = new Common.ValueObjects.IsoVatnumber { VatNumber =  q.Adressen.MwStNr, Isocode = q.Adressen.IsoNr },
                      Taxnumber = q.Adressen.SteuerNr,
                      Origin = (Origintype?)(Origintype)q.Herkunft,
                      VatCalculation = (VatCalculationtype?)(VatCalculationtype)q.MwStBerechnung,
                      Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                      EmailPEC = q.Adressen.EMailPEC,
                      Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                      Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                      Url = q.Adressen.Url
                  }
              })
               .ToDictionaryAsync(q => q.ID, q => q.data);

            // Starts as an empty dictionary so that the TryGetValue in the loop below still works
            // when no offer has a shipping address and the query is skipped.
            Dictionary<string,ShippingAddressDto> shippingaddress = new Dictionary<string, ShippingAddressDto>();

            // The Distinct result is never null, so the check below depends only on Count(), which
            // enumerates the distinct ids.
            var shippingaddressIds = result.Where(q => q.Shippingaddress != null).Select(q => q.Shippingaddress.Id).ToList().Distinct();
          
            // Unlike the other lookups, this one runs its query only when at least one id exists.
            if (shippingaddressIds!=null && shippingaddressIds.Count()>0)
            { 
            // DefaultShippingAddress comes from Vorschlag. The other fields mirror the customer
            // address mapping, without Currency, Origin or VatCalculation.
            shippingaddress =  await _Context.KundenZusatzAdressen
             .Where(q => shippingaddressIds.Contains(q.ID))
             .Select(q => new
             {
                 ID = q.ID,
                 data = new ShippingAddressDto
                 {
                     Id = q.ID,
                     CompanyId = q.FirmaID,
                     DefaultShippingAddress = q.Vorschlag,
                     Description = q.Adressen.Bezeichnung,
                     Optional = q.Adressen.Zusatz,
                     Street = q.Adressen.Strasse,
                     Streetnumber = q.Adressen.Hausnummer,
                     PostalCode = q.Adressen.PLZ,
                     Town = q.Adressen.Ort,
                     Province = q.Adressen.Provinz,
                     Country = q.Adressen.Landesbezeichnungen != null ? q.Adressen.Landesbezeichnungen.Kode.Trim() : "",
                     Language = !string.IsNullOrWhiteSpace(q.Adressen.KorrSprID) ? q.Adressen.KorrSprID.Trim() : "",
                     IsoVatnumber = new Common.ValueObjects.IsoVatnumber { VatNumber =  q.Adressen.MwStNr, Isocode = q.Adressen.IsoNr },
                     Taxnumber = q.Adressen.SteuerNr,
                     Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
                     EmailPEC = q.Adressen.EMailPEC,
                     Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
                     Fax = FaxnumberHelper.ValueToFaxnumberList(q.Adressen.Telefax),
                     Url = q.Adressen.Url 
                 }
             })
              .ToDictionaryAsync(q => q.ID, q => q.data);
            }

            // Shipment media are loaded with just Id and Code, using the same distinct-id batching
            // as the currencies.
            var shipmentmediumIds = result.Where(q => q.Shipmentmedium != null).Select(q => q.Shipmentmedium.Id).ToList().Distinct();
            Dictionary<string, ShipmentmediumDto> shipmentmedium = await _Context.Versandmittel
            .Where(q => shipmentmediumIds.Contains(q.ID))
            .Select(q => new { 
                ID = q.ID,
                 data = new ShipmentmediumDto
                {
                    Id = q.ID,
                    Code = q.Kode,
                }
            })
            .ToDictionaryAsync(q => q.ID, q => q.data); ;

            // Shipment methods are loaded the same way, with just Id and Code.
            var shipmentmethodIds = result.Where(q => q.Shipmentmethod != null).Select(q => q.Shipmentmethod.Id).ToList().Distinct();
            Dictionary<string, ShipmentmethodDto> shipmentmethod = await _Context.Versandarten
            .Where(q => shipmentmethodIds.Contains(q.ID))
            .Select(q => new
            {
                ID = q.ID,
                data = new ShipmentmethodDto
                {
                    Id = q.ID,
                    Code = q.Kode,
                }
            })
          .ToDictionaryAsync(q => q.ID, q => q.data);

            // A placeholder is replaced only when its id was found in the lookup. An id with no
            // matching master record keeps the placeholder that carries only the Id.
            foreach (var offer in result)
            {
                //Currency mapping entity
                if (offer.Currency != null && currencies.TryGetValue(offer.Currency.Id, out CurrencyDto Currency))
                {
                    // Assigning the dictionary instance means that offers sharing a currency id
                    // hold the same CurrencyDto object. The same applies to the other four
                    // lookups.
                    offer.Currency = Currency;
                }
                //Customer mapping entity
                if (offer.Customer != null && customers.TryGetValue(offer.Customer.Id, out CustomerDto Customer))
                {
                    offer.Customer = Customer;
                }
                //Shippingaddress mapping entity
                if (offer.Shippingaddress != null && shippingaddress.TryGetValue(offer.Shippingaddress.Id, out ShippingAddressDto Shippingaddress))
                {
                    offer.Shippingaddress = Shippingaddress;
                }
                //Shipmentmedium mapping entity
                if (offer.Shipmentmedium != null && shipmentmedium.TryGetValue(offer.Shipmentmedium.Id, out ShipmentmediumDto Shipmentmedium))
                {
                    offer.Shipmentmedium = Shipmentmedium;
                }
                //Shipmentmethod mapping entity
                if (offer.Shipmentmethod != null && shipmentmethod.TryGetValue(offer.Shipmentmethod.Id, out ShipmentmethodDto Shipmentmethod))
                {
                    offer.Shipmentmethod = Shipmentmethod;
                }

                // Runs one query per offer, matching movement rows on the offer Id and on the
                // language id that CommonHelper.GetRadixSprId derives from the user's language.
                // Each measurement unit gets a fixed Conversation of 1 and type None. Price and
                // Amount are converted to double.
                offer.Movements = await _ViewContext.ViewAngebotebew_Reports
                      .Where(q => q.Id == offer.Id && q.Sprid == CommonHelper.GetRadixSprId(language))
                      .Select(q => new OffermovementDto
                      {
                          Id = q.Bewid,
                          OfferId = q.Id,
                          Position = q.Bewposition,
                          Article = string.IsNullOrEmpty(q.Artid) ? null : new Features.Article.ArticleDto
                          {
                              Id = q.Artid,
                              Code = q.Artkode,
                          },
                          MeasurementUnit = string.IsNullOrEmpty(q.Massid) ? null : new Features.MeasurementUnit.MeasurementUnitDto
                          {
                              Id = q.Massid,
                              Code = q.Masskode,
                              Conversation = 1,
                              Type = MeasurementUnittype.None
                          },
                          Description = q.Bewzeilentextnohtml,
                          Quantity = q.Bewmenge,
                          Price = (double)q.Bewpreisow,
                          Discount1 = q.Bewzeilenrabatt1,
                          Discount2 = q.Bewzeilenrabatt2,
                          Amount = (double)q.Bewgesamtpreisow,
                      })
                      .ToListAsync(cancellationToken);

                // Offers with no movement lines skip the hint query and keep an empty list.
                if (offer.Movements?.Count > 0)
                {

                  // Only the ids of this offer's movements are collected, so each hint query is
                  // limited to a single offer.
                  var movementIds = offer.Movements.Select(q => q.Id).ToList();
                // Only the movement id and the text are fetched. Rows whose AngBewID matches none
                // of the collected ids are excluded.
                var hints = await _Context.Hinweise
                    .Where(q => movementIds.Contains(q.AngBewID))
                    .Select(q => new { AngBewID = q.AngBewID, Text = q.Text }).ToListAsync(cancellationToken);

                // Each hint is applied in the order the rows are returned. If a movement has
                // several hints, the last one assigned stays in Tip.
                foreach (var tip in hints)
                {
                    // A linear search over this offer's movements. If no movement has the hint's
                    // id, the hint is skipped.
                    var dto = offer.Movements.Where(q => q.Id == tip.AngBewID).FirstOrDefault();
                    if (dto != null) dto.Tip = tip.Text;
                }

                }
                

            }
        }



        // Returns the enriched list. When nothing matched the company and filters, the list is
        // empty, not null.
        return result;


    }

    
}
