/*
 * Holds one EF Core header row with a Kode, three Bezeichnung texts, a DepotID, a
 * DatumVon–DatumBis range and a BuchungsDatum. LagerInventarBewegungenDb rows point back to it
 * through their LagerInventar navigation. Two template references, LagerInvPlusLagerSchabID and
 * LagerInvMinusLagerSchabID, each have their own LagerSchablonenDb navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class LagerInventarDb : IEntityWithBezeichnung123, IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string DepotID { get; set; }
    /// <summary>
    /// DatumVon, DatumBis and BuchungsDatum are non-nullable, so unset values read as
    /// DateTime.MinValue. Nothing here checks that DatumVon does not fall after DatumBis.
    /// </summary>
    public DateTime DatumVon { get; set; }
    public DateTime DatumBis { get; set; }
    public DateTime BuchungsDatum { get; set; }
    public bool BestandNeuBerechnen { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string LagerInvPlusLagerSchabID { get; set; }
    public string LagerInvMinusLagerSchabID { get; set; }
    public int CheckMehrfachEingabe { get; set; }
    public bool Erledigt { get; set; }
    public int Mengeneingabe { get; set; }
    public bool BarcodeVpk1 { get; set; }
    public int Art { get; set; }
    public bool ArtLagerSumBerechnen { get; set; }
    public bool LagerBewegungen { get; set; }
    public string ArtIDFilter { get; set; }
    public string StplIDFilter { get; set; }
    public bool Sn0BestBewArt { get; set; }
    public virtual DepotsDb Depots { get; set; }
    /// <summary>
    /// Both template navigations target LagerSchablonenDb, so EF Core cannot pair them by
    /// convention and each needs explicit configuration. Each is named after its ID column.
    /// </summary>
    public virtual LagerSchablonenDb LagerSchablonen_LagerInvPlusLagerSchabID { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerInvMinusLagerSchabID { get; set; }
}
