/*
 * Builds a list of unique e-mail addresses, each with a display description, for one activity.
 * Handle loads the activity's employee, ticket-responsible employee and customer data in a single
 * projection. It then adds addresses from the customer's address contacts and from the customer's
 * additional addresses. Every source goes through the local function addEmails, which splits the
 * raw value, drops blank entries and skips any address already collected. Because of this, the
 * order in which sources are added decides which description and EmployeeId an address keeps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using Ardalis.GuardClauses;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityEmailsQueryHandler : IRequestHandler<SMActivityEmailsQuery, SMActivityEmailsDto>
    {
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SMActivityEmailsQueryHandler(ServicemanagementContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Throws if the id is blank or no activity matches; otherwise returns a non-null DTO whose
        /// list may be empty.
        /// </summary>
        public async Task<SMActivityEmailsDto> Handle(SMActivityEmailsQuery request, CancellationToken cancellationToken)
        {
            // The language only picks the German, Italian or English suffix appended to
            // descriptions below.
            var language = _CurrentUserResolverService.GetUserLanguage();
            SMActivityEmailsDto result = null;

            Guard.Against.NullOrWhiteSpace(request.ActivityId);
            // Missing related people or a missing customer become "" rather than null. The
            // IsNullOrWhiteSpace checks below can then skip those sources without null handling.
            var activity = await _ContextReadOnly.Aktivitaeten
                .Where(q => q.ID == request.ActivityId)
                .Select(q => new {
                    q.ID,
                    EmployeeResponsibleId = q.Tickets.TckVerantwMitArbID,
                    EmployeeResponsible = q.Tickets.Mitarbeiter_TckVerantwMitArbID != null ? string.Format("{0} {1}", q.Tickets.Mitarbeiter_TckVerantwMitArbID.Vorname, q.Tickets.Mitarbeiter_TckVerantwMitArbID.Nachname) : "",
                    EmployeeResponsibleEMail = q.Tickets.Mitarbeiter_TckVerantwMitArbID != null ? q.Tickets.Mitarbeiter_TckVerantwMitArbID.Adressen.EMail : "",
                    EmployeeResponsibleFunction = q.Tickets.Mitarbeiter_TckVerantwMitArbID != null ? q.Tickets.Mitarbeiter_TckVerantwMitArbID.Funktion : "",
                    EmployeeId = q.MitArbID,
                    Employee = q.Mitarbeiter != null ? string.Format("{0} {1}", q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname) : "",
                    EmployeeEMail = q.Mitarbeiter != null ? q.Mitarbeiter.Adressen.EMail : "",
                    EmployeeFunction = q.Mitarbeiter != null ? q.Mitarbeiter.Funktion : "",
                    CustomerId = q.Tickets.Dokumente.KunID,
                    AddressId = q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.AdrID : "",
                    Customer = q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.Adressen.Bezeichnung : "",
                    CustomerEMail = q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.Adressen.EMail : "",
                    CustomerTicketsAktivitatenEMail = q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.EVTicketsAktivitatenEMail : ""
                }).FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync yields null when no activity has this id; the guard turns that
            // into an exception instead of an empty result.
            Guard.Against.Null(activity, nameof(activity));

            result = new SMActivityEmailsDto() 
            { 
                ActivityId = activity.ID, 
                Emails = new List<EmailWithDescription>() 
            };

            // Captures result, so it must only run after result is assigned. A single value may
            // hold several addresses, which EmailHelper.ValueToEmailList splits into separate
            // items.
            void addEmails(string emailValue, string id, string function, string description)
            {
                var emails = EmailHelper.ValueToEmailList(emailValue).Where(q => !string.IsNullOrWhiteSpace(q.Address));
                foreach (var email in emails)
                {
                    EmailWithDescription existing = result.Emails.FirstOrDefault(q => q.Email == email.Address);
                    if (existing == null)
                    {
                        var entry = new EmailWithDescription()
                        {
                            EmployeeId = id,
                            EmployeeFunction = function,
                            Email = email.Address,
                            Description = !string.IsNullOrWhiteSpace(description) ? description : email.Address
                        };
                        result.Emails.Add(entry);
                    }
                }
            }

            // Employee, then responsible, then customer, then electronic-delivery address; this
            // order sets which description wins for a shared address.
            if (!string.IsNullOrWhiteSpace(activity.EmployeeEMail))
            {
                addEmails(activity.EmployeeEMail, activity.EmployeeId, activity.EmployeeFunction, activity.Employee + " (" + CommonHelper.GetLanguageDescription(language, "Mitarbeiter", "Collaboratore", "Employee") + ")");
            }
            if (!string.IsNullOrWhiteSpace(activity.EmployeeResponsibleEMail))
            {
                addEmails(activity.EmployeeResponsibleEMail, activity.EmployeeResponsibleId, activity.EmployeeResponsibleFunction, activity.EmployeeResponsible + " (" + CommonHelper.GetLanguageDescription(language, "Verantwortlicher", "Responsabile", "Responsible") + ")");
            }
            if (!string.IsNullOrWhiteSpace(activity.CustomerEMail))
            {
                // Customer addresses carry empty EmployeeId and EmployeeFunction, unlike the two
                // employee sources.
                addEmails(activity.CustomerEMail, "", "", activity.Customer);
            }
            if (!string.IsNullOrWhiteSpace(activity.CustomerTicketsAktivitatenEMail))
            {
                addEmails(activity.CustomerTicketsAktivitatenEMail, "", "", activity.Customer + " (" + CommonHelper.GetLanguageDescription(language, "Elektronischer Versand", "Invio elettronico", "Electronic delivery") + ")");
            }

            // Loads the contacts stored under the customer's address id and sorts them by
            // description in memory, so they are added alphabetically.
            var adrContacts = await _ContextReadOnly.Kontakte
                .Where(q => q.AdrID == activity.AddressId)
                .Select(q => new {
                    Description = q.Bezeichnung,
                    q.EMail
                }).ToListAsync(cancellationToken);
            foreach (var data in adrContacts.OrderBy(q => q.Description))
            {
                addEmails(data.EMail, "", "", data.Description);
            }

            // Uses the customer id from the activity's ticket document, not the address id used
            // for the contacts above.
            var adrExtraAdrContacts = await _ContextReadOnly.KundenZusatzAdressen
                .Where(q => q.KunID == activity.CustomerId)
                .Select(q => new
                {
                    Description = q.Adressen.Bezeichnung,
                    q.Adressen.EMail
                }).ToListAsync(cancellationToken);
            foreach (var data in adrExtraAdrContacts.OrderBy(q => q.Description))
            {
                addEmails(data.EMail, "", "", data.Description);
            }

            // Entries appear in insertion order: employee sources first, then customer sources,
            // then sorted contacts, then sorted additional addresses.
            return result;
        }
    }
}
