/*
 * Writes one system protocol row to the protocol context, but only when the
 * RadixSystemProtocolActive setting is on. The flag is read from configuration once and cached in
 * a static field that all handler instances share; while it is off, the handler returns false.
 * Otherwise it fills a missing company or user id from the current-user resolver and prefixes the
 * text with a millisecond time stamp. It then normalises the command and target to upper case,
 * with a WS_ prefix and length caps, and saves the entry with type 9. Save failures are rethrown
 * as InvalidOperationException, and success returns true.
 */
using MediatR;
using Serilog;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using Microsoft.Extensions.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Radix;
/// <summary>
///   <para>
/// RadixSystemProtocolCommand makes System Protocol entries,
/// RadixSystemProtocolCommand handles the request and makes the output
/// </para>
/// <para>
/// Calling program: it calls the command "RadixSystemProtocolCommand"
/// </para>
/// <para>
/// Call: 
/// CompanyId = _currentUserResolverService.GetCompanyID(); //get actual company
/// config: RadixSystemProtocolActive: true
/// </para>
/// </summary>
///
public class RadixSystemProtocolCommand : IRequest<bool>
{
    public string Command { get; set; }
    public string Target { get; set; }
    public string Text { get; set; }
    public string CompanyId { get; set; }
    public string UserId { get; set; }
}
public class RadixSystemProtocolCommandHandler : IRequestHandler<RadixSystemProtocolCommand, bool>
{
    private ProtokollContext _context;
    private IConfiguration _configuration;
    private ICurrentUserResolverService _currentUserResolverService;
    /// <summary>
    /// Static and nullable so the setting is read only while no value is cached; once set, later
    /// changes to the configuration are not picked up by this handler.
    /// </summary>
    public static bool? RadixSystemProtocolActive;


    public RadixSystemProtocolCommandHandler(ProtokollContext protokollContext, IConfiguration config, ICurrentUserResolverService currentUserResolverService)
    {
        _context = protokollContext;
        _currentUserResolverService = currentUserResolverService;
        _configuration = config;

    }
    public async Task<bool> Handle(RadixSystemProtocolCommand request, CancellationToken cancellationToken)
    {
        // check if Feature should be executed
        try
        {
            // GetValue<bool> yields false for a missing key, and that false is cached just like a
            // real value.
            if (!RadixSystemProtocolActive.HasValue && _configuration != null)
            {
                RadixSystemProtocolActive = _configuration.GetValue<bool>("RadixSystemProtocolActive");
            }

            if (!RadixSystemProtocolActive.GetValueOrDefault(false)) //Default is false
            {
                return false; //No error, feature not active
            }
        }
        catch(Exception ex)
        {
            // If reading the flag throws, the error is only logged and the flag stays null.
            // Processing falls through and the entry is still written, and the next call tries the
            // configuration again.
            Log.Error($"Error reading 'RadixSystemProtocolActive' from config: {ex.Message} - {ex.InnerException}");
        }


        string companyId = request.CompanyId;
        string userId = request.UserId;

        try
        {
            // Ids sent on the request take precedence; the resolver is asked only for blank ones.
            // Any exception it throws is swallowed, so the entry can be saved with a blank or null
            // id.
            if (string.IsNullOrWhiteSpace(companyId))
            {
                companyId = _currentUserResolverService?.GetCompanyID();
            }

            if (string.IsNullOrWhiteSpace(userId))
            {
                userId = _currentUserResolverService?.GetUserID();
            }
        }
        catch
        {

        }
  

        try
        {
            //make time Command stamp again, greater precision
            request.Text = $"{DateTime.Now:HH:mm:ss:fff} {request.Text}"; 

            //protokollText length is 4000 chars
            if (request.Text.Length > 4000)
            {
                // The time stamp and its space (13 characters) count toward the limit; e.g. a
                // 3995-character text becomes 4008 characters and is cut to its first 3990.
                request.Text = request.Text.Substring(0, 3990);
            }

            if (string.IsNullOrWhiteSpace(request.Command))
            {
                // A blank command becomes just the prefix, which the next check then leaves
                // unchanged.
                request.Command = "WS_";
            }

            // The prefix check is case-sensitive and runs before upper-casing, so ws_sync becomes
            // WS_ws_sync and then WS_WS_SYNC.
            if (!request.Command.StartsWith("WS_"))
            {
                request.Command = "WS_" + request.Command;
            }

            request.Command = request.Command.ToUpper();

            if (request.Command.Length > 30)
            {
                // Only commands over 30 characters are cut, and they are cut to 29; a 35-character
                // command keeps its first 29, while one of exactly 30 is kept whole.
                request.Command = request.Command.Substring(0, 29);
            }

            if (string.IsNullOrWhiteSpace(request.Target))
            {
                request.Target = "CUSTOM";
            }

            request.Target = request.Target.ToUpper(); // even Luke Skywalker writes sometimes his name incorrect

            // Same cap as for the command, applied after a blank target has defaulted to CUSTOM
            // and been upper-cased.
            if (request.Target.Length > 30)
            {
                request.Target = request.Target.Substring(0, 29);
            }


            // The row time is read from DateTime.Now again, so it can differ slightly from the
            // stamp written into the text.
            ProtokollDb protokollEntry = new()
            {
                FirmaID = companyId,   //Actual Company
                Protdatumzeit = DateTime.Now,  //aktuelles Datum & Zeit   (datetime)
                Benid = userId,       //PERS-Mitarbeiter
                Protcomputername = Environment.MachineName.ToString(), //aktueller Computer (varchar)
                Protbefehl = request.Command,
                Protziel = request.Target,
                Prottext = request.Text,
                Prottyp = 9,
            };

            // Save the protokoll in database
            _context.Protokoll.Add(protokollEntry);

            await _context.SaveChangesAsync(cancellationToken);

        }
        catch (Exception ex)
        {
            // The message and inner exception are flattened into text, so callers see
            // InvalidOperationException rather than the original database exception type.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

        //return
        return true;
    }
}
