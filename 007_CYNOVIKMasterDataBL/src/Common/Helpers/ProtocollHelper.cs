/*
 * Writes one log row through the given ProtokollContext and saves it at once, stamping the text
 * with the current time of day and normalising the command and target to upper case within length
 * limits.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class ProtocollHelper
{
    public static async Task CreateProtocoll(ProtokollContext context, string firmaid, string benid, string befehl, string ziel, string text, CancellationToken cancellationToken)
    {
        try
        {
            // If the text is longer than 4000 characters after the time prefix is added, it is cut
            // to its first 3990.
            string prottext = string.Format("{0:HH:mm:ss:fff} {1}", DateTime.Now, text);
            if (prottext.Length > 4000)
            {
                prottext = prottext[..3990];
            }

            if (string.IsNullOrWhiteSpace(befehl))
            {
                befehl = "WS_";
            }

            // The prefix check runs before ToUpper and is case-sensitive, so "ws_load" becomes
            // "WS_WS_LOAD"; command and target values over 30 characters are cut to 29.
            if (!befehl.StartsWith("WS_"))
            {
                befehl = "WS_" + befehl;
            }

            befehl = befehl.ToUpper();
            if (befehl.Length > 30)
            {
                befehl = befehl[..29];
            }

            if (string.IsNullOrWhiteSpace(ziel))
            {
                ziel = "CUSTOM";
            }

            ziel = ziel.ToUpper();
            if (ziel.Length > 30)
            {
                ziel = ziel[..29];
            }

            ProtokollDb entity = new ProtokollDb
            {
                FirmaID = firmaid,
                Protdatumzeit = DateTime.Now,
                Benid = benid,
                Protcomputername = Environment.MachineName.ToString(),
                Protbefehl = befehl,
                Protziel = ziel,
                Prottext = prottext,
                Prottyp = 9
            };
            context.Protokoll.Add(entity);
            await context.SaveChangesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            // Any failure, including one from SaveChangesAsync, surfaces as an
            // InvalidOperationException whose message joins the original message and the inner
            // exception's text.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
