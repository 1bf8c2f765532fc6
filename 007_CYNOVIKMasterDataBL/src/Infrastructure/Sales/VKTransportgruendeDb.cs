/*
 * Holds one VKTransportgruende record as auto-properties with no logic. Several of its string IDs
 * sit beside virtual navigations to LagerSchablonenDb, FakturierSchablonenDb, KontenDb and
 * KostenebenenDb, while TxtID, DepotID and GegenDepotID are bare strings. ZusatzFelderDb refers to
 * this class through its VKTransportgruende navigation.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class VKTransportgruendeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? ModifyDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? CreateDate { get; set; }

    public string UpdateUser { get; set; }

    public string CreateUser { get; set; }
    #endregion


    #endregion

    #region Interface - IEntityWithRadixInaktivGesperrt

    public bool Inaktiv { get; set; }

    public DateTime? Gesperrt { get; set; }

    #endregion

    public string ID { get; set; }

    public string Kode { get; set; }

    public string TxtID { get; set; }

    /// <summary>
    /// Rechnung, Dreieck and PreisNegativ are bools, so each defaults to false on a new instance.
    /// </summary>
    public bool Rechnung { get; set; }

    public string LagerSchabID { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// This is an int rather than a bool, so it can hold values other than 0 and 1, and nothing in
    /// this class limits its range.
    /// </summary>
    public int NullPreisWarnung { get; set; }

    public string DepotID { get; set; }

    public string GegenDepotID { get; set; }

    public string LfsFakSchabID { get; set; }

    /// <summary>
    /// Vorgang and MeldungsZweck are plain ints that default to 0 and have no range check here.
    /// </summary>
    public int Vorgang { get; set; }

    public bool Dreieck { get; set; }

    public int MeldungsZweck { get; set; }

    public bool PreisNegativ { get; set; }

    public string StornoEKKontoID { get; set; }
    public string VerbrauchKontoID { get; set; }
    public string VerbrauchKoeID { get; set; }

    #region Navigationsproperties für EF-Core
    
    public virtual LagerSchablonenDb LagerSchablonen  { get; set; }
    public virtual FakturierSchablonenDb FakturierSchablonen_LfsFakSchabID  { get; set; }
    /// <summary>
    /// Both references are typed KontenDb, and their names differ only by a suffix that repeats the
    /// spelling of a string ID property above.
    /// </summary>
    public virtual KontenDb Konten_StornoEKKontoID { get; set; }
    public virtual KontenDb Konten_VerbrauchKontoID { get; set; }
    public virtual KostenebenenDb Kostenebenen_VerbrauchKoeID { get; set; }
    #endregion
}
