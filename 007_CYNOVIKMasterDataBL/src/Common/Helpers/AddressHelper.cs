/*
 * Writes an Address onto an AdressenDb row in one of three ways: as a new row, as a full overwrite
 * or as a partial patch. PostAddress and PutAddress share SetAddressValues, which writes every
 * column and substitutes empty strings, zeros or fallbacks for values that are missing.
 * PatchAddress writes only the values that are not null, and hands the stored phone, fax and
 * e-mail strings to the list helpers. The country and the company group are turned into ids
 * through CommonHelper lookups that take the context and the company id, so every method is
 * asynchronous.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Writes an Address into an ADRESSEN row. Nothing is saved here: the caller saves the row
/// together with the record that points to it.
/// </summary>
public static class AddressHelper
{
    /// <summary>
    /// Adds a new address row of the company to the context and returns it; its id is set when it
    /// is added.
    /// </summary>
    public static async Task<AdressenDb> PostAddress(MasterDataContext context, Address address, string companyId, CancellationToken cancellationToken)
    {
        // FirmaID is set here and only here, because SetAddressValues never writes it. A Put or
        // Patch therefore keeps the company the row already has.
        var adresse = new AdressenDb
        {
            FirmaID = companyId
        };

        // The values are filled in before Add, so the entity enters the context already complete.
        await SetAddressValues(context, adresse, address, companyId, cancellationToken);

        context.Adressen.Add(adresse);

        return adresse;
    }

    /// <summary>
    /// Full update: every value of the address is written, a missing one clears the column.
    /// </summary>
    public static async Task PutAddress(MasterDataContext context, AdressenDb adresse, Address address, string companyId, CancellationToken cancellationToken)
    {
        await SetAddressValues(context, adresse, address, companyId, cancellationToken);
    }

    /// <summary>
    /// Partial update: only the values the address carries are written. Phone, fax and e-mail
    /// entries are merged into the stored lists.
    /// </summary>
    public static async Task PatchAddress(MasterDataContext context, AdressenDb adresse, Address address, string companyId, CancellationToken cancellationToken)
    {
        // Null means "not sent" in this method. An empty Searchtext is not null, so it is written
        // as sent; unlike SetAddressValues, there is no fallback to the description here.
        if (address.Searchtext != null)
            adresse.Suchbegriff = CommonHelper.GetStringWithMaxLength(address.Searchtext, 30);
        if (address.Description != null)
            adresse.Bezeichnung = CommonHelper.GetStringWithMaxLength(address.Description, 100);
        if (address.Description2 != null)
            adresse.Zusatz = address.Description2;
        if (address.Salutation != null)
            adresse.AnredeAdresse = address.Salutation;
        if (address.LetterSalutation != null)
            adresse.AnredeBrief = address.LetterSalutation;
        if (address.Street != null)
            adresse.Strasse = address.Street;
        if (address.StreetNumber != null)
            adresse.Hausnummer = address.StreetNumber;
        if (address.PostalCode != null)
            adresse.PLZ = address.PostalCode;
        if (address.Town != null)
            adresse.Ort = address.Town;
        if (address.Province != null)
            adresse.Provinz = address.Province;
        if (address.District != null)
            adresse.Bezirk = address.District;
        if (address.Building != null)
            adresse.Gebaeude = address.Building;
        if (address.ProvinceInternational != null)
            adresse.ProvinzInternational = address.ProvinceInternational;
        if (address.Country != null)
            adresse.LandID = await CommonHelper.GetLandesbezeichnungIdFromLandAsync(companyId, address.Country, context, cancellationToken);
        // The stored string is passed as the second argument. SetAddressValues leaves that
        // argument out, so a Put builds the phone value from the request alone.
        if (address.Phone != null)
            adresse.Telefon = PhonenumberHelper.PhonenumberListToString(address.Phone, adresse.Telefon);
        if (address.Fax != null)
            adresse.Telefax = FaxnumberHelper.FaxnumberListToString(address.Fax, adresse.Telefax);
        if (address.Email != null)
            adresse.EMail = EmailHelper.EmailListToString(address.Email, adresse.EMail);
        if (address.EmailPEC != null)
            adresse.EMailPEC = address.EmailPEC;
        if (address.Url != null)
            adresse.Url = address.Url;
        // The code is right-padded with spaces to three characters, so "de" is stored as "de ".
        // Longer codes are not cut.
        if (address.Language != null)
            adresse.KorrSprID = address.Language.PadRight(3);
        // The ISO code and the VAT number are patched separately, so sending only one of them
        // keeps the other as stored.
        if (address.IsoVatnumber?.Isocode != null)
            adresse.IsoNr = address.IsoVatnumber.Isocode;
        if (address.IsoVatnumber?.VatNumber != null)
            adresse.MwStNr = address.IsoVatnumber.VatNumber;
        if (address.Taxnumber != null)
            adresse.SteuerNr = address.Taxnumber;
        // A missing coordinate keeps its stored value here, whereas SetAddressValues stores 0 for
        // it.
        if (address.MapLat != null)
            adresse.MapLat = address.MapLat.Value;
        if (address.MapLong != null)
            adresse.MapLong = address.MapLong.Value;
        // The group is looked up only when CommonHelper.IsIdCodeNotNull accepts the reference;
        // otherwise the stored group is kept.
        if (CommonHelper.IsIdCodeNotNull(address.CompanyGroup))
            adresse.FirmenGrpID = await CommonHelper.GetId(address.CompanyGroup, context, companyId, CommonHelper.GetFirmenGruppeId, cancellationToken);
    }

    /// <summary>
    /// Without a search text the search term is taken from the description, cut to the 30
    /// characters of the column.
    /// </summary>
    private static async Task SetAddressValues(MasterDataContext context, AdressenDb adresse, Address address, string companyId, CancellationToken cancellationToken)
    {
        // A blank or whitespace-only search text falls back to the description, which is then cut
        // to 30 characters. For example, a Searchtext of "  " with the description "Central
        // Warehouse and Logistics North" gives the first 30 characters of that description.
        adresse.Suchbegriff = CommonHelper.GetStringWithMaxLength(!string.IsNullOrWhiteSpace(address.Searchtext) ? address.Searchtext : address.Description, 30);
        adresse.Bezeichnung = CommonHelper.GetStringWithMaxLength(address.Description, 100);
        adresse.Zusatz = address.Description2;
        adresse.AnredeAdresse = address.Salutation;
        adresse.AnredeBrief = address.LetterSalutation;
        adresse.Strasse = address.Street;
        adresse.Hausnummer = address.StreetNumber;
        adresse.PLZ = address.PostalCode;
        adresse.Ort = address.Town;
        adresse.Provinz = address.Province;
        adresse.Bezirk = address.District;
        adresse.Gebaeude = address.Building;
        adresse.ProvinzInternational = address.ProvinceInternational;
        adresse.LandID = await CommonHelper.GetLandesbezeichnungIdFromLandAsync(companyId, address.Country, context, cancellationToken);
        adresse.Telefon = PhonenumberHelper.PhonenumberListToString(address.Phone);
        adresse.Telefax = FaxnumberHelper.FaxnumberListToString(address.Fax);
        adresse.EMail = EmailHelper.EmailListToString(address.Email);
        adresse.EMailPEC = address.EmailPEC;
        adresse.Url = address.Url;
        // Without a language the column gets an empty string, not null.
        adresse.KorrSprID = !string.IsNullOrWhiteSpace(address.Language) ? address.Language.PadRight(3) : "";
        adresse.IsoNr = address.IsoVatnumber?.Isocode;
        adresse.MwStNr = address.IsoVatnumber?.VatNumber;
        adresse.SteuerNr = address.Taxnumber;
        // Because missing coordinates become 0, a Put without coordinates overwrites the stored
        // ones with 0.
        adresse.MapLat = address.MapLat ?? 0;
        adresse.MapLong = address.MapLong ?? 0;
        // The lookup runs on every Post and Put, even without a company group, so the stored group
        // is always replaced by the lookup's result.
        adresse.FirmenGrpID = await CommonHelper.GetId(address.CompanyGroup, context, companyId, CommonHelper.GetFirmenGruppeId, cancellationToken);
    }
}
