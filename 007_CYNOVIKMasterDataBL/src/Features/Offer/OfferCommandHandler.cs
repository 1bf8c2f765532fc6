/*
 * Saves and deletes offers for two MediatR requests: a post request either updates an existing
 * offer or creates a new one, and a delete request removes an offer and its document row. A post
 * request with an Id takes the update path. A post request without an Id first creates an offer
 * header and document id, then fills in the offer. Both paths map the request to an offer entity
 * and match each ordered request position against stored position rows by Position and offer type,
 * changing matching rows and adding missing ones. Both then save through the sales context once
 * and run document release and price recalculations on a worker thread that the handler awaits.
 * SetOptionfield turns loosely typed option-field values into the typed option columns of a
 * position row, and BewegungBetragskontrolle carries per-position amounts from the position loop
 * to the gross-amount recalculation.
 */
using Ardalis.GuardClauses;

using JalraRo.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Currency;
using CYNOVIK.MasterData.BL.Features.Customer;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Optionfield;
using CYNOVIK.MasterData.BL.Features.Shipmentmedium;
using CYNOVIK.MasterData.BL.Features.Shipmentmethod;
using CYNOVIK.MasterData.BL.Features.ShippingAddress;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

using MediatR;

using Microsoft.EntityFrameworkCore;

using System.Text.RegularExpressions;

