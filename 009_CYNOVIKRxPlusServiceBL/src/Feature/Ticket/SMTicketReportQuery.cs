/*
 * Builds the list of ticket info reports from a configuration string instead of the database. The
 * setting is split on ';' into entries of the form labels=id, and the label part is split on '-'
 * into labels by language. The first label becomes the code and the default description. A later
 * label replaces the description when the user's language asks for it and that label exists. A
 * blank setting yields an empty list.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketReportDto
    {
        public string Id { get; set; } = default!;
        public string Code { get; set; } = default!;
        public string? Description { get; set; }
    }

    public class SMTicketReportQuery : IRequest<List<SMTicketReportDto>>
    {
        public string Id { get; set; } = default!;
        public string Code { get; set; } = default!;
    }

    public class SMTicketReportQueryHandler : IRequestHandler<SMTicketReportQuery, List<SMTicketReportDto>>
    {
        private readonly RxPlusServiceConfig _Config;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public SMTicketReportQueryHandler(IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Config = config.Value;
            _CurrentUserResolverService = currentUserResolverService;
        }


        public Task<List<SMTicketReportDto>> Handle(SMTicketReportQuery request, CancellationToken cancellationToken)
        {
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();
            List<SMTicketReportDto> result = new();

            if (!string.IsNullOrWhiteSpace(_Config.SendTicketInfoReports))
            {
                // For example, "A-B=10;C=20" gives two entries: "A-B=10" and "C=20".
                string[] reportConfs = _Config.SendTicketInfoReports.Split(';').ToList().ToArray();

                foreach (string reportConf in reportConfs.ToList())
                {
                    List<string> reportConfParts = reportConf.Split('=', '=').ToList();
                    // An entry is skipped if it has no '=' or has more than one, because the split
                    // must give exactly a label part and an id.
                    if (reportConfParts.Count == 2)
                    {
                        List<string> reportConfPartsLanguages = reportConfParts[0].Split('-', '-').ToList();
                        if (reportConfPartsLanguages.Count > 0)
                        {
                            var reportDto = new SMTicketReportDto() { Id = reportConfParts[1] };
                            reportDto.Code = reportConfPartsLanguages[0];
                            reportDto.Description = reportConfPartsLanguages[0];
                            // The label index is the language's enum value minus one. If there are
                            // fewer labels than that value, the first label is kept as the
                            // description.
                            if (language == UserLanguage.Italian && reportConfPartsLanguages.Count >= (int)UserLanguage.Italian)
                                reportDto.Description = reportConfPartsLanguages[(int)UserLanguage.Italian - 1];
                            if (language == UserLanguage.English && reportConfPartsLanguages.Count >= (int)UserLanguage.English)
                                reportDto.Description = reportConfPartsLanguages[(int)UserLanguage.English - 1];
                            result.Add(reportDto);
                        }
                    }
                }
            }

            // No asynchronous work is done, so the list is returned in an already completed task.
            return Task.FromResult(result);
        }
    }
}
