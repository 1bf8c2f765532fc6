/*
 * Projects an employee query, including its address row and country, into EmployeeDto objects and
 * runs it asynchronously, ordered by company and then code. The stored email and phone strings are
 * split into lists through the email and phone helpers.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers;

using MediatR;
using Microsoft.EntityFrameworkCore;
using Infrastructure.MasterData;
using Features.V0.Employee;

public static class EmployeeHelper
{
    public static async Task<List<EmployeeDto>> Gets(IQueryable<MitarbeiterDb> query, CancellationToken cancellationToken)
    {
        // The helper calls run inside the final Select, which EF Core evaluates on the client
        // after loading the row.
        return await query.Select(q => new EmployeeDto
        {
            Id = q.ID,
            Code = q.Kode,
            FirstName = q.Vorname,
            LastName = q.Nachname,
            Company = q.FirmaID,
            DateOfBirth = q.Geburtsdatum,
            Email = EmailHelper.ValueToEmailList(q.Adressen.EMail),
            Function = q.Funktion,
            Language = q.Adressen.KorrSprID,
            Phone = PhonenumberHelper.ValueToPhonenumberList(q.Adressen.Telefon),
            RecruitmentDate = q.EinstellDatum,
            Optional = q.Adressen.Zusatz,
            Street = q.Adressen.Strasse,
            Streetnumber = q.Adressen.Hausnummer,
            PostalCode = q.Adressen.PLZ,
            Town = q.Adressen.Ort,
            Province = q.Adressen.Provinz,
            Country = q.Adressen.Landesbezeichnungen == null ? "" : q.Adressen.Landesbezeichnungen.Kode.Trim()
        })
            .OrderBy(q => q.Company)
            .ThenBy(q => q.Code)
            .ToListAsync(cancellationToken);
    }
}
