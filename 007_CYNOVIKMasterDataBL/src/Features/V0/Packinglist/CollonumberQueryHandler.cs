/*
 * Answers three MediatR requests about package (collo) numbers stored in the sales context's
 * KolloNummern set. The list request builds a company-scoped query in one of two filter modes. It
 * projects the rows to DTOs that carry only ids for the related article, serial number, deposit
 * and stock position, then loads those records in one batch per kind and swaps them in. The
 * open-quantity request sums package quantities for one serial number on delivery-type documents
 * that are not closed. The new-number request reads the next value of a per-company database
 * sequence through the write context's raw connection.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist
{
    public class CollonumberQueryHandler : IRequestHandler<CollonumberQuery, List<CollonumberDto>>,
        IRequestHandler<CollonumberOpenQuantityQuery, double>,
        IRequestHandler<ColloNumberNewQuery, string>
    {
        /// <summary>
        /// The read-only contexts serve every query; the writable SalesContext is used only for the
        /// user-setting lookup and for the raw connection that reads the sequence.
        /// </summary>
        private SalesContextReadOnly _contextReadOnly;
        private SalesContext _context;
        private ArticleContextReadOnly _articleContextReadOnly;
        private WarehouseContextReadOnly _warehouseContextReadOnly;
        private ViewContext _viewContext;
        private IPackUty _packUty;
        private ICurrentUserResolverService _currentUserResolverService;

        public CollonumberQueryHandler(
            SalesContextReadOnly contextReadOnly,
            SalesContext context,
            ArticleContextReadOnly articleContextReadOnly,
            WarehouseContextReadOnly warehouseContextReadOnly,
            ViewContext viewContext,
            IPackUty packUty,
            ICurrentUserResolverService currentUserResolverService)
        {
            _contextReadOnly = contextReadOnly;
            _context = context;
            _articleContextReadOnly = articleContextReadOnly;
            _warehouseContextReadOnly = warehouseContextReadOnly;
            _viewContext = viewContext;
            _packUty = packUty;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<CollonumberDto>> Handle(CollonumberQuery request, CancellationToken cancellationToken)
        {
            string companyId = _currentUserResolverService.GetCompanyID();
            string userId = _currentUserResolverService.GetUserID();
            var language = _currentUserResolverService.GetUserLanguage();
            // The language-derived sprId is used only when article details are loaded further
            // down.
            string sprId = CommonHelper.GetRadixSprId(language);

            // Throws before any query is built, so every list result is scoped to a real company.
            Guard.Against.NullOrWhiteSpace(companyId);

            // With Number "0" and the other listed filters unset, an empty list is returned
            // without a query. Since "0" is not whitespace, it would otherwise enter the
            // identifier branch and match packages numbered "0". PackinglistmovementpartId and
            // OnlyEmptyDeliveryaddress are not part of this check.
            if (request.Number == "0" && request.PackinglistIds == null &&
                request.PackinglistmovementId == null &&
                string.IsNullOrWhiteSpace(request.CustomerId) &&
                string.IsNullOrWhiteSpace(request.DeliveryaddressId) &&
                string.IsNullOrWhiteSpace(request.Id) &&
                request.States == null &&
                request.IgnoreUserSettingFilter == null)
            {
                return new List<CollonumberDto>();
            }

            var query = _contextReadOnly.KolloNummern.Where(q => q.FirmaID == companyId);

            // Identifier mode: if any of these values is given, only the identifier filters below
            // apply. Customer, address, user-setting and state filters are then ignored. Each
            // filter that is set is ANDed, so a request with both Id and Number must match both.
            if ((request.PackinglistIds?.Count > 0) ||
                !string.IsNullOrWhiteSpace(request.Id) ||
                !string.IsNullOrWhiteSpace(request.Number) ||
                !string.IsNullOrWhiteSpace(request.PackinglistmovementId) ||
                !string.IsNullOrWhiteSpace(request.PackinglistmovementpartId))
            {
                if (request.PackinglistIds?.Count > 0)
                {
                    query = query.Where(q => request.PackinglistIds.Contains(q.VKLfsID));
                }

                if (!string.IsNullOrWhiteSpace(request.Id))
                {
                    query = query.Where(q => q.ID == request.Id);
                }

                if (!string.IsNullOrWhiteSpace(request.Number))
                {
                    // Both sides are upper-cased and trimmed, so a request for " ab12 " matches a
                    // stored "AB12".
                    query = query.Where(q => q.KolloNr.ToUpper().Trim() == request.Number.ToUpper().Trim());
                }

                if (!string.IsNullOrWhiteSpace(request.PackinglistmovementId))
                {
                    query = query.Where(q => q.VKLfsBewID == request.PackinglistmovementId);
                }

                if (!string.IsNullOrWhiteSpace(request.PackinglistmovementpartId))
                {
                    query = query.Where(q => q.VKLfsStuID == request.PackinglistmovementpartId);
                }
            }
            else
            {
                // Search mode, used when no identifier is given; these filters are also ANDed.
                if (!string.IsNullOrWhiteSpace(request.CustomerId))
                {
                    query = query.Where(q => q.VKLieferscheine.Dokumente.KunID == request.CustomerId);
                }

                if (!string.IsNullOrWhiteSpace(request.DeliveryaddressId))
                {
                    query = query.Where(q => q.VKLieferscheine.Dokumente.KzusAdrID == request.DeliveryaddressId);
                }

                if (request.OnlyEmptyDeliveryaddress == true)
                {
                    // Keeps only packages whose document has no separate delivery address, whether
                    // it is null or empty.
                    query = query.Where(q => string.IsNullOrEmpty(q.VKLieferscheine.Dokumente.KzusAdrID));
                }

                // User settings are applied unless this flag is true. If the helper yields no
                // ids, no restriction is added and all packages stay in the result.
                if (request.IgnoreUserSettingFilter != true)
                {
                    //Benutzereinstellungen beachten
                    var packinglistIds = await PackinglistHelper.GetPackingslistIdsFromBenutzer(_context, _viewContext, _packUty, companyId, userId, cancellationToken);

                    if (packinglistIds?.Count > 0)
                    {
                        query = query.Where(q => packinglistIds.Contains(q.VKLfsID));
                    }
                }

                if (request.States?.Count > 0)
                {
                    // Converts the enum states to ints so the Contains check can run against the
                    // integer Status column inside the translated query.
                    List<int> kollonummerstatusFilter = Array.ConvertAll(request.States.ToArray(), value => (int)value).ToList();
                    query = query.Where(q => kollonummerstatusFilter.Contains(q.Status));

                    // This is a second AND condition on the whole query. With States {open, X},
                    // packages in state X must also be on a non-closed delivery, serial-delivery
                    // or advice document.
                    if (request.States.Contains(Packinglistcollostate.open))
                    {
                        List<int> documentTypes = new() { (int)FakturiermodiDokumentart.Dokumentart_Lieferschein, (int)FakturiermodiDokumentart.Dokumentart_SerienLieferschein, (int)FakturiermodiDokumentart.Dokumentart_Avisierung };
                        query = query.Where(q => documentTypes.Contains(q.VKLieferscheine.FakturierSchablonen.DokumentArt) && q.VKLieferscheine.Dokumente.DokumenteZustaende.Status != (int)Documentstateenum.closed);
                    }
                }
            }


            // Related entities become stub DTOs that hold only an id. A stub is null when the id
            // is blank, and the loop below replaces each stub with the loaded record.
            var result = await query.Select(q => new CollonumberDto()
            {
                Id = q.ID,
                Number = q.KolloNr,
                PackinglistId = q.VKLfsID,
                PackinglistmovementId = q.VKLfsBewID,
                PackinglistmovementpartId = q.VKLfsStuID,
                Quantity = q.Menge,
                Article = !string.IsNullOrWhiteSpace(q.ArtID) ? new ArticleDto() { Id = q.ArtID } : null,
                Serialnumber = !string.IsNullOrWhiteSpace(q.Snid) ? new SerialnumberDto() { Id = q.Snid } : null,
                Deposit = !string.IsNullOrWhiteSpace(q.DepotID) ? new DepositDto() { Id = q.DepotID } : null,
                Stockposition = !string.IsNullOrWhiteSpace(q.StplID) ? new StockpositionDto() { Id = q.StplID } : null,
                Weight = q.Gewicht,
                Length = q.Laenge,
                Width = q.Breite,
                Height = q.Hoehe,
                PackagingtypeId = q.VpkID,
                CollaboratorId = q.MitArbID,
                State = (Packinglistcollostate)q.Status
            }).ToListAsync(cancellationToken);

            // Distinct ids let each helper receive a single Contains query instead of one lookup
            // per package.
            var articleIds = result.Where(q => q.Article != null).Select(c => c.Article.Id).Distinct().ToList();

            // Articles are loaded with the user's sprId; serial numbers, deposits and stock
            // positions take no language.
            var articles = await ArticleHelper.Gets(_articleContextReadOnly.Artikel.Where(q => articleIds.Contains(q.ID)), _viewContext, sprId, cancellationToken);

            var serialnumberIds = result.Where(q => q.Serialnumber != null).Select(c => c.Serialnumber.Id).Distinct().ToList();

            var serialnumbers = await SerialnumberHelper.Gets(_articleContextReadOnly.Seriennummern.Where(q => serialnumberIds.Contains(q.ID)), cancellationToken);

            var depositIds = result.Where(q => q.Deposit != null).Select(c => c.Deposit.Id).Distinct().ToList();

            var deposits = await DepositHelper.Gets(_warehouseContextReadOnly.Depots.Where(q => depositIds.Contains(q.ID)), cancellationToken);

            var stockpositionIds = result.Where(q => q.Stockposition != null).Select(c => c.Stockposition.Id).Distinct().ToList();

            var stockpositions = await StockpositionHelper.Gets(_warehouseContextReadOnly.Stellplaetze.Where(q => stockpositionIds.Contains(q.ID)), cancellationToken);

            // If a helper did not return a referenced record, FirstOrDefault sets the property to
            // null, so no id-only stub reaches the caller.
            foreach (var collonumber in result)
            {
                if (collonumber.Article != null)
                {
                    collonumber.Article = articles.FirstOrDefault(q => q.Id == collonumber.Article.Id);
                }

                if (collonumber.Serialnumber != null)
                {
                    collonumber.Serialnumber = serialnumbers.FirstOrDefault(q => q.Id == collonumber.Serialnumber.Id);
                }

                if (collonumber.Deposit != null)
                {
                    collonumber.Deposit = deposits.FirstOrDefault(q => q.Id == collonumber.Deposit.Id);
                }

                if (collonumber.Stockposition != null)
                {
                    collonumber.Stockposition = stockpositions.FirstOrDefault(q => q.Id == collonumber.Stockposition.Id);
                }
            }

            return result;
        }

        /// <summary>
        /// Sums what is still packed for one serial number on open delivery-type documents,
        /// optionally narrowed to a deposit and a stock position.
        /// </summary>
        public async Task<double> Handle(CollonumberOpenQuantityQuery request, CancellationToken cancellationToken)
        {
            List<int> documentTypes = new() { (int)FakturiermodiDokumentart.Dokumentart_Lieferschein, (int)FakturiermodiDokumentart.Dokumentart_SerienLieferschein, (int)FakturiermodiDokumentart.Dokumentart_Avisierung };
            // Package rows are excluded when their movement's stock position equals the one
            // reached through the template's LagerSchablonen_LadelisteLagerSchabID navigation.
            var query = _contextReadOnly.KolloNummern.Where(q => documentTypes.Contains(q.VKLieferscheine.FakturierSchablonen.DokumentArt) && q.VKLieferscheine.Dokumente.DokumenteZustaende.Status != (int)Documentstateenum.closed && q.Snid == request.SerialNumberId && q.VKLieferscheineBewegungen.StplID != q.VKLieferscheine.FakturierSchablonen.LagerSchablonen_LadelisteLagerSchabID.StplID);

            if (!string.IsNullOrEmpty(request.DepositId))
            {
                query = query.Where(q => q.DepotID == request.DepositId);
            }

            if (!string.IsNullOrEmpty(request.StockPositionId))
            {
                // "EMPTY", in any letter case, selects packages that have no stock position
                // instead of matching a literal id.
                if (request.StockPositionId.ToUpper() == "EMPTY")
                {
                    query = query.Where(q => q.StplID == null);
                }
                else
                {
                    query = query.Where(q => q.StplID == request.StockPositionId);
                }
            }

            // After the filter every row shares one Snid, so grouping yields at most one group.
            // With no match, FirstOrDefaultAsync gives 0. The sum is rounded to five decimals, for
            // example 2.0000000001 becomes 2.
            return Math.Round(await query.GroupBy(q => q.Snid).Select(q => q.Sum(s => s.Menge)).FirstOrDefaultAsync(cancellationToken), 5);
        }

        /// <summary>
        /// Returns the next package number as a string, or an empty string when none can be
        /// produced.
        /// </summary>
        public async Task<string> Handle(ColloNumberNewQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();
            // The company id is concatenated into the command text, so it may contain only
            // letters, digits, _, $ and #. Any other value returns an empty string without
            // touching the database.
            if (!string.IsNullOrEmpty(companyId) && !Regex.IsMatch(companyId, "^[A-Za-z0-9_$#]+$"))
            {
                return "";
            }
            var connection = _context.Database.GetDbConnection();
            // The connection is opened only when closed, so an already open connection is reused
            // as is.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                await connection.OpenAsync(cancellationToken);
            }
            var command = connection.CreateCommand();
            // For company "C01" this reads KOLLONR_NUMMER_C01_SEQ. NextVal advances the sequence
            // on each call, so repeated calls return different values.
            command.CommandText = "select " + "KOLLONR_NUMMER" + "_" + companyId + "_SEQ.NextVal from dual";
            var index = await command.ExecuteScalarAsync(cancellationToken);
            // A null scalar also yields an empty string, the same value as a rejected company id,
            // so callers cannot tell the two cases apart.
            if (index != null)
            {
                return index.ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
