/*
 * Reads a company's Exchange settings through MediatR property queries in section "SM" and turns
 * them into UserData for one mailbox. It also maps numeric free/busy codes and Outlook color
 * numbers. GetExchangeRadixValues must run first, because its result is the input for GetUserData.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers;

using MediatR;

using CYNOVIK.MasterData.BL.Features.V0.Exchange;
using _Radix = Features.V0.Radix;
using _Exchange = JalraRo.Exchange;
using Microsoft.Exchange.WebServices.Data;

public static class ExchangeHelper
{
    public static async Task<ExchangeRadixValues> GetExchangeRadixValues(
        IMediator mediator, string companyId, CancellationToken cancellationToken)
    {
        // The queries are awaited one after another, and each uses "" as its default. Impersonate
        // is always set to false here.
        var exchangeRadixValues = new ExchangeRadixValues
        {
            AuthentificationType = await mediator.Send(
                new _Radix.RadixPropertyQuery{ CompanyId = companyId, Section = "SM", Label = "AuthentificationType", DefaultValue = ""}, cancellationToken),
            Url = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "PlanungUrl", DefaultValue = "" }, cancellationToken),
            Autodiscovery = (await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "PlanungAutodiscovery", DefaultValue = "" }, cancellationToken))?.Trim() == "1",
            ApplicationId = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "ApplicationID", DefaultValue = ""}, cancellationToken),
            TenantId = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "TenantID", DefaultValue = "" }, cancellationToken),
            ClientSecret = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "ClientSecret", DefaultValue = "" }, cancellationToken),
            User = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "PlanungBenutzer", DefaultValue = "" }, cancellationToken),
            Password = await mediator.Send(
                new _Radix.RadixPropertyQuery { CompanyId = companyId, Section = "SM", Label = "PlanungPasswort", DefaultValue = "" }, cancellationToken),
            Impersonate = false
        };

        return exchangeRadixValues;
    }

    public static _Exchange.UserData GetUserData(ExchangeRadixValues exchangeRadixValues, string email)
    {
        // Any other value, including null or "", takes the user/password branch below.
        if(exchangeRadixValues.AuthentificationType == "2") //Modernisierte Geschichte mit Token
        {
            return _Exchange.UserData.GetUserData(
                exchangeRadixValues.ApplicationId,
                exchangeRadixValues.TenantId,
                exchangeRadixValues.ClientSecret,
                email,
                exchangeRadixValues.Url
                );
        }
        else //Alte Geschichte
        {
            // The impersonation flag passed here is always false when the values came from
            // GetExchangeRadixValues.
            return _Exchange.UserData.GetUserData(
                exchangeRadixValues.User,
                exchangeRadixValues.Password,
                email, exchangeRadixValues.Url,
                exchangeRadixValues.Impersonate
                );
        }
    }

    /// <summary>
    /// Codes 0 to 4 map to the free/busy states, and any other number gives NoData.
    /// </summary>
    public static LegacyFreeBusyStatus Convert2LegacyFreeBusyStatus(int status)
    {
        switch (status)
        {
            case 0: return LegacyFreeBusyStatus.Free;
            case 1: return LegacyFreeBusyStatus.Tentative;
            case 2: return LegacyFreeBusyStatus.Busy;
            case 3: return LegacyFreeBusyStatus.OOF;
            case 4: return LegacyFreeBusyStatus.WorkingElsewhere;
        }
        return LegacyFreeBusyStatus.NoData;
    }

    /// <summary>
    /// Numbers 1 to 25 map to fixed hex strings. Any other number, including 0, returns an empty
    /// string.
    /// </summary>
    public static string GetExchangeColorAsHex(int color)
    {
        //Outlook-Farben
        var result = string.Empty;

        switch (color)
        {
            case 1: result = "#DC626D"; break;
            case 2: result = "#E8825D"; break;
            case 3: result = "#FFCD8F"; break;
            case 4: result = "#FDEE65"; break;
            case 5: result = "#52CE90"; break;
            case 6: result = "#57D2DA"; break;
            case 7: result = "#B6D767"; break;
            case 8: result = "#5CA9E5"; break;
            case 9: result = "#B1AAEB"; break;
            case 10: result = "#EE5FB7"; break;
            case 11: result = "#C5CED1"; break;
            case 12: result = "#4497A9"; break;
            case 13: result = "#C3C5BB"; break;
            case 14: result = "#9FADB1"; break;
            case 15: result = "#8F8F8F"; break;
            case 16: result = "#AC4E5E"; break;
            case 17: result = "#DF8E64"; break;
            case 18: result = "#BC8F6F"; break;
            case 19: result = "#DAC257"; break;
            case 20: result = "#4CA64C"; break;
            case 21: result = "#4BB4B7"; break;
            case 22: result = "#85B44C"; break;
            case 23: result = "#4179A3"; break;
            case 24: result = "#A589CB"; break;
            case 25: result = "#C34E98"; break;
        };

        return result;
    }

    /// <summary>
    /// Holds the per-company settings read by GetExchangeRadixValues and consumed by GetUserData.
    /// </summary>
    public class ExchangeRadixValues
    {
        /// <summary>
        /// GetExchangeRadixValues does not set this, so its result always carries false here.
        /// </summary>
        public bool EnableExchangeForTasks { get; set; }
        public string? Url { get; set; }
        public string? AuthentificationType { get; set; }
        public string? ApplicationId { get; set; }
        public string? TenantId { get; set; }
        public string? ClientSecret { get; set; }
        public string? User { get; set; }
        public string? Password { get; set; }
        public bool Autodiscovery { get; set; }
        public bool Impersonate { get; set; }
    }
}
