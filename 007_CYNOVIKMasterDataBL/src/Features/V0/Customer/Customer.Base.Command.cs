using CYNOVIK.MasterData.BL.Common.Enums;
namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Dati base comando per creare o aggiornare un cliente.</summary>
public class CustomerBaseCommand : AddressCommand
{
    /// <summary>Numero.</summary>
    public long? Number { get; set; }
    /// <summary>Forma giuridica.</summary>
    public Legalformtype? Legalform { get; set; }
    /// <summary>Origine.</summary>
    public Origintype? Origin { get; set; }
    /// <summary>Modalità di calcolo IVA.</summary>
    public VatCalculationtype? VatCalculation { get; set; }
    /// <summary>Fatturazione.</summary>
    public SummaryInvoiceType? SummaryInvoice { get; set; }
    /// <summary>Intervallo di fatturazione.</summary>
    public InvoicePeriodtype? InvoicePeriod { get; set; }
    /// <summary>Controllo prezzo minimo.</summary>
    public bool? ControlMinimumPrice { get; set; }
    /// <summary>Visualizza sconti per riga.</summary>
    public bool? DisplayLineDiscounts { get; set; }
    /// <summary>Agente.</summary>
    public string? Agent { get; set; }
    /// <summary>Id agente.</summary>
    public string? AgentId { get; set; }
    /// <summary>Id listino.</summary>
    public string? CostlevelId { get; set; }
    /// <summary>Valuta.</summary>
    public string? Currency { get; set; }
    /// <summary>Metodo di pagamento.</summary>
    public string? Paymentmethod { get; set; }
    /// <summary>Id metodo di pagamento.</summary>
    public string? PaymentmethodId { get; set; }
    /// <summary>Metodo di spedizione.</summary>
    public string? Shipmentmethod { get; set; }
    /// <summary>Id metodo di spedizione.</summary>
    public string? ShipmentmethodId { get; set; }
    /// <summary>Mezzo di spedizione.</summary>
    public string? Shipmentmedium { get; set; }
    /// <summary>Id mezzo di spedizione.</summary>
    public string? ShipmentmediumId { get; set; }
    /// <summary>Id gruppo IVA.</summary>
    public string? TaxgroupId { get; set; }
    /// <summary>Gruppo IVA.</summary>
    public string? Taxgroup { get; set; }
    /// <summary>Codice IVA.</summary>
    public string? Vatcode { get; set; }
    /// <summary>Id soggetto fatturazione.</summary>
    public string? InvoicesubjectId { get; set; }
    /// <summary>Numeri di copie per fattura.</summary>
    public int? NumberInvoiceCopies { get; set; }
    /// <summary>Conto.</summary>
    public string? AccountNumber { get; set; }
    /// <summary>Codice recipiente PA.</summary>
    public string? RecipientCodePA { get; set; }
    /// <summary>Codice recipiente B2B.</summary>
    public string? RecipientCodeB2B { get; set; }
    /// <summary>Codice PEC recipiente B2B.</summary>
    public string? RecipientCodeB2BPECMail { get; set; }
    /// <summary>Riferimento amministrativo.</summary>
    public string? ReferenceAdministration { get; set; }
    /// <summary>Scissione dei pagamenti.</summary>
    public bool? Splitpayment { get; set; }
    /// <summary>Partite aperte.</summary>
    public int? OpenItems { get; set; }
    /// <summary>Invio elettronico di documenti al recipiente.</summary>
    public RecipientSendElectronicallytype? RecipientSendElectronically { get; set; }
    /// <summary>Inoltro elettronico della fattura.</summary>
    public bool? InvoiceSendElectronically { get; set; }
    /// <summary>Invio elettronico delle fatture a mezzo PEC.</summary>
    public bool? InvoiceSendElectronicallyViaPec { get; set; }
    /// <summary>Email per l'invio elettronico delle fatture.</summary>
    public string? InvoiceSendElectronicallyEmail { get; set; }
    /// <summary>Invio dei solleciti di pagamento.</summary>
    public bool? SendDemandsForPayments { get; set; }
    /// <summary>Email per l'invio dei solleciti di pagamento.</summary>
    public string? SendDemandsForPaymentsEmail { get; set; }
    /// <summary>Invio delle diffide ad adempiere.</summary>
    public bool? SendDunnings { get; set; }
    /// <summary>Email per l'invio delle diffide ad adempiere.</summary>
    public string? SendDunningsEmail { get; set; }
    /// <summary>Invio dei rapporti di intervento.</summary>
    public bool? SendTicketsActivities { get; set; }
    /// <summary>Email per l'invio dei rapporti di intervento.</summary>
    public string? SendTicketsActivitiesEmail { get; set; }
    /// <summary>Email per le schede di sicurezza.</summary>
    public string? SendSafetydatasheetEmail { get; set; }
    /// <summary>Invio dell'avviso di spedizione del fornitore.</summary>
    public bool? SendSupplieravis { get; set; }
    /// <summary>Email per l'invio dell'avviso di spedizione del fornitore.</summary>
    public string? SendSupplieravisEmail { get; set; }
    /// <summary>Data di nascita.</summary>
    public DateTime? Birthday { get; set; }
    /// <summary>Luogo di nascita.</summary>
    public string? Birthplace { get; set; }
    /// <summary>Paese di nascita.</summary>
    public string? CountryOfBirth { get; set; }
    /// <summary>Paese residenza legale.</summary>
    public string? CountryOfLegalAgent { get; set; }
    /// <summary>Iban.</summary>
    public string? Iban { get; set; }
    /// <summary>Note cliente.</summary>
    public string? Note { get; set; }
    /// <summary>Abbreviazione.</summary>
    public string? Abbreviation { get; set; }
    /// <summary>Vecchio codice.</summary>
    public string? CodeOld { get; set; }
    /// <summary>Abc.</summary>
    public string? Abc { get; set; }
    /// <summary>In uso dal.</summary>
    public DateTime? Since { get; set; }
    /// <summary>Stampa prezzo sulla bolla.</summary>
    public PriceprintOnBillOfDeliverytype? PriceprintOnBillOfDelivery { get; set; }
    /// <summary>Stampa residuo su fatture e bolle.</summary>
    public int? PrintRemainingOnInvoiceOrBill { get; set; }
    /// <summary>Spedizioni parziali accettate.</summary>
    public int? PartialDeliveryAllowed { get; set; }
    /// <summary>Categoria credito.</summary>
    public string? Dunninggroup { get; set; }
    /// <summary>Verifica rischio credito.</summary>
    public bool? CheckCreditlimit { get; set; }
    /// <summary>Valore credito.</summary>
    public decimal? Creditlimit { get; set; }
    /// <summary>Note controllo rischio.</summary>
    public string? NoteOfFidocontrol { get; set; }
    /// <summary>Vettori.</summary>
    public string? Freighter { get; set; }
    /// <summary>Condizioni di consegna.</summary>
    public string? Deliverycondition { get; set; }
    /// <summary>Id condizioni di consegna.</summary>
    public string? DeliveryconditionId { get; set; }
    /// <summary>Account manager.</summary>
    public string? Account { get; set; }
    /// <summary>Id account manager.</summary>
    public string? AccountId { get; set; }
    /// <summary>Chiave prezzo.</summary>
    public string? PriceKey { get; set; }
    /// <summary>Id chiave prezzo.</summary>
    public string? PriceKeyId { get; set; }
    /// <summary>Listino prezzi.</summary>
    public string? PriceList { get; set; }
    /// <summary>Documentazione proposta.</summary>
    public ProposalDocumentType? ProposalDocument { get; set; }
    /// <summary>Non abilitati.</summary>
    public bool? Inactive { get; set; }
    /// <summary>Bloccato dal.</summary>
    public DateTime? LockedSince { get; set; }
    /// <summary>Nome.</summary>
    public string? Firstname { get; set; }
    /// <summary>Cognome.</summary>
    public string? Surname { get; set; }
    /// <summary>Orari apertura.</summary>
    public string? OpeningHours { get; set; }
}
