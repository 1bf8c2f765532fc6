/*
 * Creates, fully replaces and partially updates supplier records for the current user's company
 * through three MediatR request handlers, each returning the supplier ID. Post and Put both go
 * through PostPutSupplierBaseData, which rewrites the base fields and the whole Mod770 block from
 * the request, while Patch copies only the values the request actually carries. Each handler
 * builds an Address from the request with MapToAddress and passes it to AddressHelper, then
 * upserts additional fields and classifications by definition code. Each handler ends with one
 * SaveChangesAsync. Post also draws a new supplier number from getSuppliernumber, which combines
 * existing supplier numbers, and optionally customer numbers, with company settings for number
 * ranges.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Supplier;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Supplier
{
    /// <summary>
    /// One handler class serves three command types, so all three share the injected context and
    /// the current-user service; the company ID from that service scopes the supplier lookups, the
    /// inserts and the code resolutions done through CommonHelper.
    /// </summary>
    public class SupplierCommandHandler : IRequestHandler<SupplierPostCommand, string>,
                                          IRequestHandler<SupplierPutCommand, string>,
                                          IRequestHandler<SupplierPatchCommand, string>
    {
        /// <summary>
        /// Tracks the supplier, address, additional-field and classification changes that each
        /// handler commits with its final SaveChangesAsync call.
        /// </summary>
        private readonly MasterDataContext _Context                    ;
        private readonly MasterDataContextReadOnly _ContextReadOnly    ;
        /// <summary>
        /// Used only by getSuppliernumber, to read string values by company, section and key
        /// through GeteinstellungenstringAsync.
        /// </summary>
        private readonly IPackAcslib _PackAcslib                       ;
        /// <summary>
        /// Supplies the company ID that each handler guards against being blank before touching the
        /// database.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SupplierCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context                      = context            ;
            _ContextReadOnly              = contextReadOnly    ;
            _PackAcslib                   = packAcslib         ;
            _CurrentUserResolverService   = currentUserResolverService;
        }

        /// <summary>
        /// Creating a supplier requires a description. Origin, legal form and VAT calculation fall
        /// back to Inland, PhysicalPerson and Normal when they are null or None, which lets
        /// PostPutSupplierBaseData cast them with the null-forgiving operator.
        /// </summary>
        public async Task<string> Handle(SupplierPostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var lang = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request                                      , nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId                        , nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Description              , nameof(request.Description));

            if (request.Origin == null || request.Origin == Origintype.None)
                request.Origin = Origintype.Inland;

            if (request.Legalform == null || request.Legalform == Legalformtype.None)
                request.Legalform = Legalformtype.PhysicalPerson;

            if (request.VatCalculation == null || request.VatCalculation == VatCalculationtype.None)
                request.VatCalculation = VatCalculationtype.Normal;


            // With a collaboration type other than None, each blank Mod770 address part is filled
            // from the matching main-address part on its own. For example, an empty Mod770Street
            // with Street "Main Road" becomes "Main Road", while a Mod770PostalCode that was sent
            // stays as given.
            if (request?.Mod770CollaborationType != null && request?.Mod770CollaborationType != Collaborationtype.None)
            {
                if (string.IsNullOrWhiteSpace(request.Mod770Town))
                    request.Mod770Town = request.Town;
                if (string.IsNullOrWhiteSpace(request.Mod770Street))
                    request.Mod770Street = request.Street;
                if (string.IsNullOrWhiteSpace(request.Mod770StreetNumber))
                    request.Mod770StreetNumber = request.StreetNumber;
                if (string.IsNullOrWhiteSpace(request.Mod770PostalCode))
                    request.Mod770PostalCode = request.PostalCode;
            }

            try
            {
                // The address is created first so the new supplier can reference it through
                // Adressen. A missing Number is passed as 0, which makes getSuppliernumber pick
                // the next free number instead of using a requested one.
                var adr = await AddressHelper.PostAddress(_Context, MapToAddress<Address>(request), companyId, cancellationToken);
                var DbObject = new LieferantenDb()
                {
                    FirmaID = companyId,
                    Nummer = await getSuppliernumber(companyId, request.Number.GetValueOrDefault(), request.NumberMin, request.NumberMax, cancellationToken),
                    Adressen = adr
                };

                _Context.Lieferanten.Add(DbObject);
                await PostPutSupplierBaseData(request, companyId, DbObject, cancellationToken);

                // Additional fields and classifications are upserted one entry at a time by
                // definition code; a null or empty list skips the step.
                if (request.Additionalfields?.Count > 0)
                    foreach (var additionalfield in request.Additionalfields)
                        await setAdditionalfield(companyId, DbObject.ID, additionalfield);

                if (request.Classifications?.Count > 0)
                    foreach (var classification in request.Classifications)
                        await setClassification(companyId, DbObject.ID, classification);

                // This is the only save in the handler, so the supplier row and its fields and
                // classifications are committed together.
                await _Context.SaveChangesAsync(cancellationToken);

                return DbObject.ID;
            }
            catch (Exception ex)
            {
                // Any exception inside the try is rethrown as InvalidOperationException whose
                // message joins the original and inner messages; the original exception type is
                // not kept. Guard failures above the try reach the caller unwrapped.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Full replacement of an existing supplier. Unlike Post, origin, legal form, VAT
        /// calculation and currency get no defaults and must be non-null, and blank Mod770 address
        /// parts are not filled from the main address.
        /// </summary>
        public async Task<string> Handle(SupplierPutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var lang = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request                                      , nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId                        , nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id                       , nameof(request.Id));
            Guard.Against.Null(request.Origin                               , nameof(request.Origin)              , "Origin must be set");
            Guard.Against.Null(request.Legalform                            , nameof(request.Legalform)           , "Legalform must be set");
            Guard.Against.Null(request.VatCalculation                       , nameof(request.VatCalculation)      , "Vat-Calculation must be set");
            Guard.Against.Null(request.Currency                             , nameof(request.Currency)            , "Currency must be set");

            // The search is limited to the current company, so an ID belonging to another company
            // also ends in "Supplier not found". Both lookups run before the try, so their
            // exceptions are not wrapped.
            var lieferant = await _Context.Lieferanten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId);
            if (lieferant == null)
                throw new InvalidOperationException("Supplier not found");

            // The supplier's address row is found through AdrID; if it is missing, the Guard
            // throws before anything is changed.
            var adresse = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == lieferant.AdrID);
            Guard.Against.Null(adresse, nameof(adresse));

            try
            {
                await AddressHelper.PutAddress(_Context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

                // Base fields are overwritten with the request values, nulls included, so optional
                // fields left out of a Put are cleared; partial changes need the Patch command.
                await PostPutSupplierBaseData(request, companyId, lieferant, cancellationToken);

                // Fields and classifications that are absent from the request stay as they are;
                // only the listed definition codes are inserted or updated.
                if (request.Additionalfields?.Count > 0)
                    foreach (var additionalfield in request.Additionalfields)
                        await setAdditionalfield(companyId, lieferant.ID, additionalfield);


                if (request.Classifications?.Count > 0)
                    foreach (var classification in request.Classifications)
                        await setClassification(companyId, lieferant.ID, classification);

                await _Context.SaveChangesAsync(cancellationToken);

                return lieferant.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Partial update. A value is applied only when it is present: strings must be non-blank
        /// and nullable values non-null. As a result, a Patch cannot clear a text field to empty.
        /// The address goes through AddressHelper.PatchAddress instead of PutAddress.
        /// </summary>
        public async Task<string> Handle(SupplierPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var lang      = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var lieferant = await _Context.Lieferanten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId);
            if (lieferant == null) throw new InvalidOperationException("Supplier not found");

            var adresse = await _Context.Adressen.FirstOrDefaultAsync(q => q.ID == lieferant.AdrID);
            Guard.Against.Null(adresse, nameof(adresse));

            try
            {
                await AddressHelper.PatchAddress(_Context, adresse, MapToAddress<Address>(request), companyId, cancellationToken);

                // Currency, bank and payment method arrive as codes and are resolved to IDs
                // through CommonHelper, with the same calls PostPutSupplierBaseData uses.
                if (!string.IsNullOrWhiteSpace(request.Currency))
                    lieferant.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, true);

                if (request.Origin != null)
                    lieferant.Herkunft = (int)request.Origin;

                if (request.Legalform != null)
                    lieferant.Rechtsform = (int)request.Legalform;

                if (request.VatCalculation != null)
                    lieferant.MwStBerechnung = (int)request.VatCalculation;

                if (!string.IsNullOrWhiteSpace(request.BankCode))
                    lieferant.BankID = await CommonHelper.GetBankId(_Context, companyId, request.BankCode, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.Iban))
                    lieferant.IBAN = request.Iban;

                if (!string.IsNullOrWhiteSpace(request.AccountId))
                    lieferant.KontoID = request.AccountId;

                if (!string.IsNullOrWhiteSpace(request.PaymentMethod))
                    lieferant.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.PaymentMethod, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.Note))
                    lieferant.Bemerkung = request.Note;

                if (!string.IsNullOrWhiteSpace(request.Abc))
                    lieferant.ABC = request.Abc;

                if (request.Since != null)
                    lieferant.LieferantSeit = request.Since;

                if (request.MinimalAmountOfPurchase != null)
                    lieferant.MinBestellWert = request.MinimalAmountOfPurchase.GetValueOrDefault(0);

                if (request.DeliveryDays != null)
                    lieferant.LieferZeit = request.DeliveryDays.GetValueOrDefault(0);

                if (request.DeliveryBufferDays != null)
                    lieferant.LieferBuffer = request.DeliveryBufferDays.GetValueOrDefault(0);

                if (request.LockedSince != null)
                    lieferant.Gesperrt = request.LockedSince;

                if (request.Inactive != null)
                    lieferant.Inaktiv = request.Inactive.GetValueOrDefault(false);

                // The Lief770 flag follows the collaboration type only when one is sent: None
                // gives false, any other type gives true. The other Mod770 fields are not reset
                // when the flag turns off.
                if (request.Mod770CollaborationType != null)
                    lieferant.Lief770 = request?.Mod770CollaborationType != null && request?.Mod770CollaborationType != Collaborationtype.None;

                if (request.Mod770PhysicalPerson != null)
                    lieferant.Lief770PhysPerson = request.Mod770PhysicalPerson.GetValueOrDefault(false);

                if (request.Mod770NonResident != null)
                    lieferant.Lief770NichtAnsaessig = request.Mod770NonResident.GetValueOrDefault(false);

                if (!string.IsNullOrWhiteSpace(request.Mod770Lastname))
                    lieferant.Lief770Nachname = request.Mod770Lastname;

                if (!string.IsNullOrWhiteSpace(request.Mod770Name))
                    lieferant.Lief770Vorname = request.Mod770Name;

                if (request.Mod770Birthdate != null)
                    lieferant.Lief770Geburtsdatum = request.Mod770Birthdate;

                // Enum values are stored as their integer values, like the casts in
                // PostPutSupplierBaseData.
                if (request.Mod770Gender != null)
                    lieferant.Lief770Geschlecht = (int)request.Mod770Gender;

                if (!string.IsNullOrWhiteSpace(request.Mod770Birthplace))
                    lieferant.Lief770Geburtsort = request.Mod770Birthplace;

                if (!string.IsNullOrWhiteSpace(request.Mod770ProvinceOfBirth))
                    lieferant.Lief770Geburtsprovinz = request.Mod770ProvinceOfBirth;

                // Country of birth is stored as the ID returned by GetLandesbezeichnungId, not as
                // the text that was sent.
                if (!string.IsNullOrWhiteSpace(request.Mod770CountryOfBirth))
                    lieferant.Lief770GeburtsLandID = await CommonHelper.GetLandesbezeichnungId(_Context, companyId, request.Mod770CountryOfBirth, cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.Mod770Street))
                    lieferant.Lief770Strasse = request.Mod770Street;

                if (!string.IsNullOrWhiteSpace(request.Mod770PostalCode))
                    lieferant.Lief770PLZ = request.Mod770PostalCode;

                if (!string.IsNullOrWhiteSpace(request.Mod770Town))
                    lieferant.Lief770Ort = request.Mod770Town;

                if (!string.IsNullOrWhiteSpace(request.Mod770Province))
                    lieferant.Lief770Provinz = request.Mod770Province;

                if (!string.IsNullOrWhiteSpace(request.Mod770CountryCode))
                    lieferant.Lief770StaatKode = request.Mod770CountryCode;

                if (!string.IsNullOrWhiteSpace(request.Mod770CountryFiscalCode))
                    lieferant.Lief770StaatSteuernr = request.Mod770CountryFiscalCode;


                if (request.Mod770CollaborationType != null)
                    lieferant.Lief770ArtMitarbeit = (int)request.Mod770CollaborationType;

                if (request.Mod770InputTaxType != null)
                    lieferant.Lief770ArtVorsteuer = (int)request.Mod770InputTaxType;

                if (request.Mod770CalculationCommissionType != null)
                    lieferant.Lief770ArtProvisionen = (int)request.Mod770CalculationCommissionType;

                if (request.Mod770EnasarcoType != null)
                    lieferant.Lief770ArtProvMandat = (int)request.Mod770EnasarcoType;

                if (!string.IsNullOrWhiteSpace(request.Mod770Reason))
                    lieferant.Lief770Grund = request.Mod770Reason;

                if (!string.IsNullOrWhiteSpace(request.Mod770Code))
                    lieferant.Lief770Kodex = request.Mod770Code;

                // The surrounding condition already excludes null, so the cast stores the enum's
                // integer value.
                if (request.Mod770CompulsoryContributionType != null)
                    lieferant.Lief770CAPPensionsKasse = (int)(request.Mod770CompulsoryContributionType != null ? request.Mod770CompulsoryContributionType : 0);


                // Additional fields and classifications are upserted in the same way as in Post
                // and Put.
                if (request.Additionalfields?.Count > 0)
                    foreach (var additionalfield in request.Additionalfields)
                        await setAdditionalfield(companyId, lieferant.ID, additionalfield);


                if (request.Classifications?.Count > 0)
                    foreach (var classification in request.Classifications)
                        await setClassification(companyId, lieferant.ID, classification);

                await _Context.SaveChangesAsync(cancellationToken);

                return lieferant.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Shared by Post and Put. It writes each base field directly from the request and resolves
        /// currency, payment method and bank codes to IDs. The null-forgiving casts rely on the
        /// callers: Post defaults origin, legal form and VAT calculation, and Put guards them.
        /// </summary>
        private async Task PostPutSupplierBaseData(SupplierBaseCommand request, String companyId, LieferantenDb lieferant, CancellationToken cancellationToken)
        {
            lieferant.WaehrID = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken, true);
            lieferant.Herkunft = (int)request.Origin!;
            lieferant.Rechtsform = (int)request.Legalform!;
            lieferant.MwStBerechnung = (int)request.VatCalculation!;
            lieferant.ZartID = await CommonHelper.GetZahlungsartId(_Context, companyId, request.PaymentMethod, cancellationToken);
            lieferant.Bemerkung = request.Note;
            lieferant.ABC = request.Abc;
            lieferant.LieferantSeit = request.Since;
            lieferant.MinBestellWert = request.MinimalAmountOfPurchase.GetValueOrDefault(0);
            lieferant.LieferZeit = request.DeliveryDays.GetValueOrDefault(0);
            lieferant.LieferBuffer = request.DeliveryBufferDays.GetValueOrDefault(0);
            lieferant.Gesperrt = request.LockedSince;
            lieferant.Inaktiv = request.Inactive.GetValueOrDefault(false);
            lieferant.IBAN = request.Iban;
            lieferant.BankID = await CommonHelper.GetBankId(_Context, companyId, request.BankCode, cancellationToken);
            lieferant.KontoID = request.AccountId;

            // The whole Mod770 block is reset first. A supplier whose collaboration type becomes
            // None or null therefore ends with empty Mod770 data, and personal data from an
            // earlier physical person does not survive a switch to a non-person.
            lieferant.Lief770 = false;
            lieferant.Lief770PhysPerson = false;
            lieferant.Lief770Nachname = string.Empty;
            lieferant.Lief770Vorname = string.Empty;
            lieferant.Lief770Geburtsdatum = null;
            lieferant.Lief770Geschlecht = 0;
            lieferant.Lief770Geburtsort = string.Empty;
            lieferant.Lief770Geburtsprovinz = string.Empty;
            lieferant.Lief770GeburtsLandID = string.Empty;
            lieferant.Lief770NichtAnsaessig = false;
            lieferant.Lief770Strasse = string.Empty;
            lieferant.Lief770PLZ = string.Empty;
            lieferant.Lief770Ort = string.Empty;
            lieferant.Lief770Provinz = string.Empty;
            lieferant.Lief770StaatKode = string.Empty;
            lieferant.Lief770StaatSteuernr = string.Empty;
            lieferant.Lief770ArtMitarbeit = 0;
            lieferant.Lief770ArtVorsteuer = 0;
            lieferant.Lief770ArtProvisionen = 0;
            lieferant.Lief770ArtProvMandat = 0;
            lieferant.Lief770Grund = string.Empty;
            lieferant.Lief770Kodex = string.Empty;
            lieferant.Lief770CAPPensionsKasse = 0;
            // Only a collaboration type other than None turns Lief770 on and fills the block again
            // from the request.
            if (request.Mod770CollaborationType != null && request?.Mod770CollaborationType != Collaborationtype.None)
            {
                lieferant.Lief770 = true;
                lieferant.Lief770Nachname = request.Mod770Lastname;
                // Personal data such as first name, birth data and gender is copied only when
                // Mod770PhysicalPerson is true. A false value leaves those fields at their reset
                // values; a null value also leaves Lief770PhysPerson false.
                if (request.Mod770PhysicalPerson != null)
                {
                    lieferant.Lief770PhysPerson = request.Mod770PhysicalPerson.Value;
                    if (request.Mod770PhysicalPerson.Value)
                    {
                        lieferant.Lief770Vorname = request.Mod770Name;
                        lieferant.Lief770Geburtsdatum = request.Mod770Birthdate;
                        // A missing gender is stored as the integer value of Gendertype.None.
                        lieferant.Lief770Geschlecht = (int)(request.Mod770Gender != null ? request.Mod770Gender : Gendertype.None);
                        lieferant.Lief770Geburtsort = request.Mod770Birthplace;
                        lieferant.Lief770Geburtsprovinz = request.Mod770ProvinceOfBirth;
                        lieferant.Lief770GeburtsLandID = await CommonHelper.GetLandesbezeichnungId(_Context, companyId, request.Mod770CountryOfBirth, cancellationToken);
                    }
                }
                lieferant.Lief770NichtAnsaessig = request.Mod770NonResident.GetValueOrDefault(false);
                lieferant.Lief770Strasse = request.Mod770Street;
                lieferant.Lief770PLZ = request.Mod770PostalCode;
                lieferant.Lief770Ort = request.Mod770Town;
                lieferant.Lief770Provinz = request.Mod770Province;
                lieferant.Lief770StaatKode = request.Mod770CountryCode;
                lieferant.Lief770StaatSteuernr = request.Mod770CountryFiscalCode;
                lieferant.Lief770ArtMitarbeit = (int)request.Mod770CollaborationType;
                // Missing enum values are stored as 0 through GetValueOrDefault.
                lieferant.Lief770ArtVorsteuer = (int)request.Mod770InputTaxType.GetValueOrDefault();
                lieferant.Lief770ArtProvisionen = (int)request.Mod770CalculationCommissionType.GetValueOrDefault();
                lieferant.Lief770ArtProvMandat = (int)request.Mod770EnasarcoType.GetValueOrDefault();
                lieferant.Lief770Grund = request.Mod770Reason;
                lieferant.Lief770Kodex = request.Mod770Code;
                lieferant.Lief770CAPPensionsKasse = (int)request.Mod770CompulsoryContributionType.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Returns numberToUse when it is non-zero; otherwise it returns one more than the highest
        /// number found. A numberMin or numberMax of 0 means no bound. For example, with suppliers
        /// 100, 250 and 300, numberMin 200, numberMax 0 and no own number range, the highest is 300
        /// and 301 is returned. Any result above an active upper bound throws.
        /// </summary>
        private async Task<long> getSuppliernumber(string companyId, long numberToUse, long numberMin, long numberMax, CancellationToken cancellationToken)
        {
            long minNummer = 0;
            var maxNummer = numberMax;
            string param;
            var nummer = numberToUse;

            if (nummer == 0)
            {
                // Only the current company's suppliers inside the optional bounds count.
                // FirstOrDefaultAsync yields 0 when none match.
                var queryLief = _Context.Lieferanten.Where(q => q.FirmaID == companyId);
                if (numberMin > 0)
                    queryLief = queryLief.Where(q => q.Nummer >= numberMin);
                if (maxNummer > 0)
                    queryLief = queryLief.Where(q => q.Nummer <= maxNummer);

                nummer = await queryLief.OrderByDescending(q => q.Nummer).Select(q => q.Nummer).FirstOrDefaultAsync(cancellationToken);

                // The company's own value is read first; the "000" company is used only when that
                // value is null, not when it is empty.
                param = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "ALLGEMEIN", "KUNDENLIEFERANTENGLOBALENUMMER", "", "");
                if (param == null)
                    param = await _PackAcslib.GeteinstellungenstringAsync(_Context, "000", "ALLGEMEIN", "KUNDENLIEFERANTENGLOBALENUMMER", "", "");

                // With the value "1", customer numbers in the same range also count, so suppliers
                // and customers share one sequence. For example, a highest supplier number of 300
                // and a highest customer number of 450 give 451.
                if (!string.IsNullOrWhiteSpace(param) && param == "1")
                {
                    var queryKunden = _Context.Kunden.Where(q => q.FirmaID == companyId);
                    if (numberMin > 0)
                        queryKunden = queryKunden.Where(q => q.Nummer >= numberMin);
                    if (maxNummer > 0)
                        queryKunden = queryKunden.Where(q => q.Nummer <= maxNummer);

                    var nummerKunden = await queryKunden.OrderByDescending(q => q.Nummer).Select(q => q.Nummer).FirstOrDefaultAsync(cancellationToken);
                    if (nummerKunden > nummer)
                        nummer = nummerKunden;
                }
            }

            // The own number range applies only with a positive numberMin and the value "1" for
            // the company.
            if (numberMin > 0)
            {
                param = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "KUNDEN", "EIGENERNUMMERKREIS", "", "");
                if (!string.IsNullOrWhiteSpace(param) && param == "1")
                {
                    param = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "KUNDEN", "EIGENERNUMMERKREISLAENGE", "", "");

                    // numberMin is multiplied by 10 until its length reaches the configured
                    // length. If IntLength(12) is 2 and the length is 5, three multiplications
                    // give 12000. Without a given maximum the bound becomes 23999. The queries
                    // above used the unpadded numberMin and the caller's maximum, so this derived
                    // maximum only affects the final check. An unparsable length leaves minNummer
                    // at 0.
                    if (!string.IsNullOrWhiteSpace(param) && int.TryParse(param, out var length))
                    {
                        minNummer = numberMin;
                        for (var i = CommonHelper.IntLength(numberMin); i < length; i++)
                            minNummer *= 10;

                        if (maxNummer == 0 && minNummer > 0) maxNummer = minNummer * 2 - 1;
                    }

                    // When the own number range is active, a range that has no suppliers yet
                    // starts at its lower bound. The caller gets minNummer + 1, for example 12001.
                    // An explicitly requested number is kept.
                    if (numberToUse == 0 && nummer < minNummer)
                        nummer = minNummer;
                }
            }

            // Without a requested number, the next free number after the highest one found (or
            // after the padded lower bound) is used; a requested number is used as it is, so a
            // request for 500 produces 500.
            if (numberToUse == 0)
                nummer++;

            // The number to use is checked against the upper bound, so no number past maxNummer is
            // handed out.
            if (maxNummer > 0 && nummer > maxNummer)
                throw new InvalidOperationException($"Suppliernumber {nummer} is greater then max number {maxNummer}");

            return nummer;
        }

        /// <summary>
        /// Inserts or updates one additional-field value for the supplier. The definition code from
        /// the request is trimmed and upper-cased, while the stored code is only trimmed, so
        /// whether case matters depends on how the database compares strings.
        /// </summary>
        private async Task setAdditionalfield(string companyId, string supplierId, SupplierAdditionalfield supplierAdditionalfield)
        {
            var DbObject = await _Context.ZusatzFelder.FirstOrDefaultAsync(q => q.LiefID == supplierId && q.ZusatzFelderDef.Kode.Trim() == supplierAdditionalfield.DefinitionCode.Trim().ToUpper());
            // A new row needs a definition from the current company; an unknown code makes the
            // Guard throw with the code in its message.
            if (DbObject == null)
            {
                var Def = await _Context.ZusatzFelderDef.FirstOrDefaultAsync(q => q.FirmaID == companyId && q.Kode.Trim() == supplierAdditionalfield.DefinitionCode.Trim().ToUpper());
                Guard.Against.Null(Def, "AdditionalfieldDefinition", $"Definition of additionalfield not found: {supplierAdditionalfield.DefinitionCode}");
                DbObject = new ZusatzFelderDb()
                {
                    ZusatzFelderDef = Def,
                    LiefID = supplierId,
                };
                _Context.ZusatzFelder.Add(DbObject);
            }

            // The string value is set for both a found row and a new row, so a repeated call
            // overwrites the earlier value.
            DbObject.Zeichen = supplierAdditionalfield.StringValue;
        }


        /// <summary>
        /// Keeps one classification link per definition for a supplier: an existing link under the
        /// same definition is re-pointed to the requested classification rather than a second one
        /// being added.
        /// </summary>
        private async Task setClassification(string companyId, string supplierId, SupplierClassification supplierClassification)
        {
            var DbObject = await _Context.LieferantenKlassifizierung.FirstOrDefaultAsync(q => q.LiefID == supplierId && q.Klassifizierungen.KlassifizierungsDef.Kode.Trim() == supplierClassification.DefinitionCode.Trim().ToUpper());
            // The classification is resolved by company, definition code and Kode1 before the link
            // is checked, so an unknown classification code fails even when a link already exists.
            var Classification = await _Context.Klassifizierungen.FirstOrDefaultAsync(q => q.FirmaID == companyId && q.KlassifizierungsDef.Kode.Trim() == supplierClassification.DefinitionCode.Trim().ToUpper() && q.Kode1.Trim() == supplierClassification.ClassificationCode.Trim().ToUpper());
            Guard.Against.Null(Classification, nameof(Classification), $"Classification not found: {supplierClassification.ClassificationCode}");

            if (DbObject == null)
            {
                // This lookup only confirms that the definition exists for the company; the link
                // row itself stores just the supplier ID and KlaID.
                var Def = await _Context.KlassifizierungsDef.FirstOrDefaultAsync(q => q.FirmaID == companyId && q.Kode.Trim() == supplierClassification.DefinitionCode.Trim().ToUpper());
                Guard.Against.Null(Def, "ClassificationDefinition", $"Definition of classification not found: {supplierClassification.DefinitionCode}");
                DbObject = new LieferantenKlassifizierungDb()
                {
                    LiefID = supplierId,
                };
                _Context.LieferantenKlassifizierung.Add(DbObject);
            }

            DbObject.KlaID = Classification.ID;
        }

        /// <summary>
        /// Builds an Address, or a subtype with a parameterless constructor, from the request
        /// fields shared by all three commands.
        /// </summary>
        private T MapToAddress<T>(SupplierBaseCommand values) where T : Address, new()
        {
            // LetterSalutation is always set to an empty string. Phone, fax and email are copied
            // into new lists with ToList, and a null source stays null.
            return new T()
            {
                Description                         = values.Description                                                                 ,
                Description2                        = values.Description2                                                                    ,
                Salutation                          = values.Salutation                                                                  ,
                LetterSalutation                    = ""                                                                  ,
                Street                              = values.Street                                                                      ,
                StreetNumber                        = values.StreetNumber                                                                ,
                PostalCode                          = values.PostalCode                                                                  ,
                Town                                = values.Town                                                                        ,
                Province                            = values.Province                                                                    ,
                Country                             = values.Country                                                                     ,
                Phone                               = values.Phone?.ToList()                                                             ,
                Fax                                 = values.Fax?.ToList()                                                               ,
                Email                               = values.Email?.ToList()                                                             ,
                EmailPEC                            = values.EmailPEC                                                                    ,
                Url                                 = values.Url                                                                         ,
                Language                            = values.Language                                                                    ,
                IsoVatnumber                        = values.IsoVatNumber                                                                ,
                Taxnumber                           = values.TaxNumber                                                                   
            };
        }
    }
}
