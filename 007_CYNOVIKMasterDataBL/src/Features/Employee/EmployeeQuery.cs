/*
 * Declares EmployeeQuery, the MediatR request for employee lookups, whose response is a list of
 * EmployeeDto objects. The query carries filter strings for company, team, ID, code and names,
 * plus a language. The DTO flattens an employee's identity, contact lists, company, dates and
 * address into one object.
 */
using MediatR;
using System.Collections.Generic;
using System;

namespace CYNOVIK.MasterData.BL.Features.Employee;

public class EmployeeDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Language { get; set; }
    public string Function { get; set; }
    /// <summary>
    /// Email and Phone hold lists of value objects, so one employee can carry several addresses and
    /// numbers.
    /// </summary>
    public List<CYNOVIK.MasterData.BL.Common.ValueObjects.Email> Email { get; set; }
    public List<CYNOVIK.MasterData.BL.Common.ValueObjects.Phonenumber> Phone { get; set; }
    public string Company { get; set; }
    public DateTime? DateOfBirth { get; set; }
    public DateTime? RecruitmentDate { get; set; }
    public string Optional { get; set; }
    public string Street { get; set; }
    public string Streetnumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
}

public class EmployeeQuery : IRequest<List<EmployeeDto>>
{
    public string Language { get; set; }
    public string CompanyId { get; set; }
    public string Id { get; set; }
    public string Code { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string TeamId { get; set; }
  

}