namespace CYNOVIK.MasterData.BL.Features.Offer
{
    /// <summary>
    /// Handles both offer requests over the same injected contexts and calculation packages. All
    /// entity changes go through the sales context and are written by a single SaveChanges call per
    /// request. The stored procedures, document release and price calculations run through the
    /// other collaborators.
    /// </summary>
    public class OfferCommandHandler : IRequestHandler<OfferPostCommand, OfferResponse>, IRequestHandler<OfferDeleteCommand, bool>
    {
        /// <summary>
        /// Tracks offers, offer positions, articles and documents. Rows loaded from it by the query
        /// syntax below are tracked, so changing their properties is enough for SaveChanges to
        /// write them.
        /// </summary>
        private readonly SalesContext _Context;
        /// <summary>
        /// Supplies the supplier lookup, the customer lookup by document and number, new document
        /// ids, and document release for the post path.
        /// </summary>
        private readonly MasterDataContext _MasterDataContext;
        /// <summary>
        /// Runs the named stored procedures. It is used for the document-status lookup on create
        /// and for the bill-of-materials quantity procedure on both post paths.
        /// </summary>
        private readonly ViewContext _ViewContext;
        private readonly ProtokollContext _ProtokollContext;
        /// <summary>
        /// Offer package that maps request data onto the offer entity, builds capture data for each
        /// ordered position, and creates new offer headers. Several of its calls take docArtID and
        /// angStuID by ref and may replace them.
        /// </summary>
        private readonly IPackAngebote _PackAngebot;
        /// <summary>
        /// Calculation package called only after SaveChanges, inside the Task.Run blocks, for price
        /// statistics, surcharges, value fencing and gross-from-net updates.
        /// </summary>
        private readonly IPackBerechnungen _PackBerechnungen;
        /// <summary>
        /// Holds the acting user. The post handler writes it from the request before any mapping
        /// reads Benutzer, BenutzerNr or BenutzerID, so the order of those steps matters.
        /// </summary>
        private readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Stores each dependency as passed. The constructor does no null checks, so a missing
        /// registration only shows when a handler first uses that field.
        /// </summary>
        public OfferCommandHandler(SalesContext context, MasterDataContext masterdataContext, ProtokollContext protokollContext, ViewContext viewContext, IPackAngebote packAngebot, IPackBerechnungen packBerechnungen, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService
            )
        {
            _Context = context;
            _MasterDataContext = masterdataContext;
            _ProtokollContext = protokollContext;
            _ViewContext = viewContext;
            _PackAngebot = packAngebot;
            _PackBerechnungen = packBerechnungen;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Runs the update path when request.Id is set and the create path otherwise. Each path
        /// maps the offer, matches positions, sets status bits and service dates, resolves the
        /// assignee customer, runs the bill-of-materials procedure, saves, and then awaits the
        /// recalculation block. It returns the final docArtID as DokumentId and the offer id, which
        /// is the created id on the create path.
        /// </summary>
        public async Task<OfferResponse> Handle(OfferPostCommand request, CancellationToken cancellationToken)
        {
            // Any exception in this method is caught at the end and rethrown as
            // InvalidOperationException, including guard failures and conversion errors.
            try
            {
                // The guards reject a null request, a blank CompanyId or OfferTypeId, and a null
                // Movements list. An empty Movements list passes. The position loops iterate
                // MovementsOrdered, not Movements.
                Guard.Against.Null(request, nameof(request));
                Guard.Against.NullOrWhiteSpace(request.CompanyId, "Mandant", "CompanyId must be set");
                Guard.Against.NullOrWhiteSpace(request.OfferTypeId, "AngebotArt", "OfferTypeId must be set");
                Guard.Against.Null(request.Movements, "Movements", "Movements must be set");

                // The user id and name are pushed into the resolver only when they are not blank.
                // A blank value leaves whatever the resolver already held. This must come before
                // UserLanguage.CreateLanguageInfos and CreateDocumentAngebot, which read these
                // values back.
                if (string.IsNullOrWhiteSpace(request.CurrentUser.ID) == false)
                {
                    _CurrentUserResolverService.SetBenutzerId(request.CurrentUser.ID);
                }
                if (string.IsNullOrWhiteSpace(request.CurrentUser.UserName) == false)
                {
                    _CurrentUserResolverService.SetBenutzer(request.CurrentUser.UserName);
                }
                // Starts empty and takes the shipping address id when one is given. It is passed
                // by ref to MapPosition, which may replace it.
                var angStuID = "";

                if (request.Shippingaddress != null)
                {
                    angStuID = request.Shippingaddress.Id;
                }

                var companyId = request.CompanyId;
                // Starting document date. When the stored offer row has a date, that date replaces
                // this one before it is used as AGDatum and passed to capture-data creation.
                var docDatum = DateTime.Now;

                // Passed by ref to MapPosition and CreateDocumentAngebot, so its value after those
                // calls can differ. That final value is returned as DokumentId in the response.
                var docArtID = "AN";

                // prüfen ob request ID angegeben wird
                if (request.Id != null)
                {
                    // Update path. A separate MasterDataContext is built from a fresh options
                    // builder and the resolver. It is used only to produce the language
                    // information that MapPosition needs.
                    var opts = new DbContextOptionsBuilder<MasterDataContext>();

                    var ctx = new MasterDataContext(opts.Options, _CurrentUserResolverService);
                    var lang = UserLanguage.CreateLanguageInfos(ctx, _CurrentUserResolverService.Benutzer, _CurrentUserResolverService.BenutzerNr, _CurrentUserResolverService.BenutzerID);


                    // Filled from the stored offer's DokID when the position block runs. It is the
                    // document key passed to GetKundenByAdresse below.
                    var dokumentId = "";
                    // Maps the request onto a new offer entity and then lets MapPosition complete
                    // it with language-dependent data, the document type and the shipping level
                    // id.
                    var currentAngebot = request.ToAngeboteDb(_Context);
                    currentAngebot = _PackAngebot.MapPosition(currentAngebot, lang, ref docArtID, docDatum, ref angStuID);
                    // The id is forced back to request.Id after mapping, so the stored-row lookup
                    // and the status bits below refer to the existing offer.
                    currentAngebot.ID = request.Id;
                    // Sets bit 1 with OR, so other bits stay as they are. For example, a status of
                    // 4 becomes 5, and a status of 1 stays 1.
                    currentAngebot.Status |= 1;

                    // Loads every stored position of this offer and offer type into memory. These
                    // tracked rows are the candidates that request positions are matched against
                    // by Position.
                    var angBew = (from aBew in _Context.AngeboteBewegungen
                                  where aBew.OfferId == request.Id && aBew.AngeboteArtID == request.OfferTypeId
                                  select aBew).ToList();

                    // Collects one entry per processed request position (row id, amount and
                    // whether prices include VAT) for the gross recalculation after saving.
                    var betragskontrolle = new List<BewegungBetragskontrolle>();

                    // Position matching runs when the offer already has stored positions of this
                    // type or the request brings ordered positions. If neither holds, only the
                    // payer fields are copied in the else branch.
                    if (angBew.Count > 0 || request.MovementsOrdered.Any())
                    {
                        // Reads only Datum1 of the stored offer, projected into RegisterDb. The
                        // UserErstellt value in the projection is not read afterwards.
                        var angeb = (from a in _Context.Angebote
                                     where a.ID == request.Id
                                     select new RegisterDb
                                     {
                                         Datum1 = a.Datum1,
                                         UserErstellt = _CurrentUserResolverService.Benutzer
                                     }).FirstOrDefault();

                        if (angeb != null)
                        {
                            // Keeps the stored offer date instead of the current time. For
                            // example, if Datum1 holds an earlier day, that day becomes docDatum
                            // and AGDatum. A null Datum1 falls back to the current time.
                            docDatum = angeb.Datum1 ?? DateTime.Now;
                            currentAngebot.AGDatum = docDatum;

                        }

                        dokumentId = (from a in _Context.Angebote
                                      where a.ID == request.Id
                                      select a.DokID).FirstOrDefault();
                        // Builds capture data for the request. Its listBew list is read by the
                        // index of each position in MovementsOrdered, so entry i belongs to the
                        // i-th ordered position, and it must have an entry at every such index.
                        var offerData = await _PackAngebot.CreateErfassungsdatenAsync(request, companyId, docDatum, cancellationToken);
                        // update der Angebotsbewegungen
                        foreach (var handlPos in request.MovementsOrdered)
                        {   // prüfen ob eine Angebotsbewegung auf diese Position schon existiert -> Update wenn vorhanden, Create wenn nicht

                            // Loads the article of this position. The result is null when no
                            // article matches ArticleId, for example when a position carries no
                            // article. A null article skips the pack-quantity rule below.
                            var currentAngebotArtikel = (from art in _Context.Artikel
                                where art.ID == handlPos.ArticleId
                                select art).FirstOrDefault();
                            
                            AngeboteBewegungenDb angebotbewegung;
                            // Matches in memory by Position and offer type. If two stored rows
                            // share a position, only the first is updated. The other row stays as
                            // stored but is still marked modified further down.
                            angebotbewegung = angBew.Where(q => q.Position == handlPos.Position && q.AngeboteArtID == request.OfferTypeId).FirstOrDefault();


                            if (angebotbewegung != null)
                            {
                                // Overwrites the matched row from the request. Quantity is copied
                                // into Menge, Menge1 and Bruttomenge, and NetAmount into both
                                // NetPreis and NetGesamt.
                                angebotbewegung.ArtikelID = handlPos.ArticleId;
                                angebotbewegung.ArtikelNr = handlPos.ArticleNumber;
                                angebotbewegung.ArtikelBez = handlPos.Description;
                                angebotbewegung.BestMengeneinheitenID = handlPos.MeasurementUnitId;
                                angebotbewegung.BestMengeneinheitNr = handlPos.MeasurementUnitNumber;
                                angebotbewegung.BestMengeneinheitenBez = handlPos.MeasurementUnitDescription;
                                angebotbewegung.BestMengeneinheitenBez1 = handlPos.MeasurementUnitDescription1;
                                angebotbewegung.Menge = handlPos.Quantity;
                                angebotbewegung.Menge1 = handlPos.Quantity;
                                angebotbewegung.Bruttomenge = handlPos.Quantity;
                                angebotbewegung.EinzelPreis = handlPos.Price;
                                angebotbewegung.Rabatt1 = handlPos.Discount1;
                                angebotbewegung.Rabatt2 = handlPos.Discount2;
                                angebotbewegung.NetPreis = handlPos.NetAmount;
                                angebotbewegung.NetGesamt = handlPos.NetAmount;
                                angebotbewegung.StrBezug1 = handlPos.Note;
                                angebotbewegung.StrBezug2 = handlPos.Tip;
                                angebotbewegung.VatrateID = handlPos.VatrateId;
                                angebotbewegung.MultiVatAmount = handlPos.MultiVat;
                                angebotbewegung.MultiAmountWithOutVat = handlPos.MultiAmountWithOutVat;
                                angebotbewegung.MultiAmountWithVat = handlPos.MultiAmountWithVat;
                                angebotbewegung.Ursprung1 = handlPos.BeginId;
                                angebotbewegung.HerkunftID = handlPos.OriginId;
                                angebotbewegung.Row_ID = handlPos.RowId;
                                angebotbewegung.HerkunftBez = handlPos.OriginDescription;
                                angebotbewegung.CPositionID = handlPos.CPositionId;
                                angebotbewegung.CommissionsID = handlPos.CommissionId;
                                angebotbewegung.PriceStatisticAmount = handlPos.PriceStatisticAmount;
                                angebotbewegung.PriceStatisticActive = handlPos.PriceStatisticActive;
                                angebotbewegung.PriceStatisticLocked = handlPos.PriceStatisticLocked;
                                angebotbewegung.MHD = handlPos.MHD;
                                // On this path LotNr is written only when MHD is 1. With any other
                                // MHD value the row keeps its previously stored lot number.
                                if (handlPos.MHD == 1)
                                {
                                    angebotbewegung.LotNr = handlPos.LotNr;
                                }

                                // Each option field carries its own Type and Number, and
                                // SetOptionfield uses them to pick the column. The property name
                                // Optionfield1..20 does not pick the column, so two request fields
                                // with the same Number overwrite each other in the order shown.
                                SetOptionfield(angebotbewegung, handlPos.Optionfield1);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield2);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield3);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield4);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield5);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield6);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield7);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield8);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield9);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield10);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield11);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield12);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield13);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield14);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield15);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield16);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield17);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield18);

                                SetOptionfield(angebotbewegung, handlPos.Optionfield19);
                                SetOptionfield(angebotbewegung, handlPos.Optionfield20);

                                angebotbewegung.PosTypeId = handlPos.PosTypeId;
                                // A null delivery date or week in the request keeps the stored
                                // value. DeliveryDateWeek, however, is always replaced, null
                                // included.
                                angebotbewegung.DeliveryDate1 = handlPos.DeliveryDate1 ?? angebotbewegung.DeliveryDate1;
                                angebotbewegung.DeliveryDate2 = handlPos.DeliveryDate2 ?? angebotbewegung.DeliveryDate2;
                                angebotbewegung.DeliveryWeek1 = handlPos.DeliveryWeek1 ?? angebotbewegung.DeliveryWeek1;
                                angebotbewegung.DeliveryWeek2 = handlPos.DeliveryWeek2 ?? angebotbewegung.DeliveryWeek2;
                                angebotbewegung.DeliveryDateWeek = handlPos.DeliveryDateWeek;

                                angebotbewegung.ArtStueckliste = handlPos.ArtStueckliste;

                                // Clears article, price, discount, VAT, origin, price-statistic,
                                // delivery and capture-data fields, and resets
                                // PriceStatisticActive to true and PriceStatisticLocked to false.
                                // The unit id, number and first description and the quantity are
                                // kept.
                                if (handlPos.PosTypeId == 2)
                                {
                                    // entspricht SYPositionstyp['AngebotTextposition'].ID
                                    angebotbewegung.ArtikelID = null;
                                    angebotbewegung.ArtikelNr = null;
                                    angebotbewegung.ArtikelBez = null;
                                    angebotbewegung.BestMengeneinheitenBez1 = null;
                                    angebotbewegung.EinzelPreis = null;
                                    angebotbewegung.Rabatt1 = null;
                                    angebotbewegung.Rabatt2 = null;
                                    angebotbewegung.NetPreis = null;
                                    angebotbewegung.VatrateID = null;
                                    angebotbewegung.MultiVatAmount = null;
                                    angebotbewegung.MultiAmountWithOutVat = null;
                                    angebotbewegung.MultiAmountWithVat = null;
                                    angebotbewegung.HerkunftID = null;
                                    angebotbewegung.HerkunftBez = null;
                                    angebotbewegung.PriceStatisticAmount = null;
                                    angebotbewegung.PriceStatisticActive = true;
                                    angebotbewegung.PriceStatisticLocked = false;
                                    angebotbewegung.DeliveryDate1 = null;
                                    angebotbewegung.DeliveryDate2 = null;
                                    angebotbewegung.DeliveryWeek1 = null;
                                    angebotbewegung.DeliveryWeek2 = null;
                                    angebotbewegung.DeliveryDateWeek = null;
                                    angebotbewegung.ErfassungsdatenID = null;
                                    angebotbewegung.Erfassungsdaten = null;
                                    angebotbewegung.PackMenge = null;
                                    // Source6 is cleared only when it holds characters, so an
                                    // empty string stays empty rather than becoming null.
                                    if (angebotbewegung.Source6 != null && angebotbewegung.Source6.Length > 0)
                                    {
                                        angebotbewegung.Source6 = null;
                                    }
                                }
                                else
                                {
                                    // Takes the capture data at the same index as the position in
                                    // MovementsOrdered. IndexOf returns the first equal element,
                                    // so a position that appears twice always gets the first
                                    // index's entry.
                                    angebotbewegung.Erfassungsdaten = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)];
                                    angebotbewegung.ErfassungsdatenID = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)]?.ID;

                                    if (angebotbewegung.Erfassungsdaten != null)
                                    {
                                        // PackMenge is set only for articles whose
                                        // FGZusammensetzung is 3 and whose capture data has a
                                        // PackString.
                                        if (angebotbewegung.Erfassungsdaten.PackString != null && currentAngebotArtikel != null && currentAngebotArtikel.FGZusammensetzung == 3)
                                        {
                                            // Strips tabs, line feeds and carriage returns before
                                            // converting. For example, "12\r\n" becomes 12. A
                                            // string that is still not an integer, including an
                                            // empty one, throws FormatException and aborts the
                                            // whole request through the catch below.
                                            angebotbewegung.PackMenge = Convert.ToInt32( Regex.Replace(angebotbewegung.Erfassungsdaten.PackString, @"\t|\n|\r", ""));
                                        }
                                    }
                                    
                                }
                            }
                            else
                            {
                                // New position row for a request position with no stored match.
                                // VkBelegID and OfferId both take the existing offer id, and the
                                // row is tagged with the request's offer type.
                                AngeboteBewegungenDb angBewNew;
                                angBewNew = new AngeboteBewegungenDb
                                {
                                    AngeboteArtID = request.OfferTypeId,
                                    VkBelegID = request.Id,
                                    OfferId = request.Id,
                                    Position = handlPos.Position,
                                    ArtikelID = handlPos.ArticleId,
                                    ArtikelNr = handlPos.ArticleNumber,
                                    ArtikelBez = handlPos.Description,
                                    BestMengeneinheitenID = handlPos.MeasurementUnitId,
                                    BestMengeneinheitNr = handlPos.MeasurementUnitNumber,
                                    BestMengeneinheitenBez = handlPos.MeasurementUnitDescription,
                                    BestMengeneinheitenBez1 = handlPos.MeasurementUnitDescription1,
                                    Menge = handlPos.Quantity,
                                    Menge1 = handlPos.Quantity,
                                    Bruttomenge = handlPos.Quantity,
                                    EinzelPreis = handlPos.Price,
                                    Rabatt1 = handlPos.Discount1,
                                    Rabatt2 = handlPos.Discount2,
                                    NetPreis = handlPos.NetAmount,
                                    NetGesamt = handlPos.NetAmount,
                                    StrBezug1 = handlPos.Note,
                                    StrBezug2 = handlPos.Tip,
                                    VatrateID = handlPos.VatrateId,
                                    MultiVatAmount = handlPos.MultiVat,
                                    MultiAmountWithOutVat = handlPos.MultiAmountWithOutVat,
                                    MultiAmountWithVat = handlPos.MultiAmountWithVat,
                                    Ursprung1 = handlPos.BeginId,
                                    HerkunftID = handlPos.OriginId,
                                    Row_ID = handlPos.RowId,
                                    HerkunftBez = handlPos.OriginDescription,
                                    CPositionID = handlPos.CPositionId,
                                    CommissionsID = handlPos.CommissionId,
                                    PriceStatisticAmount = handlPos.PriceStatisticAmount,
                                    PriceStatisticActive = handlPos.PriceStatisticActive,
                                    PriceStatisticLocked = handlPos.PriceStatisticLocked,
                                    MHD = handlPos.MHD,
                                    LotNr = (handlPos.MHD == 1) ? handlPos.LotNr : null,
                                    PosTypeId = handlPos.PosTypeId,
                                    DeliveryDate1 = handlPos.DeliveryDate1,
                                    DeliveryDate2 = handlPos.DeliveryDate2,
                                    DeliveryWeek1 = handlPos.DeliveryWeek1,
                                    DeliveryWeek2 = handlPos.DeliveryWeek2,
                                    DeliveryDateWeek = handlPos.DeliveryDateWeek,
                                    ArtStueckliste = handlPos.ArtStueckliste
                                };

                                // Option fields are applied after the initializer, so they can
                                // only fill the option columns and never override the fields set
                                // above.
                                SetOptionfield(angBewNew, handlPos.Optionfield1);
                                SetOptionfield(angBewNew, handlPos.Optionfield2);
                                SetOptionfield(angBewNew, handlPos.Optionfield3);

                                SetOptionfield(angBewNew, handlPos.Optionfield4);
                                SetOptionfield(angBewNew, handlPos.Optionfield5);
                                SetOptionfield(angBewNew, handlPos.Optionfield6);

                                SetOptionfield(angBewNew, handlPos.Optionfield7);
                                SetOptionfield(angBewNew, handlPos.Optionfield8);
                                SetOptionfield(angBewNew, handlPos.Optionfield9);

                                SetOptionfield(angBewNew, handlPos.Optionfield10);
                                SetOptionfield(angBewNew, handlPos.Optionfield11);
                                SetOptionfield(angBewNew, handlPos.Optionfield12);

                                SetOptionfield(angBewNew, handlPos.Optionfield13);
                                SetOptionfield(angBewNew, handlPos.Optionfield14);
                                SetOptionfield(angBewNew, handlPos.Optionfield15);

                                SetOptionfield(angBewNew, handlPos.Optionfield16);
                                SetOptionfield(angBewNew, handlPos.Optionfield17);
                                SetOptionfield(angBewNew, handlPos.Optionfield18);

                                SetOptionfield(angBewNew, handlPos.Optionfield19);
                                SetOptionfield(angBewNew, handlPos.Optionfield20);

                                // Text-position clearing for a new row. Unlike the stored-row
                                // branch, it does not touch PackMenge or Source6, which the
                                // initializer never sets.
                                if (handlPos.PosTypeId == 2)
                                {
                                    // entspricht SYPositionstyp['AngebotTextposition'].ID
                                    angBewNew.ArtikelID = null;
                                    angBewNew.ArtikelNr = null;
                                    angBewNew.ArtikelBez = null;
                                    angBewNew.BestMengeneinheitenBez1 = null;
                                    angBewNew.EinzelPreis = null;
                                    angBewNew.Rabatt1 = null;
                                    angBewNew.Rabatt2 = null;
                                    angBewNew.NetPreis = null;
                                    angBewNew.VatrateID = null;
                                    angBewNew.MultiVatAmount = null;
                                    angBewNew.MultiAmountWithOutVat = null;
                                    angBewNew.MultiAmountWithVat = null;
                                    angBewNew.HerkunftID = null;
                                    angBewNew.HerkunftBez = null;
                                    angBewNew.PriceStatisticAmount = null;
                                    angBewNew.PriceStatisticActive = true;
                                    angBewNew.PriceStatisticLocked = false;
                                    angBewNew.DeliveryDate1 = null;
                                    angBewNew.DeliveryDate2 = null;
                                    angBewNew.DeliveryWeek1 = null;
                                    angBewNew.DeliveryWeek2 = null;
                                    angBewNew.DeliveryDateWeek = null;
                                    angBewNew.ErfassungsdatenID = null;
                                    angBewNew.Erfassungsdaten = null;
                                }
                                else
                                {
                                    // Same capture-data assignment as for a stored row. A null
                                    // entry leaves both the navigation and ErfassungsdatenID null.
                                    angBewNew.Erfassungsdaten = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)];
                                    angBewNew.ErfassungsdatenID = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)]?.ID;

                                    if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)] != null)
                                    {
                                        if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString != null && currentAngebotArtikel != null && currentAngebotArtikel.FGZusammensetzung == 3)
                                        {
                                            angBewNew.PackMenge = Convert.ToInt32(Regex.Replace(offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString,@"\t|\n|\r", ""));
                                        }
                                    }


                                }
                                // Queues the new row for insertion. Pointing angebotbewegung at it
                                // lets the shared steps after the branch treat new and stored rows
                                // alike.
                                _Context.AngeboteBewegungen.Add(angBewNew);
                                angebotbewegung = angBewNew;
                            }
                            _Context.Attach(angebotbewegung);
                            // The amount is cast to decimal here and later matched back to
                            // request.Movements by this row id. The VAT flag comes from the mapped
                            // offer at this moment.
                            betragskontrolle.Add(new BewegungBetragskontrolle { Amount = (decimal)handlPos.Amount, Id = angebotbewegung.ID, PriceIncludingVat = currentAngebot.AGInklusivMwSt });

                        }

                        // Fills the service period from the request's delivery date only when the
                        // mapped value is null or equal to DateTime.MinValue. A real date from the
                        // mapping is kept.
                        if (currentAngebot.AGLeistungsdatumVon == null || currentAngebot.AGLeistungsdatumVon == new DateTime(0))
                        {
                            currentAngebot.AGLeistungsdatumVon = request.Deliverydate;
                        }
                        if (currentAngebot.AGLeistungsdatumBis == null || currentAngebot.AGLeistungsdatumBis == new DateTime(0))
                        {
                            currentAngebot.AGLeistungsdatumBis = request.Deliverydate;
                        }
                        // Loads the stored offer row. DokRev is copied from the mapped entity, and
                        // status bit 1 is set on the stored row as well.
                        var angebot = (from a in _Context.Angebote
                                       where a.ID == currentAngebot.ID
                                       select a).FirstOrDefault();

                        if (angebot != null)
                        {
                            angebot.DokRev = currentAngebot.DokRev;
                            angebot.Status |= 1;
                        }
                        // When an assignee number is present, it is resolved to a customer id
                        // through the document id and that number. A null lookup result leaves
                        // AGZessionarID as mapped.
                        if (currentAngebot.AGZessionarNr != null)
                        {
                            var kunde = await _MasterDataContext.GetKundenByAdresse(dokumentId, currentAngebot.AGZessionarNr);
                            if (kunde != null)
                            {
                                currentAngebot.AGZessionarID = kunde;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the offer has no stored positions of this type and the
                        // request orders none. The payment recipient id, number and name are
                        // copied into the payer fields.
                        currentAngebot.ReguliererID = currentAngebot.AGZahlungsempfaengerID;
                        currentAngebot.ReguliererNr = currentAngebot.AGZahlungsempfaengerNr;
                        currentAngebot.RegulierungsempfaengerBez = currentAngebot.AGZahlungsempfaengerBez;
                    }
                    // Marks every stored position loaded above as modified, including rows whose
                    // position is not in the request. Positions missing from the request are never
                    // deleted here.
                    foreach (AngeboteBewegungenDb angBewAdd in angBew)
                    {

                        _Context.AngeboteBewegungen.Update(angBewAdd);
                    }

                    // Passes the offer id as ArtStuecklisteBezug to the bill-of-materials quantity
                    // procedure. It runs before the sales context saves, so this request's pending
                    // changes are not yet in the database when it executes.
                    var vparam = new List<View_DataSet_ValueModelDb>
                {
                    new View_DataSet_ValueModelDb
                    {
                        Bezeichnung = "ArtStuecklisteBezug",
                        Value = request.Id
                    }
                };
                    // The using declaration disposes the procedure result when the update branch
                    // ends.
                    using var vvm = await this._ViewContext.ExecViewModelAsync("dbo.USP_BerechneStueckListenMengenArticle_ForBezug", vparam);

                    // Sets status bit 4 when the offer has a reference id and the database holds
                    // no type "AN" position for this offer with an article and a status other than
                    // 5. The count queries the database, so unsaved rows are not counted.
                    if (currentAngebot.AGBezugID != null && _Context.AngeboteBewegungen.Where(q => q.VkBelegID == request.Id && q.AngeboteArtID == "AN" && q.ArtikelID != null && q.Status != 5).Count() == 0)
                    {
                        currentAngebot.Status |= 4;
                    }
                    if (request.DocumentId != null)
                    {
                        dokumentId = request.DocumentId;
                    }

                    // Writes the mapped data, the new and changed positions and the status changes
                    // in one call. The recalculations below read these saved rows.
                    _Context.SaveChanges();

                    // The block is awaited, so the response is returned only after it finishes.
                    // The sequence is document release, price statistics, surcharge, then the
                    // gross-from-net update per position, then surcharge and price statistics once
                    // more. The call results are discarded.
                    await Task.Run(() =>
                    {
                        _ = _MasterDataContext.DocRelease(request.Id, currentAngebot.AGDatum ?? DateTime.Now, request.CurrentUser.UserName);
                        _ = _PackBerechnungen.Berechnen_SummePreisstatistik(request.Id, "AG", request.CurrentUser.UserName, 0);
                        _ = _PackBerechnungen.AKAufschlagBerechnung("AG", request.Id, request.CompanyId, request.CurrentUser.UserName, 3, new BerechnungsDaten());


                        foreach (var bew in betragskontrolle)
                        {
                            // Looks up the request movement whose Id equals the recorded row id.
                            // Entries without such a movement are skipped, so new rows whose id
                            // the request does not know get no gross update.
                            var bwg = (from b in request.Movements where b.Id == bew.Id select b).FirstOrDefault();
                            if (bwg != null)
                            {
                                // Fences the request amount to 2 and 2 digits. The gross value is
                                // passed on only when it differs from the net value, otherwise
                                // 0.0. For example, equal net and gross results send 0.0.
                                var vs = _PackBerechnungen.FenceValueTotals(bwg.Amount, 2, 2);

                                _ = _PackBerechnungen.SetBrutto1FromNetto1(bew.Id, (vs.nettoValue != vs.bruttoValue) ? Convert.ToDouble(vs.bruttoValue) : 0.0, bew.PriceIncludingVat, request.CurrentUser.UserName);
                            }
                        }

                        _ = _PackBerechnungen.AKAufschlagBerechnung("AG", request.Id, request.CompanyId, request.CurrentUser.UserName, 3, new BerechnungsDaten());
                        _ = _PackBerechnungen.Berechnen_SummePreisstatistik(request.Id, "AG", request.CurrentUser.UserName, 0);
                    });


                    // DokumentId carries the document type code left in docArtID after
                    // MapPosition, not the stored DokID.
                    return new OfferResponse
                    {
                        DokumentId = docArtID,
                        OfferId = request.Id
                    };

                }
                else
                {
                    // Create path. The supplier of the company provides a customer number when the
                    // request has none.
                    var lieferant = await this._MasterDataContext.GetLieferantenAsync(companyId);

                    List<DokumentStatusModel> currentList = new();
                    string dokumentId;
                    if (request.Customer.Number == null && lieferant != null)
                    {
                        request.Customer.Number = lieferant.SupplierNr;

                    }

                    // Asks the document-status procedure for documents of this supplier number.
                    // When it returns rows, the first row's ID is reused as the document id.
                    var param = new View_DataSet_ValueModelDb
                    {
                        Bezeichnung = "LieferantNr",
                        Value = request.Customer.Number
                    };

                    using var scope = this._ViewContext.ExecViewModel<DokumentStatusModel>("dbo.USP_DokumentStatusAngebotBezug", DokumentStatusModel.TransformToViewModel(), param);
                    var dialogValues = scope.ResultSet;

                    currentList.AddRange(dialogValues);


                    if (currentList.Count > 0)
                    {
                        dokumentId = currentList[0].ID;
                    }
                    else
                    {
                        // With no status rows, a new document id is created from the offer type
                        // and an empty second argument.
                        dokumentId = _MasterDataContext.CreateDokumentId(request.OfferTypeId, "");

                    }
                    // das Angebot wird neu angelegt
                    // wichtige Parameter müssen noch berechnet werden: Angebotsnummer (AGNr), Datum (AGDatum), Status (Status)
                    var createDocuAng = _PackAngebot.CreateDocumentAngebot(ref docArtID, companyId, docDatum, dokumentId, _CurrentUserResolverService.BenutzerNr.ToString(), _CurrentUserResolverService.Benutzer);
                    // CreateDocumentAngebot creates the offer header and may change docArtID. Its
                    // id is written into request.Id, so the mapping and the capture data below see
                    // the new offer id.
                    request.Id = createDocuAng.id;


                    // Builds the language information the same way as the update path, now with
                    // the user values set at the start.
                    var opts = new DbContextOptionsBuilder<MasterDataContext>();

                    var ctx = new MasterDataContext(opts.Options, _CurrentUserResolverService);
                    var lang = UserLanguage.CreateLanguageInfos(ctx, _CurrentUserResolverService.Benutzer, _CurrentUserResolverService.BenutzerNr, _CurrentUserResolverService.BenutzerID);


                    // Maps after request.Id has been set. The created id is then forced onto the
                    // entity and status bit 1 is set.
                    var currentAngebot = request.ToAngeboteDb(_Context);
                    currentAngebot = _PackAngebot.MapPosition(currentAngebot, lang, ref docArtID, docDatum, ref angStuID);
                    currentAngebot.ID = createDocuAng.id;
                    currentAngebot.Status |= 1;
                    // Reads the id, date, document id, USNr1 and creator of the newly created
                    // header. When found, these replace the mapped values.
                    var angDoc = (from a in _Context.Angebote
                                  where a.ID == createDocuAng.id
                                  select new RegisterDb
                                  {
                                      ID = a.ID,
                                      Datum1 = a.Datum1,
                                      DokID = a.DokID,
                                      USNr1 = a.USNr1,
                                      UserErstellt = a.UserErstellt
                                  }).FirstOrDefault();
                    if (angDoc != null)
                    {
                        docDatum = angDoc.Datum1 ?? DateTime.Now;
                        request.Id = angDoc.ID;
                        currentAngebot.ID = angDoc.ID;
                        currentAngebot.DokID = angDoc.DokID;
                        currentAngebot.USNr1 = angDoc.USNr1;
                        // The creator stored with the header wins over the resolver. The acting
                        // user name is used only when the stored creator is null.
                        currentAngebot.UserErstellt = angDoc.UserErstellt ?? _CurrentUserResolverService.Benutzer;
                        currentAngebot.AGDatum = docDatum;
                    }
                    // Filters only by OfferId. The Position match below still requires the
                    // request's offer type.
                    var angBew = (from aBew in _Context.AngeboteBewegungen
                                  where aBew.OfferId == request.Id
                                  select aBew).ToList();
                    var betragskontrolle = new List<BewegungBetragskontrolle>();
                    // Capture data is built with the created id and the header's date, after
                    // request.Id has been updated.
                    var offerData = await _PackAngebot.CreateErfassungsdatenAsync(request, companyId, docDatum, cancellationToken);
                    // Set to true once any position is locked by the article status rule further
                    // down. It then adds bit 16 to the offer status.
                    var positionFreigegeben = false;
                    foreach (var handlPos in request.MovementsOrdered)
                    {   // prüfen ob eine Angebotsbewegung auf diese Position schon existiert -> Update wenn vorhanden, Create wenn nicht
                        var currentAngebotArtikel = (from art in _Context.Artikel
                            where art.ID == handlPos.ArticleId
                            select art).FirstOrDefault();
                        
                        AngeboteBewegungenDb angebotbewegung;
                        angebotbewegung = angBew.Where(q => q.Position == handlPos.Position && q.AngeboteArtID == request.OfferTypeId).FirstOrDefault();

                        if (angebotbewegung != null)
                        {
                            angebotbewegung.ArtikelID = handlPos.ArticleId;
                            angebotbewegung.ArtikelNr = handlPos.ArticleNumber;
                            angebotbewegung.ArtikelBez = handlPos.Description;
                            angebotbewegung.BestMengeneinheitenID = handlPos.MeasurementUnitId;
                            angebotbewegung.BestMengeneinheitNr = handlPos.MeasurementUnitNumber;
                            angebotbewegung.BestMengeneinheitenBez = handlPos.MeasurementUnitDescription;
                            angebotbewegung.BestMengeneinheitenBez1 = handlPos.MeasurementUnitDescription1;
                            angebotbewegung.Menge = handlPos.Quantity;
                            angebotbewegung.Menge1 = handlPos.Quantity;
                            angebotbewegung.Bruttomenge = handlPos.Quantity;
                            angebotbewegung.EinzelPreis = handlPos.Price;
                            angebotbewegung.Rabatt1 = handlPos.Discount1;
                            angebotbewegung.Rabatt2 = handlPos.Discount2;
                            angebotbewegung.NetPreis = handlPos.NetAmount;
                            angebotbewegung.NetGesamt = handlPos.NetAmount;
                            angebotbewegung.StrBezug1 = handlPos.Note;
                            angebotbewegung.StrBezug2 = handlPos.Tip;
                            angebotbewegung.VatrateID = handlPos.VatrateId;
                            angebotbewegung.MultiVatAmount = handlPos.MultiVat;
                            angebotbewegung.MultiAmountWithOutVat = handlPos.MultiAmountWithOutVat;
                            angebotbewegung.MultiAmountWithVat = handlPos.MultiAmountWithVat;
                            angebotbewegung.Ursprung1 = handlPos.BeginId;
                            angebotbewegung.HerkunftID = handlPos.OriginId;
                            angebotbewegung.Row_ID = handlPos.RowId;
                            angebotbewegung.HerkunftBez = handlPos.OriginDescription;
                            angebotbewegung.CPositionID = handlPos.CPositionId;
                            angebotbewegung.CommissionsID = handlPos.CommissionId;
                            angebotbewegung.PriceStatisticAmount = handlPos.PriceStatisticAmount;
                            angebotbewegung.PriceStatisticActive = handlPos.PriceStatisticActive;
                            angebotbewegung.PriceStatisticLocked = handlPos.PriceStatisticLocked;
                            angebotbewegung.MHD = handlPos.MHD;
                            // On this path LotNr is cleared first and filled only when MHD is 1,
                            // so a stored lot number never survives an MHD other than 1.
                            angebotbewegung.LotNr = null;
                            if (handlPos.MHD == 1)
                            {
                                angebotbewegung.LotNr = handlPos.LotNr;
                            }
                            // A null release flag becomes false, while an existing true or false
                            // is kept.
                            angebotbewegung.Freigabe ??= false;

                            SetOptionfield(angebotbewegung, handlPos.Optionfield1);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield2);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield3);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield4);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield5);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield6);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield7);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield8);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield9);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield10);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield11);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield12);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield13);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield14);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield15);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield16);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield17);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield18);

                            SetOptionfield(angebotbewegung, handlPos.Optionfield19);
                            SetOptionfield(angebotbewegung, handlPos.Optionfield20);

                            angebotbewegung.PosTypeId = handlPos.PosTypeId;
                            angebotbewegung.DeliveryDate1 = handlPos.DeliveryDate1 ?? angebotbewegung.DeliveryDate1;
                            angebotbewegung.DeliveryDate2 = handlPos.DeliveryDate2 ?? angebotbewegung.DeliveryDate2;
                            angebotbewegung.DeliveryWeek1 = handlPos.DeliveryWeek1 ?? angebotbewegung.DeliveryWeek1;
                            angebotbewegung.DeliveryWeek2 = handlPos.DeliveryWeek2 ?? angebotbewegung.DeliveryWeek2;
                            angebotbewegung.DeliveryDateWeek = handlPos.DeliveryDateWeek;

                            angebotbewegung.ArtStueckliste = handlPos.ArtStueckliste;

                            // Same text-position clearing as on the update path, including
                            // PackMenge and the non-empty Source6 check.
                            if (handlPos.PosTypeId == 2)
                            {
                                // entspricht SYPositionstyp['AngebotTextposition'].ID
                                angebotbewegung.ArtikelID = null;
                                angebotbewegung.ArtikelNr = null;
                                angebotbewegung.ArtikelBez = null;
                                angebotbewegung.BestMengeneinheitenBez1 = null;
                                angebotbewegung.EinzelPreis = null;
                                angebotbewegung.Rabatt1 = null;
                                angebotbewegung.Rabatt2 = null;
                                angebotbewegung.NetPreis = null;
                                angebotbewegung.VatrateID = null;
                                angebotbewegung.MultiVatAmount = null;
                                angebotbewegung.MultiAmountWithOutVat = null;
                                angebotbewegung.MultiAmountWithVat = null;
                                angebotbewegung.HerkunftID = null;
                                angebotbewegung.HerkunftBez = null;
                                angebotbewegung.PriceStatisticAmount = null;
                                angebotbewegung.PriceStatisticActive = true;
                                angebotbewegung.PriceStatisticLocked = false;
                                angebotbewegung.DeliveryDate1 = null;
                                angebotbewegung.DeliveryDate2 = null;
                                angebotbewegung.DeliveryWeek1 = null;
                                angebotbewegung.DeliveryWeek2 = null;
                                angebotbewegung.DeliveryDateWeek = null;
                                angebotbewegung.ErfassungsdatenID = null;
                                angebotbewegung.Erfassungsdaten = null;
                                angebotbewegung.PackMenge = null;

                                if (angebotbewegung.Source6 != null && angebotbewegung.Source6.Length > 0)
                                {
                                    angebotbewegung.Source6 = null;
                                }
                            }
                            else
                            {
                                // Capture data for this position comes from the index of the
                                // position in MovementsOrdered, with the same pack-quantity rule
                                // and FormatException behavior as on the update path.
                                angebotbewegung.Erfassungsdaten = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)];
                                angebotbewegung.ErfassungsdatenID = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)]?.ID;
                                if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)] != null)
                                {
                                    if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString != null && currentAngebotArtikel != null && currentAngebotArtikel.FGZusammensetzung == 3)
                                    {
                                        angebotbewegung.PackMenge = Convert.ToInt32(Regex.Replace(offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString,@"\t|\n|\r", ""));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // New row under the created offer id, with Freigabe explicitly false.
                            AngeboteBewegungenDb angBewNew;
                            angBewNew = new AngeboteBewegungenDb
                            {
                                AngeboteArtID = request.OfferTypeId,
                                VkBelegID = createDocuAng.id,
                                OfferId = createDocuAng.id,
                                Position = handlPos.Position,
                                ArtikelID = handlPos.ArticleId,
                                ArtikelNr = handlPos.ArticleNumber,
                                ArtikelBez = handlPos.Description,
                                BestMengeneinheitenID = handlPos.MeasurementUnitId,
                                BestMengeneinheitNr = handlPos.MeasurementUnitNumber,
                                BestMengeneinheitenBez = handlPos.MeasurementUnitDescription,
                                BestMengeneinheitenBez1 = handlPos.MeasurementUnitDescription1,
                                Menge = handlPos.Quantity,
                                Menge1 = handlPos.Quantity,
                                Bruttomenge = handlPos.Quantity,
                                EinzelPreis = handlPos.Price,
                                Rabatt1 = handlPos.Discount1,
                                Rabatt2 = handlPos.Discount2,
                                NetPreis = handlPos.NetAmount,
                                NetGesamt = handlPos.NetAmount,
                                StrBezug1 = handlPos.Note,
                                StrBezug2 = handlPos.Tip,
                                VatrateID = handlPos.VatrateId,

                                MultiVatAmount = handlPos.MultiVat,
                                MultiAmountWithOutVat = handlPos.MultiAmountWithOutVat,
                                MultiAmountWithVat = handlPos.MultiAmountWithVat,

                                Ursprung1 = handlPos.BeginId,
                                HerkunftID = handlPos.OriginId,
                                Row_ID = handlPos.RowId,
                                HerkunftBez = handlPos.OriginDescription,
                                CPositionID = handlPos.CPositionId,
                                CommissionsID = handlPos.CommissionId,
                                PriceStatisticAmount = handlPos.PriceStatisticAmount,
                                PriceStatisticActive = handlPos.PriceStatisticActive,
                                PriceStatisticLocked = handlPos.PriceStatisticLocked,
                                MHD = handlPos.MHD,
                                LotNr = (handlPos.MHD == 1) ? handlPos.LotNr : null,
                                Freigabe = false,
                                PosTypeId = handlPos.PosTypeId,
                                DeliveryDate1 = handlPos.DeliveryDate1,
                                DeliveryDate2 = handlPos.DeliveryDate2,
                                DeliveryWeek1 = handlPos.DeliveryWeek1,
                                DeliveryWeek2 = handlPos.DeliveryWeek2,
                                DeliveryDateWeek = handlPos.DeliveryDateWeek,
                                ArtStueckliste = handlPos.ArtStueckliste


                            };
                            SetOptionfield(angBewNew, handlPos.Optionfield1);
                            SetOptionfield(angBewNew, handlPos.Optionfield2);
                            SetOptionfield(angBewNew, handlPos.Optionfield3);

                            SetOptionfield(angBewNew, handlPos.Optionfield4);
                            SetOptionfield(angBewNew, handlPos.Optionfield5);
                            SetOptionfield(angBewNew, handlPos.Optionfield6);

                            SetOptionfield(angBewNew, handlPos.Optionfield7);
                            SetOptionfield(angBewNew, handlPos.Optionfield8);
                            SetOptionfield(angBewNew, handlPos.Optionfield9);

                            SetOptionfield(angBewNew, handlPos.Optionfield10);
                            SetOptionfield(angBewNew, handlPos.Optionfield11);
                            SetOptionfield(angBewNew, handlPos.Optionfield12);

                            SetOptionfield(angBewNew, handlPos.Optionfield13);
                            SetOptionfield(angBewNew, handlPos.Optionfield14);
                            SetOptionfield(angBewNew, handlPos.Optionfield15);

                            SetOptionfield(angBewNew, handlPos.Optionfield16);
                            SetOptionfield(angBewNew, handlPos.Optionfield17);
                            SetOptionfield(angBewNew, handlPos.Optionfield18);

                            SetOptionfield(angBewNew, handlPos.Optionfield19);
                            SetOptionfield(angBewNew, handlPos.Optionfield20);

                            if (handlPos.PosTypeId == 2)
                            {
                                // entspricht SYPositionstyp['AngebotTextposition'].ID
                                angBewNew.ArtikelID = null;
                                angBewNew.ArtikelNr = null;
                                angBewNew.ArtikelBez = null;
                                angBewNew.BestMengeneinheitenBez1 = null;
                                angBewNew.EinzelPreis = null;
                                angBewNew.Rabatt1 = null;
                                angBewNew.Rabatt2 = null;
                                angBewNew.NetPreis = null;
                                angBewNew.VatrateID = null;
                                angBewNew.MultiVatAmount = null;
                                angBewNew.MultiAmountWithOutVat = null;
                                angBewNew.MultiAmountWithVat = null;
                                angBewNew.HerkunftID = null;
                                angBewNew.HerkunftBez = null;
                                angBewNew.PriceStatisticAmount = null;
                                angBewNew.PriceStatisticActive = true;
                                angBewNew.PriceStatisticLocked = false;
                                angBewNew.DeliveryDate1 = null;
                                angBewNew.DeliveryDate2 = null;
                                angBewNew.DeliveryWeek1 = null;
                                angBewNew.DeliveryWeek2 = null;
                                angBewNew.DeliveryDateWeek = null;
                                angBewNew.ErfassungsdatenID = null;
                                angBewNew.Erfassungsdaten = null;
                            }
                            else
                            {
                                angBewNew.Erfassungsdaten = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)];
                                angBewNew.ErfassungsdatenID = offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)]?.ID;
                                if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)] != null)
                                {
                                    if (offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString != null && currentAngebotArtikel != null && currentAngebotArtikel.FGZusammensetzung == 3)
                                    {
                                        angBewNew.PackMenge = Convert.ToInt32(Regex.Replace(offerData.listBew[request.MovementsOrdered.IndexOf(handlPos)].PackString,@"\t|\n|\r", ""));
                                    }
                                }

                            }



                            // Queues the insert, and the shared lock check, attach and amount
                            // entry then apply to the new row.
                            _Context.AngeboteBewegungen.Add(angBewNew);
                            angebotbewegung = angBewNew;
                        }
                        // Position freigeben?
                        if (!angebotbewegung.PriceStatisticLocked && string.IsNullOrWhiteSpace(angebotbewegung.ArtikelID) == false)
                        {
                            // Reached only for rows whose price statistic is not locked and that
                            // carry an article id, so text positions never lock. The article
                            // status must equal 16 exactly, so an article with status 17 does not
                            // lock the row.
                            if (currentAngebotArtikel != null)
                            {

                                // Locks the price statistic to the request amount for this row and
                                // remembers that at least one position was locked.
                                if (currentAngebotArtikel.Status == 16)
                                {
                                    angebotbewegung.PriceStatisticLocked = true;
                                    angebotbewegung.PriceStatisticAmount = handlPos.Amount;
                                    positionFreigegeben = true;
                                }
                            }
                        }
                        _Context.Attach(angebotbewegung);

                        betragskontrolle.Add(new BewegungBetragskontrolle { Amount = (decimal)handlPos.Amount, Id = angebotbewegung.ID, PriceIncludingVat = currentAngebot.AGInklusivMwSt });

                    }
                    // Adds bit 16 to the offer status when any position was locked above. For
                    // example, status 1 becomes 17.
                    if (positionFreigegeben)
                    {
                        currentAngebot.Status |= 16;
                    }
                    // Fills the service period from the request's delivery date only when it is
                    // null or DateTime.MinValue, as on the update path.
                    if (currentAngebot.AGLeistungsdatumVon == null || currentAngebot.AGLeistungsdatumVon == new DateTime(0))
                    {
                        currentAngebot.AGLeistungsdatumVon = request.Deliverydate;
                    }
                    if (currentAngebot.AGLeistungsdatumBis == null || currentAngebot.AGLeistungsdatumBis == new DateTime(0))
                    {
                        currentAngebot.AGLeistungsdatumBis = request.Deliverydate;
                    }

                    // Copies DokRev to the stored header row. Unlike the update path, no status
                    // bit is set on that row here.
                    var angebot = (from a in _Context.Angebote
                                   where a.ID == currentAngebot.ID
                                   select a).FirstOrDefault();
                    if (angebot != null)
                    {
                        angebot.DokRev = currentAngebot.DokRev;
                    }
                    // Resolves the assignee customer from the document id chosen above and the
                    // assignee number. A null result leaves the mapped id unchanged.
                    if (currentAngebot.AGZessionarNr != null)
                    {
                        var kunde = await _MasterDataContext.GetKundenByAdresse(dokumentId, currentAngebot.AGZessionarNr);
                        if (kunde != null)
                        {
                            currentAngebot.AGZessionarID = kunde;
                        }
                    }
                    // Runs the bill-of-materials quantity procedure for the new offer id before
                    // the sales context is saved.
                    var vparam1 = new List<View_DataSet_ValueModelDb>
                    {
                        new View_DataSet_ValueModelDb
                        {
                            Bezeichnung = "ArtStuecklisteBezug",
                            Value = currentAngebot.ID
                        }
                    };
                    var vvm1 = await this._ViewContext.ExecViewModelAsync("dbo.USP_BerechneStueckListenMengenArticle_ForBezug", vparam1);
                    // Sets status bit 4 when the offer has a reference id and the database holds
                    // no position of the new offer with type docArtID, an article and a status
                    // other than 5. Unsaved rows from this request are not counted.
                    if (currentAngebot.AGBezugID != null && _Context.AngeboteBewegungen.Where(q => q.VkBelegID == createDocuAng.id && q.AngeboteArtID == docArtID && q.ArtikelID != null && q.Status != 5).Count() == 0)
                    {
                        currentAngebot.Status |= 4;
                    }

                    // Saves all tracked changes of the create path in one call. The true argument
                    // asks the context to accept all changes when the save succeeds.
                    _Context.SaveChanges(true);

                    // Same awaited recalculation sequence as on the update path. Here the
                    // surcharge step receives the table name returned by CreateDocumentAngebot
                    // instead of "AG".
                    await Task.Run(() =>
                    {
                        _ = _MasterDataContext.DocRelease(createDocuAng.id, currentAngebot.AGDatum ?? DateTime.Now, request.CurrentUser.UserName);
                        _ = _PackBerechnungen.Berechnen_SummePreisstatistik(createDocuAng.id, "AG", request.CurrentUser.UserName, 0);
                        _ = _PackBerechnungen.AKAufschlagBerechnung(createDocuAng.tableName, createDocuAng.id, companyId, request.CurrentUser.UserName, 3, new BerechnungsDaten());

                        foreach (var bew in betragskontrolle)
                        {
                            // Matches recorded row ids against request.Movements. Only movements
                            // whose Id equals a row id get their gross value set from the fenced
                            // amount.
                            var bwg = (from b in request.Movements where b.Id == bew.Id select b).FirstOrDefault();
                            if (bwg != null)
                            {
                                var vs = _PackBerechnungen.FenceValueTotals(bwg.Amount, 2, 2);

                                _ = _PackBerechnungen.SetBrutto1FromNetto1(bew.Id, (vs.nettoValue != vs.bruttoValue) ? Convert.ToDouble(vs.bruttoValue) : 0.0, bew.PriceIncludingVat, request.CurrentUser.UserName);
                            }
                        }

                        _ = _PackBerechnungen.AKAufschlagBerechnung(createDocuAng.tableName, createDocuAng.id, companyId, request.CurrentUser.UserName, 3, new BerechnungsDaten());
                        _ = _PackBerechnungen.Berechnen_SummePreisstatistik(createDocuAng.id, "AG", request.CurrentUser.UserName, 0);
                    });

                    // Returns the created offer id together with the final docArtID.
                    return new OfferResponse
                    {
                        DokumentId = docArtID,
                        OfferId = createDocuAng.id
                    };
                }

            }
            catch (Exception e)
            {
                // Wraps every failure in a new InvalidOperationException that keeps only the
                // message. The original exception type, inner exception and stack trace are not
                // carried over.
                throw new InvalidOperationException(e.Message);
            }

        }

        /// <summary>
        /// Writes one option value into the position row. Type selects the string, numeric, date or
        /// boolean columns, and Number 1 to 10 selects the column. For example, Type Number, Number
        /// 3 and Value "12.5" set NumOption3 to 12.5. The optionfield argument itself must not be
        /// null.
        /// </summary>
        private void SetOptionfield(AngeboteBewegungenDb angeboteBewegung, OptionfieldDto optionfield)
        {
            // A null Value leaves the row unchanged, so the request cannot clear an option column
            // through this method.
            if (optionfield.Value == null) return;

            // String values are stored through ToString without parsing. A Number outside 1 to 10,
            // or any other Type, writes nothing.
            if (optionfield.Type == OptionfieldType.String)
            {
                if (optionfield.Number == 1) angeboteBewegung.StrOption1 = optionfield.Value.ToString();
                if (optionfield.Number == 2) angeboteBewegung.StrOption2 = optionfield.Value.ToString();
                if (optionfield.Number == 3) angeboteBewegung.StrOption3 = optionfield.Value.ToString();
                if (optionfield.Number == 4) angeboteBewegung.StrOption4 = optionfield.Value.ToString();
                if (optionfield.Number == 5) angeboteBewegung.StrOption5 = optionfield.Value.ToString();
                if (optionfield.Number == 6) angeboteBewegung.StrOption6 = optionfield.Value.ToString();
                if (optionfield.Number == 7) angeboteBewegung.StrOption7 = optionfield.Value.ToString();
                if (optionfield.Number == 8) angeboteBewegung.StrOption8 = optionfield.Value.ToString();
                if (optionfield.Number == 9) angeboteBewegung.StrOption9 = optionfield.Value.ToString();
                if (optionfield.Number == 10) angeboteBewegung.StrOption10 = optionfield.Value.ToString();
            }
            else if (optionfield.Type == OptionfieldType.Number)
            {
                // Numeric values are parsed with decimal.TryParse under the current culture. Text
                // that fails to parse leaves the column unchanged instead of throwing.
                if (optionfield.Number == 1 && decimal.TryParse(optionfield.Value.ToString(), out var result))
                    angeboteBewegung.NumOption1 = result;
                if (optionfield.Number == 2 && decimal.TryParse(optionfield.Value.ToString(), out var result2))
                    angeboteBewegung.NumOption2 = result2;
                if (optionfield.Number == 3 && decimal.TryParse(optionfield.Value.ToString(), out var result3))
                    angeboteBewegung.NumOption3 = result3;
                if (optionfield.Number == 4 && decimal.TryParse(optionfield.Value.ToString(), out var result4))
                    angeboteBewegung.NumOption4 = result4;
                if (optionfield.Number == 5 && decimal.TryParse(optionfield.Value.ToString(), out var result5))
                    angeboteBewegung.NumOption5 = result5;
                if (optionfield.Number == 6 && decimal.TryParse(optionfield.Value.ToString(), out var result6))
                    angeboteBewegung.NumOption6 = result6;
                if (optionfield.Number == 7 && decimal.TryParse(optionfield.Value.ToString(), out var result7))
                    angeboteBewegung.NumOption7 = result7;
                if (optionfield.Number == 8 && decimal.TryParse(optionfield.Value.ToString(), out var result8))
                    angeboteBewegung.NumOption8 = result8;
                if (optionfield.Number == 9 && decimal.TryParse(optionfield.Value.ToString(), out var result9))
                    angeboteBewegung.NumOption9 = result9;
                if (optionfield.Number == 10 && decimal.TryParse(optionfield.Value.ToString(), out var result10))
                    angeboteBewegung.NumOption10 = result10;
            }
            else if (optionfield.Type == OptionfieldType.Date)
            {
                // Date values are parsed with DateTime.TryParse under the current culture.
                // Unparsable text leaves the date column unchanged.
                if (optionfield.Number == 1 && DateTime.TryParse(optionfield.Value.ToString(), out var result))
                    angeboteBewegung.DatumOption1 = result;
                if (optionfield.Number == 2 && DateTime.TryParse(optionfield.Value.ToString(), out var result2))
                    angeboteBewegung.DatumOption2 = result2;
                if (optionfield.Number == 3 && DateTime.TryParse(optionfield.Value.ToString(), out var result3))
                    angeboteBewegung.DatumOption3 = result3;
                if (optionfield.Number == 4 && DateTime.TryParse(optionfield.Value.ToString(), out var result4))
                    angeboteBewegung.DatumOption4 = result4;
                if (optionfield.Number == 5 && DateTime.TryParse(optionfield.Value.ToString(), out var result5))
                    angeboteBewegung.DatumOption5 = result5;
                if (optionfield.Number == 6 && DateTime.TryParse(optionfield.Value.ToString(), out var result6))
                    angeboteBewegung.DatumOption6 = result6;
                if (optionfield.Number == 7 && DateTime.TryParse(optionfield.Value.ToString(), out var result7))
                    angeboteBewegung.DatumOption7 = result7;
                if (optionfield.Number == 8 && DateTime.TryParse(optionfield.Value.ToString(), out var result8))
                    angeboteBewegung.DatumOption8 = result8;
                if (optionfield.Number == 9 && DateTime.TryParse(optionfield.Value.ToString(), out var result9))
                    angeboteBewegung.DatumOption9 = result9;
                if (optionfield.Number == 10 && DateTime.TryParse(optionfield.Value.ToString(), out var result10))
                    angeboteBewegung.DatumOption10 = result10;
            }
            else if (optionfield.Type == OptionfieldType.Boolean)
            {
                // bool.TryParse accepts "true" or "false" in any letter case. Any other text
                // leaves the boolean column unchanged.
                if (optionfield.Number == 1 && bool.TryParse(optionfield.Value.ToString(), out var result))
                    angeboteBewegung.Option1 = result;
                if (optionfield.Number == 2 && bool.TryParse(optionfield.Value.ToString(), out var result2))
                    angeboteBewegung.Option2 = result2;
                if (optionfield.Number == 3 && bool.TryParse(optionfield.Value.ToString(), out var result3))
                    angeboteBewegung.Option3 = result3;
                if (optionfield.Number == 4 && bool.TryParse(optionfield.Value.ToString(), out var result4))
                    angeboteBewegung.Option4 = result4;
                if (optionfield.Number == 5 && bool.TryParse(optionfield.Value.ToString(), out var result5))
                    angeboteBewegung.Option5 = result5;
                if (optionfield.Number == 6 && bool.TryParse(optionfield.Value.ToString(), out var result6))
                    angeboteBewegung.Option6 = result6;
                if (optionfield.Number == 7 && bool.TryParse(optionfield.Value.ToString(), out var result7))
                    angeboteBewegung.Option7 = result7;
                if (optionfield.Number == 8 && bool.TryParse(optionfield.Value.ToString(), out var result8))
                    angeboteBewegung.Option8 = result8;
                if (optionfield.Number == 9 && bool.TryParse(optionfield.Value.ToString(), out var result9))
                    angeboteBewegung.Option9 = result9;
                if (optionfield.Number == 10 && bool.TryParse(optionfield.Value.ToString(), out var result10))
                    angeboteBewegung.Option10 = result10;
            }
        }
        /// <summary>
        /// Deletes the offer row and its document row in a single save and returns true. The code
        /// shown here does not delete position rows separately.
        /// </summary>
        public async Task<bool> Handle(OfferDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // A null request or blank Id fails the guards, and the catch below rethrows that
                // failure as InvalidOperationException.
                Guard.Against.Null(request, nameof(request));
                Guard.Against.NullOrWhiteSpace(request.Id, "OfferId", "OfferId must be set");


                // Lösche Angebot
                var angebot = await _Context.Angebote.Where(q => q.ID == request.Id).FirstOrDefaultAsync<AngeboteDb>(cancellationToken);
                if (angebot != null)
                {
                    // The offer is marked for removal first. Its DokID is then used to find the
                    // matching document row, which is removed too when found.
                    _Context.Angebote.Remove(angebot);
                    var dokument = await _Context.Dokumente.Where(q => q.ID == angebot.DokID).FirstOrDefaultAsync(cancellationToken);
                    if (dokument != null)
                    {
                        _Context.Dokumente.Remove(dokument);
                    }
                }
                else
                {
                    // A missing offer throws here. The catch below rewraps it with the same
                    // message.
                    throw new InvalidOperationException("offer not found!");
                }

                // Both removals are written together, so nothing is deleted unless this save
                // succeeds.
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception e)
            {
                // Rethrows with only the message, as in the post handler.
                throw new InvalidOperationException(e.Message);
            }
        }
        /// <summary>
        /// Carries one entry per processed position from the position loop to the recalculation
        /// block that runs after saving.
        /// </summary>
        private class BewegungBetragskontrolle
        {
            /// <summary>
            /// Id of the position row, matched against the Id of the request movements when the
            /// gross value is recalculated.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// The offer's AGInklusivMwSt value as mapped when the entry was recorded. It is passed
            /// to SetBrutto1FromNetto1.
            /// </summary>
            public bool PriceIncludingVat { get; set; }
            /// <summary>
            /// The position amount cast to decimal when the entry was recorded.
            /// </summary>
            public decimal Amount { get; set; }
        }
    }
}
