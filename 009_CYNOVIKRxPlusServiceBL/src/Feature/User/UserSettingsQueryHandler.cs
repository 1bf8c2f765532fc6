/*
 * Answers a MediatR query by building the current user's mobile service settings from four
 * sources: the user and employee records, company settings read through packAcslib, per-user
 * properties resolved through RadixHelper, and flags copied from the RxPlusServiceConfig options
 * snapshot. Identity comes from the current-user resolver, and a company ID must be present before
 * anything is read. Each flag is first given a default and is overwritten only when its source
 * returns a usable value, so a missing setting keeps the default. Any failure while reading is
 * rethrown as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Feature.User
{
    /// <summary>
    /// Handles UserSettingsQuery by filling one UserSettings object per call; all dependencies come
    /// in through the constructor, and the handler keeps no state between requests.
    /// </summary>
    public class UserSettingsQueryHandler : IRequestHandler<UserSettingsQuery, UserSettings>
    {
        private readonly UserContext userContext;
        private readonly ViewContext viewContext;
        private readonly IPackUty packUty;
        private readonly IPackAcslib packAcslib;
        /// <summary>
        /// A snapshot of the options, so each request sees the configuration values current for its
        /// scope; every read below goes through config.Value.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> config;
        /// <summary>
        /// Supplies the company, user and user group that scope every database and settings lookup
        /// in Handle.
        /// </summary>
        private readonly ICurrentUserResolverService currentUserResolverService;

        public UserSettingsQueryHandler(
            UserContext userContext,
            ViewContext viewContext,
            IPackUty packUty,
            IPackAcslib packAcslib,
            IOptionsSnapshot<RxPlusServiceConfig> config,
            ICurrentUserResolverService currentUserResolverService)
        {
            this.userContext = userContext;
            this.viewContext = viewContext;
            this.packUty = packUty;
            this.packAcslib = packAcslib;
            this.config = config;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Runs the reads one after another in a fixed order and returns the filled object. The
        /// request itself is never read, because everything depends on the resolved current user.
        /// </summary>
        public async Task<UserSettings> Handle(UserSettingsQuery request, CancellationToken cancellationToken)
        {
            var companyId = currentUserResolverService.GetCompanyID();
            string user = currentUserResolverService.GetUserID();
            string userGroup = currentUserResolverService.GetUserGroup();
            // Only the company ID is checked, and the check sits before the try block, so a
            // missing company ID surfaces as the guard's own exception and is not wrapped. User
            // and group are passed on unchecked.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            var tmpResult = new UserSettings();

            try
            {
                // Default language, used when no user row matches.
                tmpResult.Language = "EN";
                // Projects only the columns needed here; MasterPasswordKey is kept for the vault
                // check further down.
                var tmpBenutzerDb = await userContext.Benutzer.Where(q => q.ID == user).Select(q => new { q.ID, q.Kode, q.SprID, q.MasterPasswordKey } ).FirstOrDefaultAsync(cancellationToken);
                if (tmpBenutzerDb != null)
                    tmpResult.Language = tmpBenutzerDb.SprID?.Trim().ToUpper();

                // Employee lookup needs both company and user to match. When nothing matches, the
                // employee and deposit fields keep their default values.
                var mitarbeiterData = await viewContext.ViewMitarbeiter.Where(q => q.Firmaid == companyId && q.Benid == user).Select(q => new { q.Mitarbid, q.Mitarbkode, q.Depotid, q.Mitarbvorname, q.Mitarbnachname }).FirstOrDefaultAsync(cancellationToken);
                if (mitarbeiterData != null)
                {
                    tmpResult.EmployeeId = mitarbeiterData.Mitarbid;
                    tmpResult.EmployeeFirstname = mitarbeiterData.Mitarbvorname;
                    tmpResult.EmployeeLastname = mitarbeiterData.Mitarbnachname;
                    tmpResult.DepositId = mitarbeiterData.Depotid;
                }

                // Liste der benutzerdef. Property holen
                var val = await RadixHelper.GetUserProperties(userContext, companyId, user, userGroup, "UPPER(Trim(Benutzerdefproperties.BENGRUPPEDE)) = 'MOBILE-APP: SERVICE-MANAGEMENT'", cancellationToken);

                // Both vault flags start false, so they stay false unless the company setting
                // below turns the vault on.
                tmpResult.IsVaultActive = false;
                tmpResult.HasVaultAccess = false;

                // prüfen ob funktion 'Password Vault' aktiv ist
                var strText = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "VAULTACTIVE", "");
                // Only the trimmed value "1" turns the vault on; any other text, blank or null
                // leaves it off.
                if (!string.IsNullOrWhiteSpace(strText) && strText.Trim() == "1")
                {
                    tmpResult.IsVaultActive = true;
                    // Access also requires that the user row was found and carries a non-blank
                    // MasterPasswordKey, so an active vault can still report no access.
                    tmpResult.HasVaultAccess = tmpBenutzerDb != null && !string.IsNullOrWhiteSpace(tmpBenutzerDb.MasterPasswordKey);

                    strText = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "VAULTOPENDURATION", "");

                    // int.TryParse with default styles accepts surrounding whitespace, so " 30 "
                    // gives 30. A value that is not a number leaves VaultOpenDuration at its
                    // default.
                    if (!string.IsNullOrWhiteSpace(strText) && int.TryParse(strText, out int v))
                        tmpResult.VaultOpenDuration = v;
                }

                tmpResult.AllowContactCreation = true;
                // Every GetUserProperty call gets the same property list, val, which is fetched
                // once above rather than for each key.
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSALES_ANLEG_KONT_SPERREN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowContactCreation = strText.Trim().ToUpper() != "TRUE";

                tmpResult.AllowShippingAddressCreation = true;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSALES_ANLEG_LIEF_SPERREN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowShippingAddressCreation = strText.Trim().ToUpper() != "TRUE";

                tmpResult.AllowChangeTimeOfHistoricalActivity = true;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_ZEITEN_ERL_TCK_SPERREN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangeTimeOfHistoricalActivity = strText.Trim().ToUpper() != "TRUE";

                tmpResult.AllowChangeSavedTimeOfActivity = true;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_AENDERN_ZEIT_SPERREN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangeSavedTimeOfActivity = strText.Trim().ToUpper() != "TRUE";

                // Stored exactly as returned, with no trimming or null check, so the client
                // receives whatever the company setting holds.
                string? googleMapsApiKey = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "KUNDEN", "GOOGLEMAPSAPIKEY", "");
                tmpResult.GoogleMapsApiKey = googleMapsApiKey;
                
                // From here the polarity flips: the flag defaults to false and becomes true only
                // when the value equals TRUE after trimming and uppercasing. Most of the following
                // keys work this way.
                tmpResult.AllowChangeShippingAddressAndContactOfTicket = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_AENDERN_LIEFADR_KONTAKT", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangeShippingAddressAndContactOfTicket = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowChangeCounterType = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_AENDERN_ZAEHLERTYP", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangeCounterType = strText.Trim().ToUpper() == "TRUE";

                tmpResult.ShowDateOnRegistrationOfSpareParts = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_ERSATZTEIL_DATUM_ANZ", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.ShowDateOnRegistrationOfSpareParts = strText.Trim().ToUpper() == "TRUE";

                // Same comparison as its neighbours but with a default of true, so price display
                // stays on unless a value is present and is something other than TRUE.
                tmpResult.ShowPriceOnRegistrationOfSpareParts = true;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_ERSATZTEIL_PREIS_ANZ", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.ShowPriceOnRegistrationOfSpareParts = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowCreateAndChangePlanningTimes = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_PLANZEIT_UEBER_MOBILE", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowCreateAndChangePlanningTimes = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowCreationOfNewActivityForExistingTicket = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_AKT_FUER_TCK_ANLEGEN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowCreationOfNewActivityForExistingTicket = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowModifyActivityAndTicketState = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_STATUS_AENDERBAR", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowModifyActivityAndTicketState = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowModifyTicketCustomerAndTechnicalDescriptions = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_AENDERN_TICKET_TEXTE", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowModifyTicketCustomerAndTechnicalDescriptions = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowModifyTicketPriority = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_PRIO_TCK_AENDERBAR", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowModifyTicketPriority = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowCreateTicket = true;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_ANLEGEN_TCK_SPERREN", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowCreateTicket = strText.Trim().ToUpper() != "TRUE";

                tmpResult.AllowChangingSerialNumberLocation = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_SN_STANDORT_AENDERBAR", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangingSerialNumberLocation = strText.Trim().ToUpper() == "TRUE";

                tmpResult.AllowChangingInvoiceTypeIntoTicketAndActivity = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_FAKART_AKT_TCK_AENDERBAR", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.AllowChangingInvoiceTypeIntoTicketAndActivity = strText.Trim().ToUpper() == "TRUE";

                // A numeric-style check rather than TRUE: any non-empty value other than "0" turns
                // fixed sorting on, so "1" and "TRUE" both enable it.
                tmpResult.IsFixedSortingInTicketListActive = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_FIXE_SORTIERUNG_TICKETS", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.IsFixedSortingInTicketListActive = strText.Trim().ToUpper() != "0";

                tmpResult.IsFixedSortingInTicketListActive = false;
                strText = await RadixHelper.GetUserProperty(userContext, viewContext, packUty, companyId, user, "APPSM_FIXE_SORTIERUNG_TICKETS", "", val, cancellationToken);
                if (!string.IsNullOrEmpty(strText))
                    tmpResult.IsFixedSortingInTicketListActive = strText.Trim().ToUpper() != "0";

                // Settings aus appsettings
                tmpResult.AllowAddingAndChangingTicketArticle = config.Value.AllowAddingAndChangingTicketArticle;
                tmpResult.ShowOnlyOwnActivitiesIntoTicketDetail = config.Value.ShowOnlyOwnActivitiesIntoTicketDetail;
                tmpResult.ShowOnlyActivitiesWithStateEditingIntoTicketDetail = config.Value.ShowOnlyActivitiesWithStateEditingIntoTicketDetail;
                tmpResult.AllowMultipleCompletionActivity = config.Value.AllowMultipleCompletionActivity;
                tmpResult.ConsiderationDeliveryaddressOnMultipleCompletionActivity = config.Value.ConsiderationDeliveryaddressOnMultipleCompletionActivity;
                // Derived flag: the state change is offered only when a target state ID is
                // configured, meaning it is non-blank.
                tmpResult.AllowChangeActivityStateFromEditingInPlanning = !string.IsNullOrWhiteSpace(config.Value.StateId_ActivityFromEditingInPlanning);
                tmpResult.MandatoryInputOfTheValueDuringCounterReading = config.Value.MandatoryInputOfTheValueDuringCounterReading;
                tmpResult.ShowOnlyTheActivityTimesToBilledOnSummary = config.Value.ShowOnlyTheActivityTimesToBilledOnSummary;
                tmpResult.StartsTheActivityTimeAsSoonAsTheActivityIsOpened = config.Value.StartsTheActivityTimeAsSoonAsTheActivityIsOpened;
                // The config property and the result property have different names; the value is
                // copied unchanged.
                tmpResult.CheckAvailabilityOfSpareParts = config.Value.AlwaysCheckAvailabilityOfSpareParts;
                tmpResult.AllowChangePriceOfSpareParts = config.Value.AllowChangePriceOfSpareParts;
                tmpResult.DisplayStartAndEndOfTimesOnSummary = config.Value.DisplayStartAndEndOfTimesOnSummary;
                // Inverted copy: when the activity's customer description is taken from the
                // ticket, editing it is not allowed.
                tmpResult.AllowEditingCustomerDescriptionOfActivity = !config.Value.CustomerDescriptionOfTheActivityFromTicket;
                tmpResult.AllowCreationOfNewSerialnumbers = config.Value.AllowCreationOfNewSerialnumbers;
                // Derived flag: travel time counts as active when a time type ID is configured.
                tmpResult.IsEmployeeTravelTimeActive = !string.IsNullOrWhiteSpace(config.Value.EmployeeTimeTypeIdTravelTime);
                tmpResult.AbortOnClosingActivityIfAdditionalFieldsWithMandatoryInputHaveNoValue = config.Value.AbortOnClosingActivityIfAdditionalFieldsWithMandatoryInputHaveNoValue;
                tmpResult.MandatoryInputContactOnClosingTheActivityWithSignature = config.Value.MandatoryInputContactOnClosingTheActivityWithSignature;
                tmpResult.OfflineSynchronizationOfThePlanningList = config.Value.OfflineSynchronizationOfThePlanningList;
                // Derived flag: the sort key counts as active when the additional-field definition
                // ID is configured.
                tmpResult.IsSerialNumberSortKeyActive = !string.IsNullOrWhiteSpace(config.Value.AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView);

                tmpResult.PlanningCalendarShowSaturdayAsWorkDay = false;
                // Work times are kept as minutes after midnight: 480 is 8 × 60.
                tmpResult.PlanningCalendarWorkTimeFrom = 480; // 08:00 Uhr
                // 1020 is 17 × 60.
                tmpResult.PlanningCalendarWorkTimeUntil = 1020; // 17:00 Uhr

                // Planungskalender
                strText = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "ARBEITSTAGE", "");
                // Only the trimmed value "2" marks Saturday as a work day; any other value keeps
                // the false default.
                if (!string.IsNullOrWhiteSpace(strText) && strText.Trim() == "2")
                    tmpResult.PlanningCalendarShowSaturdayAsWorkDay = true;

                strText = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "ARBEITSZEITVON", "");
                if (!string.IsNullOrWhiteSpace(strText) && int.TryParse(strText, out int t1))
                    tmpResult.PlanningCalendarWorkTimeFrom = t1 * 60;

                strText = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "ARBEITSZEITBIS", "");
                if (!string.IsNullOrWhiteSpace(strText) && int.TryParse(strText, out int t2))
                    tmpResult.PlanningCalendarWorkTimeUntil = t2 * 60;
            }
            catch (Exception ex)
            {
                // Any exception from the reads, including cancellation, is replaced by an
                // InvalidOperationException. Its message joins the original message with the inner
                // exception's text, which is empty when there is no inner exception.
                throw new InvalidOperationException(ex.Message + " - " + ex.InnerException);
            }

            // Reached only when every read succeeded; no partial result is ever returned.
            return tmpResult;
        }
    }
}
