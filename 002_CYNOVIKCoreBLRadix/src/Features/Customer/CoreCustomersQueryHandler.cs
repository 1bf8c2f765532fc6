/*
 * Handles the three Core customer requests by rebuilding each one as a base MasterData customer
 * query and sending that through MediatR to its own handler. Before sending, every Handle method
 * replaces AdditionalWhere with the request's where-text ANDed with a user-specific clause from
 * IPackUty. That call uses the current user's company and user ids and the injected
 * CustomerContext. The property name passed to IPackUty comes from the request's
 * UserPropertyForFiltering, with a fixed default. Unlike the article handler, no extra fixed
 * clause is appended, so the resulting filter may stay empty.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V1.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.Core.BL.Radix.Features.Customer
{
    public class CoreCustomersQueryHandler :
        IRequestHandler<CoreCustomerQuery, List<CustomerDto>>,
        IRequestHandler<CoreCustomerListQuery, List<IdCodeDescription>>,
        IRequestHandler<CoreCustomerCountQuery, long>
    {
        private readonly IMediator mediator;
        private readonly IPackUty packUty;
        private readonly CustomerContext context;
        private readonly ICurrentUserResolverService currentUserResolverService;

        public CoreCustomersQueryHandler(
            IMediator mediator,
            IPackUty packUty,
            CustomerContext context,
            ICurrentUserResolverService currentUserResolverService)
        {
            this.mediator = mediator;
            this.packUty = packUty;
            this.context = context;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Combines existsFilter with the user clause from IPackUty. Example: existsFilter null,
        /// user "u1" and fragment "X" give "X". Existing "A" and fragment "X" give "(A) AND (X)".
        /// </summary>
        private async Task<string> GetCustomerUserFilter(
            string companyId,
            string userId,
            string existsFilter,
            string userPropertyForFiltering)
        {
            string result = existsFilter;

            // Without a user id there is no lookup, and existsFilter is returned as given, even if
            // it is null or blank.
            if (!string.IsNullOrWhiteSpace(userId))
            {
                // A blank or missing userPropertyForFiltering falls back to "API_KUNDEN". A
                // caller-supplied property name is passed through unchanged.
                string q = await this.packUty.Getbenpropwhere1Async(
                    (DbContext)this.context,
                    companyId,
                    userId,
                    !string.IsNullOrWhiteSpace(userPropertyForFiltering)
                        ? userPropertyForFiltering
                        : "API_KUNDEN",
                    string.Empty);

                // A blank fragment leaves the filter untouched. Parentheses keep an OR in either
                // part from escaping the AND.
                if (!string.IsNullOrWhiteSpace(q))
                {
                    result = !string.IsNullOrWhiteSpace(result)
                        ? "(" + result + ") AND (" + q + ")"
                        : q;
                }
            }

            // The result can be null or blank when neither a caller filter nor a user fragment
            // exists.
            return result;
        }

        public async Task<long> Handle(
            CoreCustomerCountQuery request,
            CancellationToken cancellationToken)
        {
            // A new base CustomerCountQuery is built so the send reaches the base handler instead
            // of looping back here. UserPropertyForFiltering is cleared on the forwarded query,
            // because the request's value is only used for the filter built below.
            var q = new CustomerCountQuery
            {
                Id = request.Id,
                Ids = request.Ids,
                Number = request.Number,
                SearchText = request.SearchText,
                Email = request.Email,
                IsoCode = request.IsoCode,
                TaxNumber = request.TaxNumber,
                VatNumber = request.VatNumber,
                MapLat = request.MapLat,
                MapLong = request.MapLong,
                UserCode = request.UserCode,
                UserPropertyForFiltering = string.Empty,
                CreateDateFrom = request.CreateDateFrom,
                UpdateDateFrom = request.UpdateDateFrom,
                Active = request.Active,
                Take = request.Take,
                Skip = request.Skip
            };

            // The request's own AdditionalWhere and UserPropertyForFiltering feed the filter,
            // which overwrites whatever AdditionalWhere the new query held.
            q.AdditionalWhere = await this.GetCustomerUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere,
                request.UserPropertyForFiltering);

            return await this.mediator.Send(q, cancellationToken);
        }

        public async Task<List<IdCodeDescription>> Handle(
            CoreCustomerListQuery request,
            CancellationToken cancellationToken)
        {
            // Same field copy as the count handler, aimed at CustomerListQuery for
            // id/code/description results.
            var q = new CustomerListQuery
            {
                Id = request.Id,
                Ids = request.Ids,
                Number = request.Number,
                SearchText = request.SearchText,
                Email = request.Email,
                IsoCode = request.IsoCode,
                TaxNumber = request.TaxNumber,
                VatNumber = request.VatNumber,
                MapLat = request.MapLat,
                MapLong = request.MapLong,
                UserCode = request.UserCode,
                UserPropertyForFiltering = string.Empty,
                CreateDateFrom = request.CreateDateFrom,
                UpdateDateFrom = request.UpdateDateFrom,
                Active = request.Active,
                Take = request.Take,
                Skip = request.Skip
            };

            q.AdditionalWhere = await this.GetCustomerUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere,
                request.UserPropertyForFiltering);

            return await this.mediator.Send(q, cancellationToken);
        }

        public async Task<List<CustomerDto>> Handle(
            CoreCustomerQuery request,
            CancellationToken cancellationToken)
        {
            // Same field copy again, aimed at CustomerQuery so full CustomerDto rows come back.
            var q = new CustomerQuery
            {
                Id = request.Id,
                Ids = request.Ids,
                Number = request.Number,
                SearchText = request.SearchText,
                Email = request.Email,
                IsoCode = request.IsoCode,
                TaxNumber = request.TaxNumber,
                VatNumber = request.VatNumber,
                MapLat = request.MapLat,
                MapLong = request.MapLong,
                UserCode = request.UserCode,
                UserPropertyForFiltering = string.Empty,
                CreateDateFrom = request.CreateDateFrom,
                UpdateDateFrom = request.UpdateDateFrom,
                Active = request.Active,
                Take = request.Take,
                Skip = request.Skip
            };

            q.AdditionalWhere = await this.GetCustomerUserFilter(
                this.currentUserResolverService.GetCompanyID(),
                this.currentUserResolverService.GetUserID(),
                request.AdditionalWhere,
                request.UserPropertyForFiltering);

            return await this.mediator.Send(q, cancellationToken);
        }
    }
}
