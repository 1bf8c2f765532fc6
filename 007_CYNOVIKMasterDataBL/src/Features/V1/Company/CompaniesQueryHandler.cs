/*
 * Returns active companies as CompanyDto objects sorted by Reihenfolge, optionally narrowed to the
 * company taken from the current user's claims. Handle builds an Entity Framework Core query over
 * the read-only context's Firmen set, excludes rows flagged Inaktiv, and adds the company filter
 * when asked. It then projects each company and its primary address (Adressen_AdrID1) into a DTO
 * and runs the query asynchronously with the caller's cancellation token. The two injected
 * services are the handler's only state.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Company
{
    /// <summary>
    /// MediatR request handler for CompaniesQuery that maps company rows and their address data
    /// into CompanyDto results.
    /// </summary>
    public class CompaniesQueryHandler : IRequestHandler<CompaniesQuery, IEnumerable<CompanyDto>>
    {
        #region Constructor
        public CompaniesQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Nothing runs against the database until ToListAsync. Country and Language fall back to
        /// an empty string: Country when the address has no Landesbezeichnungen row, and Language
        /// when KorrSprID is null or whitespace. Otherwise both are trimmed.
        /// </summary>
        async public Task<IEnumerable<CompanyDto>> Handle(CompaniesQuery request, CancellationToken cancellationToken)
        {
            //Ricavo la azienda presa dai claims
            var firmaId = _currentUserResolverService.GetCompanyID();

            //Ricavo la query delle aziende
            var q = _context.Firmen.Where(q => !q.Inaktiv);
            // A null OnlyCurrent counts as false, so all active companies are returned. With
            // OnlyCurrent = true and a claims company id of 5, only the active company whose
            // FirmaID is 5 remains.
            if (request.OnlyCurrent ?? false)
            {
                q = q.Where(q => q.FirmaID == firmaId);
            }

            //Eseguo la query ritornando i dati
            return await q.OrderBy(q => q.Reihenfolge)
                          .Select(q => new CompanyDto
                          {
                              Id = q.FirmaID,
                              Description = q.Bezeichnung,
                              AddressId = q.AdrID1,
                              AddressDescription = q.Adressen_AdrID1.Bezeichnung,
                              AddressDescription2 = q.Adressen_AdrID1.Zusatz,
                              Street = q.Adressen_AdrID1.Strasse,
                              StreetNumber = q.Adressen_AdrID1.Hausnummer,
                              PostalCode = q.Adressen_AdrID1.PLZ,
                              Town = q.Adressen_AdrID1.Ort,
                              Province = q.Adressen_AdrID1.Provinz,
                              Country = (q.Adressen_AdrID1.Landesbezeichnungen != null) ? q.Adressen_AdrID1.Landesbezeichnungen.Kode.Trim() : string.Empty,
                              Language = (!String.IsNullOrWhiteSpace(q.Adressen_AdrID1.KorrSprID)) ? q.Adressen_AdrID1.KorrSprID.Trim() : string.Empty,
                              Building = q.Adressen_AdrID1.Gebaeude,
                              District = q.Adressen_AdrID1.Bezirk,
                              ProvinceInternational = q.Adressen_AdrID1.ProvinzInternational,
                              IsoVatNumber = new BL.Common.ValueObjects.IsoVatnumber()
                              { VatNumber = q.Adressen_AdrID1.MwStNr, Isocode = q.Adressen_AdrID1.IsoNr },
                              TaxNumber = q.Adressen_AdrID1.SteuerNr,
                              Email = BL.Common.Helpers.EmailHelper.ValueToEmailList(q.Adressen_AdrID1.EMail),
                              EmailPEC = q.Adressen_AdrID1.EMailPEC,
                              Phone = BL.Common.Helpers.PhonenumberHelper.ValueToPhonenumberList(q.Adressen_AdrID1.Telefon),
                              Fax = BL.Common.Helpers.FaxnumberHelper.ValueToFaxnumberList(q.Adressen_AdrID1.Telefax),
                              Salutation = q.Adressen_AdrID1.AnredeAdresse,
                              LetterSalutation = q.Adressen_AdrID1.AnredeBrief,
                              Url = q.Adressen_AdrID1.Url,
                              Inactive = q.Inaktiv
                          }
                          ).ToListAsync(cancellationToken);
        }
        #endregion

        #region Services
        /// <summary>
        /// Read-only context; this handler only queries it.
        /// </summary>
        private MasterDataContextReadOnly _context;
        private ICurrentUserResolverService _currentUserResolverService;
        #endregion
    }
}
