/*
 * Creates and deletes sales documents through two MediatR handlers that share one SalesContext,
 * one MasterDataContext and several package services. Posting first checks the company and request
 * fields and reads two ERPAccount rows and one archive title. It then has _PackVerkauflfs create
 * the header, reloads that header through _Context, fills it from the request and asks _Pack1678
 * to link it. Each movement becomes a new position whose fields and Konto account are set from the
 * request, the accounts and the cost levels, and a single SaveChangesAsync then writes everything.
 * Deleting removes the header and its Dokumente row in one save, and both handlers rethrow any
 * failure as InvalidOperationException.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static JalraRo.BL.Radix.Filter;

namespace CYNOVIK.MasterData.BL.Features.Invoice
{
    /// <summary>
    /// Asks for one sales header to be removed by its ID; the handler answers true after the
    /// removals are saved.
    /// </summary>
    public class InvoiceDeleteCommand : IRequest<Boolean>
    {
        public string Id { get; set; }
    }
    public class InvoiceResponse
    {
        public string InvoiceId { get; set; }
        public string DocumentId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Warning { get; set; }
    }
    /// <summary>
    /// CustomerId, InvoiceCarrierId and ShippingAddressId must be non-blank and Movements non-null;
    /// the other strings change the header only when they are non-empty.
    /// </summary>
    public class InvoicePostCommand : IRequest<InvoiceResponse>
    {
        public string InvoiceTemplate { get; set; }
        public DateTime Documentdate { get; set; }
        public string CustomerId { get; set; }
        public string InvoiceCarrierId { get; set; } 
        public string ShippingAddressId { get; set; }
        public string Transportreason { get; set; }
        public string Paymentmethod { get; set; }
        public string Agent { get; set; }
        public string DepositId { get; set; }
        public string Comment { get; set; }
        public decimal? PaymentValue { get; set; }
        public String PaymentContraAccountId { get; set; }
        /// <summary>
        /// Only true gives BruttoRechnung 1; both null and false give 0.
        /// </summary>
        public bool? PriceIncludingVat { get; set; }

        /// <summary>
        /// Each entry becomes one position row, so an empty list produces a header with no
        /// positions.
        /// </summary>
        public List<InvoiceMovement> Movements { get; set; }
    }

    /// <summary>
    /// When a member is null, the handler leaves the value that VVkLfsBewNew gave the new position
    /// in place.
    /// </summary>
    public class InvoiceMovement
    {
        public int Position { get; set; }
        public string ArticleId { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// When Discount1 or Discount2 is set, the handler overwrites Preis with 100, so this value
        /// does not reach the saved position.
        /// </summary>
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        /// <summary>
        /// Replaces the header's gross flag on this line only when it is not null.
        /// </summary>
        public bool? PriceIncludingVat { get; set; }
        public string Optionfield1 { get; set; }
        public string Optionfield2 { get; set; }
        public string Optionfield3 { get; set; }

        public String DepositId { get; set; }
        public String VatId { get; set; }
        /// <summary>
        /// Used only when automatic service accounting is on; a non-null value then replaces any
        /// account the handler derived.
        /// </summary>
        public String AccountId { get; set; }
        public String CostLevelId { get; set; }
        public string Note { get; set; }
    }

    public class InvoiceCommandHandler : IRequestHandler<InvoicePostCommand, InvoiceResponse>,
        IRequestHandler<InvoiceDeleteCommand, Boolean>
    {
        private readonly SalesContext _Context;
        private readonly MasterDataContext _MasterDataContext;
        private readonly ViewContext _ViewContext;
        private readonly IPackVerkauflfs _PackVerkauflfs;
        private readonly IPack1678 _Pack1678;
        private readonly IPackBerechnungen _PackBerechnungen;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        public InvoiceCommandHandler(SalesContext context, MasterDataContext masterdataContext, ViewContext viewContext,
            IPackVerkauflfs packVerkauflfs, IPack1678 pack1678, IPackBerechnungen packBerechnungen,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _MasterDataContext = masterdataContext;
            _ViewContext = viewContext;
            _PackVerkauflfs = packVerkauflfs;
            _Pack1678 = pack1678;
            _PackBerechnungen = packBerechnungen;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<InvoiceResponse> Handle(InvoicePostCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // The ?. gives null when no resolver is injected, and the guard on the next line
                // rejects that null.
                var companyId = _CurrentUserResolverService?.GetCompanyID();
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.CustomerId, nameof(request.CustomerId));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.InvoiceCarrierId, nameof(request.InvoiceCarrierId));
                Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.ShippingAddressId, nameof(request.ShippingAddressId));
                if (request.Movements == null) throw new InvalidOperationException("Movements are not set!");

                // Of the two flags read here, only AutomaticServiceExpensesAccounting is used
                // later, when each movement's account is chosen.
                var cusSent = await _MasterDataContext.ERPAccount.Where(q => q.Number == 3000)
                    .Select(q => new { q.ID, q.AutomaticServicingOfSalaries, q.AutomaticServiceExpensesAccounting })
                    .FirstOrDefaultAsync(cancellationToken);

                // The ID of the account numbered 4400 becomes Konto for every position when
                // automatic service accounting is off.
                var cusEinst = await _MasterDataContext.ERPAccount.Where(q => q.Number == 4400)
                    .Select(q => new { q.ID, q.AutomaticServicingOfSalaries, q.AutomaticServiceExpensesAccounting })
                    .FirstOrDefaultAsync(cancellationToken);

                if (cusEinst == null) throw new InvalidOperationException("CusEinst not found!");

                // The request stops before anything is created when no archive title numbered 401
                // exists.
                String lfsTemplateId = await _MasterDataContext.DMSArchivetitle.Where(q => q.Number == 401)
                    .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                
                if (string.IsNullOrEmpty(lfsTemplateId))
                    throw new InvalidOperationException("LfsTemplateID not found!");

                // Built in memory and passed to CreateVKLieferschein2; the InvoiceNumber returned
                // at the end is read from this object's LfsNummer, not from the reloaded row.
                CYNOVIK.MasterData.BL.Infrastructure.Sales.VKLieferscheineDb vkLieferschein = new(request.CustomerId);
                vkLieferschein.FirmaID = companyId;

                vkLieferschein.BruttoRechnung = (request.PriceIncludingVat == true) ? 1 : 0;

                if (!string.IsNullOrEmpty(request.InvoiceTemplate))
                {
                    vkLieferschein.VorlageRechnung = request.InvoiceTemplate;
                }

                if (!string.IsNullOrEmpty(request.Agent))
                {
                    vkLieferschein.Vertreter = request.Agent;
                }

                vkLieferschein.BruttoRechnung = (request.PriceIncludingVat == true) ? 1 : 0;

                // The package creates the header, and reloading it through _Context makes the
                // edits below tracked changes for the final save.
                var result = await _PackVerkauflfs.CreateVKLieferschein2(vkLieferschein);

                var vklfsId = result.VKLieferscheinID;

                var vkLieferScheinResult = await _Context.VKLieferscheine.Where(q => q.ID == vklfsId)
                    .FirstOrDefaultAsync(cancellationToken);

                if (vkLieferScheinResult == null)
                    throw new InvalidOperationException("VKLieferschein not found!");

                // Only the date part of the local time and of Documentdate is stored, so any time
                // of day is dropped.
                DateTime dtNow = DateTime.Now;
                vkLieferScheinResult.ErstelltAm = dtNow.Date;
                vkLieferScheinResult.ErstelltVon = request.Agent;

                vkLieferScheinResult.LfsDatum = request.Documentdate.Date;
                vkLieferScheinResult.RechDatum = request.Documentdate.Date;
                if (!string.IsNullOrEmpty(request.ShippingAddressId))
                {
                    vkLieferScheinResult.RechLiAdrID = request.ShippingAddressId;
                }
                if (!string.IsNullOrEmpty(request.Paymentmethod))
                {
                    vkLieferScheinResult.Zahlungsart = request.Paymentmethod;
                }
                if (request.PaymentValue != null)
                {
                    vkLieferScheinResult.Zahlungswert = request.PaymentValue;
                }

                if (!string.IsNullOrEmpty(request.PaymentContraAccountId))
                {
                    vkLieferScheinResult.Zahlungsgegenkonto = request.PaymentContraAccountId;
                }

                if (!string.IsNullOrEmpty(request.Comment))
                {
                    vkLieferScheinResult.Bemerkungen = request.Comment;
                }

                vkLieferScheinResult.Status = 1;

                vkLieferScheinResult.NettoRechnung = 0;

                // With company C1, agent A7, customer K9 and ID L5, this gives
                // "AR|C1|A7|K9|L5||||"; a null agent leaves the second slot empty.
                vkLieferScheinResult.LfsAufRuf = string.Format("AR|{0}|{1}|{2}|{3}||||",
                    companyId, vkLieferScheinResult.ErstelltVon, vkLieferScheinResult.KundenID, vkLieferScheinResult.ID);

                // The docText and docValue returned for the customer are passed to
                // VDlLwhrWebActive together with the "LINK" mode.
                var quellWerte = await _Pack1678.VKdLfQuellwert(request.CustomerId);
                vklfsId = vkLieferScheinResult.ID;
                // Single quotes in the ID are doubled so it stays inside its quoted literal, so
                // O'1 becomes O''1.
                string dokWhere = string.Format("DLLWHR=15 AND HISTORPKT='F' AND (DBLINKTABLE='VKLIEFERSCHEINE' AND DBLINKID='{0}') ", vklfsId?.Replace("'", "''"));

                // This runs before SaveChangesAsync, so the header edits above are still pending
                // when the package runs.
                await _Pack1678.VDlLwhrWebActive("LINK", null, quellWerte.docText, quellWerte.docValue, null, dokWhere);

                foreach (InvoiceMovement movement in request.Movements)
                {
                    // A null position stops the whole request, and none of this handler's pending
                    // changes are saved.
                    CYNOVIK.MasterData.BL.Infrastructure.Sales.VKLieferscheineBewegungenDb valLfsBew =
                        await _PackVerkauflfs.VVkLfsBewNew(vklfsId);

                    if (valLfsBew == null) throw new InvalidOperationException("No VK positionNumber!");


                    valLfsBew.Menge = movement.Quantity;

                    if (movement.ArticleId != null)
                    {
                        valLfsBew.ArtID = movement.ArticleId;
                    }

                    valLfsBew.Beschreibung = movement.Description;

                    if (!string.IsNullOrEmpty(request.Agent))
                    {
                        valLfsBew.VertrID = request.Agent;
                    }

                    if (movement.Note != null)
                    {
                        valLfsBew.Bemerkungen = movement.Note;
                    }

                    valLfsBew.BFaktor = 1;

                    string unitId = null;
                    string costLevelID = null;

                    if (!string.IsNullOrEmpty(movement.ArticleId))
                    {
                        valLfsBew.ArtID= movement.ArticleId;
                    }

                    if (movement.Quantity != null)
                    {
                        valLfsBew.Menge = movement.Quantity;
                    }
                    if (unitId != null)
                    {
                        valLfsBew.Vpe = unitId;
                    }

                    if (movement.Price != null)
                    {
                        valLfsBew.Preis = movement.Price.Value;
                    }

                    if (movement.Optionfield1 != null)
                    {
                        valLfsBew.Optionsfeld1 = movement.Optionfield1;
                    }

                    if (movement.Optionfield2 != null)
                    {
                        valLfsBew.Optionsfeld2 = movement.Optionfield2;
                    }

                    if (movement.Optionfield3 != null)
                    {
                        valLfsBew.Optionsfeld3 = movement.Optionfield3;
                    }

                    if (movement.DepositId != null)
                    {
                        valLfsBew.LagerId = movement.DepositId;
                    }

                    if (movement.CostLevelId != null)
                    {
                        valLfsBew.KstID = movement.CostLevelId;
                    }
                    // Read after the override, so it holds either the movement's CostLevelId or
                    // the default from VVkLfsBewNew; the article-account and cost-level lookups
                    // below use it.
                    costLevelID = valLfsBew.KstID;

                    if (movement.VatId != null)
                    {
                        // The movement's VatId is stored in SkontoGrp.
                        valLfsBew.SkontoGrp = movement.VatId;
                    }

                    if (movement.PriceIncludingVat != null)
                    {
                        valLfsBew.BruttoRechnung = (movement.PriceIncludingVat == true) ? 1 : 0;

                    }

                    // A discount turns the line into one unit at 100 and overwrites Quantity and
                    // Price; for example Quantity 5, Price 20 and Discount1 3 become Menge 1,
                    // Preis 100, Gesamtpreis 100 and Skonto 3.
                    if(movement.Discount1 != null)
                    {
                        valLfsBew.Preis = (decimal)100.00;
                        valLfsBew.Gesamtpreis = (decimal)100.00;
                        valLfsBew.Menge = (decimal)1.000;
                        valLfsBew.Skonto = movement.Discount1;
                        valLfsBew.SCCFaktor = (decimal)1.000000000;
                    }

                    // With Discount2 alone the same values of one unit at 100 are set here; when
                    // Discount1 is also set they are already in place, and only Skonto2 and
                    // SCCFaktor2 are added.
                    if (movement.Discount2 != null)
                    {
                        if (movement.Discount1 == null)
                        {
                            valLfsBew.Preis = (decimal)100.00;
                            valLfsBew.Gesamtpreis = (decimal)100.00;
                            valLfsBew.Menge = (decimal)1.000;
                            valLfsBew.SCCFaktor = (decimal)1.000000000;
                        }

                        valLfsBew.Skonto2 = movement.Discount2;
                        valLfsBew.SCCFaktor2 = (decimal)1.000000000;
                    }

                    // The 3000 account's flag is used when it is true, otherwise the 4400
                    // account's; for example false and true give true.
                    var isAccountServicesAccounted = cusSent.AutomaticServiceExpensesAccounting == true ?
                        cusSent.AutomaticServiceExpensesAccounting :
                        cusEinst.AutomaticServiceExpensesAccounting;

                    string accid = null;

                    if (isAccountServicesAccounted == true)
                    {
                        // If no article matches or EK is not above zero, the movement's own
                        // AccountId becomes the account.
                        var articleEk = await _MasterDataContext.ERPArticle.Where(q => q.ID == movement.ArticleId)
                            .Select(q => q.EK).FirstOrDefaultAsync(cancellationToken);

                        if (articleEk > 0)
                        {
                            // The first article account for this company, article and cost level
                            // supplies Account1; the cost level is consulted only when no such row
                            // exists.
                            var konto = await _MasterDataContext.ERPArticleAccount
                                .Where(q => q.FirmaID == companyId && q.ArticleID == valLfsBew.ArtID && q.KstufeID == costLevelID)
                                .Select(q => new { q.ID, q.Account1 })
                                .FirstOrDefaultAsync(cancellationToken);

                            if (konto == null)
                            {
                                var costlevelData = await _MasterDataContext.ERPCostlevel.Where(q => q.ID == costLevelID)
                                    .Select(q => new {q.ID, q.Account1, q.Account2, q.Account3, q.Account4, q.Account }).FirstOrDefaultAsync(cancellationToken);

                                // The position's Wg picks the account: A to D select Account1 to
                                // Account4, and any other value, null included, selects Account.
                                switch (valLfsBew.Wg)
                                {
                                    case "A":
                                        accid = costlevelData.Account1; break;
                                    case "B":
                                        accid = costlevelData.Account2; break;
                                    case "C":
                                        accid = costlevelData.Account3; break;
                                    case "D":
                                        accid = costlevelData.Account4; break;
                                    default:
                                        accid = costlevelData.Account; break;
                                }
                            }else
                            {
                                accid = konto.Account1;
                            }
                        }
                        else
                        {
                            accid = movement.AccountId;
                        }

                        // This check runs before the AccountId override below, so an empty derived
                        // account stops the request even when the movement has its own AccountId.
                        if (string.IsNullOrEmpty(accid))
                        {
                            throw new InvalidOperationException("AccountID not determined.");
                        }

                        // An explicit AccountId on the movement takes priority over the account
                        // derived above.
                        if (movement.AccountId != null) accid= movement.AccountId;
                        valLfsBew.Konto = accid;

                        // Passes the article and the account that was finally chosen to the
                        // calculation package.
                        await _PackBerechnungen.V_VK_KOSTEN_DATA_UPDATE(movement.ArticleId, accid);
                    }else // automatic service accounting false
                    {
                        valLfsBew.Konto = cusEinst.ID;
                    }


                    // SNAliasNeu is cleared only on positions that already have an SNID from
                    // VVkLfsBewNew.
                    if(valLfsBew.SNID != null)
                    {
                        valLfsBew.SNAliasNeu = false;
                    }

                }

                // A single save writes the header edits and every position together.
                await _Context.SaveChangesAsync(cancellationToken);

                // InvoiceId is the ID of the reloaded header, and DocumentId is its DokID.
                return new InvoiceResponse()
                {
                    InvoiceId = vklfsId,
                    DocumentId = vkLieferScheinResult.DokID,
                    InvoiceNumber = vkLieferschein.LfsNummer
                };
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the inner type and stack are lost; guard
                // ArgumentExceptions also come out as InvalidOperationException.
                throw new InvalidOperationException(ex.Message);
            }
        }
        public async Task<bool> Handle(InvoiceDeleteCommand request, CancellationToken cancellationToken)
        {
            // The guard is outside the try, so a blank Id surfaces as the guard's own
            // ArgumentException and is not rewrapped.
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id);

            try
            {
                var vkLieferschein = await _Context.VKLieferscheine.Where(q => q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                if (vkLieferschein == null) throw new InvalidOperationException("Invoice not found!");

                // DokID is read before the header is marked for removal, because the Dokumente row
                // is looked up with it afterwards.
                string dokId = vkLieferschein.DokID;
                _Context.VKLieferscheine.Remove(vkLieferschein);


                // A missing document is tolerated; only the header has to exist.
                var dokument = await _Context.Dokumente.Where(q => q.ID == dokId).FirstOrDefaultAsync(cancellationToken);

                if (dokument != null)
                {
                    _Context.Dokumente.Remove(dokument);
                }

                // Both removals are written in one SaveChangesAsync call.
                await _Context.SaveChangesAsync(cancellationToken);
                // Failures throw instead of returning false, so true is the only value returned.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }



    }

}
