/*
 * Creates and updates serial-number records for the current user's company through MediatR
 * commands. Creation checks that the article exists and has serial numbers enabled, optionally
 * draws a generated number, and then has the package create the row. Both creation and patching
 * then load the tracked row, copy the request's optional fields onto it and save. The company ID
 * from the user resolver is required on both paths. The read-only context serves only the article
 * lookup, while all writes go through the tracked context.
 */
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberCommandHandler : IRequestHandler<SerialnumberPostCommand, string>,
                                              IRequestHandler<SerialnumberPatchCommand, string>
    {
        #region private properties

        /// <summary>
        /// Tracked context; rows loaded from it are written back by SaveChangesAsync.
        /// </summary>
        private Infrastructure.Article.ArticleContext context;
        private Infrastructure.Article.ArticleContextReadOnly contextReadOnly;
        /// <summary>
        /// Generates new numbers and creates serial-number rows against the context passed in,
        /// returning the new row's ID.
        /// </summary>
        private Infrastructure.Packages.IPackSeriennummern packSeriennummern;
        private JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService;

        #endregion

        #region constructor

        public SerialnumberCommandHandler(Infrastructure.Article.ArticleContext context,
            Infrastructure.Article.ArticleContextReadOnly contextReadOnly,
            Infrastructure.Packages.IPackSeriennummern packSeriennummern,
            JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
        {
            this.context = context;
            this.contextReadOnly = contextReadOnly;
            this.packSeriennummern = packSeriennummern;
            this.currentUserResolverService = currentUserResolverService;
        }

        #endregion 

        #region public methods

        /// <summary>
        /// Handle the create request
        /// </summary>
        /// <param name="request">Contains the information that will be used to create a serial number</param>
        /// <param name="cancellationToken"></param>
        /// <returns>Returns the Id of the newly created object if it has been successfully created.</returns>
        /// <exception cref="InvalidOperationException">Thrown if the article is not a serial number article or the serial number could not be created.</exception>
        public async Task<string> Handle(SerialnumberPostCommand request, CancellationToken cancellationToken)
        {
            // Company, user and language come from the resolved current user; the language selects
            // which of the German, Italian or English texts is used in thrown messages.
            var companyId = this.currentUserResolverService.GetCompanyID();
            var userId = this.currentUserResolverService.GetUserID();
            var userLanguage = this.currentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.ArticleId);

            // Projects only the flags this check needs and maps SNAutomatisch onto the
            // creation-mode enum; comparing with true treats anything other than true as not
            // active.
            var article = await this.contextReadOnly.Artikel.Where(q => q.ID == request.ArticleId)
                                              .Select(q => new
                                              {
                                                  q.ID,
                                                  q.Kode,
                                                  IsSerialnumberActive = q.Seriennummer == true,
                                                  IsSerialnumberOnlyForHistory = q.SNHistory,
                                                  CreateSerialnumber = (Common.Enums.CreateSntype)q.SNAutomatisch
                                              })
                                              .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(article, "Article", Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Artikel nicht vorhanden", "Articolo non esiste", "Article not found"));
            if (!article.IsSerialnumberActive)
                throw new InvalidOperationException(Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, $"Der Artikel {article.Kode.Trim()} ist kein Artikel mit Seriennummern", $"L'articolo {article.Kode.Trim()} non è un articolo con numero di serie.", $"The article {article.Kode.Trim()} is not a serial number article"));

            // A number is generated only when the caller gave none and the article's mode is
            // per-article or global automatic; with any other mode a blank number fails the guard
            // below.
            if (string.IsNullOrWhiteSpace(request.Number) &&
                (article.CreateSerialnumber == Common.Enums.CreateSntype.AutomaticallyPerArticle ||
                 article.CreateSerialnumber == Common.Enums.CreateSntype.AutomaticallyGlobal))
            {

                var newSerialnumberLot = "";
                // If the generator returns a blank number, Number stays blank and the guard after
                // this block throws.
                var newSerialnumberResult = await this.packSeriennummern.GetnewseriennummerAsync(this.context, companyId, request.ArticleId, userId, newSerialnumberLot);
                if (!string.IsNullOrWhiteSpace(newSerialnumberResult.newSerienNummer))
                {
                    // Writes the generated value back into the request, so the caller's command
                    // object carries the number afterwards.
                    request.Number = newSerialnumberResult.newSerienNummer;
                }
            }
            Guard.Against.NullOrWhiteSpace(request.Number);

            // The number is upper-cased before creation, so "ab12" is passed as "AB12", together
            // with today's date at midnight.
            var serialNumberId = await this.packSeriennummern.Createseriennummer2Async(this.context, companyId, request.Number.ToUpper(), request.ArticleId, DateTime.Today);

            // A blank ID from the package is the only creation failure checked here.
            if (string.IsNullOrWhiteSpace(serialNumberId))
                throw new InvalidOperationException(Common.Helpers.CommonHelper.GetLanguageDescription(userLanguage, "Seriennummer konnte nicht erstellt werden", "Impossibile creare il numero di serie", "Serial number could not be created"));

            // Re-reads the new row through the tracked context so that the optional fields set
            // next are persisted by the single SaveChangesAsync.
            var serialNumberDb = await this.context.Seriennummern.Where(q => q.ID == serialNumberId).FirstOrDefaultAsync(cancellationToken);

            SetSerialNumberData(request, serialNumberDb);

            await this.context.SaveChangesAsync(cancellationToken);

            return serialNumberDb.ID;
        }

        /// <summary>
        /// Applies a partial update to an existing serial number identified by request.Id; fields
        /// left null in the request keep their stored values, and the row's ID is returned.
        /// </summary>
        public async Task<string> Handle(SerialnumberPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = this.currentUserResolverService.GetCompanyID();
            var userLanguage = this.currentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var serialNumberDb = await this.context.Seriennummern.FirstOrDefaultAsync(q => q.ID == request.Id);

            Guard.Against.Null(serialNumberDb, "serialnumber", "Serialnumber not found!");

            SetSerialNumberData(request, serialNumberDb);

            await this.context.SaveChangesAsync(cancellationToken);

            return serialNumberDb.ID;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Shared by POST and PATCH. Each field is copied only when the request supplies it, so
        /// null means "leave unchanged" and no field can be cleared to null through this method.
        /// </summary>
        private static void SetSerialNumberData(SerialnumberCommand request, Infrastructure.Article.SeriennummernDb serialNumberDb)
        {
            if (request.AlternativeIdMonitoringMapping != null)
                serialNumberDb.AlterIDfuerMappingMonitor = request.AlternativeIdMonitoringMapping;

            if (request.NumberManufactor != null)
                serialNumberDb.HerstellerSeriennummer = request.NumberManufactor;

            if (request.CustomerId != null)
                serialNumberDb.KunID = request.CustomerId;

            if (request.CustomerShippingAddressId != null)
                serialNumberDb.KZusAdrID = request.CustomerShippingAddressId;

            if (request.ContactId != null)
                serialNumberDb.KontaktID = request.ContactId;

            if (request.Note != null)
                serialNumberDb.Bemerkung = request.Note;

            if (request.Location != null)
                serialNumberDb.Standort = request.Location;

            if (request.DrawingNumber != null)
                serialNumberDb.Zeichnung = request.DrawingNumber;

            // Active is stored inverted: Active=false sets Inaktiv=true, and Active=true sets
            // Inaktiv=false.
            if (request.Active.HasValue)
                serialNumberDb.Inaktiv = !request.Active.GetValueOrDefault(true);

            if (request.Blocked.HasValue)
                serialNumberDb.Gesperrt = request.Blocked;

            if (request.IncomingDate.HasValue)
                serialNumberDb.Eingangsdatum = request.IncomingDate;

            if (request.ProductionDate.HasValue)
                serialNumberDb.Herstelldatum = request.ProductionDate;

            if (request.WarrantySupplier.HasValue)
                serialNumberDb.HerstellerGarantieEnde = request.WarrantySupplier;
        }

        #endregion
    }
}
