/*
 * Lists the invoice types of the current user's company as DTOs. The set of IDs comes from the
 * request's single Id, then its Ids list, then a semicolon-separated list in the service config.
 * Rows are filtered by those IDs when any are given and ordered by code. The description is picked
 * for the user's language. After loading, the handler marks the company's default invoice type
 * from a stored setting. It also clears the manual-time-recording flag on every type the config
 * does not list for that use.
 */
using Ardalis.GuardClauses;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using JalraRo.Core.Base.Common;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMInvoiceTypeDto
    {
        public String Id { get; set; }

        public String Code { get; set; }

        public String Description { get; set; }

        public Boolean? IsDefault { get; set; }

        public Boolean? IsForManualTimeRecording { get; set; }
    }

    public class SMInvoiceTypesQuery : IRequest<List<SMInvoiceTypeDto>>
    {
        public String Id { get; set; }

        /// <summary>
        /// Ids 
        /// </summary>
        public List<String> Ids { get; set; }
    }

    public class SMInvoiceTypesQueryHandler : IRequestHandler<SMInvoiceTypesQuery, List<SMInvoiceTypeDto>>
    {
        private ServicemanagementContext _Context;
        private IPackAcslib _PackAcsLib;
        private ICurrentUserResolverService _CurrentUserResolverService;
        private readonly RxPlusServiceConfig _Config;

        public SMInvoiceTypesQueryHandler(
            ServicemanagementContext context,
            IOptionsSnapshot<RxPlusServiceConfig> config,
            IPackAcslib packAcsLib,
            ICurrentUserResolverService currentUserResolverService)
        {
            this._Context = context;
            this._PackAcsLib = packAcsLib;
            this._CurrentUserResolverService = currentUserResolverService;
            this._Config = config.Value;
        }

        public async Task<List<SMInvoiceTypeDto>> Handle(SMInvoiceTypesQuery request, CancellationToken cancellationToken)
        {
            // A non-blank single Id replaces any Ids list the caller also sent.
            if (!String.IsNullOrWhiteSpace(request.Id))
            {
                request.Ids = new List<String> { request.Id };
            }
            // The configured list is only a fallback, used when the caller gave neither Id nor
            // Ids.
            if (request.Ids == null || request.Ids.Count == 0)
            {
                if (!String.IsNullOrWhiteSpace(_Config.InvoiceTypeIds))
                {
                    request.Ids = _Config.InvoiceTypeIds.Split(';').ToList();
                }
            }

            var companyId = _CurrentUserResolverService.GetCompanyID();

            var language = _CurrentUserResolverService.GetUserLanguage();

            var queryResult = _Context.SMFakturierArten
                                .Where(q => q.FirmaID == companyId);

            // If the list is still null or empty here, no ID filter is added and every invoice
            // type of the company is returned.
            if (request.Ids != null && request.Ids.Count > 0)
            {
                queryResult = queryResult.Where(q => request.Ids.Contains(q.ID));
            }

            // IsDefault starts false and IsForManualTimeRecording starts true for every row; both
            // are corrected in memory below.
            var result = await queryResult
                .OrderBy(q => q.Kode)
                .Select(q =>
                new SMInvoiceTypeDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    IsDefault = false,
                    IsForManualTimeRecording = true
                }).ToListAsync(cancellationToken);

            // On an empty result the settings lookup is skipped entirely.
            if (result.Any())
            {
                // The stored setting value is compared directly against the DTO Id, so only an
                // exact ID match becomes the default.
                var invoiceTypeRadix = await _PackAcsLib.GeteinstellungendataAsync(_Context, companyId, "SM", "SMFAKARTID", "");

                if (!String.IsNullOrWhiteSpace(invoiceTypeRadix))
                {
                    var defaultInvoiceType = result.FirstOrDefault(q => q.Id == invoiceTypeRadix);
                    if (defaultInvoiceType != null)
                    {
                        defaultInvoiceType.IsDefault = true;
                    }
                }

                // With no configured list, every type keeps IsForManualTimeRecording true.
                // Example: config "A;B" with results A and C leaves A true and sets C false.
                if (!String.IsNullOrWhiteSpace(_Config.InvoiceTypeId_ForManualTimeRecording))
                {
                    var invoicingTypeIds = _Config.InvoiceTypeId_ForManualTimeRecording.Split(";");
                    if (invoicingTypeIds.Length > 0)
                    {
                        // ToList materializes the matches before the loop changes the items.
                        foreach (var item in result.Where(q => !invoicingTypeIds.Contains(q.Id)).ToList())
                        {
                            item.IsForManualTimeRecording = false;
                        }
                    }
                }
            }

            return result;
        }
    }
}
