/*
 * Creates, updates and deletes campaign records for the current user's company through three
 * MediatR handlers that share one MasterDataContext. Creating a campaign validates the request,
 * finds the register by its code and the business year that contains today, and gets a number from
 * the register-numbering package. It then adds the campaign, confirms the number, attaches one
 * text row for each language that has HTML text, saves, and finally calls UnlocknummerAsync for
 * the number. Updating a campaign overwrites its fields and texts, and deleting one removes the
 * matching row. Every handler rewraps failures inside its try block as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYNOVIK.MasterData.BL.Features.Campaign
{    
    public class CampaignCommandHandler :
                                IRequestHandler<CampaignPostCommand, string>,
                                IRequestHandler<CampaignPutCommand, string>,
                                IRequestHandler<CampaignDeleteCommand, bool>
    {        
        /// <summary>
        /// All three handlers query and save through this context. The create handler also passes
        /// it into every call to the numbering package.
        /// </summary>
        private readonly MasterDataContext _Context;        
        private readonly IPackRegisternummern _PackRegisternummern;
        private readonly ProtokollContext _ProtokollContext;

        private readonly ICurrentUserResolverService _CurrentUserResolverService;        

        public CampaignCommandHandler
                            (
                                MasterDataContext context, 
                                IPackRegisternummern packRegisternummern,
                                ProtokollContext protokollContext,
                                ICurrentUserResolverService currentUserResolverService
                            )
        {
            _Context = context;            
            _PackRegisternummern = packRegisternummern;
            _ProtokollContext = protokollContext;

            _CurrentUserResolverService = currentUserResolverService;
        }
        async public Task<string> Handle(CampaignPostCommand request, CancellationToken cancellationToken)
        {
            //Get the time         
            var today = DateTime.Now;

            //Get all the necessary informations
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // Every query below is filtered by this company ID, so a missing ID stops the request
            // before any database access.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));                                    
            //----------------------------------------------------------------
            //get validation
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Register, nameof(request.Register));
            Guard.Against.NullOrWhiteSpace(request.DescriptionDe, "Description DE");
            
            //Set the register             
            var ids = _Context.Register
                                .Where(q =>                                 
                                        q.FirmaID == companyId &&
                                        q.Kode.Trim() == request.Register!.ToUpper())
                                .Select(q => new
                                {
                                    q.ID,
                                    q.Kode,
                                    q.Art
                                })
                                .FirstOrDefaultAsync();
            // The lookup trims the stored Kode but only upper-cases the request code. A stored
            // "ABC " matches a request of "abc", but a request of "abc " finds nothing. Art is
            // kept for the number confirmation call further down.
            var register = await ids;
            // This throws before any number is taken, so the catch below has nothing to release.
            Guard.Against.Null(register, "Register");
            //--------------

            //get the current business year
            today = DateTime.Today;
            // Finds the Typ 1 year whose range contains today. Because today is now
            // DateTime.Today, at midnight, a year whose DatumEnde is today's date at midnight
            // still matches.
            var year = await _Context.Jahre
                                .Where(q =>
                                        q.FirmaID == companyId &&
                                        q.Typ == 1 &&
                                        q.DatumBeginn <= today &&
                                        q.DatumEnde >= today)
                                .Select(q => q.Kode)
                                .FirstOrDefaultAsync();
            // The year code goes into both numbering calls, so a company with no open business
            // year cannot create campaigns.
            Guard.Against.NullOrWhiteSpace(year, "Year");            

            //------------------- P126 get the next number
            string entity;
            // Stays 0 if the package returns no number in Item1 or its text does not parse as a
            // long.
            long nextNumber = 0;
            // Remains null until the numbering call has succeeded without an error message. The
            // catch therefore calls UnlocknummerAsync only when a number was actually obtained.
            Func<Task>? unlock = null;
            try 
            {
                //----------- P802 - here add the entity
                entity = null;
                //-----
                var resultNextNr = await _PackRegisternummern.GetnaechstenummerAsync
                                                            (
                                                                _Context,
                                                                companyId,
                                                                register.ID,
                                                                year,
                                                                entity
                                                            );

                //------------------- PXX test result
                if (!string.IsNullOrWhiteSpace(resultNextNr.Item3))
                    throw new InvalidOperationException(resultNextNr.Item3);
                // Item2 from the numbering result is passed both to this unlock delegate and to
                // SetregnumnummerAsync below.
                unlock = async () => await _PackRegisternummern.UnlocknummerAsync(_Context, resultNextNr.Item2);
                //---------------
               
                //get next number
                if (resultNextNr.Item1 != null)
                    _ = long.TryParse(resultNextNr.Item1.Value.ToString(), out nextNumber);
                //=====================
                //Create the text

                var kampagne = new KampagnenDb
                {
                    FirmaID = companyId,
                    KJahr = year,
                    Nummer = nextNumber,
                    RegID = register.ID,
                    Bezeichnung1 = request.DescriptionDe,
                    Bezeichnung2 = request.DescriptionIt,
                    Bezeichnung3 = request.DescriptionEn,
                    Startdatum = request.StartDate,
                    Endedatum = request.EndDate,
                    Bemerkung = request.Note,
                };
                // Add only tracks the campaign. Nothing reaches the database until
                // SaveChangesAsync, so a failure before that leaves no campaign row behind.
                _Context.Kampagnen.Add(kampagne);                
                // Passes the parsed number and the register's Art with an empty string in the
                // entity position. The number returned here replaces the one parsed earlier.
                var test = await _PackRegisternummern.SetregnumnummerAsync
                                                    (
                                                        _Context,
                                                        companyId,
                                                        register.ID,
                                                        year,
                                                        "",
                                                        resultNextNr.Item2,
                                                        nextNumber,
                                                        register.Art
                                                    );
                // A null confirmation result stores 0 as the campaign number.
                kampagne.Nummer = test ?? 0;
                

                //=========================
                string? textId = null;
                // Each AddText call receives the text ID returned by the previous call, starting
                // from null, so the later languages look up rows under that same ID. If all three
                // HTML texts are empty, TxtID stays null.
                if (!string.IsNullOrWhiteSpace(request.HtmlTextDe))
                    textId = await AddText(companyId, textId, "DE", request.HtmlTextDe);
                if (!string.IsNullOrWhiteSpace(request.HtmlTextIt))
                    textId = await AddText(companyId, textId, "IT", request.HtmlTextIt);
                if (!string.IsNullOrWhiteSpace(request.HtmlTextEn))
                    textId = await AddText(companyId, textId, "EN", request.HtmlTextEn);
                
                kampagne.TxtID = textId;                
                                
                // Campaign and text rows are written in this one save call, after the number has
                // been confirmed.
                await _Context.SaveChangesAsync(cancellationToken);
                // The register number is unlocked after the save succeeds; if anything above
                // throws, the catch unlocks it before rethrowing.
                await _PackRegisternummern.UnlocknummerAsync(_Context, resultNextNr.Item2);
                // Returns the campaign ID as it stands on the tracked entity after the save.
                return kampagne.ID;
            }
            catch (Exception e)
            {
                // Releases the number on any failure after it was obtained, including a failed
                // SaveChangesAsync.
                if (unlock != null)
                    await unlock();
                // Callers only ever see InvalidOperationException. Its message joins the original
                // message with the text of the inner exception, and the original exception is not
                // attached.
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        /// <summary>
        /// Returns the ID of the text row for the given ID and language, creating a Typ 43 row for
        /// the company if none exists. It sets Text in both cases and leaves saving to the caller.
        /// </summary>
        private async Task<string> AddText(string companyId, string? textID, string sprID, string htmlText)
        {
            // Language codes are padded to three characters, so "DE" is stored and matched as "DE
            // ". The lookup must use the same padding as the insert below, or a second row would
            // be created.
            var texte = await _Context.Texte.Where(q => q.ID == textID && q.SprID == sprID.PadRight(3)).FirstOrDefaultAsync();
            if(texte == null)
            {
                // A new row takes the ID that was passed in, so its ID is null unless an earlier
                // call returned one.
                texte = new TexteDb
                {
                    ID = textID,
                    FirmaID = companyId,
                    Typ = 43,
                    SprID = sprID.PadRight(3)
                };
                _Context.Texte.Add(texte);
            }
            // For an existing row this overwrites the previous HTML, which is how the update
            // handler replaces language texts.
            texte.Text = htmlText;
            textID = texte.ID;

            return textID;
        }

        /// <summary>
        /// Overwrites an existing campaign's fields and language texts and returns its ID. This is
        /// the only handler that sets Erledigt.
        /// </summary>
        async public Task<string> Handle(CampaignPutCommand request, CancellationToken cancellationToken)
        {
            //Get the time         
            var today = DateTime.Now;

            //Get the the client and compayId            
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // The campaign lookup below is restricted to this company, so a campaign ID from
            // another company is treated as not found.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            

            //----------------------------------------------------------------
            //get validation
            Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");
            
            //Set the campaign
            var ids = _Context.Kampagnen
                                .Where(q => q.FirmaID == companyId)
                                .Where(q => q.ID == request.Id)                                
                                .FirstOrDefaultAsync();
            var kampagne = await ids;
            // This throws outside the try block, so a missing campaign raises the guard's own
            // exception rather than the wrapped InvalidOperationException.
            Guard.Against.Null(kampagne, "kampagne");
                        
            try
            {
                //change the values                
                kampagne.Bezeichnung1 = request.DescriptionDe;
                // Descriptions, dates and the note are copied as they are, so a null in the
                // request clears the stored value instead of keeping it.
                kampagne.Bezeichnung2 = request.DescriptionIt;
                kampagne.Bezeichnung3 = request.DescriptionEn;
                kampagne.Startdatum = request.StartDate;
                kampagne.Endedatum = request.EndDate;
                // A request that omits Concluded marks the campaign as not concluded.
                kampagne.Erledigt = request.Concluded ?? false;
                kampagne.Bemerkung = request.Note;

                //set the result
                string? textId = kampagne.TxtID;
                // textId starts from the campaign's current TxtID, so existing text rows are
                // updated; if every HTML text is empty, the campaign keeps its text link.
                if (!string.IsNullOrWhiteSpace(request.HtmlTextDe))
                    textId = await AddText(companyId, textId, "DE", request.HtmlTextDe);
                if (!string.IsNullOrWhiteSpace(request.HtmlTextIt))
                    textId = await AddText(companyId, textId, "IT", request.HtmlTextIt);
                if (!string.IsNullOrWhiteSpace(request.HtmlTextEn))
                    textId = await AddText(companyId, textId, "EN", request.HtmlTextEn);

                // TxtID changes only when the campaign had no text link and a new row was added.
                kampagne.TxtID = textId;

                // No register number is involved here, so there is nothing to release if the save
                // fails.
                await _Context.SaveChangesAsync(cancellationToken);                
                return kampagne.ID;
            }
            catch (Exception e)
            {
                // Uses the same wrapping as the create handler: message plus inner-exception text,
                // with no original exception attached.
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        /// <summary>
        /// Removes the company's campaign with the given ID. It returns true after saving and
        /// otherwise throws, never returning false.
        /// </summary>
        async public Task<bool> Handle(CampaignDeleteCommand request, CancellationToken cancellationToken)
        {
            //Get the time         
            var today = DateTime.Now;

            //----------------------------------------------------------------
            //get validation
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));            

            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            try
            {
                // Matches on both ID and company, so only the current company's campaign can be
                // deleted.
                var data = _Context.Kampagnen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                var campagne = await data;
                // Remove only marks the row for deletion; the database delete happens in the
                // following save.
                _Context.Kampagnen.Remove(campagne);
                //---------------------
                await _Context.SaveChangesAsync(cancellationToken);                
                return true;
            }
            catch (Exception e)
            {
                // Failures from the lookup, Remove and the save all surface here as
                // InvalidOperationException.
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }
    }
}
