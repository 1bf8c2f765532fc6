using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class LagerBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID
{
    #region IEntityWithID

    /// <summary>
    /// Gets or sets the ID
    /// </summary>
    public string ID { get; set; }

    #endregion

    #region IEntityWithFirmaID

    /// <summary>
    /// Gets or sets the FirmaId
    /// </summary>
    public string FirmaID { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the LagerId
    /// </summary>
    public string LagerID { get; set; }

    /// <summary>
    /// Gets or sets the Position
    /// </summary>
    public int Position { get; set; }

    /// <summary>
    /// Gets or sets the PositionZusatz
    /// </summary>
    public int PositionZusatz { get; set; }

    /// <summary>
    /// Gets or sets the LagerSchabID
    /// </summary>
    public string LagerSchabID { get; set; }

    /// <summary>
    /// Gets or sets the Buchung
    /// </summary>
    public int Buchung { get; set; }

    /// <summary>
    /// Gets or sets the Richtung
    /// </summary>
    public int Richtung { get; set; }

    /// <summary>
    /// Gets or sets the Vorzeichen
    /// </summary>
    public int Vorzeichen { get; set; }

    /// <summary>
    /// Gets or sets the DepotID
    /// </summary>
    public string DepotID { get; set; }

    /// <summary>
    /// Gets or sets the Stellplatz
    /// </summary>
    public string Stellplatz { get; set; }

    /// <summary>
    /// Gets or sets the GegenDepotID
    /// </summary>
    public string GegenDepotID { get; set; }

    /// <summary>
    /// Gets or sets the GegenStellplatz
    /// </summary>
    public string GegenStellplatz { get; set; }

    /// <summary>
    /// Gets or sets the ArtID
    /// </summary>
    public string ArtID { get; set; }

    /// <summary>
    /// Gets or sets the ArtMatrixID
    /// </summary>
    public string ArtMatrixID { get; set; }

    /// <summary>
    /// Gets or sets the StuID
    /// </summary>
    public string StuID { get; set; }

    /// <summary>
    /// Gets or sets the MassID VPK1
    /// </summary>
    public string MassIDVPK1 { get; set; }

    /// <summary>
    /// Gets or sets the MengeVPK1
    /// </summary>
    public double MengeVPK1 { get; set; }

    /// <summary>
    /// Gets or sets the UmrechnungVPK1
    /// </summary>
    public decimal UmrechnungVPK1 { get; set; }

    /// <summary>
    /// Gets or sets the MassIDVPK2
    /// </summary>
    public string MassIDVPK2 { get; set; }

    /// <summary>
    /// Gets or sets the MengeVPK2
    /// </summary>
    public double MengeVPK2 { get; set; }

    /// <summary>
    /// Gets or sets the UmrechnungVPK2
    /// </summary>
    public decimal UmrechnungVPK2 { get; set; }

    /// <summary>
    /// Gets or sets the MassID
    /// </summary>
    public string MassID { get; set; }

    /// <summary>
    /// Gets or sets the Menge
    /// </summary>
    public double Menge { get; set; }

    /// <summary>
    /// Gets or sets the StueckMengeArt
    /// </summary>
    public int StueckMengeArt { get; set; }

    /// <summary>
    /// Gets or sets the StueckMengeFaktor
    /// </summary>
    public decimal StueckMengeFaktor { get; set; }

    /// <summary>
    /// Gets or sets the PreisMass
    /// </summary>
    public int PreisMass { get; set; }

    /// <summary>
    /// Gets or sets the PreisEinheit
    /// </summary>
    public int PreisEinheit { get; set; }

    /// <summary>
    /// Gets or sets the PreisOw
    /// </summary>
    public decimal PreisOW { get; set; }

    /// <summary>
    /// Gets or sets the PreisHW
    /// </summary>
    public decimal PreisHW { get; set; }

    
    /// <summary>
    /// Gets or sets the Gesamtpreis OW
    /// </summary>
    public decimal GesamtPreisOW { get; set; }

    /// <summary>
    /// Gets or sets the Gesamtpreis HW
    /// </summary>
    public decimal GesamtPreisHW { get; set; }

    /// <summary>
    /// Gets or sets the BearbeitOW
    /// </summary>
    public decimal BearbeitOW { get; set; }


    /// <summary>
    /// Gets or sets the BearbeitHW
    /// </summary>
    public decimal BearbeitHW { get; set; }


    /// <summary>
    /// Gets or sets the GesamtBearbeitOW
    /// </summary>
    public decimal GesamtBearbeitOW { get; set; }

    /// <summary>
    /// Gets or sets the GesamtBearbeitHW
    /// </summary>
    public decimal GesamtBearbeitHW { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt1
    /// </summary>
    public double ZeilenRabatt1 { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt2
    /// </summary>
    public double ZeilenRabatt2 { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt3
    /// </summary>
    public double ZeilenRabatt3 { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt4
    /// </summary>
    public double ZeilenRabatt4 { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt5
    /// </summary>
    public double ZeilenRabatt5 { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabatt absolut
    /// </summary>
    public decimal ZeilenRabattAbsOW { get; set; }

    /// <summary>
    /// Gets or sets the ZeilenRabattAbsHW
    /// </summary>
    public decimal ZeilenRabattAbsHW { get; set; }

    /// <summary>
    /// Gets or sets the WarenRabatt
    /// </summary>
    public int WarenRabatt { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftPreisID
    /// </summary>
    public string HerkunftPreisID { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftRabattID
    /// </summary>
    public string HerkunftRabattID { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftBearbPreisID
    /// </summary>
    public string HerkunftBearbPreisID { get; set; }

    /// <summary>
    /// Gets or sets the StatistikFaktor
    /// </summary>
    public decimal StatistikFaktor { get; set; }


    #region IEntityWithCreateUpdateModify

    /// <summary>
    /// Gets or sets the CreateDate
    /// </summary>
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Gets or sets the UpdateDate
    /// </summary>
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Gets or sets the ModifyDate
    /// </summary>
    public DateTime? ModifyDate { get; set; }

    #endregion

    #region IEntityWithUpdateCnt
    /// <summary>
    /// Gets or sets the UpdateCnt
    /// </summary>
    public long? UpdateCnt { get; set; }
    #endregion

    #region Zusatzdaten, die unverändert an Client-Server gesendet werden

    /// <summary>
    /// Gets or sets the CreateUser
    /// </summary>
    public string CreateUser { get; set; }

    /// <summary>
    /// Gets or sets the UpdateUser
    /// </summary>
    public string UpdateUser { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the PreisAktID
    /// </summary>
    /// <remarks>
    /// PreisAktID of the table 'PreisAkt'
    /// </remarks>
    public string PreisAktID { get; set; }

    /// <summary>
    /// Gets or sets the GesamtNettoOW
    /// </summary>
    public decimal GesamtNettoOW { get; set; }

    /// <summary>
    /// Gets or sets the GesamtNettoHW
    /// </summary>
    public decimal GesamtNettoHW { get; set; }

    /// <summary>
    /// Gets or sets the GesamtBearbNettoOW
    /// </summary>
    public decimal GesamtBearbNettoOW { get; set; }

    /// <summary>
    /// Gets or sets the GesamtBearbNettoHW
    /// </summary>
    public decimal GesamtBearbNettoHW { get; set; }

    /// <summary>
    /// Gets or sets the FremdeWare
    /// </summary>
    public bool FremdeWare { get; set; }

    /// <summary>
    /// Gets or sets the ProdAktuell
    /// </summary>
    public int ProdAktuell { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftPreis
    /// </summary>
    public int HerkunftPreis { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftRabatt
    /// </summary>
    public int HerkunftRabatt { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftBearbeitID
    /// </summary>
    public string HerkunftBearbeitID { get; set; }

    /// <summary>
    /// Gets or sets the HerkunftBearbeit
    /// </summary>
    public int HerkunftBearbeit { get; set; }


    /// <summary>
    /// Gets or sets the BJahr
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string BJahr { get; set; }

    /// <summary>
    /// Gets or sets the PreisEbene
    /// </summary>
    public int PreisEbene { get; set; }

    /// <summary>
    /// Gets or sets the GewichtEinheit
    /// </summary>
    public int GewichtEinheit { get; set; }

    /// <summary>
    /// Gets or sets the Gewicht
    /// </summary>
    public double Gewicht { get; set; }

    /// <summary>
    /// Gets or sets the GewichtTara
    /// </summary>
    public double GewichtTara { get; set; }

    /// <summary>
    /// Gets or sets the VolumenEinheit
    /// </summary>
    public int VolumenEinheit { get; set; }

    /// <summary>
    /// Gets or sets the Volumen
    /// </summary>
    public double Volumen { get; set; }

    /// <summary>
    /// Gets or sets the StplID
    /// </summary>
    public string StplID { get; set; }

    /// <summary>
    /// Gets or sets the GegenStplID
    /// </summary>
    public string GegenStplID { get; set; }

    /// <summary>
    /// Gets or sets the KontoID
    /// </summary>
    public string KontoID { get; set; }

    /// <summary>
    /// Gets or sets the KoaID
    /// </summary>
    public string KoaID { get; set; }

    /// <summary>
    /// Gets or sets the KoeID
    /// </summary>
    public string KoeID { get; set; }

    /// <summary>
    /// Gets or sets the VtsID
    /// </summary>
    public string VtsID { get; set; }

    /// <summary>
    /// Gets or sets the AenderIndex
    /// </summary>
    public string AenderIndex { get; set; }

    /// <summary>
    /// Gets or sets the AufBewID
    /// </summary>
    public string AufBewID { get; set; }

    /// <summary>
    /// Gets or sets the AufStuID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string AufStuID { get; set; }

    /// <summary>
    /// Gets or sets the Datum
    /// </summary>
    public DateTime? Datum { get; set; }

    /// <summary>
    /// Gets or sets the KW
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int KW { get; set; }

    /// <summary>
    /// Gets or sets the KWJahr
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public int KWJahr { get; set; }

    /// <summary>
    /// Gets or sets the Bemerkung
    /// </summary>
    public string Bemerkung { get; set; }

    /// <summary>
    /// Gets or sets the ZktrID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string ZktrID { get; set; }

    /// <summary>
    /// Gets or sets the FKID
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public string FKID { get; set; }

    /// <summary>
    /// Gets or sets the PrjID
    /// </summary>
    public string PrjID { get; set; }

    /// <summary>
    /// Gets or sets the RscRepNummer
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public long RscRepNummer { get; set; }

    /// <summary>
    /// Gets or sets the PSPDetID
    /// </summary>
    public string PSPDetID { get; set; }

    /// <summary>
    /// Gets or sets the PreisAktSelZeilen
    /// </summary>
    public bool PreisAktSelZeilen { get; set; }

    /// <summary>
    /// Gets or sets the CreateTyp
    /// </summary>
    public decimal? CreateTyp { get; set; }

    /// <summary>
    /// Gets or sets the ProdStuID
    /// </summary>
    public string ProdStuID { get; set; }

    /// <summary>
    /// Gets or sets the ProdID
    /// </summary>
    public string ProdID { get; set; }

    /// <summary>
    /// Gets or sets the Option1
    /// </summary>
    public bool Option1 { get; set; }

    /// <summary>
    /// Gets or sets the Option2
    /// </summary>
    public bool Option2 { get; set; }

    /// <summary>
    /// Gets or sets the Option3
    /// </summary>
    public bool Option3 { get; set; }

    /// <summary>
    /// Gets or sets the Option4
    /// </summary>
    public bool Option4 { get; set; }

    /// <summary>
    /// Gets or sets the Option5
    /// </summary>
    public bool Option5 { get; set; }

    /// <summary>
    /// Gets or sets the Option6
    /// </summary>
    public bool Option6 { get; set; }

    /// <summary>
    /// Gets or sets the Option7
    /// </summary>
    public bool Option7 { get; set; }

    /// <summary>
    /// Gets or sets the Option8
    /// </summary>
    public bool Option8 { get; set; }

    /// <summary>
    /// Gets or sets the Option9
    /// </summary>
    public bool Option9 { get; set; }

    /// <summary>
    /// Gets or sets the Option10
    /// </summary>
    public bool Option10 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption1
    /// </summary>
    public decimal NumOption1 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption2
    /// </summary>
    public decimal NumOption2 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption3
    /// </summary>
    public decimal NumOption3 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption4
    /// </summary>
    public decimal NumOption4 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption5
    /// </summary>
    public decimal NumOption5 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption6
    /// </summary>
    public decimal NumOption6 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption7
    /// </summary>
    public decimal NumOption7 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption8
    /// </summary>
    public decimal NumOption8 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption9
    /// </summary>
    public decimal NumOption9 { get; set; }

    /// <summary>
    /// Gets or sets the NumOption10
    /// </summary>
    public decimal NumOption10 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption1
    /// </summary>
    public string StrOption1 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption2
    /// </summary>
    public string StrOption2 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption3
    /// </summary>
    public string StrOption3 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption4
    /// </summary>
    public string StrOption4 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption5
    /// </summary>
    public string StrOption5 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption6
    /// </summary>
    public string StrOption6 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption7
    /// </summary>
    public string StrOption7 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption8
    /// </summary>
    public string StrOption8 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption9
    /// </summary>
    public string StrOption9 { get; set; }

    /// <summary>
    /// Gets or sets the StrOption10
    /// </summary>
    public string StrOption10 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption1
    /// </summary>
    public DateTime? DatumOption1 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption2
    /// </summary>
    public DateTime? DatumOption2 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption3
    /// </summary>
    public DateTime? DatumOption3 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption4
    /// </summary>
    public DateTime? DatumOption4 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption5
    /// </summary>
    public DateTime? DatumOption5 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption6
    /// </summary>
    public DateTime? DatumOption6 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption7
    /// </summary>
    public DateTime? DatumOption7 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption8
    /// </summary>
    public DateTime? DatumOption8 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption9
    /// </summary>
    public DateTime? DatumOption9 { get; set; }

    /// <summary>
    /// Gets or sets the DatumOption10
    /// </summary>
    public DateTime? DatumOption10 { get; set; }

    #region navigation properties

    /// <inheritdoc cref="LagerDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual LagerDb Lager { get; set; }

    /// <inheritdoc cref="DepotsDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual DepotsDb Depots { get; set; }

    /// <inheritdoc cref="DepotsDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual DepotsDb Depots_GegenDepotID { get; set; }

    /// <inheritdoc cref="ArtikelDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual ArtikelDb Artikel { get; set; }

    /// <inheritdoc cref="StuecklistenDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual StuecklistenDb Stuecklisten { get; set; }

    /// <inheritdoc cref="MasseinheitenDb"/>
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }

    /// <inheritdoc cref="MasseinheitenDb"/>
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }

    /// <inheritdoc cref="MasseinheitenDb"/>
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public virtual MasseinheitenDb Masseinheiten { get; set; }
    #endregion
}
