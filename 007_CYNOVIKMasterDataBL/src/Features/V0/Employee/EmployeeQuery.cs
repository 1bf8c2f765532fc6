using System;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee;

/// <summary>
/// Employee data returned by employee queries.
/// </summary>
public class EmployeeDto
{
    /// <summary>
    /// Identifier of the employee, matched by the Id and Ids filters of EmployeeQuery.
    /// </summary>
    public string Id { get; set; }
    public string Code { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Language { get; set; }
    public string Function { get; set; }
    /// <summary>
    /// An employee can hold several addresses and numbers, one per slot type listed by the
    /// description queries.
    /// </summary>
    public List<BL.Common.ValueObjects.Email> Email { get; set; }
    public List<BL.Common.ValueObjects.Phonenumber> Phone { get; set; }
    public string Company { get; set; }
    /// <summary>
    /// Birth and recruitment dates are nullable, so an absent value stays null rather than
    /// defaulting to the minimum date.
    /// </summary>
    public DateTime? DateOfBirth { get; set; }
    public DateTime? RecruitmentDate { get; set; }
    public string Optional { get; set; }
    public string Street { get; set; }
    public string Streetnumber { get; set; }
    public string PostalCode { get; set; }
    public string Town { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
    /// <summary>
    /// Team memberships as id and code pairs; TeamId on EmployeeQuery filters on these.
    /// </summary>
    public List<IdCode> Teams { get; set; }
}

/// <summary>
/// Query to retrieve a list of Employees based on various optional filters such as Id, FirstName, LastName, and Language.
/// Supports basic filtering options.
/// </summary>
public class EmployeeQuery : IRequest<List<EmployeeDto>>
{
    /// <summary>
    /// Gets or sets the language preference.
    /// </summary>
    public string Language { get; set; }

    /// <summary>
    /// Company filter for the employee list; like the other filters it is a plain string and may be
    /// left null.
    /// </summary>
    public string CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the id of the requested employee (optional).
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the list of IDs of the requested employees (optional).
    /// </summary>
    public List<string> Ids { get; set; }

    /// <summary>
    /// Gets or sets the code of the requested employee (optional).
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Gets or sets the first name of the requested employee (optional).
    /// </summary>
    public string FirstName { get; set; }

    /// <summary>
    /// Gets or sets the last name of the requested employee (optional).
    /// </summary>
    public string LastName { get; set; }

    /// <summary>
    /// Gets or sets the team id to filter employees by team (optional).
    /// </summary>
    public string TeamId { get; set; }
}
