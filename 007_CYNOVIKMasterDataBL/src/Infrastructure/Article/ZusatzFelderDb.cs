/*
 * Holds one row of extra typed values for a company: an ID, a FirmaID, a nullable ZusFeldDefID, a
 * Position, and value slots of four types (string, decimal, nullable date, bool), each as a base
 * slot plus numbered Zus1 to Zus10 copies, with one further string slot, ZeichenGross. Between and
 * after these slots sit well over a hundred nullable string ID columns and the create, update and
 * modify audit columns. Thirteen virtual navigation properties at the end give object access to
 * related records. The class has no behaviour of its own; every value is read and written through
 * plain auto-properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;
/// <summary>
/// Implements four interfaces from JalraRo.Core.BL.EntityFrameworkCore.Interfaces, so code written
/// against those interfaces can handle this entity together with other entity classes that
/// implement them.
/// </summary>
public class ZusatzFelderDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// ID and FirmaID are the only non-nullable strings in the class, yet neither has an
    /// initializer, so an instance created with new holds null in both until its creator assigns
    /// them.
    /// </summary>
    public          string                       ID              { get; set;}
    public          string?                      ZusFeldDefID    { get; set;}
    public          string                       FirmaID         { get; set;}
    /// <summary>
    /// KunID, LiefID, ArtID and every other nullable ID column in the class default to null, and
    /// nothing here requires exactly one of them, or any of them, to be set, so a row can carry
    /// several references or none.
    /// </summary>
    public          string?                      KunID           { get; set;}
    public          string?                      LiefID          { get; set;}
    public          string?                      ArtID           { get; set;}
    /// <summary>
    /// A non-nullable int, so an instance whose Position is never assigned reads as 0.
    /// </summary>
    public          int                          Position        { get; set;}
    /// <summary>
    /// Zeichen, Zahl, Datum and Logisch are the base slot of each of the four value types; the
    /// ZeichenZus, ZahlZus, DatumZus and LogischZus series repeat the same four types for slots 1
    /// to 10.
    /// </summary>
    public          string?                      Zeichen         { get; set;}
    /// <summary>
    /// A non-nullable decimal, so an unset value reads as 0 and cannot be told apart from a stored
    /// 0; the same holds for every ZahlZus slot, and for Logisch and the LogischZus slots, which
    /// read false.
    /// </summary>
    public          decimal                      Zahl            { get; set;}
    /// <summary>
    /// Nullable, unlike Zahl and Logisch, so a missing date stays distinguishable from any real
    /// date value; every DatumZus slot follows the same rule.
    /// </summary>
    public          System.DateTime?             Datum           { get; set;}
    public          bool                         Logisch         { get; set;}
    /// <summary>
    /// All three timestamps and both user columns are nullable, and nothing in this class fills
    /// them, so a freshly constructed instance carries no audit data until other code sets it.
    /// </summary>
    public          System.DateTime?             CreateDate      { get; set;}
    public          System.DateTime?             UpdateDate      { get; set;}
    public          System.DateTime?             ModifyDate      { get; set;}
    /// <summary>
    /// A long? rather than a long, so a new instance starts at null, not 0, and code that reads or
    /// increments it has to allow for that.
    /// </summary>
    public          long?                        UpdateCnt       { get; set;}
    public          string?                      CreateUser      { get; set;}
    public          string?                      UpdateUser      { get; set;}
    public          string?                      DokID           { get; set;}
    public          string?                      MitArbID        { get; set;}
    public          string?                      PrjID           { get; set;}
    public          string?                      KzusAdrID       { get; set;}
    public          string?                      VertrID         { get; set;}
    public          string?                      FirmenGrpID     { get; set;}
    public          string?                      KmpID           { get; set;}
    public          string?                      RscID           { get; set;}
    public          string?                      LZusAdrID       { get; set;}
    public          string?                      FraID           { get; set;}
    public          string?                      KorrAdrID       { get; set;}
    public          string?                      Snid            { get; set;}
    public          string?                      SMVertrID       { get; set;}
    public          string?                      LgID            { get; set;}
    public          string?                      LGBewID         { get; set;}
    public          string?                      LgbID           { get; set;}
    public          string?                      KontaktID       { get; set;}
    public          string?                      WdbID           { get; set;}
    public          string?                      ArtKalkID       { get; set;}
    public          string?                      AnlID           { get; set;}
    public          string?                      FKID            { get; set;}
    /// <summary>
    /// Only slots 1 and 2 of each series are declared here; slots 3 to 10 follow much further down,
    /// so code that walks the slots by number has to read both blocks, e.g. ZahlZus2 here and then
    /// ZahlZus3 below.
    /// </summary>
    public          string?                      ZeichenZus1     { get; set;}
    public          string?                      ZeichenZus2     { get; set;}
    public          decimal                      ZahlZus1        { get; set;}
    public          decimal                      ZahlZus2        { get; set;}
    public          System.DateTime?             DatumZus1       { get; set;}
    public          System.DateTime?             DatumZus2       { get; set;}
    public          bool                         LogischZus1     { get; set;}
    public          bool                         LogischZus2     { get; set;}
    /// <summary>
    /// A string slot that stands outside both the base slot and the numbered Zus series.
    /// </summary>
    public          string?                      ZeichenGross    { get; set;}
    public          string?                      KontoID         { get; set;}
    public          string?                      QkID            { get; set;}
    public          string?                      BuchungID       { get; set;}
    public          string?                      StuID           { get; set;}
    public          string?                      KoeID           { get; set;}
    public          string?                      AngBewID        { get; set;}
    public          string?                      AufBewID        { get; set;}
    public          string?                      VKLfsBewID      { get; set;}
    public          string?                      VKRecBewID      { get; set;}
    public          string?                      KassBewID       { get; set;}
    public          string?                      KlaID           { get; set;}
    public          string?                      RAufID          { get; set;}
    public          string?                      RBestID         { get; set;}
    public          string?                      MwStID          { get; set;}
    public          string?                      ProdID          { get; set;}
    public          string?                      LandID          { get; set;}
    public          string?                      KmpAdrID        { get; set;}
    public          string?                      BnkKtoID        { get; set;}
    public          string?                      ZartID          { get; set;}
    public          string?                      VKTransportID   { get; set;}
    public          string?                      DepotID         { get; set;}
    public          string?                      VersartID       { get; set;}
    public          string?                      VersmittelID    { get; set;}
    public          string?                      ArbschrittID    { get; set;}
    public          string?                      PSPDetID        { get; set;}
    public          string?                      LiefBedID       { get; set;}
    /// <summary>
    /// This name ends in Kode rather than ID, but it is declared like its neighbours as a nullable
    /// string and also defaults to null.
    /// </summary>
    public          string?                      TemreportdatKode { get; set;}
    public          string?                      StplID          { get; set;}
    public          string?                      VertrKunPrID    { get; set;}
    public          string?                      PspVersID       { get; set;}
    public          string?                      HerstellID      { get; set;}
    public          string?                      BuchSchabID     { get; set;}
    public          string?                      MaSpBewID       { get; set;}
    public          string?                      RegID           { get; set;}
    public          string?                      AdrID           { get; set;}
    public          string?                      EkTransportID   { get; set;}
    public          string?                      CallID          { get; set;}
    public          string?                      AbschlagzID     { get; set;}
    /// <summary>
    /// Slots 3 to 10 of the string series; together with ZeichenZus1 and ZeichenZus2 above they
    /// make ten numbered extra strings, each of them nullable.
    /// </summary>
    public          string?                      ZeichenZus3     { get; set;}
    public          string?                      ZeichenZus4     { get; set;}
    public          string?                      ZeichenZus5     { get; set;}
    public          string?                      ZeichenZus6     { get; set;}
    public          string?                      ZeichenZus7     { get; set;}
    public          string?                      ZeichenZus8     { get; set;}
    public          string?                      ZeichenZus9     { get; set;}
    public          string?                      ZeichenZus10    { get; set;}
    /// <summary>
    /// Decimal slots 3 to 10, each non-nullable and therefore 0 when never assigned, just like
    /// ZahlZus1 and ZahlZus2.
    /// </summary>
    public          decimal                      ZahlZus3        { get; set;}
    public          decimal                      ZahlZus4        { get; set;}
    public          decimal                      ZahlZus5        { get; set;}
    public          decimal                      ZahlZus6        { get; set;}
    public          decimal                      ZahlZus7        { get; set;}
    public          decimal                      ZahlZus8        { get; set;}
    public          decimal                      ZahlZus9        { get; set;}
    public          decimal                      ZahlZus10       { get; set;}
    /// <summary>
    /// Date slots 3 to 10, each nullable, so an unassigned slot is null rather than
    /// DateTime.MinValue.
    /// </summary>
    public          System.DateTime?             DatumZus3       { get; set;}
    public          System.DateTime?             DatumZus4       { get; set;}
    public          System.DateTime?             DatumZus5       { get; set;}
    public          System.DateTime?             DatumZus6       { get; set;}
    public          System.DateTime?             DatumZus7       { get; set;}
    public          System.DateTime?             DatumZus8       { get; set;}
    public          System.DateTime?             DatumZus9       { get; set;}
    public          System.DateTime?             DatumZus10      { get; set;}
    /// <summary>
    /// Bool slots 3 to 10, each non-nullable, so an unassigned slot reads as false and cannot be
    /// told apart from an explicit false.
    /// </summary>
    public          bool                         LogischZus3     { get; set;}
    public          bool                         LogischZus4     { get; set;}
    public          bool                         LogischZus5     { get; set;}
    public          bool                         LogischZus6     { get; set;}
    public          bool                         LogischZus7     { get; set;}
    public          bool                         LogischZus8     { get; set;}
    public          bool                         LogischZus9     { get; set;}
    public          bool                         LogischZus10    { get; set;}
    /// <summary>
    /// A second run of nullable ID columns follows the numbered slots; like those above the slots,
    /// each one defaults to null independently of the others.
    /// </summary>
    public          string?                      KlaDefID        { get; set;}
    public          string?                      AnfBewID        { get; set;}
    public          string?                      BestBewID       { get; set;}
    public          string?                      EKLfsBewID      { get; set;}
    public          string?                      EKRecBewID      { get; set;}
    public          string?                      VKChnID         { get; set;}
    public          string?                      Vpkid           { get; set;}
    public          string?                      AktID           { get; set;}
    public          string?                      TeamID          { get; set;}
    public          string?                      TourID          { get; set;}
    public          string?                      Smfakartid      { get; set;}
    public          string?                      Fakschabid      { get; set;}
    public          string?                      DokZustandID    { get; set;}
    public          string?                      SMZustandID     { get; set;}
    public          string?                      OutTID          { get; set;}
    public          string?                      AngStuID        { get; set;}
    public          string?                      AufStuID        { get; set;}
    public          string?                      VKLfsStuID      { get; set;}
    public          string?                      VKRecStuID      { get; set;}
    public          string?                      KassStuID       { get; set;}
    public          string?                      ArtMerkWertID   { get; set;}
    public          string?                      JobID           { get; set;}
    public          string?                      PrjArtID        { get; set;}
    public          string?                      LagerBewID      { get; set;}
    public          string?                      LagerID         { get; set;}
    public          string?                      MassID          { get; set;}

    /// <summary>
    /// Thirteen nullable reference navigations; virtual lets a derived type override their getters
    /// and setters, and each reads null whenever no related object has been assigned or loaded. No
    /// attribute in this class ties any navigation to one of the ID columns above.
    /// </summary>
    public virtual  ZusatzFelderDefDb?                                ZusatzFelderDef         { get; set;}
    /// <summary>
    /// Unlike the other navigations, this name carries the suffix _LiefID and is used as it stands.
    /// </summary>
    public virtual  LieferantenDb?                                    Lieferanten_LiefID      { get; set;}
    public virtual  ArtikelDb?                                        Artikel                 { get; set;}
    public virtual  SeriennummernDb?                                  Seriennummern           { get; set;}
    public virtual  StuecklistenDb?                                   Stuecklisten            { get; set;}
    public virtual  KlassifizierungenDb?                              Klassifizierungen       { get; set;}
    public virtual  DepotsDb?                                         Depots                  { get; set;}
    public virtual  HerstellerDb?                                     Hersteller              { get; set;}
    public virtual  AdressenDb?                                       Adressen                { get; set;}
    public virtual  KlassifizierungsDefDb?                            KlassifizierungsDef     { get; set;}
    public virtual  LagerBewegungenDb?                                LagerBewegungen         { get; set;}
    public virtual  LagerDb?                                          Lager                   { get; set;}
    public virtual  MasseinheitenDb?                                  Masseinheiten           { get; set;}
}
