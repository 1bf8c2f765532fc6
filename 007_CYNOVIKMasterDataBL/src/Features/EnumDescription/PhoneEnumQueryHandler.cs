/*
 * Builds the selectable type lists for phone, fax and email entries, pairing each enum value with
 * a label in the current user's language. One class handles three MediatR requests. Each handler
 * reads the language from the current-user service, replaces Unknown with English, and builds a
 * fixed list of 13 entries from string literals in a set order. German and Italian get their own
 * labels where the code provides them, and every other language gets English. No database query is
 * made: the lists are built in memory, and the returned tasks complete without awaiting anything.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.EnumDescription;

/// <summary>
/// Implementing three IRequestHandler interfaces lets MediatR route PhonetypesDescriptionQuery,
/// FaxtypesDescriptionQuery and EmailtypesDescriptionQuery to this one class, and each Handle
/// overload is chosen by its request type.
/// </summary>
public class PhoneEnumQueryHandler : IRequestHandler<PhonetypesDescriptionQuery, List<PhonetypesDescriptionDto>>, IRequestHandler<FaxtypesDescriptionQuery, List<FaxtypesDescriptionDto>>, IRequestHandler<EmailtypesDescriptionQuery, List<EmailtypesDescriptionDto>>

{
    /// <summary>
    /// Each Handle call asks this service for the language again, so the labels follow whatever
    /// language it reports for that request.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    public PhoneEnumQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Returns the phone types, with each label chosen by a nested conditional that tests German
    /// first, then Italian, and otherwise falls back to English.
    /// </summary>
    public async Task<List<PhonetypesDescriptionDto>> Handle(PhonetypesDescriptionQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        // Unknown is mapped to Englisch before the comparisons. Any language that is neither
        // German nor Italian already falls to the English branch, so Unknown yields the same
        // English labels as every other unmatched language.
        if (language == Lib.Core.Base.Common.UserLanguage.Unknown)
            language = Lib.Core.Base.Common.UserLanguage.Englisch;

        var result = new List<PhonetypesDescriptionDto>();
        // Example: with German the Business entry reads "Geschäftlich", with Italian it reads
        // "Lavoro", and with Unknown (mapped to Englisch) it reads "On business".
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Business, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Geschäftlich" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Lavoro" : "On business") });
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Business2, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Geschäftlich 2" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Lavoro 2" : "On business 2") });
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Mobile, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Mobiltelefon" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Cellulare" : "Mobile phone")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Private, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Privat" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Privato" : "Private") });
        
        // The list goes from Private straight to Phone5, giving four named types and then nine
        // numbered ones, 13 in all. The numbered labels differ between languages only in the word
        // for phone.
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone5, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 5" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 5" : "Phone 5")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone6, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 6" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 6" : "Phone 6")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone7, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 7" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 7" : "Phone 7")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone8, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 8" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 8" : "Phone 8")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone9, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 9" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 9" : "Phone 9")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone10, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 10" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 10" : "Phone 10")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone11, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 11" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 11" : "Phone 11")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone12, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 12" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 12" : "Phone 12")});
        result.Add(new PhonetypesDescriptionDto() { Type = Phonenumbertyp.Phone13, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Telefon 13" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Telefono 13" : "Phone 13")});

        return result;
    }
    /// <summary>
    /// Builds the fax type list with the same language lookup and the same Unknown fallback as the
    /// phone list.
    /// </summary>
    public async Task<List<FaxtypesDescriptionDto>> Handle(FaxtypesDescriptionQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        if (language == Lib.Core.Base.Common.UserLanguage.Unknown)
            language = Lib.Core.Base.Common.UserLanguage.Englisch;

        var result = new List<FaxtypesDescriptionDto>();
        // Only the first two fax types are translated: German has its own fax wording, while
        // Italian and English use the same words as the two business phone entries.
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Business, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Fax geschäftlich" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Lavoro" : "On business") });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Addional, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "Weiteres Fax" : (language == Lib.Core.Base.Common.UserLanguage.Italian ? "Lavoro 2" : "On business 2") });
        // From Fax3 through Fax13 the label is the fixed text "Fax n" in every language, so the
        // language value is not read for these eleven entries.
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax3, Description = "Fax 3" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax4, Description = "Fax 4" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax5, Description = "Fax 5" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax6, Description = "Fax 6" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax7, Description = "Fax 7" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax8, Description = "Fax 8" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax9, Description = "Fax 9" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax10, Description = "Fax 10" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax11, Description = "Fax 11" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax12, Description = "Fax 12" });
        result.Add(new FaxtypesDescriptionDto() { Type = Faxnumbertyp.Fax13, Description = "Fax 13" });
        
        return result;
    }
    /// <summary>
    /// Builds the email type list, where the language only matters for German, which gets the
    /// hyphenated "E-Mail" form; Italian, English and Unknown all get "Email".
    /// </summary>
    public async Task<List<EmailtypesDescriptionDto>> Handle(EmailtypesDescriptionQuery request, CancellationToken cancellationToken)
    {
        var language = _CurrentUserResolverService.GetUserLanguage();
        if (language == Lib.Core.Base.Common.UserLanguage.Unknown)
            language = Lib.Core.Base.Common.UserLanguage.Englisch;

        // The list is returned straight from a collection initializer with thirteen entries, Email
        // through Email13. Each label carries the same number as its enum name, except the first,
        // which has none.
        return new List<EmailtypesDescriptionDto>()
        {
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail" : "Email"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email2, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 2" : "Email 2"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email3, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 3" : "Email 3"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email4, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 4" : "Email 4"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email5, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 5" : "Email 5"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email6, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 6" : "Email 6"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email7, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 7" : "Email 7"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email8, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 8" : "Email 8"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email9, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 9" : "Email 9"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email10, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 10" : "Email 10"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email11, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 11" : "Email 11"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email12, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 12" : "Email 12"},
            new EmailtypesDescriptionDto(){Type = Emailtyp.Email13, Description = language == (Lib.Core.Base.Common.UserLanguage.German) ? "E-Mail 13" : "Email 13"},
        };
    }
}
