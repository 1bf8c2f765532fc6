/*
 * Answers a shipment medium query by resolving the current user's company and filtering active
 * shipment media to that company. It then narrows the results by Id and by code when those are
 * given, and projects each match to an Id and a trimmed code.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Features.V0.Currency;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmedium
{
	public class ShipmentmediumQueryHandler : IRequestHandler<ShipmentmediumQuery, List<ShipmentmediumDto>>
	{
		private readonly MasterDataContextReadOnly _Context;
		private readonly ICurrentUserResolverService _CurrentUserResolverService;

		public ShipmentmediumQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
		{
			_Context = context;
			_CurrentUserResolverService = currentUserResolverService;
		}
		public async Task<List<ShipmentmediumDto>> Handle(ShipmentmediumQuery request, CancellationToken cancellationToken)
		{
			var companyId = _CurrentUserResolverService.GetCompanyID();
			var language = _CurrentUserResolverService.GetUserLanguage();

			// Throws before any query is built when no company is resolved, so every result
			// belongs to the caller's company.
			Guard.Against.NullOrWhiteSpace(companyId);
			var model = _Context.Versandmittel
				.WhereOnlyActive()
				.Where(q => q.FirmaID == companyId);

			if(!string.IsNullOrWhiteSpace(request.Id)) { model = model.Where(q => q.ID == request.Id); }
			// Spaces at either end and letter case are ignored on both sides, so a stored " ab "
			// matches a requested "AB ".
			if(!string.IsNullOrWhiteSpace(request.Code)) { model = model.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper()); }

			// The database query executes only here, and no match yields an empty list.
			var response = await model
				.Select(q => new ShipmentmediumDto
				{
					Id = q.ID,
					Code = q.Kode.Trim()
				})
				.ToListAsync(cancellationToken);

			return response;
		}
	}
}
