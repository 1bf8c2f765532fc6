/*
 * Adds customers, suppliers, contacts and correspondence addresses to an existing, unfinished
 * campaign of the current user's company as campaign address rows, handled as a MediatR request.
 * Handle first checks the company and the campaign. For each of the four ID lists it drops IDs
 * already linked to the campaign and loads the address data of the rest into temporary rows. Each
 * temporary row becomes a campaign address entity, with fax, mobile number and email picked from
 * the address's stored value lists. All new rows are written with one save, and the campaign ID is
 * returned.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CampaignAddressPostCommand = CYNOVIK.MasterData.BL.Features.Campaign.CampaignAddressPostCommand;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign
{

    public class CampaignAddressCommandHandler : IRequestHandler<CampaignAddressPostCommand, String>
    {
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        private readonly MasterDataContext _Context;

        private readonly ProtokollContext _ProtokollContext;


        public CampaignAddressCommandHandler(MasterDataContext context, ProtokollContext protokollContext, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;

            _ProtokollContext = protokollContext;

            _CurrentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// The guards and the concluded check run before the try block, so their exceptions reach
        /// the caller unchanged. Everything inside the try is rewrapped by the catch below.
        /// </summary>
        public async Task<string> Handle(CampaignAddressPostCommand request, CancellationToken cancellationToken)
        {
            var time = DateTime.Now;

            var companyId = _CurrentUserResolverService.GetCompanyID();

            // The company ID scopes the campaign lookup and is stamped on every new row, so it
            // must be present before anything is read.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            Guard.Against.Null(request, nameof(request));

            Guard.Against.NullOrWhiteSpace(request.CampaignId, nameof(request.CampaignId));

            // Filtering on FirmaID as well as ID means a campaign of another company is treated as
            // not found. Only the three projected columns are loaded.
            var kampagne = await _Context.Kampagnen.Where(q => q.ID == request.CampaignId && q.FirmaID == companyId).Select(q => new { q.ID, q.Erledigt, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(kampagne, "Kampagne");

            // Concluded campaigns are closed to new addresses, and nothing is read or written for
            // them.
            if (kampagne.Erledigt)
            {
                throw new InvalidOperationException("Campaign already concluded");
            }

            try
            {
                // Collects rows from all four sources so that one loop can build the entities and
                // one save can write them.
                var kampagnenAdressenTempList = new List<CampaignAddressCommandHandler.KampagnenAdresseTemp>();
                // A null list makes the comparison false, so a missing list is skipped just like
                // an empty one.
                if (request.CustomerId?.Count > 0)
                {
                    // Requests with more than 1000 IDs are refused. The IDs go into SQL IN lists,
                    // so the limit keeps those queries bounded. Because this throw is inside the
                    // try, the caller sees it rewrapped with " - " appended.
                    if (request.CustomerId.Count > 1000)
                    {
                        throw new InvalidOperationException("More then 1000 CustomerIds not permitted");
                    }

                    // Except removes IDs already linked to this campaign and also drops
                    // duplicates. For example, request [A, B, B, C] with B already linked gives
                    // [A, C], so no address is linked twice.
                    var idsToWrite = request.CustomerId.Except(await _Context.KampagnenAdressen.Where(q => q.KmpID == kampagne.ID && request.CustomerId.Contains(q.KunID)).Select(q => q.KunID).ToListAsync(cancellationToken)).ToList();

                    if (idsToWrite?.Count > 0)
                    {
                        // IDs with no matching customer simply yield no row. Each temporary row
                        // sets only the ID of its own source type, and the other three stay null.
                        kampagnenAdressenTempList.AddRange(await _Context.Kunden.Where(q => idsToWrite.Contains(q.ID)).Select(q => new CampaignAddressCommandHandler.KampagnenAdresseTemp() { KunId = q.ID, AdrId = q.Adressen.ID, Email = q.Adressen.EMail, Telefon = q.Adressen.Telefon, Telefax = q.Adressen.Telefax }).ToListAsync(cancellationToken));
                    }
                }

                if (request.SupplierId?.Count > 0)
                {
                    if (request.SupplierId.Count > 1000)
                    {
                        throw new InvalidOperationException("More then 1000 SupplierIds not permitted");
                    }

                    // Same dedupe as for customers, checked against the supplier column of the
                    // existing campaign addresses.
                    var idsToWrite = request.SupplierId.Except(await _Context.KampagnenAdressen.Where(q => q.KmpID == kampagne.ID && request.SupplierId.Contains(q.LiefID)).Select(q => q.LiefID).ToListAsync(cancellationToken)).ToList();

                    if (idsToWrite?.Count > 0)
                    {

                        kampagnenAdressenTempList.AddRange(await _Context.Lieferanten.Where(q => idsToWrite.Contains(q.ID)).Select(q => new CampaignAddressCommandHandler.KampagnenAdresseTemp() { LiefId = q.ID, AdrId = q.Adressen.ID, Email = q.Adressen.EMail, Telefon = q.Adressen.Telefon, Telefax = q.Adressen.Telefax }).ToListAsync(cancellationToken));
                    }
                }

                if (request.ContactId?.Count > 0)
                {
                    if (request.ContactId.Count > 1000)
                    {
                        throw new InvalidOperationException("More then 1000 ContactIds not permitted");
                    }

                    // Same dedupe as for customers, checked against the contact column.
                    var idsToWrite = request.ContactId.Except(await _Context.KampagnenAdressen.Where(q => q.KmpID == kampagne.ID && request.ContactId.Contains(q.KontaktID)).Select(q => q.KontaktID).ToListAsync(cancellationToken)).ToList();

                    if (idsToWrite?.Count > 0)
                    {
                        kampagnenAdressenTempList.AddRange(await _Context.Kontakte.Where(q => idsToWrite.Contains(q.ID)).Select(q => new CampaignAddressCommandHandler.KampagnenAdresseTemp() { KontaktId = q.ID, AdrId = q.Adressen.ID, Email = q.Adressen.EMail, Telefon = q.Adressen.Telefon, Telefax = q.Adressen.Telefax }).ToListAsync(cancellationToken));
                    }
                }

                if (request.CorrespondenceAddressId?.Count > 0)
                {
                    if (request.CorrespondenceAddressId.Count > 1000)
                    {
                        throw new InvalidOperationException("More then 1000 CorrespondenceAddressIds not permitted");
                    }

                    // Same dedupe as for customers, checked against the correspondence-address
                    // column.
                    var idsToWrite = request.CorrespondenceAddressId.Except(await _Context.KampagnenAdressen.Where(q => q.KmpID == kampagne.ID && request.CorrespondenceAddressId.Contains(q.KorrAdrID)).Select(q => q.KorrAdrID).ToListAsync(cancellationToken)).ToList();

                    if (idsToWrite?.Count > 0)
                    {
                        kampagnenAdressenTempList.AddRange(await _Context.KorrespondenzAdressen.Where(q => idsToWrite.Contains(q.ID)).Select(q => new CampaignAddressCommandHandler.KampagnenAdresseTemp() { KorrAdrID = q.ID, AdrId = q.Adressen.ID, Email = q.Adressen.EMail, Telefon = q.Adressen.Telefon, Telefax = q.Adressen.Telefax }).ToListAsync(cancellationToken));
                    }
                }

                // Each temporary row becomes one new, active campaign address. Exactly one of the
                // four source IDs is set, together with the shared address ID.
                foreach (var item in kampagnenAdressenTempList)
                {
                    var kampagnenAdressenDb = new KampagnenAdressenDb() { FirmaID = companyId,
                                                                          KmpID = kampagne.ID,
                                                                          Inaktiv = false,
                                                                          KunID = item.KunId,
                                                                          AdrID= item.AdrId,
                                                                          KontaktID = item.KontaktId,
                                                                          KorrAdrID = item.KorrAdrID,
                                                                          LiefID = item.LiefId };

                    // The address stores several numbers in one string. The helper splits it, and
                    // only the first entry of the Business type is kept. If there is no such
                    // entry, Telefax stays null.
                    if (!string.IsNullOrWhiteSpace(item.Telefax))
                    {
                        var faxList = FaxnumberHelper.ValueToFaxnumberList(item.Telefax);

                        if (faxList?.Count > 0)
                        {
                            kampagnenAdressenDb.Telefax = faxList.Where(q => q.Type == Faxnumbertyp.Business).FirstOrDefault()?.Number;
                        }
                    }
                    // Only a Mobile-typed number is copied, and it goes into the SMS column. For
                    // example, a value holding a business and a mobile number yields just the
                    // mobile one, and with no mobile entry SMS stays null.
                    if (!string.IsNullOrWhiteSpace(item.Telefon))
                    {
                        var phoneList = PhonenumberHelper.ValueToPhonenumberList(item.Telefon);

                        if (phoneList?.Count > 0)
                        {
                            kampagnenAdressenDb.SMS = phoneList.Where(q => q.Type == Phonenumbertyp.Mobile).FirstOrDefault()?.Number;
                        }
                    }
                    // The first entry of type Email becomes the row's address. Other email types
                    // in the stored value are ignored.
                    if (!string.IsNullOrWhiteSpace(item.Email))
                    {
                        var emailList = EmailHelper.ValueToEmailList(item.Email);

                        if (emailList?.Count > 0)
                        {
                            kampagnenAdressenDb.EMail = emailList.Where(q => q.Type == Emailtyp.Email).FirstOrDefault()?.Address;
                        }
                    }

                    // Rows are only tracked here. Nothing reaches the database until the save
                    // below.
                    _Context.KampagnenAdressen.Add(kampagnenAdressenDb);
                }

                // One save writes every row gathered from all four sources.
                await _Context.SaveChangesAsync(cancellationToken);

                // The campaign ID is returned even when every requested ID was already linked and
                // no row was added.
                return kampagne.ID;
            }
            catch (Exception ex)
            {
                // Any failure in the block, including the 1000-limit checks, leaves as an
                // InvalidOperationException. Its message is the original message, " - ", and the
                // inner exception's text, which is empty when there is no inner exception.
                throw new InvalidOperationException(ex.Message + " - " + ex.InnerException);
            }
        }


        private async Task<bool> CheckAndCreateFilter(int tabelle, string kampagneId, string companyId, CancellationToken cancellationToken)
        {
            if (await _Context.KampagnenFilter.Where(q => q.ID == kampagneId && tabelle == 3).Select(q => new { q.ID, q.Kode, q.Tabelle, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3 }).FirstOrDefaultAsync(cancellationToken) == null)
            {
                var kampagnenFilter = new KampagnenFilterDb()
                {
                    FirmaID = companyId,
                    KmpID = kampagneId,
                    Tabelle = tabelle,
                    Art = 1,
                    Auswahl = 3,
                    Kode = tabelle + "-1",
                    Bezeichnung1 = "Filter",
                    Bezeichnung2 = "Filtro",
                    Bezeichnung3 = "Filter"
                };

                _Context.KampagnenFilter.Add(kampagnenFilter);
            }

            return true;
        }

        /// <summary>
        /// Carries the ID of one source record plus its address ID and raw contact strings between
        /// the database query and the entity build, so that all four sources share one shape.
        /// </summary>
        private class KampagnenAdresseTemp
        {
            public string KunId { get; set; }
            public string KontaktId { get; set; }
            public string LiefId { get; set; }
            public string KorrAdrID { get; set; }
            public string AdrId { get; set; }
            /// <summary>
            /// Raw stored value that may hold several fax numbers. It is parsed later, not copied
            /// as is.
            /// </summary>
            public string Telefax { get; set; }
            public string Telefon { get; set; }
            public string Email { get; set; }
        }
    }
}
