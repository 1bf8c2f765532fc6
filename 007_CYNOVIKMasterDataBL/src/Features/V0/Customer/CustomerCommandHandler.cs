/*
 * Serves the V0 customer commands by translating them into V1 customer commands and dispatching
 * them through MediatR. It then writes the few customer columns the V1 commands cannot carry
 * directly to Kunden. Post and patch map address and customer values in one step. Put instead
 * saves the address itself through AddressHelper, then sends a V1 patch without address values.
 * Every create or change ends with SetValuesNotInV1, which needs the id the V1 command returns and
 * so runs after the mediator call.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using _V1 = CYNOVIK.MasterData.BL.Features.V1.Customer;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>
/// V0 customer commands go through the V1 customer commands: codes and ids become the IdCode
/// values V1 resolves. Only the cost level, open items and supplier advice, which V1 does not
/// carry, are written here.
/// </summary>
public class CustomerCommandHandler : IRequestHandler<CustomerPostCommand, string>,
                                      IRequestHandler<CustomerPatchCommand, string>,
                                      IRequestHandler<CustomerPutCommand, string>,
                                      IRequestHandler<CustomerDeleteCommand, bool>
{
    /// <summary>
    /// Sends the V1 commands; their handlers are resolved by MediatR and are not referenced here.
    /// </summary>
    private readonly IMediator _mediator;
    /// <summary>
    /// Used directly only by put, for the address, and by SetValuesNotInV1.
    /// </summary>
    private readonly MasterDataContext _context;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public CustomerCommandHandler(IMediator mediator, MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(CustomerPostCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));

        // NumberMin and NumberMax exist only on the post command, so they are set here rather than
        // in MapCustomer.
        var command = MapCustomer(request, new _V1.CustomerPostCommand
        {
            NumberMin = request.NumberMin,
            NumberMax = request.NumberMax
        }, true);

        var id = await _mediator.Send(command, cancellationToken);

        // Uses the id the V1 post returns; the row is read again by that id.
        await SetValuesNotInV1(id, request, cancellationToken);

        return id;
    }

    /// <summary>
    /// Partial update: only the values the request carries change.
    /// </summary>
    public async Task<string> Handle(CustomerPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        // withAddress is true, so the address values go to V1 along with the customer values.
        var id = await _mediator.Send(MapCustomer(request, new _V1.CustomerPatchCommand { Id = request.Id }, true), cancellationToken);

        await SetValuesNotInV1(id, request, cancellationToken);

        return id;
    }

    /// <summary>
    /// Full update of the address, as the supplier put does; the customer values the request
    /// carries are then written through the V1 patch.
    /// </summary>
    public async Task<string> Handle(CustomerPutCommand request, CancellationToken cancellationToken)
    {
        // Unlike post and patch, put loads the customer itself, filtered by company, before
        // anything changes.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        var customerDb = await _context.Kunden.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
        if (customerDb == null)
        {
            throw new InvalidOperationException("Customer not found");
        }

        // The address is found through the customer's AdrID.
        var addressDb = await _context.Adressen.FirstOrDefaultAsync(q => q.ID == customerDb.AdrID, cancellationToken);
        Guard.Against.Null(addressDb, nameof(addressDb));

        try
        {
            // MapAddress fills a fresh Address with every address value of the request, nulls
            // included, and this is handed to PutAddress together with the loaded row.
            await AddressHelper.PutAddress(_context, addressDb, MapAddress(request, new Address()), companyId, cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Errors from the address step are rethrown with the message and inner exception text,
            // and the V1 patch is then not sent.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        // The address is written already, so the patch gets no address values.
        var id = await _mediator.Send(MapCustomer(request, new _V1.CustomerPatchCommand { Id = request.Id }, false), cancellationToken);

        await SetValuesNotInV1(id, request, cancellationToken);

        return id;
    }

    public async Task<bool> Handle(CustomerDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        // The result is whatever the V1 delete returns; nothing is checked or written here.
        return await _mediator.Send(new _V1.CustomerDeleteCommand { Id = request.Id }, cancellationToken);
    }

    /// <summary>
    /// A value given by id or by code becomes an IdCode; neither given leaves it null, so V1 does
    /// not touch it.
    /// </summary>
    private static IdCode? ToIdCode(string? id, string? code)
    {
        // Example: (null, null) gives null, and (null, c) gives an IdCode with only Code set, as
        // Vat, DunningGroup and Freighter receive because V0 sends them only as codes.
        return id == null && code == null ? null : new IdCode { Id = id, Code = code };
    }

    /// <summary>
    /// Generic so that one method fills both a fresh Address for put and a V1 command, which
    /// derives from Address; the same instance comes back. The V0 field Optional lands in
    /// Description2.
    /// </summary>
    private static T MapAddress<T>(AddressCommand values, T address) where T : Address
    {
        address.Description = values.Description;
        address.Description2 = values.Optional;
        address.Salutation = values.Salutation;
        address.LetterSalutation = values.LetterSalutation;
        address.Street = values.Street;
        address.StreetNumber = values.Streetnumber;
        address.PostalCode = values.PostalCode;
        address.Town = values.Town;
        address.Province = values.Province;
        address.District = values.District;
        address.Building = values.Building;
        address.ProvinceInternational = values.ProvinceInternational;
        address.Country = values.Country;
        address.Phone = values.Phone;
        address.Fax = values.Fax;
        address.Email = values.Email;
        address.EmailPEC = values.EmailPEC;
        address.Url = values.Url;
        address.Language = values.Language!;
        address.IsoVatnumber = values.IsoVatnumber;
        address.Taxnumber = values.Taxnumber;
        address.MapLat = values.MapLat;
        address.MapLong = values.MapLong;
        return address;
    }

    /// <summary>
    /// Copies each customer value one to one, so a null in the request becomes a null in the
    /// command. Id and code pairs go through ToIdCode, and some fields change name, such as
    /// AccountNumber to CustomerAccountNumber and CheckCreditlimit to
    /// ControlOpenItemsAndCreditLimits.
    /// </summary>
    private static T MapCustomer<T>(CustomerBaseCommand request, T command, bool withAddress) where T : _V1.CustomerBaseCommand
    {
        // When false, the command's address values stay at whatever the new command starts with.
        if (withAddress)
        {
            MapAddress(request, command);
        }

        command.Number = request.Number;
        command.Legalform = request.Legalform;
        command.Origin = request.Origin;
        command.VatCalculation = request.VatCalculation;
        command.SummaryInvoice = request.SummaryInvoice;
        command.InvoicePeriod = request.InvoicePeriod;
        command.ControlMinimumPrice = request.ControlMinimumPrice;
        command.DisplayLineDiscounts = request.DisplayLineDiscounts;
        command.Agent = ToIdCode(request.AgentId, request.Agent);
        command.Currency = request.Currency;
        command.PaymentMethod = ToIdCode(request.PaymentmethodId, request.Paymentmethod);
        command.ShipmentMethod = ToIdCode(request.ShipmentmethodId, request.Shipmentmethod);
        command.ShipmentMedium = ToIdCode(request.ShipmentmediumId, request.Shipmentmedium);
        command.TaxGroup = ToIdCode(request.TaxgroupId, request.Taxgroup);
        command.Vat = ToIdCode(null, request.Vatcode);
        // InvoicesubjectId is passed as a plain id, not through ToIdCode.
        command.CustomerIdInvoice = request.InvoicesubjectId;
        command.NumberInvoiceCopies = request.NumberInvoiceCopies;
        command.CustomerAccountNumber = request.AccountNumber;
        command.RecipientCodePA = request.RecipientCodePA;
        command.RecipientCodeB2B = request.RecipientCodeB2B;
        command.RecipientCodeB2BPECMail = request.RecipientCodeB2BPECMail;
        command.ReferenceAdministration = request.ReferenceAdministration;
        command.SplitPayment = request.Splitpayment;
        command.RecipientSendElectronically = request.RecipientSendElectronically;
        command.InvoiceSendElectronically = request.InvoiceSendElectronically;
        command.InvoiceSendElectronicallyViaPec = request.InvoiceSendElectronicallyViaPec;
        command.InvoiceSendElectronicallyEmail = request.InvoiceSendElectronicallyEmail;
        command.SendDemandsForPayments = request.SendDemandsForPayments;
        command.SendDemandsForPaymentsEmail = request.SendDemandsForPaymentsEmail;
        command.SendDunnings = request.SendDunnings;
        command.SendDunningsEmail = request.SendDunningsEmail;
        command.SendTicketsActivities = request.SendTicketsActivities;
        command.SendTicketsActivitiesEmail = request.SendTicketsActivitiesEmail;
        command.ElectronicDispatchSafetyDataSheetEmail = request.SendSafetydatasheetEmail;
        command.Birthday = request.Birthday;
        command.Birthplace = request.Birthplace;
        command.CountryOfBirth = request.CountryOfBirth;
        command.CountryOfLegalAgent = request.CountryOfLegalAgent;
        command.Iban = request.Iban;
        command.Note = request.Note;
        command.Abbreviation = request.Abbreviation;
        command.CodeOld = request.CodeOld;
        command.Abc = request.Abc;
        command.Since = request.Since;
        command.PrintPriceOnDeliveryNote = request.PriceprintOnBillOfDelivery;
        command.PrintRemainingOnInvoiceOrBill = request.PrintRemainingOnInvoiceOrBill;
        command.PartialDeliveryAllowed = request.PartialDeliveryAllowed;
        command.DunningGroup = ToIdCode(null, request.Dunninggroup);
        command.ControlOpenItemsAndCreditLimits = request.CheckCreditlimit;
        command.CreditLimit = request.Creditlimit;
        command.NoteOfFidoControl = request.NoteOfFidocontrol;
        command.Freighter = ToIdCode(null, request.Freighter);
        command.DeliveryCondition = ToIdCode(request.DeliveryconditionId, request.Deliverycondition);
        command.Account = ToIdCode(request.AccountId, request.Account);
        command.PriceKey = ToIdCode(request.PriceKeyId, request.PriceKey);
        command.PriceList = request.PriceList;
        command.ProposalDocument = request.ProposalDocument;
        command.Inactive = request.Inactive;
        command.LockedSince = request.LockedSince;
        command.Firstname = request.Firstname;
        command.Surname = request.Surname;
        command.OpeningHours = request.OpeningHours;

        return command;
    }

    /// <summary>
    /// Cost level, open items and supplier advice are written only when the request carries them.
    /// </summary>
    private async Task SetValuesNotInV1(string customerId, CustomerBaseCommand request, CancellationToken cancellationToken)
    {
        // Returning early skips the query when none of the four values is sent. Example: with only
        // OpenItems set to true, the row is loaded, OffenePosten is set and one save follows.
        if (request.CostlevelId == null && request.OpenItems == null && request.SendSupplieravis == null && request.SendSupplieravisEmail == null)
        {
            return;
        }

        // The lookup is by id alone, since customerId is the value the V1 command returned.
        var customerDb = await _context.Kunden.FirstOrDefaultAsync(q => q.ID == customerId, cancellationToken);
        Guard.Against.Null(customerDb, nameof(customerDb));

        try
        {
            if (request.CostlevelId != null) customerDb.KoeID = request.CostlevelId;
            // OpenItems and SendSupplieravis are nullable booleans and are unwrapped, while the
            // cost level and e-mail are copied as they are.
            if (request.OpenItems != null) customerDb.OffenePosten = request.OpenItems.Value;
            if (request.SendSupplieravis != null) customerDb.EVLieferAvis = request.SendSupplieravis.Value;
            if (request.SendSupplieravisEmail != null) customerDb.EVLieferAvisEMail = request.SendSupplieravisEmail;

            await _context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Save errors are rethrown with the message and inner exception text, as in the put
            // address step.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
