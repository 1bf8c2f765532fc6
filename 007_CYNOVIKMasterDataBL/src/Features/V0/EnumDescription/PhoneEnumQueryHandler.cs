/*
 * Answers three MediatR requests for the descriptions of phone, fax and email types by building
 * fixed lists in memory, with no database access. Each handler asks the current-user service for
 * the user's language, turns Undefined into English, and picks each label with chained
 * conditionals, so any language not tested gets the English text. Each call returns a new list of
 * thirteen entries wrapped in a completed task, and the cancellation token is never read. The
 * three handlers share only the user service, so they can be called in any order.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.EnumDescription
{
    /// <summary>
    /// One class is the handler for three request types. MediatR picks the Handle overload by the
    /// request's type, so each query needs its own overload with the matching response list type.
    /// </summary>
    public class PhoneEnumQueryHandler : IRequestHandler<PhonetypesDescriptionQuery, List<PhonetypesDescriptionDto>>,
    IRequestHandler<FaxtypesDescriptionQuery, List<FaxtypesDescriptionDto>>,
    IRequestHandler<EmailtypesDescriptionQuery, List<EmailtypesDescriptionDto>>

    {

        /// <summary>
        /// The only state the handler keeps. It is set once in the constructor and read by every
        /// Handle overload to learn the caller's language.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PhoneEnumQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService) =>

            _CurrentUserResolverService = currentUserResolverService;

        /// <summary>
        /// Returns thirteen phone types in a fixed order: Business, Business2, Mobile and Private,
        /// then Phone5 to Phone13. Nothing on the request object is read.
        /// </summary>
        public Task<List<PhonetypesDescriptionDto>> Handle(PhonetypesDescriptionQuery request, CancellationToken cancellationToken)
        {
            UserLanguage langCode = _CurrentUserResolverService.GetUserLanguage();
            // Undefined is mapped to English before the comparisons below. Each conditional ends
            // in the English text, so a language that is neither Italian nor German also gets the
            // English label.
            if (langCode == UserLanguage.Undefined) langCode = UserLanguage.English;

            // A new list is built on every call, so a caller that changes the returned list does
            // not affect later requests.
            List<PhonetypesDescriptionDto> phonenumbertyMapping = new List<PhonetypesDescriptionDto>();

            // Italian is tested first, then German, and English is the last branch. For German the
            // Business entry reads "Geschäftlich"; for Undefined, now English, it reads "On
            // business".
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Business, Description = langCode == UserLanguage.Italian ? "Lavoro" : langCode == UserLanguage.German ? "Geschäftlich" : "On business" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Business2, Description = langCode == UserLanguage.Italian ? "Lavoro 2" : langCode == UserLanguage.German ? "Geschäftlich 2" : "On business 2" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Mobile, Description = langCode == UserLanguage.Italian ? "Cellulare" : langCode == UserLanguage.German ? "Mobiltelefon" : "Mobile phone" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Private, Description = langCode == UserLanguage.Italian ? "Privato" : langCode == UserLanguage.German ? "Privat" : "Private" });
            // From Phone5 on, each label is the word for phone in the chosen language plus the
            // number. For example, Italian gives "Telefono 5" and English gives "Phone 5".
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone5, Description = langCode == UserLanguage.Italian ? "Telefono 5" : langCode == UserLanguage.German ? "Telefon 5" : "Phone 5" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone6, Description = langCode == UserLanguage.Italian ? "Telefono 6" : langCode == UserLanguage.German ? "Telefon 6" : "Phone 6" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone7, Description = langCode == UserLanguage.Italian ? "Telefono 7" : langCode == UserLanguage.German ? "Telefon 7" : "Phone 7" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone8, Description = langCode == UserLanguage.Italian ? "Telefono 8" : langCode == UserLanguage.German ? "Telefon 8" : "Phone 8" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone9, Description = langCode == UserLanguage.Italian ? "Telefono 9" : langCode == UserLanguage.German ? "Telefon 9" : "Phone 9" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone10, Description = langCode == UserLanguage.Italian ? "Telefono 10" : langCode == UserLanguage.German ? "Telefon 10" : "Phone 10" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone11, Description = langCode == UserLanguage.Italian ? "Telefono 11" : langCode == UserLanguage.German ? "Telefon 11" : "Phone 11" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone12, Description = langCode == UserLanguage.Italian ? "Telefono 12" : langCode == UserLanguage.German ? "Telefon 12" : "Phone 12" });
            phonenumbertyMapping.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone13, Description = langCode == UserLanguage.Italian ? "Telefono 13" : langCode == UserLanguage.German ? "Telefon 13" : "Phone 13" });


            // Nothing here awaits, so the list is wrapped in an already completed task rather than
            // making the method async.
            return Task.FromResult(phonenumbertyMapping);
        }

        /// <summary>
        /// Returns thirteen fax types in this order: Business and Addional, then Fax3 to Fax13.
        /// </summary>
        public Task<List<FaxtypesDescriptionDto>> Handle(FaxtypesDescriptionQuery request, CancellationToken cancellationToken)
        {
            UserLanguage langCode = _CurrentUserResolverService.GetUserLanguage();
            if (langCode == UserLanguage.Undefined) langCode = UserLanguage.English;

            List<FaxtypesDescriptionDto> faxnumbertyMapping = new List<FaxtypesDescriptionDto>();

            // Only the first two fax types have per-language labels. The Italian texts are the
            // same words as the phone Business and Business2 entries.
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Business, Description = langCode == UserLanguage.Italian ? "Lavoro" : langCode == UserLanguage.German ? "Fax geschäftlich" : "On business" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Addional, Description = langCode == UserLanguage.Italian ? "Lavoro 2" : langCode == UserLanguage.German ? "Weiteres Fax" : "On business 2" });
            // Fax3 to Fax13 have the same label in every language, so the resolved language has no
            // effect from here down.
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax3, Description = "Fax 3" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax4, Description = "Fax 4" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax5, Description = "Fax 5" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax6, Description = "Fax 6" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax7, Description = "Fax 7" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax8, Description = "Fax 8" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax9, Description = "Fax 9" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax10, Description = "Fax 10" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax11, Description = "Fax 11" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax12, Description = "Fax 12" });
            faxnumbertyMapping.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax13, Description = "Fax 13" });

            // As in the phone overload, the list is returned in an already completed task with no
            // cancellation check.
            return Task.FromResult(faxnumbertyMapping);
        }

        /// <summary>
        /// Returns Email to Email13 as thirteen entries. Only German is tested, so Italian users
        /// get the English spelling "Email".
        /// </summary>
        public Task<List<EmailtypesDescriptionDto>> Handle(EmailtypesDescriptionQuery request, CancellationToken cancellationToken)
        {
            UserLanguage langCode = _CurrentUserResolverService.GetUserLanguage();
            if (langCode == UserLanguage.Undefined) langCode = UserLanguage.English;

            // The collection initializer keeps the listed order, which is the order the caller
            // receives: Email first and Email13 last.
            var enumValues = new List<EmailtypesDescriptionDto>
            {
                new EmailtypesDescriptionDto { Type = Emailtyp.Email, Description = langCode == UserLanguage.German ? "E-Mail" : "Email" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email2, Description = langCode == UserLanguage.German ? "E-Mail 2" : "Email 2" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email3, Description = langCode == UserLanguage.German ? "E-Mail 3" : "Email 3" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email4, Description = langCode == UserLanguage.German ? "E-Mail 4" : "Email 4" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email5, Description = langCode == UserLanguage.German ? "E-Mail 5" : "Email 5" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email6, Description = langCode == UserLanguage.German ? "E-Mail 6" : "Email 6" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email7, Description = langCode == UserLanguage.German ? "E-Mail 7" : "Email 7" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email8, Description = langCode == UserLanguage.German ? "E-Mail 8" : "Email 8" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email9, Description = langCode == UserLanguage.German ? "E-Mail 9" : "Email 9" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email10, Description = langCode == UserLanguage.German ? "E-Mail 10" : "Email 10" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email11, Description = langCode == UserLanguage.German ? "E-Mail 11" : "Email 11" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email12, Description = langCode == UserLanguage.German ? "E-Mail 12" : "Email 12" },
                new EmailtypesDescriptionDto { Type = Emailtyp.Email13, Description = langCode == UserLanguage.German ? "E-Mail 13" : "Email 13" }
            };

            // The list is returned directly in a completed task, as in the other two overloads.
            return Task.FromResult(enumValues);
        }
    }
}
