/*
 * Entity class for one row with a string ID and FirmaID, document fields, decimal amounts, double
 * exchange factors, account and project keys, audit columns and UpdateCnt. It also holds virtual
 * references to MitarbSpesenDb, MitarbSpesenArtenDb and two MitarbeiterDb rows. It implements the
 * same four interfaces as every other entity in this folder, so code written against those
 * interfaces can handle it alongside them. With nullable annotations disabled, its string
 * properties raise no compiler warnings about null.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class MitarbSpesenBewegungenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string MaSpID { get; set; }

    public string BJahr { get; set; }

    public string MitArbID { get; set; }

    /// <summary>
    /// DokDatum is a non-nullable DateTime, unlike the audit dates, so a DokDatum that was never
    /// set reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DokDatum { get; set; }

    public string DokNummer { get; set; }

    public string MaSpArtID { get; set; }

    public string Beschreibung { get; set; }

    public string WaehrID { get; set; }

    /// <summary>
    /// KursDivi and KursMulti are double, while BetragOW and BetragHW are decimal. C# needs an
    /// explicit cast to combine them, and this class does not derive either amount from the other.
    /// </summary>
    public double KursDivi { get; set; }

    public double KursMulti { get; set; }

    public string HauptWaehrID { get; set; }

    public decimal BetragOW { get; set; }

    public decimal BetragHW { get; set; }

    public string KontoID { get; set; }

    public string KoaID { get; set; }

    public string KoeID { get; set; }

    public string ZktrID { get; set; }

    public string VtsID { get; set; }

    public string MaSpZahlungID { get; set; }

    public string ZahlKontoID { get; set; }

    public string FahrtVonBis { get; set; }

    /// <summary>
    /// AnzahlKM and AnzahlkWh are plain ints with no range check here, so zero and unset look the
    /// same.
    /// </summary>
    public int AnzahlKM { get; set; }

    public string Bemerkung { get; set; }

    public string UpdateUser { get; set; }

    public string CreateUser { get; set; }

    public long? UpdateCnt { get; set; }

    public DateTime? ModifyDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? CreateDate { get; set; }

    public string PrjID { get; set; }

    public int DokAnzahl { get; set; }

    public string PSPDetID { get; set; }

    public string Grund { get; set; }

    public bool Rechnung { get; set; }

    public string BuchungID { get; set; }

    public bool InPzUebernommen { get; set; }

    public string CIG { get; set; }

    public int AnzahlkWh { get; set; }

    public string MitarbIDKontrolle { get; set; }

    public int Kontrolle { get; set; }

    public DateTime? KontrolleDatumZeit { get; set; }

    public string KontrolleBemerkung { get; set; }

    /// <summary>
    /// The navigations are virtual, which lets Entity Framework Core lazy-loading proxies override
    /// them when proxies are enabled. Otherwise they stay null until they are loaded or assigned.
    /// </summary>
    public virtual MitarbSpesenDb MitarbSpesen { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }

    public virtual MitarbSpesenArtenDb MitarbSpesenArten { get; set; }

    /// <summary>
    /// This property and Mitarbeiter share the type MitarbeiterDb, so one row can point at two
    /// different MitarbeiterDb entities.
    /// </summary>
    public virtual MitarbeiterDb Mitarbeiter_MitarbIDKontrolle { get; set; }
}
