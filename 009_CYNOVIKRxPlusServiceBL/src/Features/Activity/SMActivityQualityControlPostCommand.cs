/*
 * Turns an activity's quality control post into the master-data QualityControlPostCommand. Handle
 * checks both ids and finds the employee record of the current user in the current company. It
 * then reads the article of the given serial number, fills in the date, register and values, and
 * sends the command through MediatR. The string that comes back is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityQualityControlPostCommand : IRequest<string>
    {
        public string ActivityId { get; set; }
        public string SerialnumberId { get; set; }
        /// <summary>
        /// Stays null unless set. Handle passes null on as null and copies any other list with
        /// ToList.
        /// </summary>
        public List<QualityControlValue> Values { get; set; } = null;
    }

    public class SMActivityQualityControlCommandHandler : IRequestHandler<SMActivityQualityControlPostCommand, string>
    {
        private readonly IMediator _Mediator;

        private readonly ServicemanagementContext _Context;
        private readonly RxPlusServiceConfig _Config;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SMActivityQualityControlCommandHandler(IMediator mediator, ServicemanagementContext context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator = mediator;
            _Context = context;
            // IOptionsSnapshot gives the options as bound for the current scope, so
            // RegisterId_QualityControl comes from that snapshot.
            _Config = config.Value;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(SMActivityQualityControlPostCommand command, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            // Both ids are checked before any query runs, and a null, empty or whitespace id
            // throws here.
            Guard.Against.NullOrWhiteSpace(command.SerialnumberId);
            Guard.Against.NullOrWhiteSpace(command.ActivityId);

            // Only ID is used later. If no employee row matches both the company and the user, the
            // guard below throws.
            var employee = await _Context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(employee, "employee");

            var serialnumber = await _Context.Seriennummern.Where(q => q.ID == command.SerialnumberId).Select(q => new { q.ID, q.ArtID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(serialnumber, "serialnumber");

            var qualityControl = new QualityControlPostCommand
            {
                Date = DateTime.Today,
                EmployeeId = employee.ID,
                RegisterId = _Config.RegisterId_QualityControl,
                ArticleId = serialnumber.ArtID,

                SerialnumberId = command.SerialnumberId,
                ActivityId = command.ActivityId,

                Values = command.Values?.ToList()
            };

            // The caller gets whatever string the quality control handler returns.
            var result = await _Mediator.Send(qualityControl, cancellationToken);

            return result;
        }
    }
}
