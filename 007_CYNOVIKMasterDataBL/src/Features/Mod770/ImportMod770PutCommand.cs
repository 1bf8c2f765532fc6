/*
 * Stores one import record for a Mod770 document through MediatR. The handler first checks the
 * current user's company and the request fields, then confirms the supplier exists. It then adds
 * an ImportMod770DokumenteDb row and saves it. On success it returns the new row's ID with state
 * StillToBeImported. Any check failure throws before anything is written.
 */
using System;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Mod770;

namespace CYNOVIK.MasterData.BL.Features.Mod770
{
    /// <summary>
    /// Mod770Id is set to an empty string by this handler and never filled.
    /// </summary>
    public class ImportMod770Response
    {
        public string Importmod770Id { get; set; }
        public string Mod770Id { get; set; }
        public ImportMod770State State { get; set; }
        public string Note { get; set; }


    }


    /// <summary>
    /// Location, Cig, Cup and the three amounts are not validated by the handler and are stored
    /// exactly as given.
    /// </summary>
    public class ImportMod770PutCommand : IRequest<ImportMod770Response>
    {
        public string SupplierId { get; set; }
        public string Documentnumber { get; set; }

        public DateTime Documentdate { get; set; }
        public string Description { get; set; }
        public Collaborationtype Collaborationtype { get; set; }

        public string Location { get; set; }
        public decimal FeeAmount { get; set; }
        public decimal ExpensesAmount { get; set; }
        public decimal StampExpensesAmount { get; set; }

        public string Cig { get; set; }
        public string Cup { get; set; }

    }

    public class ImportMod770CommandHandler : IRequestHandler<ImportMod770PutCommand, ImportMod770Response>
    {
        private readonly MasterDataContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ImportMod770CommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<ImportMod770Response> Handle(ImportMod770PutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();



            // The company check runs before the request null check, so a missing company fails
            // first even when the request itself is null.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));



            var response = new ImportMod770Response();
            response.Importmod770Id = "";
            response.Mod770Id = "";
            response.Note = "Nothing created";
            response.State = ImportMod770State.NotImportedWithError;


            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Documentnumber, nameof(request.Documentnumber));


            // Ardalis OutOfRange treats both bounds as inclusive. Because DateTime.Today is
            // midnight, a document date with any time later today counts as a future date and is
            // rejected.
            Guard.Against.OutOfRange(request.Documentdate, nameof(request.Documentdate), DateTime.MinValue.AddDays(100),  DateTime.Today, "Documentdate is not valid");

            Guard.Against.NullOrWhiteSpace(request.SupplierId, nameof(request.SupplierId));
            Guard.Against.Null(request.Collaborationtype, nameof(request.Collaborationtype));

            Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));

            // Only ID and Nummer are projected, which is enough to prove the supplier exists.
            var supplier = await _Context.Lieferanten.Where(q => q.ID == request.SupplierId).Select(q => new { q.ID, q.Nummer }).FirstOrDefaultAsync();

            // The thrown message includes the requested SupplierId.
            Guard.Against.Null(supplier, "Supplier", "Supplier not found with id:" + request.SupplierId);





            try
            {

                var mod770 = new ImportMod770DokumenteDb();

                // Datum records the import day, while the document's own date goes to DokDatum.
                mod770.Datum = DateTime.Today;
                mod770.Status = 0;

                mod770.LiefID = request.SupplierId;
                mod770.Mod770KJahr = $"{request.Documentdate.Year}{request.Documentdate.Year}";

                mod770.DokNummer = request.Documentnumber;
                mod770.DokDatum = request.Documentdate;
                mod770.Mod770Beschreibung = request.Description;

                mod770.Mod770Ort = request.Location;

                mod770.DokCIG = request.Cig;
                mod770.DokCUP = request.Cup;

                // The collaboration type is stored as its integer enum value.
                mod770.Mod770ArtMitarbeit = (int)request.Collaborationtype;


                // The amounts are copied as given, with no rounding or sign checks.
                mod770.Mod770HonorarBetragHW = request.FeeAmount;
                mod770.Mod770SpesenBetragHW = request.ExpensesAmount;
                mod770.Mod770StempelSpesenHW = request.StampExpensesAmount;

                _Context.ImportMod770Dokumente.Add(mod770);

                // The ID is read right after Add and before saving, so the caller gets whatever ID
                // the entity holds at this point.
                response.Importmod770Id = mod770.ID;
                response.Note = "";
                response.State = ImportMod770State.StillToBeImported;
                await _Context.SaveChangesAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                // Any failure while building or saving is rethrown as InvalidOperationException
                // carrying only the original message, without the inner exception.
                throw new InvalidOperationException(ex.Message);
            }


            return response;
        }
    }
}
