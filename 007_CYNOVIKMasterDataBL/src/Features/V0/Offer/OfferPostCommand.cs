using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    /// <summary>
    /// PostCommand für ein Angebot
    /// </summary>
    public class OfferPostCommand : IRequest<OfferResponse>
    {
        #region Header
        /// <summary>
        /// Belegtyp
        /// Bei Angeboten muss für Deutschland die Abrufkontrolle angesteuert werden, um GoBD-konforme Sortierung von Vorgänger- zu Nachfolgerbelegen zu erreichen.
        /// </summary>
        public string RegisterCode { get; set; }

        /// <summary>
        /// Belegdatum 
        /// </summary>
        public DateTime? Documentdate { get; set; }

        /// <summary>
        /// Belegnummer
        /// </summary>
        public string Documentnumber { get; set; }

        /// <summary>
        /// KundeId
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// Korrespondenzadresse
        /// </summary>
        public string CorrespondenceAddressId { get; set; }

        /// <summary>
        /// Lieferadresse
        /// </summary>
        public string ShippingAddressId { get; set; }

        /// <summary>
        /// Rechnungsempfänger
        /// </summary>
        public string InvoiceCarrierId { get; set; }

        /// <summary>
        /// Bemerkungen
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Depotadresse
        /// </summary>
        public string DepositId { get; set; }

        /// <summary>
        /// Betreff
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Währungscode nach ISO 4217, 3-stellig
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Am
        /// </summary>
        public DateTime? Deliverydate { get; set; }

        /// <summary>
        /// Lieferbedingung
        /// </summary>
        public string DeliveryConditionId { get; set; }

        /// <summary>
        /// Pauschale in Währung
        /// </summary>
        public decimal? DeliveryConditionAmount { get; set; } 

        /// <summary>
        /// Nachlass auf Rechnung [0], diesen immer ansprechen
        /// </summary>
        public decimal? InvoiceAbsoluteDiscountAmount { get; set; }  

        /// <summary>
        /// AuftraggeberId, Agent
        /// </summary>
        public string AgentId { get; set; }

        /// <summary>
        /// Bearbeiter 2 (WFRDRV.am1), Bearbeiter 1 = Parameter Agent1
        /// </summary>
        public string AgentId2 { get; set; }

        /// <summary>
        /// Versandart, Verteilung
        /// </summary>
        public string ShipmentmediumId { get; set; }

        /// <summary>
        /// IdCode der Versandart, Bsp: EM.ELEKTR
        /// </summary>
        public string Shipmentmedium { get; set; }

        /// <summary>
        /// Lieferart
        /// </summary>
        public string ShipmentmethodId { get; set; }

        /// <summary>
        /// IdCode der Lieferart, Bsp: S.SPEDITION
        /// </summary>
        public string Shipmentmethod { get; set; }     

        /// <summary>
        /// EräId
        /// </summary>
        public string PaymentmethodId { get; set; }

        /// <summary>
        /// CIG-Code (Codice Identificativo Gara) = Identifizierungscode des Listenauftrages
        /// </summary>
        public string Cig { get; set; }

        /// <summary>
        /// Angebots-CUP-Code (Codice Unico di Progetto) = Projektcode für angebotene Projekte
        /// </summary>
        public string Cup { get; set; }

        /// <summary>
        /// Kundenanfragedatum
        /// </summary>
        public DateTime? CustomerRequestDate { get; set; }

        /// <summary>
        /// Gewünschtes Lieferdatum
        /// </summary>
        public DateTime? DesiredDate { get; set; }

        /// <summary>
        /// Mehrwertsteuerschlüsselcode [MWVCOD]!
        /// </summary>
        public string VatId { get; set; }

        /// <summary>
        /// MwStSchluessel-Versandkosten (MWSVER), im Standard aus dem Mandantendatensatz.
        /// Wird i.d.R. nicht angegeben
        /// </summary>
        public string VatIdDeliveryCosts { get; set; }

        /// <summary>
        /// Mehrwertsteuerschlüssel Verpackung
        /// Wird i.d.R. nicht angegeben
        /// </summary>
        public string VatIdPackagingCosts { get; set; }

        /// <summary>
        /// Transaktionscode KZ, mandantenbezogen, im Standard aus dem Defaultmandanten.
        /// Bei RegisterCode = RE, GU, GG: "KONNE"  740 für innerg.Lieferung; 750 für Werklieferung
        /// Bei RegisterCode = AN, BE, GE: "WERKLIEF kimtransefr, wenn Kundenance IdCode in (kimsys.m_m1.idc, EG-IDC, CH-IDC)
        /// Bei RegisterCode = AN, KZ 4, 5, 6, 7
        /// </summary>
        public string TransportReasonId { get; set; }

        #endregion Header
        /// <summary>
        /// Beleg-Positionen
        /// </summary>
        public List<OfferMovement> Movements { get; set; }

        /// <summary>
        /// Extra fields on the offer header. Here DefinitionCode refers to a kimsys.VorgDef entry,
        /// because the header is the Vorgang, while line items use ArtDef codes. Every value
        /// travels as a string whatever the field's type, so any parsing or formatting must happen
        /// before it is set.
        /// </summary>
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }

    /// <summary>
    /// Position auf einem Angebot
    /// </summary>
    public class OfferMovement
    {
        /// <summary>
        /// Position
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Artikel-IdCode, Bsp. 123
        /// </summary>
        public string Articlecode { get; set; }

        /// <summary>
        /// ArtikelId - kimArtId
        /// </summary>
        public string ArticleId { get; set; }

        /// <summary>
        /// Positionsbezeichnung / kurt
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Menge [QTE, TM1]
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Verkaufspreis [TM3, VALVTEDEV] - Einzelpreis pro Artikeleinheit 
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Rabattsatz 1 [SPCODREM1, PRC1NUM] (%)
        /// </summary>
        public decimal? Discount1 { get; set; }

        /// <summary>
        /// Rabattsatz 2 [SPCODREM2, PRC2NUM] (%)
        /// </summary>
        public decimal? Discount2 { get; set; }

        /// <summary>
        /// Preis versteuert [GROFLG1] 
        /// </summary>
        public bool? PriceIncludingVat { get; set; }

        /// <summary>
        /// Nettobetrag [NETVAL]
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Depotadresse 
        /// </summary>
        public string DepositId { get; set; }

        /// <summary>
        /// Mehrwertsteuerschlüssel [MWVCOD]
        /// </summary>
        public string VatId { get; set; }

        /// <summary>
        /// Bemerkung [RMKTXT]
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Lieferadresse
        /// </summary>
        public string ShippingAddressId { get; set; }

        /// <summary>
        /// Verpackungseinheit [UP]
        /// </summary>
        public string Tip { get; set; }

        /// <summary>
        /// Stückliste auflösen
        /// </summary>
        public bool? ExplodePartList { get; set; }

        /// <summary>
        /// Option fields for this line. The CLR type of each Value follows its Type, as listed on
        /// OptionfieldDto. When the request is bound with System.Text.Json, an object-typed
        /// property arrives as a JsonElement, not as a string, bool or decimal, so read it through
        /// that API.
        /// </summary>
        public List<OptionfieldDto> Optionfields { get; set; }

        /// <summary>
        /// Beleg-Unterpositionen, die sich ergeben haben, aus der Auflösung von Stücklisten
        /// </summary>
        public List<OfferPartMovement> PartMovements { get; set; }

        /// <summary>
        /// Extra fields for this single line. DefinitionCode refers to kimsys.ArtDef here, unlike
        /// the header list, which uses VorgDef. Values are strings, the same as on the header.
        /// </summary>
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }

    /// <summary>
    /// Sub-line that results from exploding a part list, carried in OfferMovement.PartMovements. It
    /// has no Position of its own, so the order in the list is the only order it keeps. According
    /// to its own comment, Articleid holds the article IdCode, which makes it the counterpart of
    /// OfferMovement.Articlecode and not of OfferMovement.ArticleId. Take care not to fill it with
    /// the technical id. Quantity is not nullable, so an omitted value arrives as 0, while Price
    /// and the discounts stay null when left out.
    /// </summary>
    public class OfferPartMovement
    {
        /// <summary>
        /// Artikel-IdCode
        /// </summary>
        public string Articleid { get; set; }

        /// <summary>
        /// Menge
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Verkaufspreis
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Rabattsatz 1
        /// </summary>
        public decimal? Discount1 { get; set; }

        /// <summary>
        /// Rabattsatz 2
        /// </summary>
        public decimal? Discount2 { get; set; }

        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Note { get; set; }
    }

    /// <summary>
    /// Definition code and value pair, shared by the header and by line items. Which definition
    /// table the code belongs to depends on where the entry sits, not on anything stored in the
    /// entry. Because both members are plain strings, a duplicate DefinitionCode in one list is not
    /// prevented by this type.
    /// </summary>
    public class OfferAdditionalfield
    {
        /// <summary>
        /// VorgDef oder ArtDef
        /// IdCode aus kimsys.VorgDef für Vorgänge / kimsys.ArtDef für Artikel
        /// </summary>
        public string DefinitionCode { get; set; }

        /// <summary>
        /// Wert des Zusatzfeldes
        /// </summary>
        public string Value { get; set; }
    }
}
