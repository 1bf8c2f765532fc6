/*
 * Creates, replaces, partially updates and deletes tip rows in the Hinweise set, always scoped to
 * the company ID returned by the current-user resolver. Each handler reads that ID, checks its
 * inputs with guard clauses, changes tracked entities on the shared MasterDataContext and then
 * saves. Failures raised inside the try blocks are rethrown as InvalidOperationException carrying
 * the original message and inner exception as text. Creation links a tip to one of four master
 * records chosen by the request type. Deletion removes the tip and then renumbers the Position of
 * the remaining tips attached to the same master record.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Tip
{
    /// <summary>
    /// MediatR routes each of the four request types to its matching Handle overload. Create,
    /// replace and patch return the tip ID; delete returns a flag.
    /// </summary>
    public class TipCommandHandler :
        IRequestHandler<TipPostCommand, string>,
        IRequestHandler<TipPutCommand, string>,
        IRequestHandler<TipPatchCommand, string>,
        IRequestHandler<TipDeleteCommand, bool>
    {
        /// <summary>
        /// Every handler does its reads and writes through this context. Changes reach the database
        /// only when SaveChangesAsync is called.
        /// </summary>
        private readonly MasterDataContext _Context;
        /// <summary>
        /// Supplies the company ID. Each query filters FirmaID by it, so a handler can only find
        /// and renumber rows belonging to the caller's company.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public TipCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds a new tip from the request and fills in defaults for omitted fields. It returns
        /// the ID the entity holds after saving.
        /// </summary>
        public async Task<string> Handle(TipPostCommand request, CancellationToken cancellationToken)
        {
            // The null-forgiving operator only silences the compiler. The guard that follows does
            // the runtime check and throws for a null or whitespace value.
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(companyId);
            // These guards run outside the try block, so bad input surfaces as an
            // ArgumentException rather than the wrapped InvalidOperationException.
            Guard.Against.NullOrWhiteSpace(request.Text);
            Guard.Against.NullOrWhiteSpace(request.MasterId);

            try
            {
                // Defaults when a field is omitted: Position becomes 0, Drucken and Anzeigen
                // become true, and every other flag becomes false. For example, a request with
                // only Text, MasterId and Offer=true stores Angebot=true and leaves the other area
                // flags false.
                var hinweis = new HinweiseDb()
                {
                    FirmaID = companyId,
                    Text = request.Text,
                    Position = request.Position ?? 0,
                    Drucken = request.Printing ?? true,
                    Anzeigen = request.Displayed ?? true,
                    NurInRadix = request.OnlyInRadix ?? false,
                    Angebot = request.Offer ?? false,
                    Auftrag = request.Order ?? false,
                    Ladeliste = request.Packinglist ?? false,
                    Fakturierung = request.Billing ?? false,
                    Buchhaltung = request.Accounting ?? false,
                    Bestellung = request.PurchaseOrder ?? false,
                    Einkauf = request.Purchasing ?? false,
                    Lager = request.Warehouse ?? false,
                    Produktion = request.Production ?? false,
                    Arbeitsauftrag = request.WorkOrder ?? false,
                    Tourenplanung = request.TourPlanning ?? false,
                    Info = request.Info ?? false,
                    ServiceManagment = request.Servicemanagement ?? false,
                    Internet = request.Web ?? false,
                    VKLieferscheine = request.SalesDeliveryNote ?? false,
                    VKRechnungen = request.SalesInvoice ?? false,
                    Kassenbelege = request.CashDocuments ?? false,
                    EKLieferscheine = request.PurchaseDeliveryNote ?? false,
                    EKRechnungen = request.PurchaseInvoice ?? false,
                    Projekt = request.Project ?? false,
                    Anfrage = request.Request ?? false,
                };

                // Only one of the four link columns is set, based on Type. For a Type outside
                // these cases no link column is set and MasterId is not stored, yet the row is
                // still saved.
                switch (request.Type)
                {
                    case TipType.Customer:
                        hinweis.KunID = request.MasterId;
                        break;

                    case TipType.CustomerShippingAddress:
                        hinweis.KzusAdrID = request.MasterId;
                        break;

                    case TipType.Document:
                        hinweis.DokID = request.MasterId;
                        break;

                    case TipType.Article:
                        hinweis.ArtID = request.MasterId;
                        break;
                }

                // Add only marks the entity for insertion. The INSERT is issued by the
                // SaveChangesAsync call that follows.
                _Context.Hinweise.Add(hinweis);
                await _Context.SaveChangesAsync(cancellationToken);

                return hinweis.ID;
            }
            catch (Exception ex)
            {
                // Callers see InvalidOperationException whatever the cause. The original exception
                // appears only as text in the message and is not attached as InnerException.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Full replacement: every nullable field that is omitted is reset to its default, just as
        /// on creation. The link columns KunID, KzusAdrID, DokID and ArtID are not touched, so the
        /// tip stays attached to its record. For example, a stored tip with Auftrag=true that
        /// receives a request carrying only Text and Offer=true ends with Auftrag=false.
        /// </summary>
        public async Task<string> Handle(TipPutCommand request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);
            Guard.Against.NullOrWhiteSpace(request.Text);
            // Matching on both ID and FirmaID means a tip belonging to another company is treated
            // as not found. This lookup passes default rather than the request's token, so only
            // the save step honours cancellation.
            var hinweis = await _Context.Hinweise.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken: default);
            // Throws when no row matched. Because this runs before the try block, the exception is
            // not wrapped.
            Guard.Against.Null(hinweis);

            try
            {
                hinweis.Text = request.Text;
                hinweis.Position = request.Position ?? 0;
                hinweis.Drucken = request.Printing ?? true;
                hinweis.Anzeigen = request.Displayed ?? true;
                hinweis.NurInRadix = request.OnlyInRadix ?? false;
                hinweis.Angebot = request.Offer ?? false;
                hinweis.Auftrag = request.Order ?? false;
                hinweis.Ladeliste = request.Packinglist ?? false;
                hinweis.Fakturierung = request.Billing ?? false;
                hinweis.Buchhaltung = request.Accounting ?? false;
                hinweis.Bestellung = request.PurchaseOrder ?? false;
                hinweis.Einkauf = request.Purchasing ?? false;
                hinweis.Lager = request.Warehouse ?? false;
                hinweis.Produktion = request.Production ?? false;
                hinweis.Arbeitsauftrag = request.WorkOrder ?? false;
                hinweis.Tourenplanung = request.TourPlanning ?? false;
                hinweis.Info = request.Info ?? false;
                hinweis.ServiceManagment = request.Servicemanagement ?? false;
                hinweis.Internet = request.Web ?? false;
                hinweis.VKLieferscheine = request.SalesDeliveryNote ?? false;
                hinweis.VKRechnungen = request.SalesInvoice ?? false;
                hinweis.Kassenbelege = request.CashDocuments ?? false;
                hinweis.EKLieferscheine = request.PurchaseDeliveryNote ?? false;
                hinweis.EKRechnungen = request.PurchaseInvoice ?? false;
                hinweis.Projekt = request.Project ?? false;
                hinweis.Anfrage = request.Request ?? false;
                // The entity was tracked by the query above, so assigning its properties is enough
                // for SaveChangesAsync to send the update.
                await _Context.SaveChangesAsync(cancellationToken);

                return hinweis.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Partial update: each field is written only when the request carries a value, and a null
        /// leaves the stored value as it is. Text is still guarded as required, so it is always
        /// replaced.
        /// </summary>
        public async Task<string> Handle(TipPatchCommand request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);
            Guard.Against.NullOrWhiteSpace(request.Text);
            var hinweis = await _Context.Hinweise.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken: default);
            Guard.Against.Null(hinweis);

            try
            {
                if (!string.IsNullOrWhiteSpace(request.Text))
                {
                    hinweis.Text = request.Text;
                }
                // For example, a request with Position=3 and Printing=null sets Position to 3 and
                // keeps the stored Drucken value.
                if (request.Position.HasValue)
                {
                    hinweis.Position = request.Position ?? 0;
                }
                if (request.Printing.HasValue)
                {
                    hinweis.Drucken = request.Printing ?? true;
                }
                if (request.Displayed.HasValue)
                {
                    hinweis.Anzeigen = request.Displayed ?? true;
                }
                if (request.OnlyInRadix.HasValue)
                {
                    hinweis.NurInRadix = request.OnlyInRadix ?? false;
                }
                if (request.Offer.HasValue)
                {
                    hinweis.Angebot = request.Offer ?? false;
                }
                if (request.Order.HasValue)
                {
                    hinweis.Auftrag = request.Order ?? false;
                }
                if (request.Packinglist.HasValue)
                {
                    hinweis.Ladeliste = request.Packinglist ?? false;
                }
                if (request.Billing.HasValue)
                {
                    hinweis.Fakturierung = request.Billing ?? false;
                }
                if (request.Accounting.HasValue)
                {
                    hinweis.Buchhaltung = request.Accounting ?? false;
                }
                if (request.PurchaseOrder.HasValue)
                {
                    hinweis.Bestellung = request.PurchaseOrder ?? false;
                }
                if (request.Purchasing.HasValue)
                {
                    hinweis.Einkauf = request.Purchasing ?? false;
                }
                if (request.Warehouse.HasValue)
                {
                    hinweis.Lager = request.Warehouse ?? false;
                }
                if (request.Production.HasValue)
                {
                    hinweis.Produktion = request.Production ?? false;
                }
                if (request.WorkOrder.HasValue)
                {
                    hinweis.Arbeitsauftrag = request.WorkOrder ?? false;
                }
                if (request.TourPlanning.HasValue)
                {
                    hinweis.Tourenplanung = request.TourPlanning ?? false;
                }
                if (request.Info.HasValue)
                {
                    hinweis.Info = request.Info ?? false;
                }
                if (request.Servicemanagement.HasValue)
                {
                    hinweis.ServiceManagment = request.Servicemanagement ?? false;
                }
                if (request.Web.HasValue)
                {
                    hinweis.Internet = request.Web ?? false;
                }
                if (request.SalesDeliveryNote.HasValue)
                {
                    hinweis.VKLieferscheine = request.SalesDeliveryNote ?? false;
                }
                if (request.SalesInvoice.HasValue)
                {
                    hinweis.VKRechnungen = request.SalesInvoice ?? false;
                }
                if (request.CashDocuments.HasValue)
                {
                    hinweis.Kassenbelege = request.CashDocuments ?? false;
                }
                if (request.PurchaseDeliveryNote.HasValue)
                {
                    hinweis.EKLieferscheine = request.PurchaseDeliveryNote ?? false;
                }
                if (request.PurchaseInvoice.HasValue)
                {
                    hinweis.EKRechnungen = request.PurchaseInvoice ?? false;
                }
                if (request.Project.HasValue)
                {
                    hinweis.Projekt = request.Project ?? false;
                }
                if (request.Request.HasValue)
                {
                    hinweis.Anfrage = request.Request ?? false;
                }
                // One save writes all the fields assigned above in a single call.
                await _Context.SaveChangesAsync(cancellationToken);

                return hinweis.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Deletes the tip and then renumbers the remaining tips of the same scope as 1..n. The
        /// removal is saved before the renumbering query runs, so the deleted row is absent from
        /// it. The two saves are separate calls, so if the second one fails the deletion stays
        /// committed.
        /// </summary>
        public async Task<bool> Handle(TipDeleteCommand request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID()!;
            Guard.Against.NullOrWhiteSpace(request.Id);

            try
            {
                var hinweis = await _Context.Hinweise.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                // The link values are copied from the entity before it is removed. They decide
                // which sibling tips are renumbered after the save.
                string kunId = hinweis.KunID;
                string kzusadrid = hinweis.KzusAdrID;
                string dokId = hinweis.DokID;
                string artId = hinweis.ArtID;
                _Context.Hinweise.Remove(hinweis);
                await _Context.SaveChangesAsync(cancellationToken);

                //update Hinweise
                IQueryable<HinweiseDb> queryHinweise = _Context.Hinweise.Where(q => q.FirmaID == companyId);
                // The scope is the customer when KunID is set, otherwise the shipping address,
                // document or article, in that order. If none is set, the query stays limited only
                // by company.
                if (!string.IsNullOrWhiteSpace(kunId))
                {
                    queryHinweise = queryHinweise.Where(q => q.KunID == kunId);
                }
                else if (!string.IsNullOrWhiteSpace(kzusadrid))
                {
                    queryHinweise = queryHinweise.Where(q => q.KzusAdrID == kzusadrid);
                }
                else if (!string.IsNullOrWhiteSpace(dokId))
                {
                    queryHinweise = queryHinweise.Where(q => q.DokID == dokId);
                }
                else if (!string.IsNullOrWhiteSpace(artId))
                {
                    queryHinweise = queryHinweise.Where(q => q.ArtID == artId);
                }
                // Sorting by Position and then by ID gives tied positions a stable order. For
                // example, remaining positions 0, 3, 3 and 7 become 1, 2, 3 and 4, with the two 3s
                // kept in ID order.
                var positionHinweis = await queryHinweise
                    .OrderBy(q => q.Position)
                    .ThenBy(q => q.ID)
                    .ToListAsync(cancellationToken);
                // Numbering starts at 1, while creation defaults Position to 0. Tips created
                // without a position therefore sort first and become 1, 2, and so on after any
                // delete in their scope.
                int index = 1;
                foreach (var rec in positionHinweis)
                {
                    rec.Position = index;
                    index++;
                }
                // Only rows whose Position actually changed are marked modified by change
                // tracking, so unchanged rows produce no UPDATE.
                await _Context.SaveChangesAsync(cancellationToken);

                // This is the only return, so a successful call always yields true and failures
                // throw instead.
                return true;
            }
            catch (Exception ex)
            {
                // Errors from the lookup, the removal or the renumbering all reach the caller as
                // InvalidOperationException.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
