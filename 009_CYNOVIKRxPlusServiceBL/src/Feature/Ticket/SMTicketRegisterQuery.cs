/*
 * Returns the current company's ticket registers, optionally narrowed by id and trimmed code. The
 * handler first reads a where-clause fragment for the user through the pack utility; if it is
 * non-empty, a raw SQL query over the register view runs with that fragment appended. If that path
 * is skipped or returns no rows, a LINQ query over the register table runs instead, limited to
 * active non-template rows of type 801. Both paths sort by code and return trimmed codes with a
 * description.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketRegisterDto
    {
        public string Id { get; set; } = default!;
        public string Code { get; set; } = default!;
        public string? Description { get; set; }
    }

    public class SMTicketRegisterQuery : IRequest<List<SMTicketRegisterDto>>
    {
        public string Id { get; set; } = default!;
        public string Code { get; set; } = default!;
    }

    public class SMTicketRegisterQueryHandler : IRequestHandler<SMTicketRegisterQuery, List<SMTicketRegisterDto>>
    {
        private readonly ServicemanagementContext _Context;
        private readonly ServicemanagementViewContext _ViewContext;
        private readonly IPackUty _PackUty;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public SMTicketRegisterQueryHandler(ServicemanagementContext context, ServicemanagementViewContext viewContext,
            IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ViewContext = viewContext;
            _PackUty = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }


        public async Task<List<SMTicketRegisterDto>> Handle(SMTicketRegisterQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID();
            string userId = _CurrentUserResolverService.GetUserID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();
            string sprId = CommonHelper.GetRadixSprId(language);
            List<SMTicketRegisterDto>? result = null;


            // The fragment returned here is spliced into SQL text below. A blank result skips the
            // view query and leaves result null, so the table fallback runs.
            string tagwhr = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userId, "APPSM_MULTITCKREGID_APPEND", "");
            if (!string.IsNullOrWhiteSpace(tagwhr))
            {
                List<object> sqlParams = new() { companyId, sprId };
                string sqltxt = "SELECT distinct Regid, Regkode, Regbezeichnung from viewregister where firmaid = {0} and sprid = {1}";
                if (!string.IsNullOrWhiteSpace(request.Id))
                {
                    // The placeholder index is the current parameter count. Two base parameters
                    // put Id at {2}. Code then gets {3} if Id was added, otherwise {2}.
                    sqltxt = sqltxt + " and Regid = {" + sqlParams.Count + "}";
                    sqlParams.Add(request.Id);
                }
                if (!string.IsNullOrWhiteSpace(request.Code))
                {
                    sqltxt = sqltxt + " and Trim(Regkode) = {" + sqlParams.Count + "}";
                    // Only this path uppercases the code; the fallback query compares request.Code
                    // as given.
                    sqlParams.Add(request.Code.ToUpper());
                }
                // Braces in the fragment are doubled so FromSqlRaw's format-style parsing does not
                // read them as parameter slots. Only the numbered placeholders built above bind
                // parameters.
                sqltxt = sqltxt + " and (" + tagwhr.Replace("{", "{{").Replace("}", "}}") + ") and Regtemplate = 0";

                result = await _ViewContext.ViewRegister.FromSqlRaw(sqltxt, sqlParams.ToArray()).OrderBy(q => q.Regkode)
                    .Select(q => new SMTicketRegisterDto { Id = q.Regid, Code = q.Regkode.Trim(), Description = q.Regbezeichnung })
                    .Distinct().ToListAsync(cancellationToken);
            }

            // This runs both when the setting was blank and when the view query matched nothing.
            if (result == null || !result.Any())
            {
                // The user's where-clause fragment is not applied on this path, so it can return
                // registers the view path would have excluded.
                IQueryable<RegisterDb> queryRegister = _Context.Register.WhereOnlyActive().Where(q => q.Art == 801 && q.FirmaID == companyId && !q.Template);

                if (!string.IsNullOrWhiteSpace(request.Id))
                {
                    queryRegister = queryRegister.Where(q => q.ID == request.Id);
                }
                if (!string.IsNullOrWhiteSpace(request.Code))
                {
                    queryRegister = queryRegister.Where(q => q.Kode.Trim() == request.Code);
                }

                // The description comes from one of three name columns, chosen by the user's
                // language through CommonHelper.GetLanguageDescription.
                result = await queryRegister.OrderBy(q => q.Kode).Select(q => new SMTicketRegisterDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3)
                }).ToListAsync(cancellationToken);
            }

            return result;
        }
    }
}
