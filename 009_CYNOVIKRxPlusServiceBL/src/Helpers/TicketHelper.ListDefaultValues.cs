/*
 * Fills in a list of ticket rows in place with priority, technician, descriptions, language,
 * escalation level and escalation deadline. Default values are loaded once for the whole list, and
 * the Ticket screen's set is preferred over the Received screen's. For each row, a temporary
 * Ticket is built from the row's values, and MediatR supplies priority and employee data. Screen
 * defaults are then applied and the ticket is run through three transfer-information steps.
 * Finally the escalation deadline is recalculated and the results are written back to the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using JalraRo.BL.Base.Exceptions;
using CYNOVIK.MasterData.BL.Features.V0.ContactPerson;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.CustomerMailAddressUsageType;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Features.V0.Language;
using CYNOVIK.MasterData.BL.Features.V0.MailAddress;
using CYNOVIK.MasterData.BL.Features.V0.ManufacturerMaster;
using CYNOVIK.MasterData.BL.Features.V0.ShipToAddress;
using CYNOVIK.MasterData.BL.Features.V0.SubmissionType;
using CYNOVIK.MasterData.BL.Models;
using CYNOVIK.RxPlusService.BL.Feature.Activity.State;
using CYNOVIK.RxPlusService.BL.Feature.Article;
using CYNOVIK.RxPlusService.BL.Feature.Performance;
using CYNOVIK.RxPlusService.BL.Feature.Screen.DefaultValue;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Feature.Ticket.DTO;
using CYNOVIK.RxPlusService.BL.Feature.Ticket.EscalationFrist;
using CYNOVIK.RxPlusService.BL.Feature.Tour;
using CYNOVIK.RxPlusService.BL.Feature.User;
using CYNOVIK.RxPlusService.Model.Enum;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Helpers
{
    public static partial class TicketHelper
    {
      
        /// <summary>
        /// Returns the same list it was given, with each row changed; no rows are added or removed.
        /// An empty list still needs default values to exist, or the method throws.
        /// </summary>
        public async static Task<List<SMTicketlistDto>> UpdateLanguageIdPriorityIdTechnicianIdDescriptionEscalationId(List<SMTicketlistDto> input, UserSettings userSetting, IMediator mediator)
        {
            var defaultValues = await mediator.Send(new GetDefaultValuesQuery { ScreenName = GetDefaultValueScreenType.Ticket });
            if (!defaultValues.Any())
            {
                defaultValues = await mediator.Send(new GetDefaultValuesQuery { ScreenName = GetDefaultValueScreenType.Received });
            }
            // If neither screen has any default values, the whole call fails with a
            // BusinessRuleException before any row is touched.
            if (!defaultValues.Any())
                throw new BusinessRuleException("Default values not found");

            foreach (var item in input)
            {
                var ticket = new Ticket();

                ticket.LanguageId = item.LanguageId;
                ticket.PriorityId = item.PriorityId;
                ticket.InternDescription = item.InternDescription;
                ticket.ExternDescription = item.ExternDescription;
                ticket.EscalationLevel = item.EscalationLevel;
                ticket.TechnicianId = item.Technician?.Id;


                var ticketPriority = await mediator.Send(new TicketPriorityHelper.PriorityQuery { Ticket = ticket });
                item.Priority = ticketPriority;

                var standardTechnician = default(CYNOVIK.MasterData.BL.Models.Employee);
                // The row's own technician id wins; otherwise the user's EmployeeId is used, but
                // not for call-center rows; otherwise the row ends with no technician. For
                // example, a call-center row without a technician stays null even when the user
                // has an employee id.
                if (!string.IsNullOrEmpty(ticket.TechnicianId))
                {
                    standardTechnician = await mediator.Send(new EmployeeByIdQuery { Id = ticket.TechnicianId });
                }
                else if (!string.IsNullOrEmpty(userSetting.EmployeeId) && item.CalledFrom != TicketCalledFromDto.CallCenter)
                {
                    standardTechnician = await mediator.Send(new EmployeeByIdQuery { Id = userSetting.EmployeeId });
                }
                item.Technician = standardTechnician == null ? null
                    : new PersonItemDTO
                    {
                        Firstname = standardTechnician.Person.Firstname,
                        Lastname = standardTechnician.Person.Lastname,
                        Id = standardTechnician.Id
                    };


                // A Description default replaces the internal description only when it exists and
                // has a non-null value; otherwise the row's own text is kept.
                ticket.InternDescription = defaultValues.FirstOrDefault(x => x.StandardDefaultKey == StandardDefaultKey.Description)?.Value ?? ticket.InternDescription;
                // With no Language default the lookup gets a null NavisionId; if no language comes
                // back, the ticket keeps the row's language id.
                var possibleLanguage = await mediator.Send(new LanguageByNavisionIdQuery { NavisionId = defaultValues.FirstOrDefault(x => x.StandardDefaultKey == StandardDefaultKey.Language)?.Value });
                ticket.LanguageId = possibleLanguage?.Id ?? ticket.LanguageId;

                // The three steps run in this order on the same ticket, and the descriptions are
                // copied back after each, so the row ends with what the last step leaves.
                await CreateTransferInformation(ticket, NextStatusCategory.ReceiveTicket, mediator, false, item.Firstname, item.Lastname, item.ContactNumber, item.Email);
                item.ExternDescription = ticket.ExternDescription;
                item.InternDescription = ticket.InternDescription;
                await CreateTransferInformation(ticket, NextStatusCategory.ActivityCreateFromReceiveTicket, mediator, false, item.Firstname, item.Lastname, item.ContactNumber, item.Email);
                item.ExternDescription = ticket.ExternDescription;
                item.InternDescription = ticket.InternDescription;
                await CreateTransferInformation(ticket, NextStatusCategory.ActivityCreate, mediator, false, item.Firstname, item.Lastname, item.ContactNumber, item.Email);
                item.ExternDescription = ticket.ExternDescription;
                item.InternDescription = ticket.InternDescription;

                var escalationFristSettings = await mediator.Send(new EscalationFristCalculationSettingsQuery().WithLevels());
                // Only the deadline check and the hour count are used below, and both get the
                // ticket's own CreatedOn rather than the date given here.
                var calculatedEscalation = new EscalationFristDateCalculation(new DateTime(2021, 1, 1, 12, 0, 0), escalationFristSettings);
                // A missing deadline becomes DateTime.MaxValue so it can be passed to the deadline
                // check; further down, MaxValue is turned back into null.
                var escalationInTicket = ticket.EscalationFristDate == null ? DateTime.MaxValue : (DateTime)ticket.EscalationFristDate;
                if (ticket.CreatedOn != null)
                {
                    // Recalculates only for a nonzero level that is either above the default level
                    // or whose stored deadline is not yet reached; for example, level 3 with a
                    // default of 2 is recalculated whatever the stored date.
                    if (ticket.EscalationLevel != 0 && (ticket.EscalationLevel > ticket.DefaultEscalationLevel || !calculatedEscalation.IsDeadlineReachedAt((DateTime)ticket.CreatedOn, ticket.EscalationLevel.Value, escalationInTicket)))
                    {
                        int correspondingHours = calculatedEscalation.CalculateEscalationHours((DateTime)ticket.CreatedOn, (int)ticket.EscalationLevel);
                        // For example, CreatedOn at 10:00 with 8 corresponding hours gives a
                        // deadline of 18:00 the same day.
                        ticket.EscalationFristDate = ticket.CreatedOn.Value.AddHours(correspondingHours);
                    }
                }
                if (ticket.EscalationFristDate == DateTime.MaxValue)
                    ticket.EscalationFristDate = null;

                var listResult = new SMTicketlistDto();
                listResult.EscalationId = ticket.EscalationLevel;
                listResult.LanguageId = ticket.LanguageId;
                listResult.PriorityId = ticket.PriorityId;
                listResult.InternDescription = ticket.InternDescription;
                listResult.ExternDescription = ticket.ExternDescription;
                listResult.CreatedOn = ticket.CreatedOn;
                listResult.StatusId = ticket.CurrentTicketStatus.StatusId;
                listResult.ArticlesCount = ticket.Articles.Count;
                listResult.EscalationFristDate = ticket.EscalationFristDate;

                // Together with the priority, technician and descriptions set above, these four
                // fields are all that reach the returned row.
                item.EscalationId = ticket.EscalationLevel;
                item.LanguageId = ticket.LanguageId;
                item.PriorityId = ticket.PriorityId;
                item.EscalationFristDate = ticket.EscalationFristDate;

            }
            return input;
        }
    }
}
