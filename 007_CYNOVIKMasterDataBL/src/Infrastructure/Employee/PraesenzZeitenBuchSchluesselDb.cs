/*
 * Entity class for a lookup row with a Kode, Bezeichnung1 to Bezeichnung3, a Folge order value,
 * weekday flags, several int, bool and double settings, Gesperrt/Inaktiv state, audit columns and
 * UpdateCnt. It has no navigation properties, while PraesenzZeitenBuchSchlZeitenDb references it.
 * Besides the four shared interfaces it implements IEntityWithBezeichnung123 and
 * IEntityWithRadixInaktivGesperrt. PraesenzzeitenZusatzdiensteDb does the same and has the same
 * Kode, Bezeichnung, Gesperrt and Inaktiv members.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class PraesenzZeitenBuchSchluesselDb : 
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    /// <summary>
    /// Folge is a plain int; this class checks neither uniqueness nor gaps.
    /// </summary>
    public int Folge { get; set; }

    public bool KontrolleSollStunde { get; set; }

    /// <summary>
    /// The seven day flags from Montag to Sonntag are separate bools, so any combination can be
    /// stored, including none set.
    /// </summary>
    public bool Montag { get; set; }

    public bool Dienstag { get; set; }

    public bool Mittwoch { get; set; }

    public bool Donnerstag { get; set; }

    public bool Freitag { get; set; }

    public bool Samstag { get; set; }

    public bool Sonntag { get; set; }

    /// <summary>
    /// Zeitausgleich, UrlaubsKonto and EingabeZeiten are bare ints with no enum, so the class names
    /// none of their values.
    /// </summary>
    public int Zeitausgleich { get; set; }

    public string KodexLohnbuero { get; set; }

    public bool Warnung { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// Gesperrt is a nullable DateTime and Inaktiv is a bool. They are stored independently, so a
    /// row can have either, both or neither set.
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public bool Arbeitszeit { get; set; }

    public string KodexLohnbueroZusatz { get; set; }

    public int UrlaubsKonto { get; set; }

    public bool OutlookSync { get; set; }

    public string OutTKatID { get; set; }

    public int EingabeZeiten { get; set; }

    public double KontrDauerRund { get; set; }

    public bool GanzerTag { get; set; }

    public bool Stundenanzahl { get; set; }

    public bool Feiertag { get; set; }
}
