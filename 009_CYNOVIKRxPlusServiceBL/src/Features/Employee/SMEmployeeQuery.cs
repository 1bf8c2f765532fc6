/*
 * Builds service-management employee records for the current user's company in three steps. It
 * delegates the search to EmployeeQueryHandler, maps the results into SMEmployeeDto, and then
 * adjusts each employee's availability flags from user properties. Three of these properties hold
 * SQL conditions, which are run against ViewMitarbeiter to get sets of allowed employee ids. A
 * fourth property holds the id of the default planning employee. Mapping starts every flag at its
 * permissive value (active true, default false), and Handle only lowers or raises flags
 * afterwards, so the mapping must run before the flag loop.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
    /// <summary>
    /// Query for all Employees
    /// </summary>
    public class SMEmployeeQuery : IRequest<List<SMEmployeeDto>>
    {
        /// <summary>
        /// Id of Employee to return
        /// </summary>
        public string? Id { get; set; }


        /// <summary>
        /// Ids of Employees to return
        /// </summary>
        public List<string>? Ids { get; set; }


        /// <summary>
        /// Code of Employee to return
        /// </summary>
        public string? Code { get; set; }


        /// <summary>
        /// First name of employee to return
        /// </summary>
        public string? FirstName { get; set; }


        /// <summary>
        /// Last name of employee to return
        /// </summary>
        public string? LastName { get; set; }


        /// <summary>
        /// Id of team where employee is assigned to
        /// </summary>
        public string? TeamId { get; set; }
    }

    /// <summary>
    /// Handler for SMEmployeeQuery
    /// </summary>
    public class SMEmployeeQueryHandler : IRequestHandler<SMEmployeeQuery, List<SMEmployeeDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly UserContext _UserContext;
        private readonly ViewContext _ViewContext;
        private readonly IPackUty _PackUty;
        /// <summary>
        /// Nullable: without a resolver, the user id and the company id are both null and are
        /// passed on as null.
        /// </summary>
        private readonly ICurrentUserResolverService? _CurrentUserResolverService;


        /// <summary>
        /// ctor
        /// </summary>
        public SMEmployeeQueryHandler(MasterDataContextReadOnly context, UserContext userContext, ViewContext viewContext, IPackUty packUty, ICurrentUserResolverService? currentUserResolverService)
        {
            _Context                    = context;
            _UserContext                = userContext;
            _ViewContext                = viewContext;
            _PackUty                    = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// Handler for SMEmployeeQuery
        /// </summary>
        public async Task<List<SMEmployeeDto>> Handle(SMEmployeeQuery request, CancellationToken cancellationToken)
        {
            // Both ids can be null; they are forwarded unchanged, and the null-forgiving operators
            // further down do no checking.
            string? userId    = this._CurrentUserResolverService?.GetUserID();
            string? companyId = this._CurrentUserResolverService?.GetCompanyID();

            // The shared employee handler is constructed directly with this handler's read-only
            // context and resolver instead of going through MediatR, and every request filter is
            // forwarded together with the company id.
            var handlerEmployee = new EmployeeQueryHandler(_Context, _CurrentUserResolverService);
            var employees       = await handlerEmployee.Handle(new EmployeeQuery { CompanyId = companyId, Ids = request.Ids, Code = request.Code, FirstName = request.FirstName, LastName = request.LastName, TeamId = request.TeamId, Id = request.Id }, cancellationToken);
            // After mapping, all three Active flags are true and IsDefaultForPlanning is false;
            // the loop below only changes them from there.
            var result          = GetSMEmployeeDtos(employees);

            // Test Active For
            var employeesForTimes           = await GetEmployeesFromUserProperty(companyId!, userId!, "APPSM_MITARB_EINGABE_ZEITEN", cancellationToken);
            // Each call runs its own database query. A property with no value gives an empty list,
            // which turns the matching flag off for every employee.
            var employeesForFollowupVisit   = await GetEmployeesFromUserProperty(companyId!, userId!, "APPSM_MITARB_FUER_NACHBESUCH", cancellationToken);
            var employeesForPlanning        = await GetEmployeesFromUserProperty(companyId!, userId!, "APPSM_MITARB_ZUWEISUNG", cancellationToken);
            // Unlike the three calls above, this value is used directly as one employee id and not
            // as an SQL condition.
            var employeeForPlanningDefault  = await RadixHelper.GetUserProperty(_UserContext, _ViewContext, _PackUty, companyId, userId, "APPSM_MITARB_PLAN_VORSCHLAG", "", null, cancellationToken);

            foreach (var employee in result)
            {
                // Contains is an exact, case-sensitive match on the ids, unlike the default check
                // below, which trims and upper-cases both sides.
                if (!employeesForTimes.Contains(employee.Id)) employee.IsActiveForActivityTimes = false;
                if (!employeesForFollowupVisit.Contains(employee.Id)) employee.IsActiveForFollowupVisit = false;

                // Example: a default value " m01 " and the employee id "M01" match after Trim and
                // ToUpper. That employee gets IsDefaultForPlanning true and keeps
                // IsActiveForPlanning true even when the planning list does not contain it.
                if (!string.IsNullOrWhiteSpace(employeeForPlanningDefault) && employeeForPlanningDefault.Trim().ToUpper() == employee.Id.Trim().ToUpper())
                    employee.IsDefaultForPlanning = true;
                else
                {
                    // Only employees that are not the default are checked against the planning
                    // list.
                    if (!employeesForPlanning.Contains(employee.Id)) employee.IsActiveForPlanning = false;
                }
            }
            
            return result;
        }


        /// <summary>
        /// Maps employees to return List of SMEmployeeDtos
        /// </summary>
        private List<SMEmployeeDto> GetSMEmployeeDtos(List<MasterData.BL.Features.V0.Employee.EmployeeDto>? employees)
        {
            // A null result from the employee handler gives an empty list, and the flag loop in
            // Handle then does nothing.
            if (employees == null) return new List<SMEmployeeDto>();

            // Email, Phone and Teams are copied into new lists with ToList, so the returned DTOs
            // do not share those list objects with the source; null collections stay null.
            return employees.ConvertAll(employee => new SMEmployeeDto
            {
                  Id                        = employee.Id
                , Code                      = employee.Code
                , FirstName                 = employee.FirstName
                , LastName                  = employee.LastName
                , Language                  = employee.Language
                , Function                  = employee.Function
                , Email                     = employee.Email?.ToList()
                , Phone                     = employee.Phone?.ToList()
                , Company                   = employee.Company
                , DateOfBirth               = employee.DateOfBirth
                , RecruitmentDate           = employee.RecruitmentDate
                , Optional                  = employee.Optional
                , Street                    = employee.Street
                , Streetnumber              = employee.Streetnumber
                , PostalCode                = employee.PostalCode
                , Town                      = employee.Town
                , Province                  = employee.Province
                , Country                   = employee.Country
                , IsActiveForActivityTimes  = true
                , IsActiveForPlanning       = true
                , IsActiveForFollowupVisit  = true
                , IsDefaultForPlanning      = false
                , Teams                     = employee.Teams?.ToList()
            });
        }


        /// <summary>
        /// Gets employees from user property and returns list of employee ids
        /// </summary>
        private async Task<List<string>> GetEmployeesFromUserProperty(string companyId, string userId, string userProperty, CancellationToken cancellationToken)
        {
            // Stays empty when the property has no value, and every employee then counts as not
            // listed.
            List<string> employeeIds = new List<string>();

            // The property name and "mitarbid" are passed to RadixHelper; the returned text is
            // used below as a WHERE condition.
            var userPropertyValue = await RadixHelper.GetUserProperty(_UserContext, _ViewContext, _PackUty, companyId, userId, userProperty, "mitarbid", null, cancellationToken);

            if (!string.IsNullOrWhiteSpace(userPropertyValue))
            {
                // The property value is placed in parentheses after the company filter. Its braces
                // are doubled so that FromSqlRaw does not read them as placeholders, which leaves
                // {0} as the only parameter. Example: the value A = 1 gives ... where firmaid =
                // {0} and (A = 1).
                string sql = $"SELECT distinct Mitarbid from ViewMitarbeiter where firmaid = {{0}} and ({userPropertyValue.Replace("{", "{{").Replace("}", "}}")})";
                // companyId fills {0} as a database parameter, with an empty string used for null;
                // Distinct is applied again to the projected ids.
                employeeIds = await _ViewContext.ViewMitarbeiter.FromSqlRaw(sql, companyId ?? string.Empty).Select(q => q.Mitarbid).Distinct().ToListAsync(cancellationToken);
            }

            return employeeIds;
        }
    }
}
