/*
 * Holds one user's settings as a flat set of properties, with UserSettingsQuery as the MediatR
 * request whose response is that object. Most properties are on/off switches for what the user may
 * do with tickets, activities, spare parts, serial numbers, counters and the planning calendar.
 * The rest are identifiers, names, a language, a key string and a few integers. The type has no
 * logic, so every value comes from whoever fills it, and unset values stay false, zero or null.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.User
{
    public class UserSettings
    {
        public string Language { get; set; }
        /// <summary>
        /// Ticket list processing uses this employee as the technician when a ticket has none,
        /// unless the ticket came from the call center; a null or empty value skips that fallback.
        /// </summary>
        public string EmployeeId { get; set; }
        public string EmployeeFirstname { get; set; }
        public string EmployeeLastname { get; set; }

        public bool IsEmployeeTravelTimeActive { get; set; }
        public bool IsSerialNumberSortKeyActive { get; set; }

        public string DepositId { get; set; }

        public bool IsVaultActive { get; set; }
        public bool HasVaultAccess { get; set; }

        public int VaultOpenDuration { get; set; }
        public bool AllowContactCreation { get; set; }
        public bool AllowShippingAddressCreation { get; set; }
        public bool ShowOnlyActivitiesWithStateEditingIntoTicketDetail { get; set; }
        public bool ShowOnlyOwnActivitiesIntoTicketDetail { get; set; }
        public bool AllowMultipleCompletionActivity { get; set; }
        public bool ConsiderationDeliveryaddressOnMultipleCompletionActivity { get; set; }
        public bool AllowChangeActivityStateFromEditingInPlanning { get; set; }
        public bool AllowChangeTimeOfHistoricalActivity { get; set; }
        public bool AllowChangeSavedTimeOfActivity { get; set; }
        public string GoogleMapsApiKey { get; set; }
        public bool AllowChangeShippingAddressAndContactOfTicket { get; set; }
        public bool AllowChangeCounterType { get; set; }
        public bool ShowDateOnRegistrationOfSpareParts { get; set; }
        public bool CheckAvailabilityOfSpareParts { get; set; }
        public bool ShowPriceOnRegistrationOfSpareParts { get; set; }
        public bool AllowCreateAndChangePlanningTimes { get; set; }
        public bool MandatoryInputOfTheValueDuringCounterReading { get; set; }
        public bool ShowOnlyTheActivityTimesToBilledOnSummary { get; set; }
        public bool StartsTheActivityTimeAsSoonAsTheActivityIsOpened { get; set; }
        public bool AllowChangePriceOfSpareParts { get; set; }
        public bool DisplayStartAndEndOfTimesOnSummary { get; set; }
        public bool AllowAddingAndChangingTicketArticle { get; set; }
        public bool AllowEditingCustomerDescriptionOfActivity { get; set; }
        public bool AllowCreationOfNewSerialnumbers { get; set; }
        public bool MandatoryInputContactOnClosingTheActivityWithSignature { get; set; }
        public bool AbortOnClosingActivityIfAdditionalFieldsWithMandatoryInputHaveNoValue { get; set; }
        public bool AllowCreationOfNewActivityForExistingTicket { get; set; }
        public bool AllowModifyActivityAndTicketState { get; set; }
        public bool AllowModifyTicketCustomerAndTechnicalDescriptions { get; set; }
        public bool AllowModifyTicketPriority { get; set; }
        public bool AllowChangingSerialNumberLocation { get; set; }
        public bool OfflineSynchronizationOfThePlanningList { get; set; }
        public bool AllowCreateTicket { get; set; }
        public bool AllowChangingInvoiceTypeIntoTicketAndActivity { get; set; }
        public bool PlanningCalendarShowSaturdayAsWorkDay { get; set; }
        /// <summary>
        /// Both ends of the planning calendar's work time are plain integers with no range check
        /// here, so nothing stops From from being later than Until.
        /// </summary>
        public int PlanningCalendarWorkTimeFrom { get; set; }
        public int PlanningCalendarWorkTimeUntil { get; set; }
        public bool IsFixedSortingInTicketListActive { get; set; }

    }

    /// <summary>
    /// The request has no fields, so the response cannot depend on anything the caller puts in it.
    /// </summary>
    public class UserSettingsQuery : IRequest<UserSettings>
    {
    }
}
