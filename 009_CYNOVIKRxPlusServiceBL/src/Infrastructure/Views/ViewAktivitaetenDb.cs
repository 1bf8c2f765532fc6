/*
 * Holds one row of the view behind the ViewAktivitaeten set of ServicemanagementViewContext as
 * plain settable properties, mapped by ViewAktivitaetenDbConfiguration, which that context
 * applies.
 */
using System;
using JalraRo.Core.BL;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views;

/// <summary>
/// No key or column attributes appear here, so keys and column names come from the applied
/// configuration and EF Core conventions.
/// </summary>
public class ViewAktivitaetenDb
{
    public string? Aktid { get; set; }

    public string? Firmaid { get; set; }

    public string? Aktregid { get; set; }

    public string? Aktkjahr { get; set; }

    /// <summary>
    /// Non-nullable, like the bool and int properties below. If the view returns NULL in such a
    /// column, EF Core throws while materializing the row instead of supplying a default.
    /// </summary>
    public long Aktnummer { get; set; }

    public string? Aktnummerzusatz { get; set; }

    public string? Mitarbid { get; set; }

    public string? Tckid { get; set; }

    public string? Aktartid { get; set; }

    public string? Aktvateraktid { get; set; }

    public DateTime? Aktdatum { get; set; }

    public string? Akttechnischentext { get; set; }

    public string? Aktkundentext { get; set; }

    public string? Smfakartid { get; set; }

    public string? Aktoutlooktermintext { get; set; }

    public bool Aktkundentextfakturierung { get; set; }

    public string? Smzustandid { get; set; }

    public int Aktaktuelleebene { get; set; }

    /// <summary>
    /// The numbered columns 1 to 5 are separate nullable strings next to Aktvateraktid. Nothing in
    /// this class ties them together, so any link between them is left to the view and its callers.
    /// </summary>
    public string? Aktvateraktid1 { get; set; }

    public string? Aktvateraktid2 { get; set; }

    public string? Aktvateraktid3 { get; set; }

    public string? Aktvateraktid4 { get; set; }

    public string? Aktvateraktid5 { get; set; }

    /// <summary>
    /// Createdate, Updatedate, Modifydate and Updatecnt are nullable, so a NULL in the view loads
    /// as null rather than failing.
    /// </summary>
    public DateTime? Createdate { get; set; }

    public DateTime? Updatedate { get; set; }

    public DateTime? Modifydate { get; set; }

    public long? Updatecnt { get; set; }

    public string? Createuser { get; set; }

    public string? Updateuser { get; set; }

    public string? Aktkey { get; set; }

    public string? Vkrecid { get; set; }

    public string? Vkrecbewid { get; set; }

    public string? Aufbewid { get; set; }

    public string? Aufstuid { get; set; }

    public bool Aktunitup { get; set; }

    public bool Aktaufststdpaketgesendet { get; set; }

    public string? Aktbarcodearchivierung { get; set; }

    public string? Akttokenarchivierung { get; set; }

    public DateTime? Aktexportiertdatumzeit { get; set; }

    public DateTime? Aktarchiviertdatumzeit { get; set; }

    public bool Aktmanuellearchivierung { get; set; }

    public int Aktgeplantedauer { get; set; }

    public int Aktrestdauer { get; set; }

    public int Aktnachbesuch { get; set; }

    public string? Grafikid { get; set; }

    public string? Aktnamebezugsperson { get; set; }

    public string? Aktplantermin { get; set; }

    public DateTime? Aktplanbeginn { get; set; }

    public DateTime? Aktplanende { get; set; }

    public string? Smzeschabid { get; set; }

    public bool Aktgedruckt { get; set; }

    public DateTime? Aktdatumuhrzeitunitup { get; set; }

    public string? Aktoutlookterminbeschreibung { get; set; }

    public string? Klaidwartungstyp { get; set; }

    public string? Pspdetid { get; set; }

    public bool Akttemplate { get; set; }

    public string? Stplid { get; set; }
}
