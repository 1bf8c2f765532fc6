/*
 * Returns the customer list for one company as CustomerDto objects, filtered by whichever optional
 * criteria the CustomerQuery carries. The handler builds one EF Core query over the read-only
 * customer context, adds a Where clause for each criterion that is set, pages it and projects it
 * straight into DTOs. After the query runs it fills in three values that the projection cannot:
 * the price list code from the classification context, the current-year account number from the
 * customer context, and the user code from the user context. Each extra lookup is one batched
 * query keyed by the distinct ids from the loaded page, so the number of round trips does not grow
 * with the number of customers.
 */
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Classification;
using CYNOVIK.MasterData.BL.Infrastructure.User;

namespace CYNOVIK.MasterData.BL.Features.Customer
{
    /// <summary>
    /// MediatR handler for CustomerQuery. All three contexts are read-only and are used only for
    /// lookups, never for writes.
    /// </summary>
    public class CustomersQueryHandler : IRequestHandler<CustomerQuery, List<CustomerDto>>
    {
        /// <summary>
        /// Supplies customers, their addresses and related code tables, and the per-year account
        /// numbers.
        /// </summary>
        private readonly CustomerContextReadOnly _Context;
        private readonly ClassificationContextReadOnly _ClassificationContext;
        private readonly UserContextReadOnly _UserContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// The constructor
        /// </summary>
        public CustomersQueryHandler(
            CustomerContextReadOnly context,
            ClassificationContextReadOnly classificationContext,
            UserContextReadOnly userContext,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ClassificationContext = classificationContext;
            _UserContext = userContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Each filter set on the request narrows the result with AND; an unset filter adds
        /// nothing. The query runs once, and the follow-up lookups only run when at least one
        /// customer came back.
        /// </summary>
        public async Task<List<CustomerDto>> Handle(CustomerQuery request, CancellationToken cancellationToken)
        {
            // A company id on the request takes precedence over the caller's company. If neither
            // gives a non-blank value, the guard throws before any database access.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            if (!string.IsNullOrWhiteSpace(request.CompanyId)) { companyId = request.CompanyId; }
            Guard.Against.NullOrWhiteSpace(companyId);
            // Orders by address description, then by customer number, before paging is applied.
            // This keeps Skip/Take pages stable across calls.
            IQueryable<KundenDb> query = _Context.Kunden.Where(q => q.FirmaID == companyId)
                .OrderBy(q => q.Adressen.Bezeichnung)
                .ThenBy(q => q.Nummer);
            // Active is three-valued: null returns both active and inactive customers, true
            // returns only those with Inaktiv false, and false returns only those with Inaktiv
            // true.
            if (request.Active != null)
            {
                if (request.Active.Value) query = query.Where(q => q.Inaktiv == false);
                else query = query.Where(q => q.Inaktiv == true);
            }
            // The single number, number list, single id and id list filters can all apply at once.
            // Setting more than one of them gives their intersection.
            if (request.Number > 0) query = query.Where(q => q.Nummer == request.Number);
            if (request.Numbers?.Count > 0) query = query.Where(q => request.Numbers.Contains(q.Nummer));
            if (!string.IsNullOrEmpty(request.Id)) query = query.Where(q => q.ID == request.Id);
            if (request.Ids?.Count > 0) query = query.Where(q => request.Ids.Contains(q.ID));
            // Substring match on the raw e-mail field, so a partial address such as a domain also
            // matches.
            if (!string.IsNullOrEmpty(request.Email)) query = query.Where(q => q.Adressen.EMail.Contains(request.Email));
            if (!string.IsNullOrWhiteSpace(request.Usercode))
            {
                // Trims and lowercases the request's own Usercode, so the caller sees the
                // normalised value afterwards.
                request.Usercode = request.Usercode.Trim().ToLower();
                var benutzer = await _UserContext.Benutzer.Where(q => q.Kode.Trim().ToLower() == request.Usercode)
                    .Select(q => new { Id = q.ID, q.Kode })
                    .FirstOrDefaultAsync(cancellationToken);
                // An unknown user code throws instead of returning an empty list.
                Guard.Against.Null(benutzer, "User");
                query = query.Where(q => q.BenID == benutzer.Id);
            }
            // Matches the tax number exactly, ignoring surrounding spaces and letter case.
            if (!string.IsNullOrWhiteSpace(request.Taxnumber)) query = query.Where(q => q.Adressen.SteuerNr.Trim().ToUpper() == request.Taxnumber.Trim().ToUpper());
            if (!string.IsNullOrWhiteSpace(request.VatNumber))
            {
                // The ISO code only narrows the search when a VAT number is also given; on its own
                // it is ignored.
                if (!string.IsNullOrWhiteSpace(request.Isocode)) query = query.Where(q => q.Adressen.IsoNr.Trim().ToUpper() == request.Isocode.Trim().ToUpper());
                query = query.Where(q => q.Adressen.MwStNr.Trim().ToUpper() == request.VatNumber.Trim().ToUpper());
            }
            if (!string.IsNullOrEmpty(request.Searchtext))
            {
                // Lowercased once so that each column below can be compared with a lowercased
                // Contains.
                request.Searchtext = request.Searchtext.ToLower();
                // The parse result is ignored. For non-numeric text, customerNumber stays 0, so
                // the number clause compares against 0 while the text clauses do the real
                // matching.
                long.TryParse(request.Searchtext, out long customerNumber);
                // A customer matches if any one of these fields matches. The country code is
                // checked for null because the country relation is optional.
                query = query.Where(q => q.Nummer == customerNumber ||
                                         q.Adressen.Suchbegriff.ToLower().Contains(request.Searchtext) || 
                                         q.Adressen.Bezeichnung.ToLower().Contains(request.Searchtext) ||
                                         q.Adressen.Strasse.ToLower().Contains(request.Searchtext) ||
                                         q.Adressen.Hausnummer.ToLower().Contains(request.Searchtext) || 
                                         q.Adressen.Ort.ToLower().Contains(request.Searchtext) || 
                                         (q.Adressen.Landesbezeichnungen != null && q.Adressen.Landesbezeichnungen.Kode.ToLower().Contains(request.Searchtext)) ||
                                         q.Adressen.PLZ.ToLower().Contains(request.Searchtext) || 
                                         q.Adressen.SteuerNr.ToLower().Contains(request.Searchtext) || 
                                         q.Adressen.MwStNr.ToLower().Contains(request.Searchtext) || 
                                         q.Adressen.IsoNr.ToLower().Contains(request.Searchtext));
            }
            // The window is 5% wider than the value MapHelper gives for 100, and it is the same
            // for latitude and longitude.
            double approxDistanceWindow = MapHelper.ApproxDistanceToLatLong(100) * 1.05;
            // A coordinate of 0 or null means no geographic filter. Otherwise only customers
            // strictly inside the open interval around it are kept. Latitude and longitude are
            // filtered independently, so the area is a box rather than a circle.
            if (request.MapLat != null && request.MapLat != 0) query = query.Where(q => q.Adressen.MapLat > request.MapLat - approxDistanceWindow && q.Adressen.MapLat < request.MapLat + approxDistanceWindow);
            if (request.MapLong != null && request.MapLong != 0) query = query.Where(q => q.Adressen.MapLong > request.MapLong - approxDistanceWindow && q.Adressen.MapLong < request.MapLong + approxDistanceWindow);
            // DateTime.MinValue counts as unset, the same as null. Both date filters are inclusive
            // lower bounds.
            if (request.CreatedateFrom != null && request.CreatedateFrom.Value > DateTime.MinValue) query = query.Where(q => q.CreateDate >= request.CreatedateFrom.Value);
            if (request.UpdatedateFrom != null && request.UpdatedateFrom.Value > DateTime.MinValue) query = query.Where(q => q.UpdateDate >= request.UpdatedateFrom.Value);
            // Skip comes before Take, so Skip 20 with Take 10 returns rows 21 to 30 of the ordered
            // result. Zero or negative values disable each step.
            if (request.Skip > 0) query = query.Skip(request.Skip);
            if (request.Take > 0) query = query.Take(request.Take);
            // The projection runs in the database. Each optional related code table becomes an
            // empty string when the relation is missing, and codes are trimmed.
            var return_list = await query.Select(kunde => new CustomerDto()
            {
                Id = kunde.ID,
                CompanyId = kunde.FirmaID,
                Number = kunde.Nummer,
                Description = kunde.Adressen.Bezeichnung,
                Optional = kunde.Adressen.Zusatz,
                Street = kunde.Adressen.Strasse,
                Streetnumber = kunde.Adressen.Hausnummer,
                PostalCode = kunde.Adressen.PLZ,
                Town = kunde.Adressen.Ort,
                Province = kunde.Adressen.Provinz,
                District = kunde.Adressen.Bezirk,
                Building = kunde.Adressen.Gebaeude,
                ProvinceInternational = kunde.Adressen.ProvinzInternational,
                Country = (kunde.Adressen.Landesbezeichnungen != null ? kunde.Adressen.Landesbezeichnungen.Kode.Trim() : ""),
                Currency = (kunde.Waehrungen != null ? kunde.Waehrungen.Kode.Trim() : ""),
                Language = (!String.IsNullOrWhiteSpace(kunde.Adressen.KorrSprID) ? kunde.Adressen.KorrSprID.Trim() : ""),
                IsoVatnumber = new Common.ValueObjects.IsoVatnumber() { VatNumber = kunde.Adressen.MwStNr, Isocode = kunde.Adressen.IsoNr },
                Taxnumber = kunde.Adressen.SteuerNr,
                Origin = (Common.Enums.Origintype?)kunde.Herkunft,
                VatCalculation = (Common.Enums.VatCalculationtype?)kunde.MwStBerechnung,
                Email = Common.Helpers.EmailHelper.ValueToEmailList(kunde.Adressen.EMail),
                EmailPEC = kunde.Adressen.EMailPEC,
                Phone = Common.Helpers.PhonenumberHelper.ValueToPhonenumberList(kunde.Adressen.Telefon),
                Fax = Common.Helpers.FaxnumberHelper.ValueToFaxnumberList(kunde.Adressen.Telefax),
                Legalform = (Common.Enums.Legalformtype?)kunde.Rechtsform,
                Iban = kunde.IBAN,
                Abbreviation = kunde.Kuerzel,
                CodeOld = kunde.KodeAlt,
                Abc = kunde.ABC,
                AddressId = kunde.AdrID,
                Agent = (kunde.Vertreter_Vertrid != null ? kunde.Vertreter_Vertrid.Kode.Trim() : ""),
                Birthday = kunde.Geburtsdatum.HasValue ? kunde.Geburtsdatum.Value.Date : null,
                RecipientCodeB2B = kunde.CodiceDestinarioB2B,
                RecipientCodeB2BPECMail = kunde.CodiceDestinarioB2BPec,
                RecipientCodePA = kunde.CodiceDestinario,
                Creditlimit = (decimal?)kunde.Kreditlimit,
                Deliverycondition = (kunde.Lieferbedingungen != null ? kunde.Lieferbedingungen.Kode.Trim() : ""),
                Dunninggroup = (kunde.KundenMahngruppen != null ? kunde.KundenMahngruppen.Kode.Trim() : ""),
                FreighterId = kunde.FraID,
                Freighter = (kunde.Fraechter != null ? kunde.Fraechter.Kode.Trim() : ""),
                PricekeyId = kunde.PreisSchlID,
                Inactive = kunde.Inaktiv,
                RecipientSendElectronically = (Common.Enums.RecipientSendElectronicallytype)kunde.EVAn,
                InvoiceSendElectronically = (bool?)kunde.EVRechnung,
                InvoiceSendElectronicallyEmail = kunde.EVRechnungEMail,
                InvoiceSendElectronicallyViaPec = (bool?)kunde.EVRechnungUeberPEC,
                Invoicesubject_id = kunde.KunRechnTraegerID,
                NumberInvoiceCopies = (int?)kunde.Rechnungskopien,
                AccountNumber = kunde.Kontonummer,
                Account = kunde.KontoID,
                LockedSince = kunde.Gesperrt,
                Createdate = kunde.CreateDate,
                Updatedate = kunde.UpdateDate,
                ReferenceAdministration = kunde.RiferimentoAmministrazione,
                Since = kunde.KundeSeit,
                Vatcode = (kunde.MwStKodes != null ? kunde.MwStKodes.Kode.Trim() : ""),
                NoteOfFidocontrol = kunde.KreditlimitBemerkung,
                PartialDeliveryAllowed = (int?)kunde.TeillieferungErlaubt,
                PriceprintOnBillOfDelivery = (Common.Enums.PriceprintOnBillOfDeliverytype?)kunde.PreisDruckLfs,
                PrintRemainingOnInvoiceOrBill = (int?)kunde.Restposten,
                SendDemandsForPayments = (bool?)kunde.EVZahlungsdok,
                SendDemandsForPaymentsEmail = kunde.EVZahlungsdokEMail,
                SendDunnings = (bool?)kunde.EVMahnung,
                SendDunningsEmail = kunde.EVMahnungEMail,
                Note = kunde.Bemerkung,
                Url = kunde.Adressen.Url,
                Salutation = kunde.Adressen.AnredeAdresse,
                LetterSalutation = kunde.Adressen.AnredeBrief,
                Splitpayment = (bool?)kunde.MwstSplitPayment,
                Paymentmethod = (kunde.Zahlungsarten != null ? kunde.Zahlungsarten.Kode.Trim() : ""),
                Shipmentmethod = (kunde.Versandarten_VersartID != null ? kunde.Versandarten_VersartID.Kode.Trim() : ""),
                Shipmentmedium = (kunde.Versandmittel_VersmittelID != null ? kunde.Versandmittel_VersmittelID.Kode.Trim() : ""),
                Taxgroup = (kunde.Steuergruppen != null ? kunde.Steuergruppen.Kode.Trim() : ""),
                SaleLockedFrom = kunde.VerkaufGesperrt,
                ProposalDocument = (Common.Enums.ProposalDocumentType)kunde.DokVorschlag,
                MapLat = kunde.Adressen.MapLat,
                MapLong = kunde.Adressen.MapLong,
                Firstname = kunde.Vorname,
                Surname = kunde.Nachname,
                UserId = kunde.BenID,
                DisplayLineDiscounts = kunde.RabatteAnzeigen,
                CreateDeliveryNoteBlocked = kunde.SperreErstellenLieferschein,
                SaleBlockedFrom = kunde.VerkaufGesperrt,
                FidoCheck = (Common.Enums.FidoCheckType)kunde.FidoKontrolle,
                FidoCheckInfo = kunde.FidoKontrolleText,
                OpeningHours = kunde.OeffnungsZeiten
            }).ToListAsync(cancellationToken);
            // Preisliste und Kontonummer ermitteln
            if (return_list != null && return_list.Any())
            {
                // Customer ids feed the batched price list lookup below.
                var customerIds = return_list.Select(q => q.Id).Distinct().ToList();
                // Preislisten
                Dictionary<string, string>? prices = null;
                // Only the first classification definition for this company flagged as the
                // customer price list is used. Without one, prices stays null and Pricelist is
                // left as the projection set it.
                var priceListClassificationdefIds = await _ClassificationContext.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.PreisListeKunde == true).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                if (!String.IsNullOrWhiteSpace(priceListClassificationdefIds))
                {
                    // ToDictionaryAsync throws on a duplicate key, so each customer may hold at
                    // most one classification under that definition.
                    prices = await _ClassificationContext.KundenKlassifizierung.Where(q => customerIds.Contains(q.KunID) && q.Klassifizierungen.KlaDefID == priceListClassificationdefIds)
                        .Select(q => new { q.KunID, q.Klassifizierungen.Kode1 })
                        .ToDictionaryAsync(q => q.KunID, q => q.Kode1, cancellationToken);
                }
                // Post-processing happens in memory on the DTOs that were already loaded.
                foreach (var customer in return_list)
                {
                    // Rounds the coordinates to 7 decimals, for example 46.123456789 becomes
                    // 46.1234568. Zero is left untouched.
                    if (customer.MapLat != 0) customer.MapLat = Math.Round(customer.MapLat, 7);
                    if (customer.MapLong != 0) customer.MapLong = Math.Round(customer.MapLong, 7);
                    if (prices != null)
                    {
                        // For a customer without an entry, this returns the default pair whose
                        // Value is null, and the blank check below then skips it.
                        var price = prices.FirstOrDefault(q => q.Key == customer.Id);
                        var pricekey = price.Value;
                        if (!string.IsNullOrWhiteSpace(pricekey)) customer.Pricelist = pricekey.Trim();
                    }
                }
                // Konten
                var account_ids = return_list.Where(q => !string.IsNullOrWhiteSpace(q.Account)).Select(q => q.Account).Distinct().ToList();
                // Account holds the account id from the projection. The block below replaces it
                // with the account number when one is found.
                if (account_ids.Any())
                {
                    // The key is the four-digit current year written twice, so year abcd becomes
                    // "abcdabcd". The year comes from the server's local clock.
                    var currentYear = $"{DateTime.Today.Year}{DateTime.Today.Year}";
                    var konten = await _Context.KontenNummern.Where(q => account_ids.Contains(q.KontoID) && q.BJahr == currentYear).Select(q => new { q.KontoID, q.Nummer }).ToListAsync(cancellationToken);
                    foreach (var kunde in return_list.Where(q => !string.IsNullOrWhiteSpace(q.Account)))
                    {
                        // If there is no number for the current year, Account keeps the raw
                        // account id.
                        var konto = konten.FirstOrDefault(q => q.KontoID == kunde.Account);
                        if (konto != null) kunde.Account = konto.Nummer.Trim();
                    }
                }
                // Userkode
                var userIds = return_list.Where(q => !string.IsNullOrWhiteSpace(q.UserId)).Select(q => q.UserId).Distinct().ToList();
                // UserCode stays unset for customers without a user id, or whose user no longer
                // exists.
                if (userIds.Any())
                {
                    var users = await _UserContext.Benutzer.Where(q => userIds.Contains(q.ID)).Select(q => new { q.ID, q.Kode }).ToListAsync(cancellationToken);
                    foreach (var customer in return_list.Where(q => !string.IsNullOrWhiteSpace(q.UserId)))
                    {
                        var user = users.FirstOrDefault(q => q.ID == customer.UserId);
                        if (user != null) customer.UserCode = user.Kode.Trim();
                    }
                }
            }
            // An empty list is returned, not null, when no customer matches.
            return return_list;
        }
    }
}
