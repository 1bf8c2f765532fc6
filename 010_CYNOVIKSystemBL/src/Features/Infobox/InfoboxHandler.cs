/*
 * Answers a query for one infobox file including its data, selected by infobox type and Id. The
 * handler passes both contexts, the package library, the resolver service, the type and a
 * one-element Id list to InfoboxHelper.GetInfoboxfilesWithDataByIds. It returns the first DTO of
 * the result. It performs no validation of its own, so any checks on company, user or Id happen
 * inside the helper.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using MediatR;
using System.Linq.Expressions;
using CYNOVIK.System.BL.Radix;
using System.Linq;
using CYNOVIK.System.BL.Common.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;
using JalraRo.Core.Base.Common;
using CYNOVIK.System.BL.Common.Dtos;

namespace CYNOVIK.System.BL.Features.Infobox
{
    /// <summary>
    /// Infobox Query definition
    /// </summary>
    public class InfoboxfileQuery : IRequest<InfoboxfileWithDataDto>
    {
        /// <summary>
        /// Infobox Type 
        /// </summary>
        public Infoboxtype InfoboxTyp { get; set; }
        /// <summary>
        /// Infobox File ID
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// Thin adapter over the multi-Id helper, used with exactly one Id.
    /// </summary>
    public class InfoboxfileQueryHandler : IRequestHandler<InfoboxfileQuery, InfoboxfileWithDataDto>
    {
        private readonly SystemContext _Context;
        private readonly SystemContextReadOnly _ContextReadOnly;
        private IPackAcslib _Acslib;
        private ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Infobox Query Handler constructor
        /// </summary>
        /// <param name="systemContext">EF Core Context</param>
        /// <param name="systemContextReadOnly">EF Core Context Read-Only</param>
        /// <param name="packAcslib">Packages methods</param>
        /// <param name="currentUserResolverService">Service for resolving current user</param>
        public InfoboxfileQueryHandler(SystemContext systemContext, SystemContextReadOnly systemContextReadOnly, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = systemContext;
            _ContextReadOnly = systemContextReadOnly;
            _Acslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<InfoboxfileWithDataDto> Handle(InfoboxfileQuery request, CancellationToken cancellationToken)
        {
            // The resolver service is handed over instead of values read from it, so the helper
            // reads company, user and language itself.
            var infoboxfiles = await InfoboxHelper.GetInfoboxfilesWithDataByIds(_Context, _ContextReadOnly, _Acslib, _CurrentUserResolverService,
                request.InfoboxTyp, new List<string> { request.Id }, cancellationToken);

            // Returns null both when the helper returns null and when it returns an empty list, so
            // callers get null for a file that is not found or not visible.
            return infoboxfiles?.FirstOrDefault();
        }
    }
}
